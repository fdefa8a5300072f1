using System;

namespace ODT.Common.Models
{
    /// <summary>
    /// A calendar rule over the days StartDate..EndDate; DaysType 0 marks them working days, any
    /// other value days off.
    /// </summary>
    public class CalendarRuleModel
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int DaysType { get; set; }
    }
}
