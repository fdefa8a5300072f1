/*
 * Scheduled matching run for one section of a session and trade, with a start time, status and
 * stop flag.
 */
using SP.Common.Enums.Trades;
using System;
using System.Text.Json.Serialization;

namespace Trading.Common.Models.Trade
{
    public class MatchingScheduleModel : FactoryBaseModel
    {
        /// <summary>
        /// The custom converter decides how this TimeSpan is written to and read from JSON.
        /// </summary>
        [JsonConverter(typeof(JsonTimeSpanConverter))]
        public TimeSpan StartTime { get; set; }
        public ProcessStatus Status { get; set; }
        public bool IsMatchingStoped { get; set; }
        public string SectionId { get; set; }
        public string SessionId { get; set; }
        public string TradeId { get; set; }
    }
}
