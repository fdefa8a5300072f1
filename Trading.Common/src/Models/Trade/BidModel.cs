/*
 * Core bid record: the contract, price, amount, sell amount type, direction, type and status. It
 * also holds the broker, trader, client and MaklerId participants, the trade, session and section
 * it belongs to, the connection and server details, a parent id and a request id.
 */
using SP.Common.Enums.Trades;
using System;

namespace Trading.Common.Models.Trade
{
    public class BidModel : FactoryBaseModel
    {
        public long ContractId { get; set; }
        public decimal Price { get; set; }
        public int Amount { get; set; }
        public SellBidAmountType SellAmountType { get; set; }
        public BidDirection Direction { get; set; }
        public BidType Type { get; set; }
        public BidStatus Status { get; set; }
        public string BrokerId { get; set; }
        public string TraderId { get; set; }
        public string ClientId { get; set; }
        public string MaklerId { get; set; }
        /// <summary>
        /// Non-nullable, so an unset receive date reads as DateTime.MinValue.
        /// </summary>
        public DateTime ReceiveDate { get; set; }
        public string WSConnectionId { get; set; }
        public string SessionId { get; set; }
        public string SectionId { get; set; }
        public string TradeId { get; set; }
        public string ConnectedServerAddress { get; set; }
        public string ParentId { get; set; }
        public string RequestId { get; set; }
    }
}
