using System;

namespace PelsaZa.Data.Mobile.Model
{
    /// <summary>
    /// One active motor assist as listed: plate and state, and the MAPP id.
    /// </summary>
    public class MotorAssistItem
    {
        public string PlateState { get; set; }
        public Guid Uid { get; set; }
    }
}
