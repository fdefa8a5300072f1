/*
 * Broker service charge: an offer id, price, amount, sum and residual fund.
 */
namespace Trading.Common.Models.Trade
{
    public class BrokerServiceCommissionModel: AuditBaseModel
    {
        public long OfferId { get; set; }
        public decimal Price { get; set; }
        public int Amount { get; set; }
        public decimal Sum { get; set; }
        public decimal ResidualFund { get; set; }
    }
}
