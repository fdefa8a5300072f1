using System;
using System.Drawing;

namespace Trading.Desktop.Models
{
    /// <summary>
    /// A row of the bid list with the colours its place against the quantity put up gives it.
    /// </summary>
    public class BidListViewModel
    {
        public string Id { get; set; }
        public int Amount { get; set; }
        public decimal Price { get; set; }
        public DateTime ReceiveDate { get; set; }
        public string PriceStr { get; set; }
        public string Partially { get; set; }
        public bool IsPartially { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public string TraderId { get; set; }
    }
}
