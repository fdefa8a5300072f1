using ProtoBuf;
using Trading.Grpc.Core;

namespace Trading.Grpc.Models.Response
{
    /// <summary>
    /// Reply with only Error and Success; still needs its ProtoInclude tag in the base.
    /// </summary>
    [ProtoContract]
    public class EmptyResponseModel: BaseResponseModel
    {
    }
}
