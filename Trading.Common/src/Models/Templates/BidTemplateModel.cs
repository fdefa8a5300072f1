/*
 * Saved bid entry for a contract with a client, price and amount, plus a nullable TemplateId.
 */
namespace Trading.Common.Models.Templates
{
    public class BidTemplateModel : AuditBaseModel
    {
        public long? TemplateId { get; set; }

        public string ClientId { get; set; }

        public long ContractId { get; set; }

        public decimal Price { get; set; }

        public int Amount { get; set; }
    }
}
