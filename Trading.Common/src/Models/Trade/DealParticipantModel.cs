/*
 * One side of a deal: broker, trader and client ids, a commission-refusal flag and the validation
 * result holding that side's bid.
 */
namespace Trading.Common.Models.Trade
{
    public class DealParticipantModel: AuditBaseModel
    {
        public string BrokerId { get; set; }
        public string TraderId { get; set; }
        public string ClientId { get; set; }
        public bool RefuseCommission { get; set; }

        public BidValidationModel BidValidation { get; set; }
    }
}
