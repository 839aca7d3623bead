using System.Linq;

namespace PelsaZa.Mobile.Services.Helpers
{
    public class TextHelper : ITextHelper
    {
        public TextHelper()
        {
        }

        /// <summary>
        /// False for null or empty text.
        /// </summary>
        public bool IsAlphaNumeric(string text)
        {
            return !string.IsNullOrEmpty(text) && text.All(char.IsLetterOrDigit);
        }
    }
}
