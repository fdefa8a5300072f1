/*
 * Volume cap for one limit period type.
 */
using SP.Common.Enums.Trades;
using System;

namespace Trading.Common.Models.Trade
{
    public class LimitModel
    {
        public LimitPeriodType Type { get; set; }
        public decimal Volume { get; set; }
    }
}
