using SP.Common.Enums.Trades;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Trading.Common.Models.Trade
{
    /// <summary>
    /// Clearing run start time for a set of sections.
    /// </summary>
    public class ClearingScheduleModel : FactoryBaseModel
    {
        /// <summary>
        /// The TimeSpan is (de)serialized by the named converter rather than the default handling.
        /// </summary>
        [JsonConverter(typeof(JsonTimeSpanConverter))]
        public TimeSpan StartTime { get; set; }
        public ProcessStatus Status { get; set; }
        /// <summary>
        /// A public field, not a property; JsonInclude has System.Text.Json (de)serialize it too.
        /// </summary>
        [JsonInclude]
        public List<string> Sections = new List<string>();
        public string SessionId { get; set; }
        public string TradeId { get; set; }
    }
}
