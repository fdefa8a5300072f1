/*
 * Offer terms: date, type and subtype, an optional currency, and per-deal, monthly, accepted and
 * not-less-than flags. The pricing figures are a fixed sum, a lower limit, and percentages from
 * deal, spot and forward.
 */
using SP.Common.Enums.Offers;
using System;

namespace Trading.Common.Models.User
{
    public class OfferModel : AuditBaseModel
    {
        public DateTime Date { get; set; }
        public OfferType Type { get; set; }
        public OfferSubType SubType { get; set; }
        public int? CurrencyId { get; set; }
        public bool IsForeachDeal { get; set; }
        public bool IsMonthly { get; set; }
        public bool Accepted { get; set; }
        public bool IsNotLessThan { get; set; }
        public decimal FixedSum { get; set; }
        public decimal LowerLimit { get; set; }
        public decimal PercentFromDeal { get; set; }
        public decimal PercentFromSpot { get; set; }
        public decimal PercentFromForward { get; set; }
    }
}
