namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Which citation step is expanded; exactly one flag is true.
    /// </summary>
    public class IssueCitationVisibility
    {
        public bool VehicleExpanded { get; set; }

        public bool CitationExpanded { get; set; }

        public bool LocationExpanded { get; set; }

        public bool ImagesExpanded { get; set; }

        public bool CompleteExpanded { get; set; }
    }
}
