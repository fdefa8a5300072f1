using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Trading.Common.Models.Trade;
using Trading.Desktop.Core;
using Trading.Desktop.Helpers;

namespace Trading.Desktop.Services
{
    /// <summary>
    /// The current trade with its sessions and sections from the trade server.
    /// </summary>
    public class TradeService
    {
        private readonly HttpClient _client = new HttpClient(ProxyHelper.Http1Handler);

        /// <summary>
        /// Null when the server has no trade.
        /// </summary>
        public async Task<TradeModel> GetTradeSettings()
        {
            using var response = await _client.GetAsync($"{AppSettings.TradeHost}/api/trade/settings");
            response.EnsureSuccessStatusCode();
            if (response.StatusCode == HttpStatusCode.NoContent)
                return null;
            return JsonConvert.DeserializeObject<TradeModel>(await response.Content.ReadAsStringAsync());
        }
    }
}
