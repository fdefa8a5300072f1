/*
 * Monopoly seller record with name, TIN, monopoly type, a client flag, and activation and
 * deactivation dates.
 */
using SP.Common.Enums;
using System;

namespace Trading.Common.Models.Trade
{
    public class MonopolySellerModel : AuditBaseModel
    {
        public string Name { get; set; }
        public string TIN { get; set; }
        public MonopolyType Type {get;set;}
        public bool IsClient { get; set; }
        public DateTime ActiveteDate { get; set; }
        public DateTime DeactiveteDate { get; set; }
    }
}
