// Stand-in for the exchange back end that Trading.Desktop and ODT.Client talk to (portal, receiver, balancer,
// membership, trade, accessory, trade WS server, ODT and updater servers): one ASP.NET Core process with the
// REST routes of README.md, the SignalR hubs, the code-first gRPC IBiddingService and the updater files, all
// answered from an in-memory store loaded from seed.json. Ports and files are set in appsettings.json.
using System;
using System.IO;
using System.IO.Compression;
using System.Text.Json;
using System.Text.Json.Serialization;
using Grpc.AspNetCore.Web;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ODT.Common.Models;
using ProtoBuf.Grpc.Server;
using Trading.Common.Consts;
using Trading.Common.Models;
using Trading.Common.Models.Templates;

namespace ExchangeServer;

public record LoginRequest(string UserName, string Password);
public record TokenRequest(string AccessToken);
public record RegisterRequest(string TradeId, string ClientId);
public record NameRequest(string Name);
public record UserMessage(string UserId, string Message);
public record OperDayRequest(DateTime Day);

public static class Program
{
    public static void Main(string[] args) => Build(args).Run();

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        var config = builder.Configuration;
        var json = new JsonSerializerOptions(JsonSerializerDefaults.Web) { Converters = { new JsonStringEnumConverter() } };
        var store = JsonSerializer.Deserialize<Store>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, config["SeedFile"])), json);
        store.Init(config["Kestrel:Endpoints:Http:Url"]);
        builder.Services.AddSingleton(store);
        builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.Converters.Add(new JsonStringEnumConverter()));
        // TimeSpan members carry [JsonConverter(typeof(JsonTimeSpanConverter))]; enums travel as numbers.
        builder.Services.AddSignalR().AddJsonProtocol();
        builder.Services.AddCodeFirstGrpc();
        builder.Services.AddHostedService<Clock>();
        var app = builder.Build();

        // gRPC-Web on the HTTP/1.1 endpoint, for the desktop under Mono (stubs/WinHttpHandler); HTTP/2 clients use the Grpc one.
        app.UseGrpcWeb(new GrpcWebOptions { DefaultEnabled = true });
        app.MapGrpcService<BiddingService>();
        app.MapHub<TradeHub>("/hub/trade");
        app.MapHub<DesktopHub>("/hub/desktop");
        app.MapHub<TimerHub>("/hub/timer");
        app.MapHub<UserHub>("/hub/user");
        app.MapHub<RelationHub>("/hub/relation");
        app.MapHub<DateHub>("/hub/date");
        app.MapHub<TimeHub>("/hub/time");

        static IResult Done(string error) => error == null ? Results.Ok() : Results.Text(error, statusCode: 400);
        static IResult Found(bool found) => found ? Results.Ok() : Results.NotFound();

        app.MapPost("/api/membership/login", (LoginRequest r) => store.Login(r.UserName, r.Password) is { } identity ? Results.Ok(identity) : Results.Unauthorized());
        app.MapPost("/api/membership/logout", (TokenRequest r) => Found(store.LogOut(r.AccessToken)));
        app.MapGet("/api/trade/settings", () => store.Trade is { } trade ? Results.Ok(trade) : Results.NoContent());
        app.MapGet("/api/balancer/responders", () => store.ResponderList());
        app.MapPost("/api/desktop/sessions", (DesktopInfo d) => { d.Connected = true; d.SystemDate = DateTime.Now; store.AddSession(d); });
        app.MapGet("/api/desktop/sessions", () => store.Sessions());
        app.MapDelete("/api/desktop/sessions/{userId}", (string userId) => Found(store.RemoveSession(userId)));
        app.MapPut("/api/desktop/sessions/{userId}/availability", (string userId) => Found(store.SetAvailability(userId)));

        const string a = "/api/accessory";
        app.MapGet(a + "/contracts", () => store.AllContracts());
        app.MapGet(a + "/contracts/session/{userId}", (string userId) => store.SessionContracts());
        app.MapGet(a + "/contracts/trader/{traderId}", (string traderId) => store.TraderContracts(traderId));
        app.MapGet(a + "/bids/my/{userId}", (string userId) => store.MyBids(userId));
        app.MapGet(a + "/bids/contract/{contractId:long}", (long contractId) => store.ContractBids(contractId));
        app.MapGet(a + "/bids/sell/{userId}", (string userId) => store.SellBids());
        app.MapGet(a + "/deals/{userId}", (string userId) => store.UserDeals(userId));
        app.MapGet(a + "/traders/{traderId}/clients", (string traderId) => store.Clients(traderId));
        app.MapGet(a + "/traders/{traderId}/broker", (string traderId) => store.Broker(traderId) is { } b ? Results.Ok(b) : Results.NoContent());
        app.MapGet(a + "/traders/{traderId}/registered-clients", (string traderId) => store.RegisteredClients(traderId));
        app.MapPost(a + "/traders/{traderId}/registered-clients", (string traderId, RegisterRequest r) => Done(store.Register(traderId, r.TradeId, r.ClientId)));
        app.MapDelete(a + "/traders/{traderId}/registered-clients/{clientId}", (string traderId, string clientId) => Found(store.Unregister(traderId, clientId)));
        app.MapGet(a + "/traders/{traderId}/template-groups", (string traderId) => store.Groups(traderId));
        app.MapPost(a + "/traders/{traderId}/template-groups", (string traderId, NameRequest r) =>
            string.IsNullOrWhiteSpace(r.Name) ? Done("Имя группы не задано") : Results.Ok(store.AddGroup(traderId, r.Name.Trim())));
        app.MapDelete(a + "/traders/{traderId}/template-groups/{groupId:long}", (string traderId, long groupId) => Found(store.DeleteGroup(traderId, groupId)));
        app.MapGet(a + "/template-groups/{groupId:long}/templates", (long groupId) => store.GroupTemplates(groupId));
        app.MapGet(a + "/templates/contract/{contractId:long}", (long contractId, long? templateId) => store.ContractTemplates(templateId, contractId));
        app.MapPost(a + "/templates", (BidTemplateModel t) => Done(store.SaveTemplate(t, true)));
        app.MapPut(a + "/templates", (BidTemplateModel t) => Done(store.SaveTemplate(t, false)));
        app.MapDelete(a + "/templates/{templateId}", (string templateId) => Found(store.DeleteTemplate(templateId)));

        app.MapPost("/api/operator/trade-command", async (OperatorCommand c, IHubContext<TradeHub> hub) =>
        {
            if (store.Apply(c) is not { } command) return Results.NotFound();
            await hub.Clients.All.SendAsync(WSKeys.TRADE_COMMAND_CHANNEL, command);
            return Results.Ok(command);
        });
        app.MapPost("/api/operator/block-user", async (UserMessage m, IHubContext<UserHub> hub) =>
        {
            if (!store.Block(m.UserId)) return Results.NotFound();
            await hub.Clients.All.SendAsync($"admin-user-blocked-{m.UserId}", new { message = m.Message });
            return Results.Ok();
        });
        app.MapPost("/api/operator/cancel-relation", async (UserMessage m, IHubContext<RelationHub> hub) =>
        {
            if (!store.CancelRelation(m.UserId)) return Results.NotFound();
            await hub.Clients.All.SendAsync($"relation-status-cancel-{m.UserId}", new { message = m.Message });
            return Results.Ok();
        });
        app.MapPost("/api/operator/oper-day", async (OperDayRequest r, IHubContext<DateHub> hub) =>
        {
            store.OperDay = r.Day.Date;
            await hub.Clients.All.SendAsync("oper-date", new OperationalDayModel { Day = r.Day.Date });
        });
        app.MapPost("/api/operator/version", (VersionRecord v) => store.Version = v);

        const string u = "/upload/client";
        app.MapGet(u + "/updater.json", (HttpRequest r) => new UpdaterFile($"{r.Scheme}://{r.Host}{u}/package.zip", $"{r.Scheme}://{r.Host}{u}/changelog.txt", store.Version.Version, store.Version.Mandatory));
        app.MapGet(u + "/changelog.txt", () => Results.Text(store.Version.Changelog));
        app.MapGet(u + "/package.zip", () =>
        {
            // The folder is looked up from the build output upwards, so a path relative to the repository root works.
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, config["PackageFolder"]))) dir = dir.Parent;
            if (dir == null) return Results.NotFound();
            var zip = new MemoryStream();
            ZipFile.CreateFromDirectory(Path.Combine(dir.FullName, config["PackageFolder"]), zip);
            zip.Position = 0;
            return Results.File(zip, "application/zip", "package.zip");
        });
        return app;
    }
}

public record UpdaterFile(string Url, string Changelog, string Version, bool Mandatory);
