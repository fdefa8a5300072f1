/*
 * Records a deal. It holds the contract, buyer and seller participants, the Makler user, cost and
 * total amount, buyer payment and seller delivery terms, status, state, position and recovery
 * status, due, signing and completion times, and the trade, session and section it belongs to.
 * Both participants also carry a BidValidation holding their bid, next to the separate SellerBid.
 */
using SP.Common.Enums.Deal;
using SP.Common.Enums.Trades;
using System;
using Trading.Common.Models.Contract;
using Trading.Common.Models.User;

namespace Trading.Common.Models.Trade
{
    public class DealModel : FactoryBaseModel
    {
        public DateTime DealDate { get; set; }
        public ContractModel Contract { get; set; }
        public DealParticipantModel Buyer { get; set; }
        public DealParticipantModel Seller { get; set; }
        public UserModel Makler { get; set; }
        public decimal DealCost { get; set; }
        public decimal TotalAmount { get; set; }

        #region Buyer Deatils
        /// <summary>
        /// PaymentDays and PaymentDate are stored separately; nothing here derives one from the
        /// other.
        /// </summary>
        public int PaymentDays { get; set; }
        public DateTime PaymentDate { get; set; }
        #endregion

        #region Seller Details
        public int DeliveryDays { get; set; }
        public decimal ShipmentNecessary { get; set; }
        #endregion

        public DealStatus Status { get; set; }
        public DealState State { get; set; }
        public DealPosition Position { get; set; }
        /// <summary>
        /// Nullable, unlike DealDate and PaymentDate, which read as DateTime.MinValue when unset.
        /// </summary>
        public DateTime? ClearingDueDateTime { get; set; }
        public DateTime? StageDueDate { get; set; }
        public DateTime? CompletedDate { get; set; }
        public string Note { get; set; }
        public bool IsClosed { get; set; }
        public DealRecoveredStatus RecoveredStatus { get; set; }
        public decimal FullPaymentCost { get; set; }
        public decimal FullDeliveryAmount { get; set; }
        public bool AutoPayment { get; set; }

        public DateTime? StartSigningTime { get; set; }
        public DateTime? EndSigningTime { get; set; }
        public BidModel SellerBid { get; set; }

        public string TradeId { get; set; }
        public string SessionId { get; set; }
        public string SectionId { get; set; }
        public long? SpecialTrade { get; set; }
    }
}
