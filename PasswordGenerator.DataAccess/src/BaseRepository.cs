/*
 * Holds the SQLite async connection that derived repositories receive at construction and use for
 * queries.
 */
using SQLite;

namespace PasswordGenerator.DataAccess.Repository
{
    public class BaseRepository
    {
        protected SQLiteAsyncConnection Connection { get; set; }

        public BaseRepository(SQLiteAsyncConnection connection)
        {
            Connection = connection;
        }
    }
}
