namespace PelsaZa.Data.Mobile.Repository.API
{
    using System;
    using PelsaZa.API.Client;
    using PelsaZa.Mobile.Services;

    public interface IAPIManager
    {
        /// <summary>
        /// The back-end client, on the address of the "ApiAddress" setting.
        /// </summary>
        IPelsaZaAPI API { get; }
    }

    /// <summary>
    /// Builds the back-end client on first use from the "ApiAddress" setting (e.g. http://127.0.0.1:5080/).
    /// </summary>
    public class APIManager : IAPIManager
    {
        public const string ApiAddressSetting = "ApiAddress";

        private readonly ISettingsService _settingsService;
        private IPelsaZaAPI _api;

        public APIManager(ISettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        public IPelsaZaAPI API
        {
            get
            {
                if (_api == null)
                {
                    _api = new PelsaZaAPI(new Uri(_settingsService.GetSetting<string>(ApiAddressSetting)));
                }
                return _api;
            }
        }
    }
}
