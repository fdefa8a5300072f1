/*
 * Keeps two SignalR hub connections to the given host, one pushing the operational day and one
 * pushing the time of day, and holds the latest pushed values in public properties for callers to
 * read. SubscribeAsync builds both connections, registers their handlers and restart callbacks,
 * then starts them. The hosted-service entry point does no work of its own, so values only arrive
 * after a caller runs SubscribeAsync.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

using ODT.Common.Helpers;
using ODT.Common.Models;

using System;
using System.Threading;
using System.Threading.Tasks;

namespace ODT.Client;

public class ODTClientBaseService(string ODTHost) : BackgroundService
{
	private readonly string _ODTHost = ODTHost;
	public OperationalDayModel? OperDay { get; set; }
	public OperationalDayModel? PreviouseOperDay { get; set; }
	public TimeSpan TimeNow { get; set; }
	/// <summary>
	/// Only the day handler sets this, and only to true, once a pushed day differs from the one
	/// held.
	/// </summary>
	public bool IsOperDayChanged { get; set; } = false;
	public async Task SubscribeAsync(Action<string> onLogging)
	{
		//Date connection
		HubConnection operDayConnection = new HubConnectionBuilder()
			.WithUrl(_ODTHost + "/hub/date", options =>
			{
				//fiddler
				if (System.Diagnostics.Debugger.IsAttached)
				{
					options.Proxy = NetworkHelper.GetDefaultProxy();
				}
			})
			.WithAutomaticReconnect()
			.AddJsonProtocol()
			.Build();

		//Time connection
		HubConnection timeConnection = new HubConnectionBuilder()
			.WithUrl(_ODTHost + "/hub/time", options =>
			{
				//fiddler
				if (System.Diagnostics.Debugger.IsAttached)
				{
					options.Proxy = NetworkHelper.GetDefaultProxy();
				}
			})
			.WithAutomaticReconnect()
			.AddJsonProtocol()
			.Build();

		//Time connection
		timeConnection.On<long>("time-now", (ticks) =>
		{
			// Ticks are 100-nanosecond units, so 324000000000 ticks become 09:00:00.
			TimeNow = new TimeSpan(ticks);
		});

		//Date connection
		operDayConnection.On<OperationalDayModel>("oper-date", operDay =>
		{
			// The first push only fills OperDay; a change is flagged from the second push on.
			if (OperDay is not null)
			{
				if (OperDay.Day != operDay.Day)
				{
					if (!IsOperDayChanged)
					{
						IsOperDayChanged = true;
					}
				}
			}
			// After a change this holds the old day and OperDay the new one; on the first push it
			// stays null.
			PreviouseOperDay = OperDay;
			OperDay = operDay;
		});
		// Runs after automatic reconnect has given up, and after a failed first start (for which
		// Closed never fires); it waits 2 seconds and starts again, and a failure is logged and
		// tried again.
		Func<Exception?, Task> operDayRestart = null!;
		operDayRestart = async (error) =>
		{
			await Task.Delay(2000);
			try
			{
				await operDayConnection.StartAsync();
				onLogging("Create operational day hub connection starting...");
			}
			catch (Exception exp)
			{

				onLogging("Create operational day hub connection " + exp.Message);
				// The retry is not awaited, so each failure queues another 2-second attempt until
				// StartAsync succeeds.
				_ = operDayRestart(exp);
			}
		};
		Func<Exception?, Task> timeRestart = null!;
		timeRestart = async (error) =>
		{
			await Task.Delay(2000);
			try
			{
				await timeConnection.StartAsync();
				onLogging("Create time hub connection starting...");
			}
			catch (Exception exp)
			{
				onLogging("Create time hub connection " + exp.Message);
				_ = timeRestart(exp);
			}
		};
		// Attached before the first start so that a close after a successful start is already
		// handled.
		operDayConnection.Closed += operDayRestart;
		timeConnection.Closed += timeRestart;

		try
		{
			await operDayConnection.StartAsync();
			onLogging("Create operational day hub connection starting...");
		}
		catch (Exception ex)
		{
			onLogging("Create operational day hub connection" + ex.Message);
			_ = operDayRestart(ex);
		}
		try
		{
			await timeConnection.StartAsync();
			onLogging("Create time hub connection Starting...");
		}
		catch (Exception ex)
		{
			onLogging("Create time hub connection" + ex.Message);
			_ = timeRestart(ex);
		}
	}
    /// <summary>
    /// Completes at once; no connection is opened here.
    /// </summary>
    protected override Task ExecuteAsync(CancellationToken stoppingToken)
    {
        return Task.CompletedTask;
    }
}
