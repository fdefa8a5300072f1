/*
 * Outcome of checking a bid: the bid, its trade, clearing and broker-service commissions, pledge,
 * result type, residual fund and free-text info. ErrorMessageHelper appends display(...) markers
 * to AdditionalInfo and later reads them back from it.
 */
using SP.Common.Enums.Trades;

namespace Trading.Common.Models.Trade
{
    public class BidValidationModel : AuditBaseModel
    {
        public BidModel Bid { get; set; }
        public CommissionModel TradeCommission { get; set; }
        public CommissionModel ClearingCommission { get; set; }
        public BrokerServiceCommissionModel BrokerServiceCommission { get; set; }
        public PledgeModel Pledge { get; set; }
        public BidVerificationResultType ResultType { get; set; }
        public string AdditionalInfo { get; set; }
        public decimal ResidualFund { get; set; }
        public bool IsActive { get; set; }
        public string ParentId { get; set; }
        public long? SpecialTrade { get; set; }
    }
}
