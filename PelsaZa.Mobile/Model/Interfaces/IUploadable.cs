namespace PelsaZa.Model.Interfaces
{
    /// <summary>
    /// Something stored on the device that is later uploaded to the server.
    /// </summary>
    public interface IUploadable
    {
        bool IsUploaded { get; set; }
    }
}
