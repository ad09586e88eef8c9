using SQLite;

namespace PasswordGenerator.Service;

/// <summary>
/// One connection on the database file in the app data folder.
/// </summary>
public class DatabaseService : IDatabaseService
{
    public SQLiteAsyncConnection Connection { get; }

    public DatabaseService()
    {
        var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
        Connection = new SQLiteAsyncConnection(Path.Combine(folder, "PasswordGenerator.db3"));
    }
}
