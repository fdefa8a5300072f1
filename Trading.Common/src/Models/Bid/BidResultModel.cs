/*
 * Extends the Trade bid model with contract, client, product, section and session fields plus a
 * request time. All are plain settable properties with no validation.
 */
using System;

namespace Trading.Common.Models.Bid
{
    public class BidResultModel : Trade.BidModel
    {
        public string ContractNumber { get; set; }
        public string ClientName { get; set; }
        public string ClientTin { get; set; }
        public long ProductId { get; set; }
        public string ProductName { get; set; }
        public string ProductMark { get; set; }
        public DateTime RequestTime { get; set; }
        public string SectionName { get; set; }
        public string SessionName { get; set; }
    }
}
