using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Trading.Common;
using Trading.Desktop.Core;
using Trading.Desktop.Helpers;

namespace Trading.Desktop.Services
{
    /// <summary>
    /// Asks the balancer which trade WS server to use.
    /// </summary>
    public class BalancerService
    {
        private readonly HttpClient _client = new HttpClient(ProxyHelper.Http1Handler);

        /// <summary>
        /// Base URL of the active responder with the fewest subscribers; null when none is active.
        /// </summary>
        public async Task<string> GetWSServer()
        {
            var content = await _client.GetStringAsync($"{AppSettings.BalancerHost}/api/balancer/responders");
            var responders = JsonConvert.DeserializeObject<List<ResponderInfo>>(content);
            return responders.Where(r => r.IsActive).OrderBy(r => r.SubscribersCount).FirstOrDefault()?.Url?.TrimEnd('/');
        }
    }
}
