using System;

namespace ODT.Common.Models
{
    /// <summary>
    /// The operational day the ODT "oper-date" hub pushes.
    /// </summary>
    public class OperationalDayModel
    {
        public DateTime Day { get; set; }
    }
}
