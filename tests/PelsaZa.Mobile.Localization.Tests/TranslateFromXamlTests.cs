/*
 * Parses a small XAML snippet that uses the Translate markup extension from the localization
 * assembly, and checks that the label receives the resource text.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Console;
using Xamarin.Forms.Xaml;
using Xunit;

namespace PelsaZa.Mobile.Localization.Tests
{
    public class TranslateFromXamlTests
    {
        [Fact]
        public void TranslateInXamlGivesTheLabelItsText()
        {
            Phone.Init();
            var view = new ContentView().LoadFromXaml(
                "<ContentView xmlns=\"http://xamarin.com/schemas/2014/forms\" " +
                "xmlns:i18n=\"clr-namespace:PelsaZa.Mobile.Localization;assembly=PelsaZa.Mobile.Localization\">" +
                "<Label Text=\"{i18n:Translate Text=SearchTitle}\" /></ContentView>");

            Assert.Equal("Search", ((Label)view.Content).Text);
        }
    }
}
