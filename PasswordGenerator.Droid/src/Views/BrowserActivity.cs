/*
 * Shows a web page: after binding the WebView it loads the view model's Url and attaches a plain
 * WebViewClient, so navigation is handled inside this view rather than handed to an outside
 * browser.
 */
namespace PasswordGenerator.Droid.Views;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan, LaunchMode = LaunchMode.SingleTop)]
public class BrowserActivity : BaseActivity<BrowserViewModel>
{
    [BindView(Resource.Id.webView)] private WebView? webView;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_browser);
        Cheeseknife.Bind(this);
        SetToolbar(true);
        webView!.LoadUrl(ViewModel.Url!);
        webView.SetWebViewClient(new WebViewClient());
    }
}
