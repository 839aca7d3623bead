/*
 * Checks that AppResources properties return the expected English texts, that multi-line texts
 * keep their line breaks, and that TranslateExtension resolves a text by its key name.
 */
using PelsaZa.Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xunit;

namespace PelsaZa.Mobile.Localization.Tests
{
    public class AppResourcesTests
    {
        [Fact]
        public void PropertyReturnsTheTextItsDocCommentStates()
        {
            Assert.Equal("Search", AppResources.SearchTitle);
            Assert.Equal("Filter vehicle makes & models", AppResources.FilterModelsLabel);
        }

        [Fact]
        public void MultiLineTextIsKeptWhole()
        {
            // CRLF is turned into LF first, so the comparison holds whichever line endings the
            // resource was stored with.
            Assert.Equal("Importing the database file will erase all data on the device that has yet to be synched.\n\nAre you sure you want to continue?\n",
                AppResources.ConfirmAddDatabaseFileMessage.Replace("\r\n", "\n"));
        }

        [Fact]
        public void TranslateExtensionReturnsTheNamedText()
        {
            Assert.Equal(AppResources.SearchTitle, new TranslateExtension { Text = "SearchTitle" }.ProvideValue(null));
        }
    }
}
