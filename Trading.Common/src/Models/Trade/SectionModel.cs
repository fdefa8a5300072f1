/*
 * One trading section of a session: order, name, start time, duration and pause, separate status
 * and stop flags for matching and clearing, mode, status and the contract ids traded in it. Its
 * three TimeSpans go through JsonTimeSpanConverter when serialized with System.Text.Json, and
 * ContractIds starts empty.
 */
using SP.Common.Enums.Trades;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Trading.Common.Models.Trade
{
    public class SectionModel : FactoryBaseModel
    {
        /// <summary>
        /// A string here, unlike the long EntityId of AuditBaseModel.
        /// </summary>
        public string EntityId { get; set; }
        public int Order { get; set; }
        public string Name { get; set; }
        [JsonConverter(typeof(JsonTimeSpanConverter))]
        public TimeSpan StartTime { get; set; }
        [JsonConverter(typeof(JsonTimeSpanConverter))]
        public TimeSpan Duration { get; set; }
        [JsonConverter(typeof(JsonTimeSpanConverter))]
        public TimeSpan Pause { get; set; }
        public ProcessStatus MatchingStatus { get; set; }
        public bool IsMatchingStoped { get; set; }
        public ProcessStatus ClearingStatus { get; set; }
        public bool IsClearingStoped { get; set; }
        public SectionMode Mode { get; set; }
        public SectionStatus Status { get; set; }
        public List<long> ContractIds { get; set; } = new List<long>();
        public string SessionId { get; set; }
        public string TradeId { get; set; }
        public bool IsReplicated { get; set; }
    }
}
