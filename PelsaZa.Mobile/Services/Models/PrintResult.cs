namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// PrintService sets Error only on failure, to the localized print error message.
    /// </summary>
    public class PrintResult : IPrintResult
    {
        public bool Success { get; set; }
        public string Error { get; set; }
    }
}
