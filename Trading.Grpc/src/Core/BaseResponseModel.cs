/*
 * Protobuf base for replies, carrying Error and Success; tags 100 and 101 select the empty or bid
 * reply subtype.
 */
using ProtoBuf;
using Trading.Grpc.Models.Response;

namespace Trading.Grpc.Core
{
    [ProtoContract]
    [ProtoInclude(100, typeof(EmptyResponseModel))]
    [ProtoInclude(101, typeof(BidResponseModel))]
    public class BaseResponseModel
    {
        [ProtoMember(1)] public string Error { get; set; }
        [ProtoMember(2)] public bool Success { get; set; }
    }
}
