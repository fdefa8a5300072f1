/*
 * Tariff with a name, type, validity dates and total sum, plus two counts, BcvCount and
 * TradersCount.
 */
using SP.Common.Enums.Comissions;
using System;

namespace Trading.Common.Models.User
{
    public class TariffModel : AuditBaseModel
    {
        public string Name { get; set; }
        public TariffType Type { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int BcvCount { get; set; }
        public decimal TotalSum { get; set; }
        public int TradersCount { get; set; }
    }
}
