/*
 * Draws the view model's value as a QR code bitmap and shares that same bitmap when share is
 * tapped.
 */
using Android.Graphics;
using QRCoder;

namespace PasswordGenerator.Droid.Views;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
public class QrCodeActivity : BaseActivity<QrCodeViewModel>
{
    [BindView(Resource.Id.qrImage)] private ImageView? qrImage;
    [BindView(Resource.Id.share)] private Button? share;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_qr_code);
        Cheeseknife.Bind(this);
        SetToolbar(true);

        // Level Q error correction lets about a quarter of the code be damaged and still be read.
        using var data = new QRCodeGenerator().CreateQrCode(ViewModel.Value, QRCodeGenerator.ECCLevel.Q);
        // Each module is drawn 20 pixels wide.
        var png = new PngByteQRCode(data).GetGraphic(20);
        var bitmap = BitmapFactory.DecodeByteArray(png, 0, png.Length);
        qrImage!.SetImageBitmap(bitmap);
        share!.Click += (_, _) => ViewModel.helperService.ShareBitmap(bitmap!);
    }
}
