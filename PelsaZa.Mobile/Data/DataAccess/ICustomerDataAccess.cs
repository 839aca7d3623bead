/*
 * Reads the customer subclassification reference rows kept on the device for callers.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Model;

namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    public interface ICustomerDataAccess
    {
        Task<List<Customer_Subclassification>> GetCustomerSubClasses();
    }
}
