/*
 * A grid-based title bar that shows a bound title and a live count of shared permit hits, and can
 * open a page listing them. The constructor resolves the hits service to seed the count, then
 * subscribes to "SharedPermitHit" messages. Each message is handled on the main thread: it
 * replaces the count and may play a hit sound. ShowSharedPermitHits, an event handler, builds the
 * hits page through PageFactory and pushes it.
 */
using System;
using System.Linq;
using Autofac;
using PelsaZa.Enforcement.ViewModels;
using PelsaZa.Mobile.DI;
using PelsaZa.Mobile.Services;
using PelsaZa.Mobile.UI.Factories;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Enforcement.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TitleBar : Grid
    {
        /// <summary>
        /// Any title change is copied straight into the title label, so the label always matches
        /// the property; the default is an empty string.
        /// </summary>
        public static BindableProperty TitleProperty = BindableProperty.Create(
            nameof(Title),
            typeof(string),
            typeof(TitleBar),
            string.Empty,
            BindingMode.OneWay,
            propertyChanged: (bindable, oldVal, newVal) => ((TitleBar)bindable).title.Text = (string)newVal);

        /// <summary>
        /// The default is 0, and the label shows the integer as text, so a value of 3 displays "3".
        /// </summary>
        public static BindableProperty SharedPermitHitCountProperty = BindableProperty.Create(
            nameof(SharedPermitHitCount),
            typeof(int),
            typeof(TitleBar),
            0,
            BindingMode.OneWay,
            propertyChanged: (bindable, oldVal, newVal) => ((TitleBar)bindable).sharedPermitHitCount.Text = newVal.ToString()
        );

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public int SharedPermitHitCount
        {
            get => (int)GetValue(SharedPermitHitCountProperty);
            // Visibility is set here in the CLR setter rather than in the property-changed
            // callback, so it only follows assignments made through this setter.
            set
            {
                SetValue(SharedPermitHitCountProperty, value);
                // Zero hides the label; any other value, including a negative one, shows it.
                if (value == 0)
                {
                    sharedPermitHitCount.IsVisible = false;
                }
                else
                {
                    sharedPermitHitCount.IsVisible = true;
                }
            }
        }

        public TitleBar()
        {
            InitializeComponent();

            // The scope is disposed as soon as the current hit count has been read.
            using (var scope = AppContainer.Container.BeginLifetimeScope())
            {
                var service = scope.Resolve<ISharedPermitHitsService>();
                SharedPermitHitCount = service.GetSharedPermitHits().Count();
            }

            // Messages may arrive off the UI thread, so label updates are marshalled to the main
            // thread before they touch any control.
            MessagingCenter.Subscribe<ISharedPermitHitMessage>(
                this,
                "SharedPermitHit",
                sender =>
                {
                    Device.BeginInvokeOnMainThread(
                        () =>
                        {
                            // The message carries the total, so the count is replaced rather than
                            // incremented.
                            SharedPermitHitCount = sender.HitCount;
                            if (sender.PlayHitAudio)
                            {
                                using (var scope = AppContainer.Container.BeginLifetimeScope())
                                {
                                    scope.Resolve<IAudioService>().PlayHit();
                                }
                            }
                        }
                    );
                });
        }

        void ShowSharedPermitHits(object sender, EventArgs args)
        {
            var page = PageFactory.CreatePage(typeof(SharedPermitHitsViewModel));
            // Passing false pushes the page without animation.
            Navigation.PushAsync(page, false);
        }
    }
}
