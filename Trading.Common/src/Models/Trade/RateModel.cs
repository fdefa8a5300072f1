/*
 * Rate definition: the product or product group, client type and contract type it applies to,
 * method, start and end dates, value, alternate and VAT-inclusive values, a VAT flag, a monopoly
 * flag and the rate type.
 */
using SP.Common.Enums;
using SP.Common.Enums.Comissions;
using SP.Common.Enums.Contracts;
using System;

namespace Trading.Common.Models.Trade
{
    public class RateModel: AuditBaseModel
    {
        public string Name { get; set; }
        public long? ProductId { get; set; }
        public long? ProductGroupId {get;set;}
        public ClientType UserFor { get; set; }
        public ContractType ContractType { get; set; }
        public RateMethod Method { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public decimal Value { get; set; }
        public decimal AlternateValue { get; set; }
        /// <summary>
        /// Stored as its own field; nothing in this class computes it from Value.
        /// </summary>
        public decimal ValueWithVat { get; set; }
        public bool WithVAT { get; set; }
        public bool ForMonopoly { get; set; }
        public RateType Type { get; set; }
    }
}
