/*
 * Lists icons in a five-column grid, filters them as the search text changes, and replays the
 * layout animation when the view model asks.
 */
namespace PasswordGenerator.Droid.Views;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan, LaunchMode = LaunchMode.SingleTop)]
public class IconsActivity : BaseActivity<IconsViewModel>
{
    [BindView(Resource.Id.iconsRecyclerView)] private MvxRecyclerView? recyclerView;
    [BindView(Resource.Id.search)] private EditText? search;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_icons);
        Cheeseknife.Bind(this);
        SetToolbar(true);
        recyclerView!.SetLayoutManager(new GridLayoutManager(this, 5));
        OptimizeRecyclerView(recyclerView);
        // Every text change sends the whole current text; null becomes empty.
        search!.TextChanged += (_, _) => ViewModel.Search(search.Text ?? string.Empty);
        ViewModel.ScheduleAnimationEvent += ScheduleAnimationEvent_Handler;
    }

    protected override void OnDestroy()
    {
        // Unsubscribing keeps the view model's event from holding and calling a destroyed
        // activity.
        ViewModel.ScheduleAnimationEvent -= ScheduleAnimationEvent_Handler;
        base.OnDestroy();
    }

    private void ScheduleAnimationEvent_Handler(object? sender, EventArgs e)
    {
        // Raised from the loading task, so the animation is started on the UI thread.
        RunOnUiThread(() => recyclerView!.ScheduleLayoutAnimation());
    }
}
