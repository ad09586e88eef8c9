/*
 * Backs the saved-passwords list. allPasswords holds every loaded PasswordModel, and Passwords is
 * a freshly built, filtered or sorted view of it that the UI binds to. The repository load in
 * ViewCreated runs in the background, while add, update and delete messages patch allPasswords and
 * then rebuild or trim Passwords. Each assignment to Passwords recomputes IsNoItems, and lists are
 * ordered with the newest LastModifiedDate first.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using PasswordGenerator.DataAccess.Repository;
using PasswordGenerator.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PasswordGenerator.Core.ViewModel;

public class PasswordsViewModel : BaseViewModel
{
    private readonly IPasswordRepository _passwordRepository;

    /// <summary>
    /// Master list that Search and every rebuild draw from; Passwords is always built from it or
    /// trimmed alongside it.
    /// </summary>
    private readonly List<PasswordModel> allPasswords = new();

    private MvxSubscriptionToken addPasswordToken;
    private MvxSubscriptionToken updatePasswordToken;
    private MvxSubscriptionToken deleteToken;

    public PasswordsViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService, IPasswordRepository passwordRepository) : base(logProvider, navigationService)
    {
        _passwordRepository = passwordRepository;
    }

    public override void ViewCreated()
    {
        base.ViewCreated();

        // Loading happens in the background, so allPasswords stays empty until it finishes. What an
        // add message brought in meanwhile is kept, and not loaded twice.
        Task.Run(async () =>
        {
            var passwords = await _passwordRepository.GetAll();
            // For example, if an add message has already put id 5 here, a loaded entity with id 5
            // is skipped, and ids 1 to 4 are wrapped and appended.
            allPasswords.AddRange(passwords.Where(x => allPasswords.All(p => p.Entity.Id != x.Id)).Select(x => new PasswordModel(x)).ToList());
            // Rebuilding after the load replaces any search filter already applied to the view.
            Passwords = new MvxObservableCollection<PasswordModel>(allPasswords.OrderByDescending(x => x.Entity.LastModifiedDate));
        });

        addPasswordToken = messenger.Subscribe<AddPasswordMessage>(msg =>
        {
            allPasswords.Add(new PasswordModel(msg.Entity));
            // The view is rebuilt from all items, so an active search filter is dropped and the
            // new item takes its sorted place.
            Passwords = new MvxObservableCollection<PasswordModel>(allPasswords.OrderByDescending(x => x.Entity.LastModifiedDate));
            IsNoItems = !Passwords.Any();
        }, MvxReference.Strong);

        updatePasswordToken = messenger.Subscribe<UpdatePasswordMessage>(msg =>
        {
            var password = allPasswords.FirstOrDefault(x => x.Entity.Id == msg.Entity.Id);
            // An id not in the list, such as one not loaded yet, is skipped.
            if (password is null) { return; }
            // Fields are copied onto the existing model, so the same object stays in allPasswords;
            // the rebuild then re-sorts it by the updated date.
            password.Entity = msg.Entity;
            password.Icon = msg.Entity.Icon;
            password.Tag = msg.Entity.Tag;
            password.LoginOrEmail = msg.Entity.LoginOrEmail;
            Passwords = new MvxObservableCollection<PasswordModel>(allPasswords.OrderByDescending(x => x.Entity.LastModifiedDate));
        }, MvxReference.Strong);

        deleteToken = messenger.Subscribe<DeleteMessage>(msg =>
        {
            var password = allPasswords.FirstOrDefault(x => x.Entity.Id == msg.Id);
            if (password is not null)
            {
                allPasswords.Remove(password);
                // Removed from both lists without a rebuild, so the current filter and order stay;
                // removing from the view does nothing if the item was filtered out.
                Passwords.Remove(password);
                IsNoItems = !Passwords.Any();
            }
        }, MvxReference.Strong);
    }

    public override void ViewDestroy(bool viewFinishing = true)
    {
        messenger.Unsubscribe<AddPasswordMessage>(addPasswordToken);
        messenger.Unsubscribe<UpdatePasswordMessage>(updatePasswordToken);
        messenger.Unsubscribe<DeleteMessage>(deleteToken);

        base.ViewDestroy(viewFinishing);
    }

    /// <summary>
    /// Case-insensitive substring match on Tag or LoginOrEmail, where a null LoginOrEmail counts as
    /// no match; for example, "MAIL" matches a Tag of "gmail". Null or empty input restores the
    /// full list.
    /// </summary>
    public void Search(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            Passwords = new MvxObservableCollection<PasswordModel>(allPasswords.OrderByDescending(x => x.Entity.LastModifiedDate));
        }
        else 
        {
            Passwords = new MvxObservableCollection<PasswordModel>(allPasswords.Where(x => x.Tag.ToLower().Contains(value.ToLower()) || x.LoginOrEmail?.ToLower().Contains(value.ToLower()) == true).OrderByDescending(x => x.Entity.LastModifiedDate)); 
        }
    }

    #region Commands

    private IMvxAsyncCommand _addPasswordCommand;
    public IMvxAsyncCommand AddPasswordCommand => _addPasswordCommand ?? (_addPasswordCommand = new MvxAsyncCommand(async () =>
    {
        // Passes an empty string where GeneratorViewModel passes its generated password.
        await NavigationService.Navigate<AddPasswordViewModel, string>(string.Empty);
    }));

    private IMvxAsyncCommand<PasswordModel> _selectPasswordCommand;
    public IMvxAsyncCommand<PasswordModel> SelectPasswordCommand => _selectPasswordCommand ?? (_selectPasswordCommand = new MvxAsyncCommand<PasswordModel>(async (password) =>
    {
        // The tapped model itself is handed to the edit sheet.
        await NavigationService.Navigate<EditPasswordSheetViewModel, PasswordModel>(password);
    }));

    #endregion Commands

    #region Properties

    private MvxObservableCollection<PasswordModel> _passwords;
    public MvxObservableCollection<PasswordModel> Passwords
    {
        get => _passwords;
        set
        {
            SetProperty(ref _passwords, value);
            // IsNoItems follows the current view, so a search with no matches also reports no
            // items.
            IsNoItems = !value.Any();
        }
    }
    
    private bool _isNoItems;
    public bool IsNoItems
    {
        get => _isNoItems;
        set => SetProperty(ref _isNoItems, value);
    }

    #endregion Properties
}
