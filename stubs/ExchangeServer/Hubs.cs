using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using ODT.Common.Models;
using ProtoBuf.Grpc;
using Trading.Common;
using Trading.Common.Consts;
using Trading.Common.Models.Trade;
using Trading.Grpc.Models.Request;
using Trading.Grpc.Models.Response;
using Trading.Grpc.Services;
using SP.Common.Enums.Trades;

namespace ExchangeServer;

// The hubs only push; nothing is called on them by the clients.
public class TradeHub : Hub;
public class DesktopHub : Hub;
public class TimerHub : Hub;
public class UserHub : Hub;
public class RelationHub : Hub;
public class DateHub : Hub;
public class TimeHub : Hub;

/// <summary>
/// Every second: the server clock (time-now, ticks of the time of day) on /hub/timer and /hub/time and the
/// operational day on /hub/date; every DesktopPollSeconds: check-status-{userId} on /hub/desktop.
/// </summary>
public class Clock(Store store, IConfiguration config, IHubContext<TimerHub> timer, IHubContext<TimeHub> time,
    IHubContext<DateHub> date, IHubContext<DesktopHub> desktop) : BackgroundService
{
    protected override async Task ExecuteAsync(CancellationToken ct)
    {
        var poll = Math.Max(1, config.GetValue("DesktopPollSeconds", 10));
        for (long n = 1; !ct.IsCancellationRequested; n++)
        {
            var ticks = DateTime.Now.TimeOfDay.Ticks;
            await timer.Clients.All.SendAsync("time-now", ticks, ct);
            await time.Clients.All.SendAsync("time-now", ticks, ct);
            await date.Clients.All.SendAsync("oper-date", new OperationalDayModel { Day = store.OperDay.Value }, ct);
            if (n % poll == 0)
                foreach (var id in store.PollSessions())
                    await desktop.Clients.All.SendAsync($"check-status-{id}", new { userId = id }, ct);
            await Task.Delay(1000, ct);
        }
    }
}

/// <summary>
/// The receiver's code-first gRPC service: checks each bid against the store, answers, and broadcasts the
/// bid on new-bid-channel-{contract} and its BidValidationResult on bid-result-channel-{contract}.
/// </summary>
public class BiddingService(Store store, IHubContext<TradeHub> hub) : IBiddingService
{
    public async Task<BidResponseModel> ToBid(BidRequestModel request, CallContext context = default)
    {
        if (request.Type == BidType.WarmUp)
            return new BidResponseModel { Success = true };
        var (bid, error) = store.PlaceBid(request);
        var validation = new BidValidationModel();
        if (error != null)
            ErrorMessageHelper.AppendDisplayMessageToValidationModel(validation, error);
        else
            await hub.Clients.All.SendAsync($"{WSKeys.NEW_BID_CHANNEL}-{request.Contract}", bid);
        await hub.Clients.All.SendAsync($"{WSKeys.BID_RESULT_CHANNEL}-{request.Contract}", new BidValidationResult
        {
            ResultType = error == null ? BidVerificationResultType.Ok : BidVerificationResultType.VerificationFailed,
            AdditionalInfo = validation.AdditionalInfo,
            BidInfo = bid
        });
        return new BidResponseModel { Success = error == null, Error = error, BidId = bid.Id };
    }

    public async Task<Dictionary<string, BidResponseModel>> ToBidBulk(Dictionary<string, BidRequestModel> requests, CallContext context = default)
    {
        var result = new Dictionary<string, BidResponseModel>();
        foreach (var r in requests)
            result[r.Key] = await ToBid(r.Value, context);
        return result;
    }
}
