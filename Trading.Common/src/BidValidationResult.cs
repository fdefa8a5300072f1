/*
 * Carries a bid together with its verification result type and free-text additional information.
 */
using SP.Common.Enums.Trades;
using Trading.Common.Models.Trade;

namespace Trading.Common
{
    public class BidValidationResult
    {
        public BidVerificationResultType ResultType { get; set; }
        public string AdditionalInfo { get; set; }
        public BidModel BidInfo { get; set; }
    }
}
