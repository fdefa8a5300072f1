using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;

using ODT.Common.Helpers;
using ODT.Common.Models;

using System;
using System.Threading.Tasks;

namespace ODT.Client;

/// <summary>
/// Holds the latest operational day and server time pushed by the hub; the values stay at their
/// defaults until the first message on each hub arrives.
/// </summary>
public class ODTClientBase(string ODTHost)
{
	private readonly string _ODTHost = ODTHost;
	public OperationalDayModel OperDay { get; set; } = default!;
	public TimeSpan TimeNow { get; set; }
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
			// The hub sends ticks, so 36000000000 becomes 01:00:00.
			TimeNow = new TimeSpan(ticks);
		});

		//Date connection
		operDayConnection.On<OperationalDayModel>("oper-date", operDay =>
		{
			// The first message only seeds OperDay; a change is flagged only when an earlier day
			// exists and differs.
			if (OperDay is not null)
			{
				if (OperDay.Day != operDay.Day)
				{
					// The flag stays true once set; this class never clears it, so the caller must
					// reset it after handling the change.
					if (!IsOperDayChanged)
					{
						IsOperDayChanged = true;
					}
				}
			}
			OperDay = operDay;
		});
		// Closed fires once automatic reconnect gives up, and a failed first start (for which Closed
		// never fires) takes the same path; waiting 2 seconds and starting again keeps the link
		// alive, and a failed restart is logged and tried again.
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
		operDayConnection.Closed += operDayRestart;
		timeConnection.Closed += timeRestart;

		// Each hub starts in its own try so a failure on one is logged, then retried, and still lets
		// the other start.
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

}
