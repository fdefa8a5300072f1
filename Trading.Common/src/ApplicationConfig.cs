/*
 * Holds the trading services' settings on top of the shared AppConfig: Mongo and Redis connection
 * strings, Rabbit host, credentials and virtual hosts, an Elastic URL and the base hosts of
 * several HTTP APIs. It only carries values, so any setting that is not supplied stays null.
 */
using SP.Common;

namespace Trading.Common
{
    public class ApplicationConfig : AppConfig
    {
        public string SelfHost { get; set; }
        public string MongoConnection { get; set; }
        public string RabbitHost { get; set; }
        public string RedisConnection { get; set; }
        public string RabbitMultiCastVirtualHost { get; set; }
        public string RabbitBidVirtualHost { get; set; }
        public string RabbitResponseVirtualHost { get; set; }
        public string RabbitCommandsVirtualHost { get; set; }
        public string MonitoringAPIHost { get; set; }
        public string ServiceAPIHost { get; set; }
        public string ElasticUrl { get; set; }
        /// <summary>
        /// Array of virtual host names, kept alongside the four single virtual host settings above.
        /// </summary>
        public string[] RabbitVirtualHosts { get; set; }
        public string RabbitUser { get; set; }
        public string RabbitPassword { get; set; }
        public string ODTAPIHost { get; set; }
        public string ClearingApiHost { get; set; }
        public string MonitoringServiceApiHost { get; set; }
        public string ReceiverApiHost { get; set; }
    }
}
