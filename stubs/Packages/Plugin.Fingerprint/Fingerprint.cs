// Stand-in for the Plugin.Fingerprint package (not served by NuGet here), and for the sensor of a
// device: it reports itself available, and a scan succeeds only when the person at the console
// answers "y" to the prompt it prints.
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint.Abstractions
{
    public enum FingerprintAvailability { Available, NoImplementation, NoApi, NoPermission, NoSensor, NoFingerprint, Unknown, Denied }

    public enum FingerprintAuthenticationResultStatus { Unknown, Succeeded, FallbackRequested, Failed, Canceled, TooManyAttempts, UnknownError, NotAvailable, Denied }

    public class AuthenticationRequestConfiguration(string title, string reason)
    {
        public string Title { get; } = title;
        public string Reason { get; } = reason;
    }

    public class FingerprintAuthenticationResult
    {
        public bool Authenticated => Status == FingerprintAuthenticationResultStatus.Succeeded;
        public FingerprintAuthenticationResultStatus Status { get; set; }
        public string ErrorMessage { get; set; }
    }

    public interface IFingerprint
    {
        Task<FingerprintAvailability> GetAvailabilityAsync(bool allowAlternativeAuthentication = false);
        Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default);
    }
}

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        public static IFingerprint Current { get; } = new ConsoleFingerprint();

        private class ConsoleFingerprint : IFingerprint
        {
            /// <summary>
            /// Always Available here, with no check of a sensor or enrolment; the plugin reports
            /// NoSensor, NoFingerprint or another reason when the device cannot scan.
            /// </summary>
            public Task<FingerprintAvailability> GetAvailabilityAsync(bool allowAlternativeAuthentication = false) =>
                Task.FromResult(FingerprintAvailability.Available);

            /// <summary>
            /// Blocks the caller on a console line and ignores the token, where the plugin shows
            /// the system prompt.
            /// </summary>
            public Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default)
            {
                Console.WriteLine($"[sensor] {authRequestConfig.Title}: {authRequestConfig.Reason} (y = scan succeeds)");
                var confirmed = Console.ReadLine()?.Trim().ToLower() == "y";
                return Task.FromResult(new FingerprintAuthenticationResult
                {
                    Status = confirmed ? FingerprintAuthenticationResultStatus.Succeeded : FingerprintAuthenticationResultStatus.Failed
                });
            }
        }
    }
}
