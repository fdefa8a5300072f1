/*
 * Client group inside a special trade, with a payment type, start and end dates, schedule dates,
 * volume limits and per-client limits. All three lists start empty, not null, so a new instance
 * can take entries without a null check.
 */
using System;
using System.Collections.Generic;

namespace Trading.Common.Models.Trade
{
    public class ClientGroupModel: FactoryBaseModel
    {
        public long EntityId { get; set; }

        public long SpecialTradeId { get; set; }

        public string Name { get; set; }

        public int PaymentType { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public List<DateTime> Shedule { get; set; } = new List<DateTime>();

        public List<LimitModel> Limits { get; set; } = new List<LimitModel>();

        public List<SpecialTradeClientLimits> Clients { get; set; } = new List<SpecialTradeClientLimits>();

    }
}
