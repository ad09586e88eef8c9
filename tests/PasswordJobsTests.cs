/*
 * Runs the password screens of a fully set-up app: the add and edit forms, the list with its
 * search, the sheet for one entry, and the icon picker. Saved stores an encrypted entry straight
 * through the repository with a chosen modified date, which lets tests set the list order without
 * using the form. Popups and the biometric prompt read their answers from the console input set by
 * Answer, so each answer is queued before the command that asks for it.
 */
using PasswordGenerator.Core.ViewModel;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Tests;

/// <summary>
/// Saving, listing and searching, the entry sheet behind the sign-in type, editing and
/// the icon picker.
/// </summary>
public class PasswordJobsTests
{
    private static async Task<PasswordEntity> Saved(AppHost host, string password, string tag, string login, DateTime modified)
    {
        var entity = new PasswordEntity(host.Encryption.Encrypt(password), tag, "ic_github", login, "") { LastModifiedDate = modified };
        await host.Repository.Add(entity);
        return entity;
    }

    [Fact]
    public async Task Save_flags_empty_fields_and_a_mismatch_then_stores_the_password_encrypted()
    {
        using var host = new AppHost();
        var add = await host.Show<AddPasswordViewModel, string>("");

        await add.SaveCommand.ExecuteAsync();
        // An empty form flags both password fields and the tag together, and saves nothing.
        Assert.False(add.IsPassword_1_Valid || add.IsPassword_2_Valid || add.IsTagValid);
        Assert.Contains("[toast] Fill in the marked fields", host.Output);

        (add.Password_1, add.Password_2, add.Tag) = ("Blue4Fox!", "Blue4Fox?", "Mail");
        await add.SaveCommand.ExecuteAsync();
        Assert.False(add.IsPassword_2_Valid);
        Assert.Contains("[toast] The passwords are different", host.Output);
        // Passwords that differ only in case still count as a mismatch, so the comparison is
        // exact.
        add.Password_2 = "blue4fox!";
        await add.SaveCommand.ExecuteAsync();
        Assert.False(add.IsPassword_2_Valid);
        Assert.Empty(await host.Repository.GetAll());

        add.Password_2 = "Blue4Fox!";
        await add.SaveCommand.ExecuteAsync();
        var entity = Assert.Single(await host.Repository.GetAll());
        // The stored value is encrypted, and decrypting it gives back the typed password; a
        // successful save then closes the form.
        Assert.DoesNotContain("Blue4Fox!", entity.Value);
        Assert.Equal("Blue4Fox!", host.Encryption.Decrypt(entity.Value));
        Assert.Equal("Mail", entity.Tag);
        Assert.Empty(host.Navigation.BackStack);
    }

    [Fact]
    public async Task List_shows_newest_first_and_searches_by_tag_or_login()
    {
        using var host = new AppHost();
        await Saved(host, "a", "Bank", "anna@mail.example", DateTime.UtcNow.AddDays(-2));
        await Saved(host, "b", "Shop", null, DateTime.UtcNow.AddDays(-1));
        var list = await host.Show<PasswordsViewModel>();
        // This entry arrives by message after the list is shown and is dated three days back, so
        // it must land last.
        host.Messenger.Publish(new AddPasswordMessage(this, new PasswordEntity("c", "Early", "ic_github", null, "") { LastModifiedDate = DateTime.UtcNow.AddDays(-3) }));
        AppHost.WaitUntil(() => list.Passwords?.Count == 3);
        // Newest modified comes first: Shop at one day back, Bank at two, Early at three.
        Assert.Equal(new[] { "Shop", "Bank", "Early" }, list.Passwords.Select(x => x.Tag));

        list.Search("ANNA");
        Assert.Equal("Bank", Assert.Single(list.Passwords).Tag);
        list.Search("sho");
        Assert.Equal("Shop", Assert.Single(list.Passwords).Tag);
        list.Search("nothing");
        Assert.True(list.IsNoItems);

        var add = await host.Show<AddPasswordViewModel, string>("x1");
        add.Tag = "Games";
        await add.SaveCommand.ExecuteAsync();
        // The new entry goes to the top, and the list shows every entry again rather than the last
        // empty search result.
        Assert.Equal(new[] { "Games", "Shop", "Bank", "Early" }, list.Passwords.Select(x => x.Tag));
    }

    [Fact]
    public async Task Entry_sheet_runs_its_actions_behind_none_pin_and_biometric_sign_in()
    {
        using var host = new AppHost();
        var entity = await Saved(host, "Red0wl#7", "Forum", "owl@mail.example", DateTime.UtcNow);
        var list = await host.Show<PasswordsViewModel>();
        AppHost.WaitUntil(() => list.Passwords?.Count == 1);
        async Task<EditPasswordSheetViewModel> Sheet()
        {
            // Each action closes the sheet, so every step opens a fresh one for the single saved
            // entry.
            await list.SelectPasswordCommand.ExecuteAsync(list.Passwords[0]);
            return Assert.IsType<EditPasswordSheetViewModel>(host.Top);
        }

        var sheet = await Sheet();
        Assert.Equal(("Forum", true), (sheet.Tag, sheet.HasIcon));
        await sheet.CopyLoginCommand.ExecuteAsync();
        Assert.Equal("owl@mail.example", host.Helper.Clipboard);
        await (await Sheet()).CopyCommand.ExecuteAsync();
        // Copy puts the decrypted value on the clipboard and closes the sheet back to the list.
        Assert.Equal("Red0wl#7", host.Helper.Clipboard);
        Assert.Same(list, host.Top);
        await (await Sheet()).QrCommand.ExecuteAsync();
        Assert.Equal("Red0wl#7", Assert.IsType<QrCodeViewModel>(host.Top).Value);
        await host.Navigation.Close(host.Top);
        await (await Sheet()).EditCommand.ExecuteAsync();
        Assert.Equal("Red0wl#7", Assert.IsType<EditPasswordViewModel>(host.Top).Password_1);
        await host.Navigation.Close(host.Top);

        // With PIN sign-in, the sheet's actions wait for VerifyPinViewModel. Closing it unanswered
        // copies nothing, so the clipboard blanked just before stays empty.
        SettingsService.AuthorizationType = AuthorizationType.Pin;
        SettingsService.Pin = SecurePasswordHasher.Hash("1111");
        host.Helper.CopyText("");
        await (await Sheet()).CopyCommand.ExecuteAsync();
        var verify = Assert.IsType<VerifyPinViewModel>(host.Top);
        await host.Navigation.Close(verify);
        Assert.Equal("", host.Helper.Clipboard);
        Assert.Same(list, host.Top);
        await (await Sheet()).CopyCommand.ExecuteAsync();
        verify = Assert.IsType<VerifyPinViewModel>(host.Top);
        (verify.Key_1, verify.Key_2, verify.Key_3, verify.Key_4) = ("1", "1", "1", "1");
        await verify.ContinueCommand.ExecuteAsync();
        Assert.Equal("Red0wl#7", host.Helper.Clipboard);
        Assert.Same(list, host.Top);

        SettingsService.AuthorizationType = AuthorizationType.Biometric;
        host.Helper.CopyText("");
        // The prompt refuses on n and passes on y, so the first copy fails with a toast and the
        // second succeeds.
        host.Answer("n", "y");
        await (await Sheet()).CopyCommand.ExecuteAsync();
        Assert.Equal("", host.Helper.Clipboard);
        Assert.Contains("[toast] Not verified", host.Output);
        await (await Sheet()).CopyCommand.ExecuteAsync();
        Assert.Equal("Red0wl#7", host.Helper.Clipboard);

        SettingsService.AuthorizationType = AuthorizationType.None;
        // The delete popup takes 2 as keeping the entry and 1 as deleting it. The first delete
        // leaves one item; the second removes it from both the list and the database.
        host.Answer("2", "1");
        await (await Sheet()).DeleteCommand.ExecuteAsync();
        Assert.Single(list.Passwords);
        await (await Sheet()).DeleteCommand.ExecuteAsync();
        AppHost.WaitUntil(() => list.IsNoItems);
        Assert.Empty(await host.Repository.GetAll());
        Assert.False(await host.Repository.Delete(entity.Id));
    }

    [Fact]
    public async Task Edit_tracks_changes_saves_and_deletes()
    {
        using var host = new AppHost();
        var entity = await Saved(host, "Gold3ee", "Cloud", "me", DateTime.UtcNow.AddDays(-1));
        var list = await host.Show<PasswordsViewModel>();
        AppHost.WaitUntil(() => list.Passwords?.Count == 1);
        var edit = await host.Show<EditPasswordViewModel, PasswordEntity>(entity);
        // A freshly opened edit form holds the saved values, so it reports no changes.
        Assert.False(edit.HasChanges);

        edit.Tag = "Cloud drive";
        edit.Password_1 = "Gold3ee!";
        Assert.True(edit.HasChanges);
        // Save runs without being awaited, so the outcome is waited for: with the second password
        // unmatched, that field is flagged and the form stays open.
        edit.SaveCommand.Execute();
        AppHost.WaitUntil(() => !edit.IsPassword_2_Valid);
        Assert.Same(edit, host.Top);

        edit.Password_2 = "Gold3ee!";
        edit.SaveCommand.Execute();
        // A matching pair saves, closes the form, and updates the modified date and the list's
        // entry.
        AppHost.WaitUntil(() => host.Top == list);
        var saved = Assert.Single(await host.Repository.GetAll());
        Assert.Equal(("Cloud drive", "Gold3ee!"), (saved.Tag, host.Encryption.Decrypt(saved.Value)));
        Assert.True(saved.LastModifiedDate > DateTime.UtcNow.AddMinutes(-1));
        Assert.Equal("Cloud drive", list.Passwords[0].Tag);

        edit = await host.Show<EditPasswordViewModel, PasswordEntity>(saved);
        host.Answer("1");
        edit.DeleteCommand.Execute();
        AppHost.WaitUntil(() => host.Top == list);
        Assert.Empty(await host.Repository.GetAll());
        Assert.True(list.IsNoItems);
    }

    [Fact]
    public async Task Icon_picker_searches_selects_and_returns_the_icon_to_the_form()
    {
        using var host = new AppHost();
        var add = await host.Show<AddPasswordViewModel, string>("");
        await add.SetIconCommand.ExecuteAsync();
        var icons = Assert.IsType<IconsViewModel>(host.Top);
        // The icons load after the picker opens; while the form's icon is unset, the first icon
        // starts checked.
        AppHost.WaitUntil(() => icons.Icons?.FirstOrDefault()?.IsChecked == true);

        icons.Search("MICRO");
        // Search ignores case; MICRO matches four icons, and the second of them is
        // ic_microsoftoffice.
        Assert.Equal(4, icons.Icons.Count);
        // Selecting passes the icon to the form at once, while the picker stays open until it is
        // closed.
        icons.SelectIconCommand.Execute(icons.Icons[1]);
        Assert.Equal("ic_microsoftoffice", add.Icon);
        Assert.True(add.IsIconSets);

        icons.Search("");
        // Clearing the search shows every icon again, with only the chosen one checked.
        Assert.Equal("ic_microsoftoffice", icons.Icons.Single(x => x.IsChecked).Value);
        await host.Navigation.Close(icons);
        Assert.Same(add, host.Top);
    }
}
