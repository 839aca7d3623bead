namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Which motor assist step is expanded; exactly one flag is true.
    /// </summary>
    public class MotorAssistVisibility
    {
        public bool VehicleExpanded { get; set; }

        public bool CustomerExpanded { get; set; }

        public bool MotorAssistExpanded { get; set; }

        public bool CompleteExpanded { get; set; }
    }
}
