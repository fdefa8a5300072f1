// Example: ODT.Client against the exchange stand-in. Start the stand-in first
// (dotnet run --project stubs/ExchangeServer), then: dotnet run --project examples/ODTClient [host]
using System;
using System.Threading.Tasks;
using ODT.Client;

var host = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";

var client = new ODTClientBase(host);
await client.SubscribeAsync(Console.WriteLine);
var service = new ODTClientBaseService(host);
await service.SubscribeAsync(Console.WriteLine);

// The hubs push the day and the time every second.
for (var i = 0; i < 50 && (client.OperDay == null || client.TimeNow == default || service.OperDay == null); i++)
    await Task.Delay(100);
if (client.OperDay == null)
{
    Console.WriteLine($"No operational day received from {host}.");
    return 1;
}

Console.WriteLine($"ODTClientBase:        operational day {client.OperDay.Day:yyyy-MM-dd}, server time {client.TimeNow:hh\\:mm\\:ss}");
Console.WriteLine($"ODTClientBaseService: operational day {service.OperDay?.Day:yyyy-MM-dd}, server time {service.TimeNow:hh\\:mm\\:ss}");

var workingDays = new WorkingDaysHelper();
var day = client.OperDay.Day;
Console.WriteLine($"{day:yyyy-MM-dd} ({day.DayOfWeek}) is a working day: {await workingDays.IsWorkingDay(day)}; " +
    $"one working day later: {await workingDays.AddWorkingDays(day, 1):yyyy-MM-dd}");
return 0;
