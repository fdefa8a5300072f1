/*
 * Flat display shape for a sell bid. Product name, unit and warehouse are plain strings here, not
 * nested models.
 */
namespace Trading.Common.Models
{
    public class SellBidViewModel
    {
        public long Id { get; set; }
        public string Number { get; set; }
        public string ProductName { get; set; }
        public decimal Amount { get; set; }
        public string Unit { get; set; }

        public decimal StartPrice { get; set; }
        /// <summary>
        /// Decimal here, while ContractModel.Lot is an int.
        /// </summary>
        public decimal Lot { get; set; }
        public string Warehouse { get; set; }

        public string Schedule { get; set; }
    }
}
