/*
 * Runs Windows time commands silently. One method re-registers the Windows Time service; the other
 * sets the time zone and then forces a clock resync.
 */
using System;
using System.Linq;
using SP.Common.Helpers;

namespace Trading.Desktop.Helpers
{
    public static class TimeZoneHelper
    {
        public const string DefaultTimeZone = "West Asia Standard Time";

        public static void RegisterNetTime()
        {
            ProcessHelper.SilentCommand("net", "stop w32time");
            ProcessHelper.SilentCommand("w32tm", "/unregister");
            ProcessHelper.SilentCommand("w32tm", "/register");
            ProcessHelper.SilentCommand("net", "start w32time");
        }

        public static void ReSyncTime(string zone)
        {
            // Only IDs found among the installed zones are passed to tzutil. They are quoted
            // because IDs such as DefaultTimeZone contain spaces. An unknown zone skips this step,
            // but the resync still runs.
            if (TimeZoneInfo.GetSystemTimeZones().Any(z => z.Id == zone))
                ProcessHelper.SilentCommand("tzutil", "/s \"" + zone + "\"");
            ProcessHelper.SilentCommand("w32tm", "/resync /force");
        }
    }
}
