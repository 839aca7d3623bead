namespace PelsaZa.Mobile.Services
{
    public interface ISyncService
    {
        /// <summary>
        /// False while a screen is writing records that must not be synced half-done.
        /// </summary>
        bool CanSync { get; set; }
    }
}
