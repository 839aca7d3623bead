namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Holds whether the records on the device may be synced now (a screen turns it off while it
    /// writes records that belong together).
    /// </summary>
    public class SyncService : ISyncService
    {
        public SyncService()
        {
            CanSync = true;
        }

        public bool CanSync { get; set; }
    }
}
