/*
 * Drives the User Messaging Platform consent flow with itself as every listener.
 * RequestConsentInfoUpdate leads to OnConsentInfoUpdateSuccess, which loads the form when status
 * is Required or Obtained. A successful load shows the form. OnConsentFormDismissed then stores
 * the non-personalized-ads flag and marks consent as handled, so later requests return early. Any
 * failure is only logged, and the flow stops at that step.
 */
using Android.App;
using AndroidX.Lifecycle;
using Microsoft.Extensions.Logging;
using MvvmCross;
using Xamarin.Google.UserMesssagingPlatform;
using PasswordGenerator.Model;

namespace PasswordGenerator.Droid.Common;

public class ConsentManager : Java.Lang.Object, IConsentInformationOnConsentInfoUpdateSuccessListener,
	IConsentInformationOnConsentInfoUpdateFailureListener,
	UserMessagingPlatform.IOnConsentFormLoadSuccessListener,
	UserMessagingPlatform.IOnConsentFormLoadFailureListener,
	IConsentFormOnConsentFormDismissedListener
{
	private const string TAG = nameof(ConsentManager);

	private readonly ILogger _logger;
	private readonly Activity _context;

	public ConsentManager(Activity context)
	{
		var loggerFactory = Mvx.IoCProvider.Resolve<ILoggerFactory>();
		_logger = loggerFactory.CreateLogger(GetType().Name);

		_context = context;
	}

	public void RequestConsentInfoUpdate()
	{
		_logger.LogTrace(TAG + ".RequestConsentInfoUpdate");

		// Once a dismissal has been stored, the form is never requested again.
		if (SettingsService.IsConsentGranted)
		{
			return;
		}

		var request = new ConsentRequestParameters
			.Builder()
			.SetTagForUnderAgeOfConsent(false)
			.Build();

		// This object serves as both the success and the failure listener for the update.
		UserMessagingPlatform.GetConsentInformation(_context)
			.RequestConsentInfoUpdate(_context, request, this, this);
	}

	public void OnConsentFormLoadSuccess(IConsentForm form)
	{
		_logger.LogInformation(TAG + ".OnConsentFormLoadSuccess");

		form.Show(_context, this);
	}

	public void OnConsentInfoUpdateSuccess()
	{
		_logger.LogInformation(TAG + ".OnConsentInfoUpdateSuccess");

		var consentState = UserMessagingPlatform.GetConsentInformation(_context)
			.ConsentStatus;

		// For any other status the form is not loaded and the stored Npa value stays as it was.
		if (consentState == ConsentInformation.ConsentStatus.Required ||
		    consentState == ConsentInformation.ConsentStatus.Obtained)
		{
			UserMessagingPlatform.LoadConsentForm(_context, this, this);
		}
	}

	public void OnConsentInfoUpdateFailure(FormError error)
	{
		_logger.LogError(new Exception(TAG + ".OnConsentInfoUpdateFailure: " + error.Message), "");
	}

	public void OnConsentFormLoadFailure(FormError error)
	{
		_logger.LogError(new Exception(TAG + ".OnConsentFormLoadFailure: " + error.Message), "");
	}

	public void OnConsentFormDismissed(FormError error)
	{
		// Returning before IsConsentGranted is set lets the next RequestConsentInfoUpdate run the
		// flow again.
		if (error != null)
		{
			_logger.LogError(new Exception(TAG + ".OnConsentFormDismissed: " + error.Message), "");

			return;
		}

		var consentState = UserMessagingPlatform.GetConsentInformation(_context)
			.ConsentStatus;

		switch (consentState)
		{
			// Only Obtained counts as personalized consent; Required (no consent given) and any
			// other status store non-personalized.
			case ConsentInformation.ConsentStatus.Obtained:
				SettingsService.Npa = "0";
				break;
			case ConsentInformation.ConsentStatus.Required:
			default:
				SettingsService.Npa = "1";
				break;
		}

		// This is set only after Npa is written, so the early return in RequestConsentInfoUpdate
		// always finds a stored preference.
		SettingsService.IsConsentGranted = true;
	}
}
