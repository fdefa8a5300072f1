using ProtoBuf;
using Trading.Grpc.Core;

namespace Trading.Grpc.Models.Response
{
    [ProtoContract]
    public class BidResponseModel: BaseResponseModel
    {
        /// <summary>
        /// Tags 3 and 4 follow the base's 1 and 2; field numbers must stay unique and unchanged.
        /// </summary>
        [ProtoMember(3)] public string Data { get; set; }
        [ProtoMember(4)] public string BidId { get; set; }
    }
}
