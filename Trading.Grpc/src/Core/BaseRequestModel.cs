using ProtoBuf;
using Trading.Grpc.Models.Request;

namespace Trading.Grpc.Core
{
    [ProtoContract]
    [ProtoInclude(100, typeof(BidRequestModel))]
    public class BaseRequestModel
    {
        /// <summary>
        /// Subtype tag 100 must not collide with any member tag here.
        /// </summary>
        [ProtoMember(1)] public string TraderId { get; set; }
    }
}
