/*
 * Code-first protobuf-net gRPC contract: ToBid sends one bid and awaits its reply, while ToBidBulk
 * sends bids keyed by string and returns replies in a string-keyed dictionary.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ProtoBuf.Grpc;
using ProtoBuf.Grpc.Configuration;
using Trading.Grpc.Models.Request;
using Trading.Grpc.Models.Response;

namespace Trading.Grpc.Services
{
    [Service]
    public interface IBiddingService
    {
        [Operation]
        Task<BidResponseModel> ToBid(BidRequestModel request, CallContext context = default);
        
        [Operation]
        Task<Dictionary<string, BidResponseModel>> ToBidBulk(Dictionary<string, BidRequestModel> requests, CallContext context = default);
    }
}
