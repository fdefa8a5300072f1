/*
 * Starts the ExchangeServer program in process on two free loopback ports, one for HTTP and the
 * SignalR hub and one for gRPC. Bids go through the code-first IBiddingService client, and
 * broadcasts are read on contract 101's channels. A bulk request with a valid sell and a buy the
 * server refuses checks three things. Each answer is keyed like its request, the accepted bid is
 * broadcast as active, and the refusal's broadcast info decodes to the same display text the
 * caller got.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Grpc.Net.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using ProtoBuf.Grpc.Client;
using SP.Common.Enums.Trades;
using Trading.Common;
using Trading.Common.Consts;
using Trading.Common.Models.Bid;
using Trading.Grpc.Models.Request;
using Trading.Grpc.Services;
using Xunit;

namespace Trading.Tests;

/// <summary>
/// The bidding contract over real gRPC (HTTP/2, code-first) against the stand-in, as a Windows desktop sends bids;
/// the broadcasts are read as the desktop reads them, over SignalR.
/// </summary>
public class BiddingServiceTests
{
    [Fact]
    public async Task AcceptedBidIsBroadcastAndRefusedOneCarriesItsDisplayReason()
    {
        var host = $"http://127.0.0.1:{ODTClientTests.FreePort()}";
        var grpcHost = $"http://127.0.0.1:{ODTClientTests.FreePort()}";
        await using var server = ExchangeServer.Program.Build([$"--Kestrel:Endpoints:Http:Url={host}", $"--Kestrel:Endpoints:Grpc:Url={grpcHost}"]);
        await server.StartAsync();

        var bids = new BlockingCollection<BidResultModel>();
        var results = new BlockingCollection<BidValidationResult>();
        await using var hub = new HubConnectionBuilder().WithUrl(host + "/hub/trade").AddJsonProtocol().Build();
        // Handlers are registered before StartAsync, so no broadcast is missed.
        hub.On<BidResultModel>($"{WSKeys.NEW_BID_CHANNEL}-101", bids.Add);
        hub.On<BidValidationResult>($"{WSKeys.BID_RESULT_CHANNEL}-101", results.Add);
        await hub.StartAsync();

        using var channel = GrpcChannel.ForAddress(grpcHost);
        var service = channel.CreateGrpcService<IBiddingService>();
        var sell = new BidRequestModel { TraderId = "10", ClientId = "20", Contract = 101, Price = 2600, Amount = 5, Direction = BidDirection.Sell, RequestId = "grpc-1" };

        var answers = await service.ToBidBulk(new Dictionary<string, BidRequestModel>
        {
            ["sell"] = sell,
            ["buy"] = new BidRequestModel { TraderId = "10", Contract = 101, Price = 2600, Amount = 5, Direction = BidDirection.Buy, RequestId = "grpc-2" }
        });

        Assert.True(answers["sell"].Success);
        Assert.False(answers["buy"].Success);
        // Each TryTake waits up to 5 seconds for a broadcast.
        Assert.True(bids.TryTake(out var bid, 5000));
        Assert.Equal(("grpc-1", BidStatus.Active, 2600m), (bid.RequestId, bid.Status, bid.Price));
        Assert.True(results.TryTake(out var ok, 5000));
        // The accepted result is expected first, then the refused one.
        Assert.True(results.TryTake(out var refused, 5000));
        Assert.Equal((BidVerificationResultType.Ok, "grpc-1"), (ok.ResultType, ok.BidInfo.RequestId));
        Assert.Equal(BidVerificationResultType.VerificationFailed, refused.ResultType);
        Assert.True(ErrorMessageHelper.TryGetDisplayMessage(refused.AdditionalInfo, out var reason));
        Assert.Equal(answers["buy"].Error, reason);

        // Resending the same request with Cancelled status cancels the bid, and the cancellation
        // is broadcast on the same channel.
        sell.Status = BidStatus.Cancelled;
        Assert.True((await service.ToBid(sell)).Success);
        Assert.True(bids.TryTake(out var cancelled, 5000));
        Assert.Equal(BidStatus.Cancelled, cancelled.Status);
    }
}
