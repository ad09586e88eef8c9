using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Collections.Generic;

namespace PasswordGenerator.Core
{
    public class Constants
    {
        public const string PRIVACY_POLICY_URL = "https://www.apps.example/apps/password-generator/privacy-policy.html";

        public const string ADMOB_PUBLISHER_ID = "pub-0000000000000000";

        public static MvxBundle ClearBackStackBundle = new MvxBundle(new Dictionary<string, string> { { "ClearBackStack", "True" } });
        public const int ADS_TIMEOUT_MINUTES = 4;
        public readonly static string CONTACT_MAIL = "contact@apps.example";

#if DEBUG
        public const string ADMOB_INTERSTITIAL_ID = "ca-app-pub-0000000000000000/INTERSTITIAL_ID";
        public const string ADMOB_OPEN_APP_ID = "ca-app-pub-0000000000000000/OPEN_APP_ID";
        public const string BANNER_ID = "ca-app-pub-0000000000000000/BANNER_ID";
#else
        public const string ADMOB_INTERSTITIAL_ID = "ca-app-pub-0000000000000000/INTERSTITIAL_ID";
        public const string ADMOB_OPEN_APP_ID = "ca-app-pub-0000000000000000/OPEN_APP_ID";
        public const string BANNER_ID = "ca-app-pub-0000000000000000/BANNER_ID";
#endif
    }
}
