namespace PelsaZa.Mobile.Services
{
    public interface IPrintResult
    {
        bool Success { get; set; }
        /// <summary>
        /// The error text to show when Success is false.
        /// </summary>
        string Error { get; set; }
    }
}
