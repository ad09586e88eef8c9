/*
 * Groups device-level operations behind one interface, such as sharing, copying, mailing, opening
 * the store and reading connectivity, for platform code to implement.
 */
using PasswordGenerator.Model;

namespace PasswordGenerator.Service;

public interface IHelperService
{
    string VersionName { get; }
    bool IsConnected { get; }
    void ShowMarket();
    void SendMail(string email, string subject);
    bool CheckAndDeleteFile(string filename);
    bool ShareText(string text);
    bool ShareBitmap(object bitmap);
    bool CopyText(string text);
    float GetNativeSize(float size);
    List<AppInfo> GetAllInstalledApps();
}
