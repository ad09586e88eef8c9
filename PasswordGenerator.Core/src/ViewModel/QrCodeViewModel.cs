/*
 * Displays a passed-in string on a QR code screen with a fixed title and a command that closes it.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Microsoft.Extensions.Logging;

namespace PasswordGenerator.Core.ViewModel;

public class QrCodeViewModel : BaseViewModel<string>
{
    public string Value { get; set; }

    public QrCodeViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
    {
        Title = "QR Code";
    }

    public override void SpecificPrepare(string parameter)
    {
        // Holds the text to encode; EditPasswordSheetViewModel passes the decrypted password here.
        Value = parameter;
    }

    #region Properties
    IMvxAsyncCommand _closeCommand;
    public IMvxAsyncCommand CloseCommand
    {
        get
        {
            return _closeCommand ??
                (_closeCommand = new MvxAsyncCommand(async () =>
                {
                    // Closing is the only action this screen offers.
                    await NavigationService.Close(this);
                }));
        }
    }
    #endregion
}
