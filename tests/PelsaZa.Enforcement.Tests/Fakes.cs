/*
 * Gives the screens small in-memory versions of the settings, logging, notification and
 * data-access interfaces they take, and makes the whole test assembly run one test at a time.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PelsaZa.Data.Mobile.Repository.DataAccess;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Logging;
using PelsaZa.Mobile.Services;
using Xunit;

// The screens talk through the static MessagingCenter, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelsaZa.Enforcement.Tests
{
    class FakeSettings : ISettingsService
    {
        /// <summary>
        /// Tests write settings straight into this dictionary. A key that is missing reads back as
        /// default(T), so an unset boolean flag is false.
        /// </summary>
        public Dictionary<string, object> Values = new Dictionary<string, object>();

        /// <summary>
        /// A stored value of another type makes the cast throw.
        /// </summary>
        public T GetSetting<T>(string key) => Values.TryGetValue(key, out object v) ? (T)v : default;

        public void SetSetting<T>(string key, T value) => Values[key] = value;
    }

    class FakeLogging : ILoggingManager
    {
        public ILogger GetLogger(string name) => null;
    }

    class FakeNotifications : INotificationService
    {
        /// <summary>
        /// Records each toast so a test can check what the user was told.
        /// </summary>
        public List<string> Toasts = new List<string>();

        public void DisplayToast(string message) => Toasts.Add(message);
    }

    class FakeMAPPData : IMAPPDataAccess
    {
        /// <summary>
        /// Every query returns an empty list and every write reports success.
        /// </summary>
        public Task<List<MAPP>> GetActiveMAPPs() => Task.FromResult(new List<MAPP>());
        public Task<List<MAPP_Type>> GetMAPPTypes() => Task.FromResult(new List<MAPP_Type>());
        public Task<List<MAPP_Activity_Ref>> GetMAPPActivityTypes() => Task.FromResult(new List<MAPP_Activity_Ref>());
        public Task<bool> InsertMAPP(MAPP mapp, MAPP_Signatures signature, string personnelName) => Task.FromResult(true);
        public Task<bool> UpdateMAPP(MAPP mapp) => Task.FromResult(true);
    }

    class FakeCustomerData : ICustomerDataAccess
    {
        public Task<List<Customer_Subclassification>> GetCustomerSubClasses() =>
            Task.FromResult(new List<Customer_Subclassification>());
    }
}
