/*
 * Client for the accessory server. Each public method maps to one route under
 * AccessoryHost/api/accessory and goes through Send. Send serializes an optional body to JSON,
 * throws HttpRequestException on any non-success status and otherwise deserializes the reply.
 * Methods returning a plain Task call Send<object> and discard the result.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Contract;
using Trading.Common.Models.Templates;
using Trading.Common.Models.Trade;
using Trading.Common.Models.User;
using Trading.Desktop.Core;
using Trading.Desktop.Helpers;

namespace Trading.Desktop.Services
{
    /// <summary>
    /// Contracts, bids, deals, clients and sell-bid templates from the accessory server
    /// (routes: stubs/ExchangeServer/README.md). A refused call throws with the server's reason.
    /// </summary>
    public class AccessoryService
    {
        /// <summary>
        /// One HttpClient per service instance, built on ProxyHelper.Http1Handler and reused for
        /// every call.
        /// </summary>
        private readonly HttpClient _client = new HttpClient(ProxyHelper.Http1Handler);

        public Task<List<BidResultModel>> GetMyBids(string userId) => Send<List<BidResultModel>>(HttpMethod.Get, $"bids/my/{userId}");

        /// <summary>
        /// The contract id goes into the path and the user id into the query, for example contract
        /// 42 and user "u1" give "bids/contract/42?userId=u1".
        /// </summary>
        public Task<List<BidResultModel>> GetBidsByContract(string userId, long contractId) => Send<List<BidResultModel>>(HttpMethod.Get, $"bids/contract/{contractId}?userId={userId}");

        public Task<List<BidResultModel>> GetSellBids(string userId) => Send<List<BidResultModel>>(HttpMethod.Get, $"bids/sell/{userId}");

        public Task<List<ContractModel>> GetContracts() => Send<List<ContractModel>>(HttpMethod.Get, "contracts");

        public Task<List<ContractModel>> GetSessionContracts(string userId) => Send<List<ContractModel>>(HttpMethod.Get, $"contracts/session/{userId}");

        public Task<List<ContractModel>> GetTraderContracts(string traderId) => Send<List<ContractModel>>(HttpMethod.Get, $"contracts/trader/{traderId}");

        public Task<List<UserModel>> GetTraderClients(string traderId) => Send<List<UserModel>>(HttpMethod.Get, $"traders/{traderId}/clients");

        public Task<List<UserModel>> GetRegisteredClients(string traderId) => Send<List<UserModel>>(HttpMethod.Get, $"traders/{traderId}/registered-clients");

        public Task<UserModel> GetTraderBroker(string traderId) => Send<UserModel>(HttpMethod.Get, $"traders/{traderId}/broker");

        public Task<List<DealResultModel>> GetDeals(string userId) => Send<List<DealResultModel>>(HttpMethod.Get, $"deals/{userId}");

        /// <summary>
        /// The body serializes as {"TradeId":..., "ClientId":...}, so clientEntityId travels under
        /// the name ClientId.
        /// </summary>
        public Task RegisterClient(string traderId, string tradeId, string clientEntityId) =>
            Send<object>(HttpMethod.Post, $"traders/{traderId}/registered-clients", new { TradeId = tradeId, ClientId = clientEntityId });

        public Task UnregisterClient(string traderId, string clientEntityId) => Send<object>(HttpMethod.Delete, $"traders/{traderId}/registered-clients/{clientEntityId}");

        public Task<List<BidTemplateGroupModel>> GetBidTemplateGroups(string traderId) => Send<List<BidTemplateGroupModel>>(HttpMethod.Get, $"traders/{traderId}/template-groups");

        public Task<BidTemplateGroupModel> AddBidTemplateGroup(string traderId, string name) =>
            Send<BidTemplateGroupModel>(HttpMethod.Post, $"traders/{traderId}/template-groups", new { Name = name });

        public Task DeleteBidTemplateGroups(string traderId, long groupId) => Send<object>(HttpMethod.Delete, $"traders/{traderId}/template-groups/{groupId}");

        public Task<List<BidResultModel>> GetBidTemplates(long groupId) => Send<List<BidResultModel>>(HttpMethod.Get, $"template-groups/{groupId}/templates");

        /// <summary>
        /// The templateId query is added only when it has a value. For example, templateId 5 and
        /// contractId 42 give "templates/contract/42?templateId=5", and a null templateId gives
        /// "templates/contract/42".
        /// </summary>
        public Task<List<BidTemplateModel>> GetBidTemplatesByContract(long? templateId, long contractId) =>
            Send<List<BidTemplateModel>>(HttpMethod.Get, $"templates/contract/{contractId}" + (templateId.HasValue ? $"?templateId={templateId}" : ""));

        /// <summary>
        /// Add and update share the "templates" route and differ only in the method, POST or PUT.
        /// </summary>
        public Task AddBidTemplate(BidTemplateModel template) => Send<object>(HttpMethod.Post, "templates", template);

        public Task UpdateBidTemplate(BidTemplateModel template) => Send<object>(HttpMethod.Put, "templates", template);

        public Task DeleteBidTemplate(string templateId) => Send<object>(HttpMethod.Delete, $"templates/{templateId}");

        private async Task<T> Send<T>(HttpMethod method, string path, object body = null)
        {
            // The relative path is appended after "/api/accessory/" on AccessoryHost as read at
            // call time.
            var request = new HttpRequestMessage(method, $"{AppSettings.AccessoryHost}/api/accessory/{path}");
            // Calls without a body, such as the GETs and DELETEs, send no content at all.
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            // The response is disposed when Send returns, after its body has been read.
            using var response = await _client.SendAsync(request);
            // The body is read before the status check so that a refused call can carry the
            // server's own message.
            var content = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException(string.IsNullOrEmpty(content) ? $"{(int)response.StatusCode} {response.ReasonPhrase}" : content);
            // A 204 reply returns default(T), which is null for the list and model types, without
            // parsing. Any other success status is parsed as JSON into T.
            return response.StatusCode == HttpStatusCode.NoContent ? default : JsonConvert.DeserializeObject<T>(content);
        }
    }
}
