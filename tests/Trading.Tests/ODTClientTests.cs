/*
 * Starts the exchange server in-process and checks that both ODT client variants receive the oper
 * day and the current time over their subscription. They must raise IsOperDayChanged only when an
 * operator POST moves the day, and must connect even when they subscribe before the server
 * listens. WaitFor polls the properties because updates arrive asynchronously.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using ODT.Client;
using Xunit;

namespace Trading.Tests;

/// <summary>
/// ODT.Client against the stand-in's /hub/date and /hub/time, the server started in-process on free loopback ports.
/// </summary>
public class ODTClientTests : IAsyncLifetime
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so each test gets its own server and
    /// ports.
    /// </summary>
    private WebApplication _server;
    private string _host;

    public async Task InitializeAsync()
    {
        _host = $"http://127.0.0.1:{FreePort()}";
        // The arguments override the Kestrel endpoint URLs in configuration, which puts HTTP and
        // gRPC on separate free loopback ports.
        _server = ExchangeServer.Program.Build([$"--Kestrel:Endpoints:Http:Url={_host}", $"--Kestrel:Endpoints:Grpc:Url=http://127.0.0.1:{FreePort()}"]);
        await _server.StartAsync();
    }

    public async Task DisposeAsync() => await _server.DisposeAsync();

    [Fact]
    public async Task ClientGetsDayAndTimeAndFlagsTheDayOnlyOnceItChanges()
    {
        var client = new ODTClientBase(_host);
        await client.SubscribeAsync(_ => { });

        await WaitFor(() => client.OperDay != null && client.TimeNow != default);
        Assert.Equal(DateTime.Today, client.OperDay.Day);
        await Task.Delay(1500); // more oper-date messages of the same day
        Assert.False(client.IsOperDayChanged);

        await SetOperDay(DateTime.Today.AddDays(1));
        await WaitFor(() => client.IsOperDayChanged);
        Assert.Equal(DateTime.Today.AddDays(1), client.OperDay.Day);
    }

    [Fact]
    public async Task ServiceGetsDayAndTimeAndKeepsThePreviousDay()
    {
        var service = new ODTClientBaseService(_host);
        await service.SubscribeAsync(_ => { });

        await WaitFor(() => service.OperDay != null && service.TimeNow != default);
        // TimeNow must be a time of day within the five seconds before now, so it follows the
        // local clock rather than merely being set.
        Assert.InRange(service.TimeNow, DateTime.Now.TimeOfDay.Subtract(TimeSpan.FromSeconds(5)), DateTime.Now.TimeOfDay);
        await Task.Delay(1500);
        Assert.False(service.IsOperDayChanged);

        await SetOperDay(new DateTime(2030, 5, 6));
        await WaitFor(() => service.IsOperDayChanged);
        Assert.Equal(new DateTime(2030, 5, 6), service.OperDay.Day);
        Assert.Equal(DateTime.Today, service.PreviouseOperDay.Day);
    }

    [Fact]
    public async Task ClientStartedWhileTheHubIsDownGetsDayAndTimeOnceItIsUp()
    {
        // Both clients subscribe to an address where nothing listens yet, and the server starts
        // only afterwards. The waits pass only if the subscriptions reach it once it is up.
        var host = $"http://127.0.0.1:{FreePort()}";
        var client = new ODTClientBase(host);
        await client.SubscribeAsync(_ => { });
        var service = new ODTClientBaseService(host);
        await service.SubscribeAsync(_ => { });

        await using var server = ExchangeServer.Program.Build([$"--Kestrel:Endpoints:Http:Url={host}", $"--Kestrel:Endpoints:Grpc:Url=http://127.0.0.1:{FreePort()}"]);
        await server.StartAsync();
        await WaitFor(() => client.OperDay != null && client.TimeNow != default);
        await WaitFor(() => service.OperDay != null && service.TimeNow != default);
    }

    private async Task SetOperDay(DateTime day)
    {
        using var http = new HttpClient();
        (await http.PostAsJsonAsync(_host + "/api/operator/oper-day", new { day })).EnsureSuccessStatusCode();
    }

    private static async Task WaitFor(Func<bool> condition)
    {
        // Polls up to 100 times at 100 ms, about ten seconds, then asserts once more so that a
        // timeout fails the test.
        for (var i = 0; i < 100 && !condition(); i++)
            await Task.Delay(100);
        Assert.True(condition());
    }

    internal static int FreePort()
    {
        // Port 0 lets the OS pick a free port. The listener is stopped so that the server can bind
        // that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
