namespace PelsaZa.Mobile.Services.Helpers
{
    public interface ITextHelper
    {
        /// <summary>
        /// True when the text has only letters and digits.
        /// </summary>
        bool IsAlphaNumeric(string text);
    }
}
