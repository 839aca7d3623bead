/*
 * Sends a complaint e-mail through the server API: the four strings become a ComplaintEmail, the
 * client's call is awaited, and its response body is returned. Any exception is logged and turned
 * into null, so callers can tell a failed call from a false answer.
 */
namespace PelsaZa.Data.Mobile.Repository.DataAccess
{
    using System;
    using System.Threading.Tasks;
    using PelsaZa.API.Client;
    using PelsaZa.Data.Mobile.Repository.API;
    using PelsaZa.Mobile.Logging;

    public interface IEmailDataAccess
    {
        /// <summary>
        /// Sends a complaint e-mail through the server: true when the server took it, null when the
        /// call failed.
        /// </summary>
        Task<bool?> SendComplaintEmail(string from, string subject, string to, string body);
    }

    public class EmailDataAccess : IEmailDataAccess
    {
        private readonly IAPIManager _apiManager;
        private readonly ILogger _logger;

        public EmailDataAccess(IAPIManager apiManager, ILoggingManager loggingManager)
        {
            _apiManager = apiManager;
            _logger = loggingManager.GetLogger(nameof(EmailDataAccess));
        }

        public async Task<bool?> SendComplaintEmail(string from, string subject, string to, string body)
        {
            try
            {
                // The WithHttpMessages call returns the whole response, whose Body holds the
                // server's answer.
                var response = await _apiManager.API.Email.SendComplaintWithHttpMessagesAsync(new ComplaintEmail
                {
                    From = from,
                    Subject = subject,
                    To = to,
                    Body = body
                });
                return response.Body;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "SendComplaintEmail");
                return null;
            }
        }
    }
}
