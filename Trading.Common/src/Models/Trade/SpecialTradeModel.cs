/*
 * Special trade definition with a spread, a marked-days flag, schedule dates, volume limits,
 * client groups and contract ids. Every list starts empty, so entries can be added without a null
 * check.
 */
using System;
using System.Collections.Generic;

namespace Trading.Common.Models.Trade
{
    public class SpecialTradeModel : FactoryBaseModel
    {
        public long EntityId { get; set; }

        public string Name { get; set; }

        public decimal Spread { get; set; }

        public bool IsAlowOnMarkedDays { get; set; }

        public List<DateTime> Shedule { get; set; } = new List<DateTime>();

        public List<LimitModel> Limits { get; set; } = new List<LimitModel>();

        public List<ClientGroupModel> ClientGroupModels { get; set; } = new List<ClientGroupModel>();

        public List<long> Contracts { get; set; } = new List<long>();
    }
}
