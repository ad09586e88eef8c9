// Stand-in for the Android HelperService: a clipboard in memory, share, mail and store written to
// the console, and the network state of this machine.
using System.Net.NetworkInformation;
using PasswordGenerator.Model;
using PasswordGenerator.Service;

namespace PasswordGenerator.Host;

public class HelperService : IHelperService
{
    public string Clipboard { get; private set; }

    public string VersionName => typeof(HelperService).Assembly.GetName().Version!.ToString(3);

    public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();

    public void ShowMarket() => Console.WriteLine("[store] the app's page");

    public void SendMail(string email, string subject) => Console.WriteLine($"[mail] to {email}: {subject}");

    public bool CheckAndDeleteFile(string filename)
    {
        var path = Path.Combine(Path.GetTempPath(), "images", filename);
        File.Delete(path);
        return true;
    }

    public bool ShareText(string text)
    {
        Console.WriteLine($"[share] {text}");
        return true;
    }

    public bool ShareBitmap(object bitmap)
    {
        Console.WriteLine("[share] image");
        return true;
    }

    public bool CopyText(string text)
    {
        Clipboard = text;
        return true;
    }

    public float GetNativeSize(float size) => size;

    public List<AppInfo> GetAllInstalledApps() => new();
}
