using System.Drawing;

namespace Trading.Desktop.Models
{
    /// <summary>
    /// A price row of the quotation: the buy bids at one price, their count and amount.
    /// </summary>
    public class QuotationItem
    {
        public decimal BidPrice { get; set; }
        public int BidCount { get; set; }
        public decimal LotAmount { get; set; }
        public string BidsAmountStr { get; set; }
        public string BidPriceStr { get; set; }
        public Color Color { get; set; }
    }
}
