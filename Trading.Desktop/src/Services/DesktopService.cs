/*
 * Manages this desktop's session record at the trade WS server given to the constructor. Each call
 * builds a URL under {wsServer}/api/desktop/sessions, adds a JSON body when there is one, and
 * throws on any non-success status. The reply body is never read.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Trading.Common.Models;
using Trading.Desktop.Helpers;

namespace Trading.Desktop.Services
{
    /// <summary>
    /// Registers this desktop's session at the trade WS server and answers its presence polls.
    /// </summary>
    public class DesktopService
    {
        private readonly HttpClient _client = new HttpClient(ProxyHelper.Http1Handler);
        /// <summary>
        /// The base URL is prefixed as given, so an empty path addresses the sessions collection
        /// itself.
        /// </summary>
        private readonly string _wsServer;

        public DesktopService(string wsServer)
        {
            _wsServer = wsServer;
        }

        /// <summary>
        /// The user id is sent as UserToken. SystemDate is the local clock time at the moment of
        /// the call.
        /// </summary>
        public Task AddSession(string userId, string clientData) =>
            Send(HttpMethod.Post, "", new DesktopInfo { UserToken = userId, ClientComputer = clientData, SystemDate = DateTime.Now, Connected = true });

        /// <summary>
        /// For example, user "u1" gives DELETE {wsServer}/api/desktop/sessions/u1.
        /// </summary>
        public Task RemoveSession(string userId) => Send(HttpMethod.Delete, $"/{userId}");

        public Task SetAvailability(string userId) => Send(HttpMethod.Put, $"/{userId}/availability");

        private async Task Send(HttpMethod method, string path, object body = null)
        {
            var request = new HttpRequestMessage(method, $"{_wsServer}/api/desktop/sessions{path}");
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            using var response = await _client.SendAsync(request);
            // This throws HttpRequestException for any non-success status and ignores the body of
            // successful replies.
            response.EnsureSuccessStatusCode();
        }
    }
}
