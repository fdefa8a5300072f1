/*
 * Per-client limit entry: a user id and its limit amount.
 */
namespace Trading.Common.Models.Trade
{
    public class SpecialTradeClientLimits
    {
        public string userId { get; set; }
        public decimal clientLimit { get; set; }
    }
}
