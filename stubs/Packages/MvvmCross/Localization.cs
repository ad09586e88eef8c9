// Stand-in for the MvvmCross.Plugin.ResxLocalization and localization parts of MvvmCross (not
// served by NuGet here): texts read from a resx ResourceManager by key.
using System.Globalization;
using System.Resources;
using MvvmCross.Localization;

namespace MvvmCross.Localization
{
    public interface IMvxTextProvider
    {
        string GetText(string namespaceKey, string typeKey, string name);
    }

    public interface IMvxLanguageBinder
    {
        string GetText(string entryKey);
    }

    public class MvxLanguageBinder(string namespaceName = null, string typeName = null) : IMvxLanguageBinder
    {
        public string GetText(string entryKey) =>
            Mvx.IoCProvider.Resolve<IMvxTextProvider>().GetText(namespaceName, typeName, entryKey);
    }
}

namespace MvvmCross.Plugin.ResxLocalization
{
    public class MvxResxTextProvider(ResourceManager resourceManager) : IMvxTextProvider
    {
        public CultureInfo CurrentLanguage { get; set; }

        /// <summary>
        /// The key is the non-empty parts joined with dots; a missing key gives null.
        /// </summary>
        public string GetText(string namespaceKey, string typeKey, string name) =>
            resourceManager.GetString(string.Join(".", new[] { namespaceKey, typeKey, name }.Where(x => !string.IsNullOrEmpty(x))), CurrentLanguage);
    }
}
