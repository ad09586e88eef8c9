/*
 * Messenger messages that tell subscribers of a password being added, updated or deleted, an icon
 * being picked and a PIN check's outcome, plus refresh signals for settings.
 */
using MvvmCross.Plugin.Messenger;

namespace PasswordGenerator.Model;

public class AddPasswordMessage(object sender, PasswordEntity entity) : MvxMessage(sender)
{
    public PasswordEntity Entity { get; } = entity;
}

public class UpdatePasswordMessage(object sender, PasswordEntity entity) : MvxMessage(sender)
{
    public PasswordEntity Entity { get; } = entity;
}

public class DeleteMessage(object sender, Guid id) : MvxMessage(sender)
{
    public Guid Id { get; } = id;
}

public class UpdateIconMessage(object sender, string icon) : MvxMessage(sender)
{
    public string Icon { get; } = icon;
}

/// <summary>
/// Two flags: whether the PIN matched, and whether the check was cancelled instead of answered.
/// </summary>
public class PinVerifiedMessage(object sender, bool isPinCorrect, bool isCanceled) : MvxMessage(sender)
{
    public bool IsPinCorrect { get; } = isPinCorrect;
    public bool IsCanceled { get; } = isCanceled;
}

/// <summary>
/// These carry nothing but the sender; the message type alone says what to refresh.
/// </summary>
public class RefreshAuthorizationTypeIconMessage(object sender) : MvxMessage(sender);

public class RefreshClearClipboardTimeMessage(object sender) : MvxMessage(sender);

public class RefreshGeneratorFormatMessage(object sender) : MvxMessage(sender);

public class RefreshGeneratorLettersToNumbersMessage(object sender) : MvxMessage(sender);

public class RefreshGeneratorNumbersMessage(object sender) : MvxMessage(sender);

public class RefreshGeneratorSymbolsMessage(object sender) : MvxMessage(sender);
