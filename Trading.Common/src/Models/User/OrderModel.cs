/*
 * Order linking a broker and a client to a contract or product, with market-price flag, min and
 * max price, currency, due date, status, type, amount and remains. Broker, Client, Contract,
 * Product and ProductUnit each sit beside their id as optional nested models, and nothing in this
 * class keeps the two in step.
 */
using SP.Common.Enums.Orders;
using System;
using Trading.Common.Models.Contract;

namespace Trading.Common.Models.User
{
    public class OrderModel : AuditBaseModel
    {
        public DateTime OrderDate { get; set; }
        public string BrokerId { get; set; }
        public UserModel Broker { get; set; }
        public string ClientId { get; set; }
        public UserModel Client { get; set; }
        public bool MarketPrice { get; set; }
        public decimal MinPrice { get; set; }
        public decimal MaxPrice { get; set; }
        /// <summary>
        /// A string here, while ContractModel and OfferModel hold CurrencyId as int?.
        /// </summary>
        public string CurrencyId { get; set; }
        public DateTime DueDate { get; set; }
        public OrderStatus Status { get; set; }
        public long? ContractId { get; set; }
        public ContractModel Contract { get; set; }
        public long? ProductId { get; set; }
        public ProductModel Product { get; set; }
        public OrderType Type { get; set; }
        public decimal Amount { get; set; }
        public decimal Remains { get; set; }
        /// <summary>
        /// Non-nullable, unlike ContractId and ProductId, so an unset unit reads as 0.
        /// </summary>
        public long ProductUnitId { get; set; }
        public ProductUnitModel ProductUnit { get; set; }
    }
}
