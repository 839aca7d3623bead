namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Which complaint step is expanded; exactly one flag is true.
    /// </summary>
    public class ComplaintVisibility
    {
        public bool ComplaintExpanded { get; set; }

        public bool ContactExpanded { get; set; }

        public bool CommentsExpanded { get; set; }

        public bool CompleteExpanded { get; set; }
    }
}
