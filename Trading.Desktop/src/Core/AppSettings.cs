/*
 * Reads the back-end hosts and the development switch from the appSettings section once, when the
 * class is first used, into static properties that code may later overwrite.
 */
using System.Configuration;

namespace Trading.Desktop.Core
{
    /// <summary>
    /// Hosts of the exchange back end and the development switch, read from App.config (appSettings).
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// Only the exact lowercase text "true" turns it on; "True", "1" or a missing key leave it
        /// false.
        /// </summary>
        public static bool IsDevelopment { get; set; } = Get("IsDevelopment") == "true";
        public static string PortalHost { get; set; } = Get("PortalHost");
        public static string ReceiverHost { get; set; } = Get("ReceiverHost");
        public static string SiteUrl { get; set; } = Get("SiteUrl");
        public static string UpdaterUrl { get; set; } = Get("UpdaterUrl");
        public static string ChatUrl { get; set; } = Get("ChatUrl");
        public static string BalancerHost { get; set; } = Get("BalancerHost");
        public static string MembershipHost { get; set; } = Get("MembershipHost");
        public static string TradeHost { get; set; } = Get("TradeHost");
        public static string AccessoryHost { get; set; } = Get("AccessoryHost");

        /// <summary>
        /// A key absent from appSettings yields null.
        /// </summary>
        private static string Get(string key) => ConfigurationManager.AppSettings[key];
    }
}
