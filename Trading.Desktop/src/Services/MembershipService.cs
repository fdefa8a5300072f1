/*
 * Signs in and out at MembershipHost/api/membership. Both calls post a JSON body through the
 * shared Post helper. Login maps 401 to a null identity, and LogOut ignores the status of its
 * reply.
 */
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Trading.Desktop.Core;
using Trading.Desktop.Helpers;

namespace Trading.Desktop.Services
{
    /// <summary>
    /// Sign-in and sign-out at the membership server.
    /// </summary>
    public class MembershipService
    {
        private readonly HttpClient _client = new HttpClient(ProxyHelper.Http1Handler);

        /// <summary>
        /// Null when the server refuses the user name and password.
        /// </summary>
        public async Task<IdentityContext> Login(string userName, string password)
        {
            using var response = await Post("login", new { UserName = userName, Password = password });
            // 401 is checked before EnsureSuccessStatusCode, so only that status gives null. Any
            // other failure status throws.
            if (response.StatusCode == HttpStatusCode.Unauthorized)
                return null;
            response.EnsureSuccessStatusCode();
            // On success, the reply body is deserialized as the IdentityContext.
            return JsonConvert.DeserializeObject<IdentityContext>(await response.Content.ReadAsStringAsync());
        }

        public async Task LogOut(string accessToken)
        {
            // The response is only disposed; a failed logout does not throw here, though a network
            // error from PostAsync still would.
            using var response = await Post("logout", new { AccessToken = accessToken });
        }

        /// <summary>
        /// The returned response belongs to the caller, and both callers dispose it with using.
        /// </summary>
        private Task<HttpResponseMessage> Post(string action, object body) =>
            _client.PostAsync($"{AppSettings.MembershipHost}/api/membership/{action}",
                new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json"));
    }
}
