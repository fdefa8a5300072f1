using ProtoBuf;
using Trading.Grpc.Core;

namespace Trading.Grpc.Models.Response
{
    /// <summary>
    /// A reply with only Error and Success.
    /// </summary>
    [ProtoContract]
    public class EmptyResponseModel: BaseResponseModel
    {
    }
}
