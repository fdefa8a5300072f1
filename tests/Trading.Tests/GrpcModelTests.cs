/*
 * Checks that protobuf-net brings bid requests and responses, and an empty response, back as the
 * same subtype with each property intact, even when they are declared as their base model type.
 */
using System.IO;
using ProtoBuf;
using SP.Common.Enums.Trades;
using Trading.Grpc.Core;
using Trading.Grpc.Models.Request;
using Trading.Grpc.Models.Response;
using Xunit;

namespace Trading.Tests;

public class GrpcModelTests
{
    /// <summary>
    /// Serializes with protobuf-net into memory and reads the bytes back as T. A model declared as
    /// a base type therefore has to carry its subtype on the wire.
    /// </summary>
    private static T RoundTrip<T>(T model)
    {
        using var stream = new MemoryStream();
        Serializer.Serialize(stream, model);
        // Rewinds the stream, because reading from the end position that Serialize leaves would
        // find no bytes.
        stream.Position = 0;
        return Serializer.Deserialize<T>(stream);
    }

    [Fact]
    public void BidRequestTravelsAsBaseRequestAndComesBackWhole()
    {
        BaseRequestModel sent = new BidRequestModel
        {
            TraderId = "t1", BrokerId = "b1", ClientId = "c1", Price = 1234.56m, Amount = 7, Contract = 42,
            TradeId = "tr", SessionId = "s", SectionId = "sc", Direction = BidDirection.Sell,
            AmountType = SellBidAmountType.Amount, Type = BidType.Order, Status = BidStatus.Cancelled,
            WsConnectionId = "ws", ConnectedServerAddress = "srv", Uuid = "u", MaklerId = "m", RequestId = "r1"
        };
        var bid = Assert.IsType<BidRequestModel>(RoundTrip(sent));
        // Strict equivalence compares every public member in both directions, so a field lost on
        // the wire fails the test.
        Assert.Equivalent(sent, bid, strict: true);
    }

    /// <summary>
    /// The second case sends null Error, Data and BidId and expects nulls back, not empty strings.
    /// </summary>
    [Theory]
    [InlineData(true, null, "ok", "bid-1")]
    [InlineData(false, "rejected", null, null)]
    public void BidResponseTravelsAsBaseResponseAndComesBackWhole(bool success, string error, string data, string bidId)
    {
        BaseResponseModel sent = new BidResponseModel { Success = success, Error = error, Data = data, BidId = bidId };
        var response = Assert.IsType<BidResponseModel>(RoundTrip(sent));
        Assert.Equivalent(sent, response, strict: true);
    }

    [Fact]
    public void EmptyResponseKeepsItsOwnSubtype()
    {
        var response = RoundTrip<BaseResponseModel>(new EmptyResponseModel { Error = "e" });
        Assert.IsType<EmptyResponseModel>(response);
        Assert.Equal("e", response.Error);
    }
}
