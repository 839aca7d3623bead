namespace PelsaZa.Mobile.Logging
{
    /// <summary>
    /// Hands out a logger per caller (the name is usually the class name).
    /// </summary>
    public interface ILoggingManager
    {
        ILogger GetLogger(string name);
    }
}
