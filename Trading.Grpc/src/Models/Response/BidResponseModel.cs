/*
 * Bid reply: adds a data string and bid id to Error and Success, sent under base tag 101.
 */
using ProtoBuf;
using Trading.Grpc.Core;

namespace Trading.Grpc.Models.Response
{
    [ProtoContract]
    public class BidResponseModel: BaseResponseModel
    {
        [ProtoMember(3)] public string Data { get; set; }
        [ProtoMember(4)] public string BidId { get; set; }
    }
}
