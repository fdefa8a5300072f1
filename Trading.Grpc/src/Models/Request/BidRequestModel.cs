/*
 * Describes one bid sent over gRPC: trader, broker and client identity, price, amount and
 * contract, trade session and section, the bid's direction, amount type, type and status enums,
 * plus connection and request identifiers. It travels as the subtype of BaseRequestModel under tag
 * 100.
 */
using ProtoBuf;
using System;
using SP.Common.Enums.Trades;
using Trading.Grpc.Core;

namespace Trading.Grpc.Models.Request
{
    [ProtoContract]
    public class BidRequestModel: BaseRequestModel
    {
        /// <summary>
        /// Tags 2 to 18 are the wire identifiers for these fields; renumbering or reusing one
        /// breaks exchange with peers built against the current numbers.
        /// </summary>
        [ProtoMember(2)] public string BrokerId { get; set; }
        [ProtoMember(3)] public string ClientId { get; set; }
        [ProtoMember(4)] public decimal Price { get; set; }
        [ProtoMember(5)] public int Amount { get; set; }
        [ProtoMember(6)] public long Contract { get; set; }
        [ProtoMember(7)] public string TradeId { get; set; }
        [ProtoMember(8)] public string SessionId { get; set; }
        [ProtoMember(9)] public string SectionId { get; set; }
        [ProtoMember(10)] public BidDirection Direction { get; set; }
        [ProtoMember(11)] public SellBidAmountType AmountType { get; set; }
        [ProtoMember(12)] public BidType Type { get; set; }
        [ProtoMember(13)] public BidStatus Status { get; set; }
        [ProtoMember(14)] public string WsConnectionId { get; set; }
        [ProtoMember(15)] public string ConnectedServerAddress { get; set; }
        [ProtoMember(16)] public string Uuid { get; set; }
        [ProtoMember(17)] public string MaklerId { get; set; }
        [ProtoMember(18)] public string RequestId { get; set; }
    }
}
