/*
 * Common fragment base. Each subclass names its layout through FragmentId, and the base inflates
 * it with MvvmCross bindings, binds annotated view fields with Cheeseknife and releases those
 * bindings when the view is destroyed. The generic subclass exposes the view model under its
 * concrete type.
 */
namespace PasswordGenerator.Droid.Views;

public abstract class BaseFragment : MvxFragment
{
    protected abstract int FragmentId { get; }
    public BaseViewModel BaseViewModel => (ViewModel as BaseViewModel)!;

    public string TAG
    {
        get => GetType().Name;
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        base.OnCreateView(inflater, container, savedInstanceState);
        // Inflates the subclass's layout with a null root; the views must exist before
        // Cheeseknife.Bind can fill the [BindView] fields.
        var view = this.BindingInflate(FragmentId, null);
        Cheeseknife.Bind(this, view);
        return view;
    }

    public override void OnDestroyView()
    {
        base.OnDestroyView();
        Cheeseknife.Reset(this);
    }

    protected void OptimizeRecyclerView(RecyclerView recyclerView)
    {
        recyclerView.HasFixedSize = true;
        recyclerView.SetItemViewCacheSize(20);
    }

    protected string GetTranslation(LanguageKey languageKey)
    {
        return BaseViewModel.GetTranslation(languageKey);
    }

    protected virtual void Chip_CheckedChange(object? sender, CompoundButton.CheckedChangeEventArgs e)
    {
    }
}

public abstract class BaseFragment<TViewModel> : BaseFragment where TViewModel : class, IMvxViewModel
{
    public new TViewModel ViewModel
    {
        get => (base.ViewModel as TViewModel)!;
        set => base.ViewModel = value;
    }
}
