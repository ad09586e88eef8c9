// Stand-in for the Acr.UserDialogs package (not served by NuGet here): the loading indicator,
// written to the console.
namespace Acr.UserDialogs
{
    public interface IProgressDialog : IDisposable
    {
    }

    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideLoading();
        IProgressDialog Loading(string title = null);
    }

    public class UserDialogs : IUserDialogs
    {
        public static IUserDialogs Instance { get; } = new UserDialogs();

        /// <summary>
        /// Only prints here; the package shows a loading dialog.
        /// </summary>
        public void ShowLoading(string title = null) => Console.WriteLine($"[loading] {title}");

        public void HideLoading() => Console.WriteLine("[loading done]");

        public IProgressDialog Loading(string title = null)
        {
            ShowLoading(title);
            return new ProgressDialog(this);
        }

        private class ProgressDialog(IUserDialogs dialogs) : IProgressDialog
        {
            public void Dispose() => dialogs.HideLoading();
        }
    }
}
