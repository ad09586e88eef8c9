// Stand-in for the MvvmCross package (not served by NuGet here): property change notification,
// view models with their view lifecycle hooks, bundles, the observable collection and the app
// start.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        public Task RaisePropertyChanged([CallerMemberName] string whichProperty = null)
        {
            // The event is raised on the calling thread; MvvmCross by default dispatches it to the
            // main thread and returns that dispatch's task.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(whichProperty));
            return Task.CompletedTask;
        }

        public Task RaisePropertyChanged<T>(Expression<Func<T>> property) =>
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
    }

    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }

    public class MvxBundle(IDictionary<string, string> data) : IMvxBundle
    {
        public MvxBundle() : this(new Dictionary<string, string>())
        {
        }

        public IDictionary<string, string> Data { get; } = data;
    }

    public interface IMvxViewModel
    {
        void ViewCreated();
        void ViewAppearing();
        void ViewAppeared();
        void ViewDestroy(bool viewFinishing = true);
        void Prepare();
        Task Initialize();
    }

    public interface IMvxViewModel<in TParameter> : IMvxViewModel
    {
        void Prepare(TParameter parameter);
    }

    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        public virtual void ViewCreated() { }
        public virtual void ViewAppearing() { }
        public virtual void ViewAppeared() { }
        public virtual void ViewDestroy(bool viewFinishing = true) { }
        public virtual void Prepare() { }
        public virtual Task Initialize() => Task.CompletedTask;

        protected virtual void SaveStateToBundle(IMvxBundle bundle) { }
    }

    public abstract class MvxNavigationViewModel(ILoggerFactory logFactory, IMvxNavigationService navigationService) : MvxViewModel
    {
        protected ILoggerFactory LoggerFactory { get; } = logFactory;
        protected IMvxNavigationService NavigationService { get; } = navigationService;
        protected ILogger Log => field ??= LoggerFactory.CreateLogger(GetType().Name);
    }

    /// <summary>
    /// Changes are raised on the calling thread; MvvmCross's collection raises them on the main
    /// thread and adds bulk members such as AddRange.
    /// </summary>
    public class MvxObservableCollection<T> : ObservableCollection<T>
    {
        public MvxObservableCollection()
        {
        }

        public MvxObservableCollection(IEnumerable<T> items) : base(items)
        {
        }
    }

    public interface IMvxAppStart
    {
        Task StartAsync(object hint = null);
    }

    public class MvxAppStart<TViewModel>(IMvxNavigationService navigationService) : IMvxAppStart where TViewModel : IMvxViewModel
    {
        /// <summary>
        /// The hint is ignored; MvvmCross's app start runs the application's startup step before it
        /// navigates.
        /// </summary>
        public Task StartAsync(object hint = null) => navigationService.Navigate<TViewModel>();
    }

    public abstract class MvxApplication
    {
        public virtual void Initialize() { }

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel =>
            Mvx.IoCProvider.RegisterSingleton<IMvxAppStart>(() => Mvx.IoCProvider.IoCConstruct<MvxAppStart<TViewModel>>());
    }
}
