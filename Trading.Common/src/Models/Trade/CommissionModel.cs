/*
 * Commission tied to a rate id: price, amount, resulting sum and residual fund.
 */
namespace Trading.Common.Models.Trade
{
    public class CommissionModel: AuditBaseModel
    {
        public long RateId { get; set; }
        public decimal Price { get; set; }
        public int Amount { get; set; }
        public decimal Sum { get; set; }
        public decimal ResidualFund { get; set; }
    }
}
