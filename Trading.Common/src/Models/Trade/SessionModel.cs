/*
 * Trading session within a trade: name, order, start and end times, put-up, total section and
 * signing durations, an optional status and its sections. Every TimeSpan goes through
 * JsonTimeSpanConverter, and Sections starts as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using SP.Common.Enums.Trades;

namespace Trading.Common.Models.Trade
{
    public class SessionModel : FactoryBaseModel
    {
        public string EntityId { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        [JsonConverter(typeof(JsonTimeSpanConverter))]
        public TimeSpan StartTime { get; set; }
        [JsonConverter(typeof(JsonTimeSpanConverter))]
        public TimeSpan EndTime { get; set; }
        [JsonConverter(typeof(JsonTimeSpanConverter))]
        public TimeSpan PutupDuration { get; set; }
        [JsonConverter(typeof(JsonTimeSpanConverter))]
        public TimeSpan TotalSectionDuration { get; set; }
        [JsonConverter(typeof(JsonTimeSpanConverter))]
        public TimeSpan SigningDuration { get; set; }
        /// <summary>
        /// Nullable, so a session can have no status at all, unlike SectionModel's non-nullable
        /// statuses.
        /// </summary>
        public ProcessStatus? Status { get; set; } 
        public List<SectionModel> Sections { get; set; } = new List<SectionModel>();
        public string TradeId { get; set; }
    }
}
