// Stand-in for the MvvmCross package (not served by NuGet here): sync, async and generic
// commands. Execute on an async command starts it without waiting; ExecuteAsync waits.
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
        void Execute();
    }

    public interface IMvxCommand<T> : ICommand
    {
        void Execute(T parameter);
    }

    public interface IMvxAsyncCommand : IMvxCommand
    {
        Task ExecuteAsync(object parameter = null);
    }

    public interface IMvxAsyncCommand<T> : IMvxCommand<T>
    {
        Task ExecuteAsync(T parameter);
    }

    public abstract class MvxCommandBase
    {
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// CanExecute is true in every case here; MvvmCross's commands consult an optional
        /// can-execute function, and its async commands report false while a run is still in
        /// progress.
        /// </summary>
        public bool CanExecute(object parameter) => true;

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    public class MvxCommand(Action execute) : MvxCommandBase, IMvxCommand
    {
        public void Execute() => execute();

        public void Execute(object parameter) => execute();
    }

    public class MvxCommand<T>(Action<T> execute) : MvxCommandBase, IMvxCommand<T>
    {
        public void Execute(T parameter) => execute(parameter);

        public void Execute(object parameter) => execute((T)parameter);
    }

    public class MvxAsyncCommand(Func<Task> execute) : MvxCommandBase, IMvxAsyncCommand
    {
        public void Execute() => _ = ExecuteAsync();

        public void Execute(object parameter) => _ = ExecuteAsync(parameter);

        public Task ExecuteAsync(object parameter = null) => execute();
    }

    public class MvxAsyncCommand<T>(Func<T, Task> execute) : MvxCommandBase, IMvxAsyncCommand<T>
    {
        public void Execute(T parameter) => _ = ExecuteAsync(parameter);

        public void Execute(object parameter) => _ = ExecuteAsync((T)parameter);

        public Task ExecuteAsync(T parameter) => execute(parameter);
    }
}
