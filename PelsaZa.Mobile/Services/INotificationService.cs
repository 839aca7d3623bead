/*
 * Declares the single call that shows a short toast message.
 */
namespace PelsaZa.Mobile.Services
{
    public interface INotificationService
    {
        void DisplayToast(string message);
    }
}
