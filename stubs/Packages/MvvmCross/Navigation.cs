// Stand-in for the MvvmCross package (not served by NuGet here): the navigation service. It
// builds view models through the IoC, prepares them, runs the hooks a shown view runs, keeps the
// back stack and clears it for a "ClearBackStack" bundle; Close destroys the view model.
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    public interface IMvxNavigateEventArgs
    {
        IMvxViewModel ViewModel { get; }
    }

    public class MvxNavigateEventArgs(IMvxViewModel viewModel) : EventArgs, IMvxNavigateEventArgs
    {
        public IMvxViewModel ViewModel { get; } = viewModel;
    }

    public interface IMvxNavigationService
    {
        event EventHandler<IMvxNavigateEventArgs> DidNavigate;
        Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel;
        Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter>;
        Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default);
    }

    public class MvxNavigationService : IMvxNavigationService
    {
        private readonly List<IMvxViewModel> backStack = new();

        public event EventHandler<IMvxNavigateEventArgs> DidNavigate;

        /// <summary>
        /// The shown view models, the first shown first.
        /// </summary>
        public IReadOnlyList<IMvxViewModel> BackStack
        {
            get
            {
                lock (backStack)
                {
                    return backStack.ToList();
                }
            }
        }

        public Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel =>
            Show(Construct<TViewModel>(), presentationBundle);

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter>
        {
            var viewModel = Construct<TViewModel>();
            viewModel.Prepare(param);
            return Show(viewModel, presentationBundle);
        }

        /// <summary>
        /// This stub calls ViewDestroy itself and returns false only for a view model that is not
        /// on this back stack; in MvvmCross the presenter closes the view, and the view's lifecycle
        /// then calls ViewDestroy.
        /// </summary>
        public Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default)
        {
            lock (backStack)
            {
                if (!backStack.Remove(viewModel))
                    return Task.FromResult(false);
            }
            viewModel.ViewDestroy();
            return Task.FromResult(true);
        }

        private static TViewModel Construct<TViewModel>() where TViewModel : IMvxViewModel
        {
            var viewModel = (TViewModel)Mvx.IoCProvider.IoCConstruct(typeof(TViewModel));
            viewModel.Prepare();
            return viewModel;
        }

        private async Task<bool> Show(IMvxViewModel viewModel, IMvxBundle presentationBundle)
        {
            await viewModel.Initialize();

            if (presentationBundle?.Data.TryGetValue("ClearBackStack", out var clear) == true && bool.Parse(clear))
            {
                List<IMvxViewModel> cleared;
                lock (backStack)
                {
                    cleared = backStack.ToList();
                    backStack.Clear();
                }
                cleared.ForEach(x => x.ViewDestroy());
            }

            lock (backStack)
            {
                backStack.Add(viewModel);
            }
            // The hooks run here at once, in this order and before DidNavigate; in MvvmCross the
            // platform view calls them from its own lifecycle once it is shown.
            viewModel.ViewCreated();
            viewModel.ViewAppearing();
            viewModel.ViewAppeared();
            DidNavigate?.Invoke(this, new MvxNavigateEventArgs(viewModel));
            return true;
        }
    }
}
