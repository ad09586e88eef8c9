/*
 * Exposes an asynchronous SQLite connection that callers use for their queries.
 */
using SQLite;

namespace PasswordGenerator.Service;

public interface IDatabaseService
{
    SQLiteAsyncConnection Connection { get; }
}
