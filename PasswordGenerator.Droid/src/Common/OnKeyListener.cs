/*
 * Adapts a delegate to View.IOnKeyListener. The delegate's return value tells Android whether the
 * key event was consumed.
 */
using Android.Views;
using Java.Lang;

namespace PasswordGenerator.Droid.Common;

public class OnKeyListener : Java.Lang.Object, View.IOnKeyListener
{
	private readonly Func<View, Keycode, KeyEvent, bool> _keyEvent;

	public OnKeyListener(Func<View, Keycode, KeyEvent, bool> keyEvent)
	{
		_keyEvent = keyEvent;
	}

	public bool OnKey(View v, Keycode keyCode, KeyEvent e) => _keyEvent(v, keyCode, e);
}
