using Xamarin.Forms;

namespace PelsaZa.Mobile.UI.ViewModels
{
    /// <summary>
    /// A screen's view model; PageFactory gives it its page's navigation.
    /// </summary>
    public interface IViewModel
    {
        INavigation Navigation { get; set; }
    }
}
