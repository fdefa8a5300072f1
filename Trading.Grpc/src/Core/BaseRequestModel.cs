/*
 * Protobuf base contract for requests; tag 100 carries BidRequestModel as its subtype.
 */
using ProtoBuf;
using Trading.Grpc.Models.Request;

namespace Trading.Grpc.Core
{
    [ProtoContract]
    [ProtoInclude(100, typeof(BidRequestModel))]
    public class BaseRequestModel
    {
        [ProtoMember(1)] public string TraderId { get; set; }
    }
}
