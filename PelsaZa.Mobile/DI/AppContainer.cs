using Autofac;

namespace PelsaZa.Mobile.DI
{
    /// <summary>
    /// The app's container, built by App at start.
    /// </summary>
    public static class AppContainer
    {
        public static IContainer Container { get; set; }
    }
}
