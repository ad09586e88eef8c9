/*
 * Moves focus along a chain of EditTexts, each holding one character. When the field ends with
 * exactly one character and has a next field, focus moves forward. Otherwise, if the field was
 * empty before the edit and has a previous field, focus goes back and selects its text.
 */
using Android.Text;
using Android.Widget;
using Java.Lang;

namespace PasswordGenerator.Droid.Common;

public class CustomTextWatcher : Java.Lang.Object, ITextWatcher, INoCopySpan
{
	private readonly EditText _current;
	private readonly EditText _next;
	private readonly EditText _previous;
	private ICharSequence beforeStr;

	public CustomTextWatcher(EditText current, EditText previous = null, EditText next = null)
	{
		_current = current;
		_previous = previous;
		_next = next;
	}

	public void AfterTextChanged(IEditable s)
	{
		// Typing "7" into an empty box gives length 1, so the next box takes focus.
		if (s.Length() == 1 && _next != null)
		{
			_next.RequestFocus();
			return;
		}

		// Pasting "12" into an empty box gives length 2 with an empty prior text, so focus returns
		// to the previous box.
		if (beforeStr.Length() == 0 && _previous != null)
		{
			_previous.RequestFocus();
			_previous.SelectAll();
		}
	}


	public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
	{
		// A copy: s is the live text, which the edit changes before AfterTextChanged.
		beforeStr = new Java.Lang.String(s.ToString());
	}

	public void OnTextChanged(ICharSequence s, int start, int before, int count)
	{
	}
}
