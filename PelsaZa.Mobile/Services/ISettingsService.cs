namespace PelsaZa.Mobile.Services
{
    public interface ISettingsService
    {
        /// <summary>
        /// The setting's value; the type's default when the key is not set.
        /// </summary>
        T GetSetting<T>(string key);

        void SetSetting<T>(string key, T value);
    }
}
