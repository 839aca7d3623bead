using System;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Goes out from HistoryViewModel on "AssignSpace" with the boot/tow record, and comes back
    /// from AssignSpaceViewModel under the same name with the assigned Space filled in.
    /// </summary>
    public interface IAssignSpaceMessage
    {
        Guid BootTowUid { get; set; }

        string Space { get; set; }
    }

    public class AssignSpaceMessage : IAssignSpaceMessage
    {
        public Guid BootTowUid { get; set; }

        public string Space { get; set; }
    }
}
