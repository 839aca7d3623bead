using System.Linq;
using Autofac;
using PelsaZa.Enforcement.Views;
using PelsaZa.Mobile.DI;
using PelsaZa.Mobile.Services;
using Xamarin.Forms;

namespace PelsaZa.Enforcement
{
    /// <summary>
    /// The program's start: the application resources and the main page, a navigation page on
    /// the menu of the top-level screens.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            Resources.Add("errorColor", Color.Red);

            AppContainer.Container = BuildContainer();

            MainPage = new NavigationPage(new MainMenu());
        }

        /// <summary>
        /// The shared permit hits are asked for from the start, so the title bar's badge is right on
        /// the first screen that shows it; then the lookups are loaded.
        /// </summary>
        protected override async void OnStart()
        {
            AppContainer.Container.Resolve<ISharedPermitHitsService>();
            await AppContainer.Container.Resolve<ILookupService>().LoadLookups();
        }

        /// <summary>
        /// Services, data access, helpers and managers are one instance each for the app; view
        /// models, states and validators are made anew for each page.
        /// </summary>
        static IContainer BuildContainer()
        {
            var builder = new ContainerBuilder();
            var mobile = typeof(ApplicationInfo).Assembly;
            string[] shared = { "Service", "DataAccess", "DataAccessWeb", "Helper", "Manager", "ApplicationInfo", "DeviceDatabase" };
            string[] perPage = { "ViewModel", "State", "Validator" };
            builder.RegisterAssemblyTypes(mobile)
                .Where(t => shared.Any(t.Name.EndsWith))
                .AsImplementedInterfaces().AsSelf().SingleInstance();
            builder.RegisterAssemblyTypes(mobile, typeof(App).Assembly)
                .Where(t => perPage.Any(t.Name.EndsWith))
                .AsImplementedInterfaces().AsSelf();
            return builder.Build();
        }
    }
}
