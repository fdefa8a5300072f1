/*
 * Amount a client has acquired in one special trade for one limit period type.
 */
using SP.Common.Enums.Trades;

namespace Trading.Common.Models.Trade
{
    public class SpecialTradeAcquisitions : FactoryBaseModel
    {
        public string ClientId { get; set; }
        public long SpecialTradeId { get; set; }
        public LimitPeriodType limitPeriodType { get; set; }
        public decimal acquisition { get; set; }
    }
}
