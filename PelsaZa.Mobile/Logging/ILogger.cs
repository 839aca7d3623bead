using System;

namespace PelsaZa.Mobile.Logging
{
    /// <summary>
    /// Writes log lines; "where" names the method that logs.
    /// </summary>
    public interface ILogger
    {
        void Error(Exception ex, string where);
        void Error(string text, string where);
        void Info(string text, string where);
        void Debug(string text, string where);
    }
}
