/*
 * Pledge figures: percent, price, amount, resulting sum and residual fund.
 */
namespace Trading.Common.Models.Trade
{
    public class PledgeModel: AuditBaseModel
    {
        public decimal Percent { get; set; }
        public decimal Price { get; set; }
        public int Amount { get; set; }
        public decimal Sum { get; set; }
        public decimal ResidualFund { get; set; }
    }
}
