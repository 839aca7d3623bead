/*
 * Shows a single image full size: the constructor subscribes to "LoadImage" and stores each
 * message's image in Image, which raises a property change for the page, and CloseCommand pops the
 * modal page through Navigation.
 */
using System.Windows.Input;
using PelsaZa.Mobile.Services.Models;
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// One image shown full size, arriving on "LoadImage". The page is opened as a modal.
    /// </summary>
    public class ImageDetailsViewModel : ViewModelBase<ImageDetailsViewModel>, IViewModel
    {
        FileImage _image;

        public ImageDetailsViewModel()
        {
            CloseCommand = new Command(Close);

            // The subscription is made in the constructor, so this view model must exist before
            // "LoadImage" is sent, or that image is missed.
            MessagingCenter.Subscribe<ViewImageMessage>(this, "LoadImage", sender =>
            {
                Image = sender.Image;
            });
        }

        public INavigation Navigation { get; set; }

        public FileImage Image
        {
            get { return _image; }

            set
            {
                _image = value;
                NotifyPropertyChanged(m => m.Image);
            }
        }

        public ICommand CloseCommand { get; private set; }

        void Close()
        {
            Navigation.PopModalAsync();
        }
    }
}
