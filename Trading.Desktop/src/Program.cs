/*
 * Entry point. It sets up a daily-rolling file log under the user's AppData folder, WinForms
 * rendering, time, HTTP/2, localization and the scheduler, then hands control to
 * UpdaterHelper.RunApp. The scheduler is quit and the log flushed however RunApp ends, including
 * when it throws.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Serilog;
using Trading.Desktop.Helpers;

namespace Trading.Desktop
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // With a daily rolling interval, Serilog inserts the date into "log-.txt", so each day
            // gets its own file.
            Log.Logger = new LoggerConfiguration()
                .WriteTo.File(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Trading.Desktop", "logs", "log-.txt"),
                    rollingInterval: RollingInterval.Day)
                .CreateLogger();

            // Both WinForms calls must run before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            TimeZoneHelper.RegisterNetTime();
            TimeZoneHelper.ReSyncTime(TimeZoneHelper.DefaultTimeZone);
            ProxyHelper.EnableHttp2();
            LocalizeHelper.SetupDefault();
            SchedulerHelper.Run();

            try
            {
                UpdaterHelper.RunApp();
            }
            finally
            {
                // The order matters: the scheduler stops before the log is flushed, so its last
                // entries are still written.
                SchedulerHelper.Quit();
                Log.CloseAndFlush();
            }
        }
    }
}
