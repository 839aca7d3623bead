/*
 * Lists the customer subclassifications stored on the device, sorted by name. A failing query is
 * logged by the inherited Run and returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Logging;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public class CustomerDataAccess : SqliteDataAccess, ICustomerDataAccess
    {
        public CustomerDataAccess(DeviceDatabase database, ILoggingManager loggingManager)
            : base(database, loggingManager)
        {
        }

        public Task<List<Customer_Subclassification>> GetCustomerSubClasses()
        {
            return Run(db => db.Table<Customer_Subclassification>().OrderBy(x => x.csub_name).ToListAsync(),
                new List<Customer_Subclassification>(), nameof(GetCustomerSubClasses));
        }
    }
}
