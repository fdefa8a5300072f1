/*
 * String constants naming five exchanges, two routes, one queue, two portal routes and three
 * channels. Being const, each value is compiled into every caller, so changing one means
 * rebuilding those callers.
 */
namespace Trading.Common.Consts
{
    public struct RabbitKeys
    {
        public const string BID_EXCHANGE = "bid-exchange";
        public const string COMMAND_EXCHANGE = "command-exchange";
        public const string MULTICAST_EXCHANGE = "multicast-exchange";
        public const string RESPONSE_EXCHANGE = "response-exchange";
        public const string PORTAL_EXCHANGE = "portal-exchange";

        public const string BID_ROUTE = "bid-route";
        public const string COMMAND_ROUTE = "command-route";

        public const string BID_QUEUE = "bid-queue";

        /// <summary>
        /// The portal gets its own route keys, separate from BID_ROUTE and COMMAND_ROUTE.
        /// </summary>
        public const string BID_ROUTE_PORTAL = "bid-for-portal";
        public const string COMMAND_ROUTE_PORTAL = "command-for-portal";
    }
    public struct WSKeys
    {
        public const string NEW_BID_CHANNEL = "new-bid-channel";
        public const string BID_RESULT_CHANNEL = "bid-result-channel";
        public const string TRADE_COMMAND_CHANNEL = "trade-command-channel";
    }
}
