using System.IO;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// "CaptureSignature" asks the signature pad for its drawing; the pad answers on
    /// "SaveSignature" with the same kind of message, Signature holding the drawn image stream
    /// or null when nothing was drawn.
    /// </summary>
    public interface ICaptureSignatureMessage
    {
        Stream Signature { get; set; }
    }

    public class CaptureSignatureMessage : ICaptureSignatureMessage
    {
        public Stream Signature { get; set; }
    }
}
