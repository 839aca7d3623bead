using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelsaZa.Mobile.Localization
{
    /// <summary>
    /// XAML markup extension that returns the AppResources text named by Text,
    /// e.g. {i18n:Translate Text=SearchTitle}.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return string.Empty;
            }

            return AppResources.ResourceManager.GetString(Text, AppResources.Culture) ?? Text;
        }
    }
}
