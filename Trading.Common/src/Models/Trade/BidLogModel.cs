/*
 * A bid extended with a verification result type and additional information.
 */
using SP.Common.Enums.Trades;

namespace Trading.Common.Models.Trade
{
    public class BidLogModel : BidModel
    {
        public BidVerificationResultType ResultType { get; set; }
        public string AdditionalInfo { get; set; }
    }
}
