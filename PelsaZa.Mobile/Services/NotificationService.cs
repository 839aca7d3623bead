using Acr.UserDialogs;

namespace PelsaZa.Mobile.Services
{
    /// <summary>
    /// Shows short messages as toasts.
    /// </summary>
    public class NotificationService : INotificationService
    {
        public NotificationService()
        {
        }

        public void DisplayToast(string message)
        {
            UserDialogs.Instance.Toast(message);
        }
    }
}
