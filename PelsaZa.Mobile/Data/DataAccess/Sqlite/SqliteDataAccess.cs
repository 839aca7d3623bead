using System;
using System.Threading.Tasks;
using PelsaZa.Mobile.Logging;
using SQLite;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    /// <summary>
    /// The base of the device data access classes: runs a call on the device database and turns a
    /// failure into the value the callers expect (logged).
    /// </summary>
    public abstract class SqliteDataAccess
    {
        private readonly DeviceDatabase _database;
        private readonly ILogger _logger;

        protected SqliteDataAccess(DeviceDatabase database, ILoggingManager loggingManager)
        {
            _database = database;
            _logger = loggingManager.GetLogger(GetType().Name);
        }

        protected ILogger Logger => _logger;

        protected async Task<T> Run<T>(Func<SQLiteAsyncConnection, Task<T>> call, T failure, string where)
        {
            try
            {
                return await call(_database.Connection);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, where);
                return failure;
            }
        }
    }
}
