namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The photos step's result: a context and a plate image are required.
    /// </summary>
    public class ImageValidationResult
    {
        public bool IsValid { get; set; }

        public bool InvalidContextImage { get; set; }

        public bool InvalidPlateImage { get; set; }
    }
}
