using ProtoBuf;
using Trading.Grpc.Models.Response;

namespace Trading.Grpc.Core
{
    [ProtoContract]
    [ProtoInclude(100, typeof(EmptyResponseModel))]
    [ProtoInclude(101, typeof(BidResponseModel))]
    public class BaseResponseModel
    {
        /// <summary>
        /// Subtypes use tags 100 and 101; new subtypes need fresh tags, never reused.
        /// </summary>
        [ProtoMember(1)] public string Error { get; set; }
        [ProtoMember(2)] public bool Success { get; set; }
    }
}
