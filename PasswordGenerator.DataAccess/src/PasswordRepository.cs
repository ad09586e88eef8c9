/*
 * Maps password reads and writes onto the SQLite async connection inherited from the base
 * repository, returning entity lists or success flags.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PasswordGenerator.Model;
using SQLite;

namespace PasswordGenerator.DataAccess.Repository
{
    public class PasswordRepository : BaseRepository, IPasswordRepository
    {
        public PasswordRepository(SQLiteAsyncConnection connection) : base(connection)
        {
        }

        public async Task<List<PasswordEntity>> GetAll()
        {
            return await Connection.Table<PasswordEntity>().ToListAsync();
        }
        public async Task<bool> Add(PasswordEntity password)
        {
            // InsertAsync reports how many rows were added, so zero becomes false.
            return await Connection.InsertAsync(password) != 0;
        }
        public async Task<bool> Update(PasswordEntity password)
        {
            // UpdateAsync matches the row by primary key, so an unknown entity changes nothing and
            // returns false.
            return await Connection.UpdateAsync(password) != 0;
        }
        public async Task<bool> Delete(Guid id)
        {
            // Deletes by primary key; when no row has this id, the count is zero and the result is
            // false.
            return await Connection.DeleteAsync<PasswordEntity>(id) != 0;
        }
    }

    public interface IPasswordRepository
    {
        public Task<List<PasswordEntity>> GetAll();
        public Task<bool> Add(PasswordEntity password);
        public Task<bool> Update(PasswordEntity password);
        public Task<bool> Delete(Guid id);
    }
}
