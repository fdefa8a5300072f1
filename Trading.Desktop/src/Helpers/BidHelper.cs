/*
 * Sends sell bids built from bid templates through the main form's bidding service, and routes the
 * validation results that come back on a per-contract SignalR channel to the callbacks the caller
 * supplied. A static map keyed by channel name holds three things for each contract: the hub
 * handler registration, the results that no callback has claimed yet, and the callbacks still
 * waiting for a result. SendSellBidAsync subscribes every request before sending it and subscribes
 * again once the send returns, which binds the callback to the bid id. If the send throws, it
 * unsubscribes. Results and callbacks are matched on the request id, so whichever of the two
 * arrives first waits in the map. A channel's handler registration is disposed when removing a
 * callback leaves that channel with none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.AspNetCore.SignalR.Client;
using ProtoBuf.Grpc;
using SP.Common.Enums.Trades;
using Trading.Common;
using Trading.Common.Models.Templates;
using Trading.Grpc.Models.Request;
using Trading.Grpc.Models.Response;
using Trading.Desktop.Forms;
using Newtonsoft.Json;
using Serilog;

namespace Trading.Desktop.Helpers
{
    public static class BidHelper
    {
        /// <summary>
        /// The key is "bid-result-channel-{contract}", so contract "C1" maps to
        /// "bid-result-channel-C1". Each value holds the registration returned by HubConnection.On,
        /// the results not yet claimed, and the callbacks not yet served. Every read and write
        /// happens under a lock on this dictionary, while Dispose and callback invocation run after
        /// the lock is released.
        /// </summary>
        private static readonly Dictionary<string, (IDisposable connection, List<BidValidationResult> resultCache, List<BidValidationCallbackInfo> callbacks)> _subscribedChannelMethods =
            new Dictionary<string, (IDisposable, List<BidValidationResult>, List<BidValidationCallbackInfo>)>();

        /// <summary>
        /// Describes one waiting subscriber. CallbackId is handed back to Callback together with
        /// the result. BidId is the request id that the callback waits for, and it stays null until
        /// the send has returned a response.
        /// </summary>
        private class BidValidationCallbackInfo
        {
            public string CallbackId { get; set; }
            public Action<string, BidValidationResult> Callback { get; set; }
            public string BidId { get; set; }
        }

        /// <summary>
        /// Throws InvalidOperationException with a user-facing message at the first failed check.
        /// The section must exist, be running and be in sell mode, and the connection id, server
        /// address and current user id must all be non-empty. It runs per template while the
        /// requests are built, so one bad section aborts the whole batch before any subscription or
        /// send happens.
        /// </summary>
        private static void ValidateActiveSection(MainForm mainForm, Common.Models.Trade.SectionModel activeSection)
        {
            if (activeSection == null || activeSection.Status != SectionStatus.Run)
                throw new InvalidOperationException("Секция не запущена!");

            if (activeSection.Mode != SectionMode.Sell)
                throw new InvalidOperationException("Секция активна не для продажа!");

            if (string.IsNullOrEmpty(mainForm.TradingWSConnection.ConnectionId))
                throw new InvalidOperationException("Не корректное соединение с торговым сервером!");

            if (string.IsNullOrEmpty(mainForm.WSServer))
                throw new InvalidOperationException("Не корректный торговый сервер!");

            if (string.IsNullOrEmpty(mainForm.Identity.CurrentUser.Id))
                throw new InvalidOperationException("Не корректные данные трейдера!");
        }

        /// <summary>
        /// Walks past colon-separated prefixes while the remainder starts with "ORA", then keeps
        /// the text up to the next "ORA", or all of it when no further "ORA" follows.
        /// </summary>
        private static string CleanSqlMessage(string errText)
        {
            if (string.IsNullOrWhiteSpace(errText))
                return string.Empty;
            var sqlObjReferenceIdx = errText.IndexOf(":");
            if (sqlObjReferenceIdx < 0)
                return errText;
            do
            {
                errText = errText.Substring(errText.IndexOf(":") + 1).Trim();
            } while (errText.StartsWith("ORA") && errText.Contains(":"));
            // Continuing the example, the text is cut at the next "ORA", which gives "Price too
            // low " with its trailing space kept.
            var messageText = errText.IndexOf("ORA") < 0 ? errText : errText.Substring(0, errText.IndexOf("ORA"));
            // A leading "?" is dropped together with the character that follows it.
            if (messageText.StartsWith("?"))
                messageText = messageText.Substring(messageText.IndexOf("?") +2);
            return messageText;
        }

        /// <summary>
        /// Builds one request per template, each with a fresh GUID as RequestId, in a dictionary
        /// keyed by template Id. Duplicate template ids therefore make ToDictionary throw before
        /// anything is sent. A single request goes through ToBid, and several go through one
        /// ToBidBulk call. The template Id doubles as the callbackId passed to validationCallback.
        /// An exception from the send is rethrown to the caller after the subscriptions are undone.
        /// </summary>
        public static async Task SendSellBidAsync(
            SellBidAmountType amountType,
            Action<string, BidValidationResult> validationCallback,
            params BidTemplateModel[] templates)
        {
            // An empty template array returns without looking up the form or logging anything.
            if (templates.Length == 0)
                return;

            // Single throws unless exactly one MainForm is open.
            var mainForm = Application.OpenForms.OfType<MainForm>().Single();
            var activeSession = mainForm.GetActiveSession();

            var requests = templates.Select(t =>
            {
                // A null section means the contract cannot be sold in the current session, and the
                // whole batch fails.
                var section = mainForm.GetActiveSectionOnSelling(t.ContractId) ?? throw new InvalidOperationException("Сессия закрыта");
                ValidateActiveSection(mainForm, section);

                var request = new BidRequestModel
                {
                    RequestId = Guid.NewGuid().ToString(),
                    TraderId = mainForm.Identity.UserEntity.Id,
                    BrokerId = mainForm.Broker.Id,
                    ClientId = t.ClientId,
                    Amount = t.Amount,
                    Price = t.Price,
                    WsConnectionId = mainForm.TradingWSConnection.ConnectionId,
                    TradeId = mainForm.TradeSettings.Id,
                    SessionId = activeSession.Id,
                    SectionId = section.Id,
                    Type = BidType.Order,
                    Direction = BidDirection.Sell,
                    Contract = t.ContractId,
                    ConnectedServerAddress = mainForm.WSServer,
                    AmountType = amountType,
                };

                return (t.Id, request);
            }).ToDictionary(e => e.Id, e => e.request);

            if (requests.Count == 1)
            {
                await Task.Run(async () =>
                {
                    var request = requests.First();
                    // This first subscription carries no response, so the callback has no bid id
                    // yet. A result that arrives while ToBid is still running is therefore cached
                    // rather than lost, and the call also makes sure the channel's hub handler
                    // exists.
                    var callbackState = validationCallback == null
                        ? null
                        : SubscribeToBidValidation(mainForm, request.Value, null, request.Key, validationCallback);
                    BidResponseModel response = null;
                    try
                    {
                        // StartNew with an async lambda returns a Task of Task; Unwrap waits for
                        // the call itself, so a fault inside ToBid reaches the catch below.
                        await Task.Factory.StartNew(async () => await mainForm.BiddingService.ToBid(request.Value)).Unwrap();
                        // The value returned by ToBid is not read. The response is built here with
                        // the request id as BidId and Success set to true.
                        response = new BidResponseModel
                        {
                            BidId = request.Value.RequestId,
                            Success = true,
                        };
                        if (response.Success == true)
                        {
                            if (callbackState != null)
                                SubscribeToBidValidation(mainForm, request.Value, response, request.Key, validationCallback);
                        }
                        else
                        {
                            validationCallback?.Invoke(request.Key, new BidValidationResult
                            {
                                ResultType = BidVerificationResultType.InvalidBidData,
                                AdditionalInfo = response.Error
                            });
                        }
                    }
                    catch (Exception)
                    {
                        // Removes the callback, and the channel's handler too if this was the last
                        // callback, then rethrows so the caller sees the failure.
                        UnsubscribeToBidValidation(mainForm, request.Value, callbackState);
                        throw;
                    }
                });
            }
            else
            {
                await Task.Run(async () =>
                {
                    // Pairs each request with its subscription state. The pairs are found again by
                    // reference to the request object.
                    List<(BidRequestModel request, object callbackState)> callbackStates = null;
                    if (validationCallback != null)
                    {
                        callbackStates = new List<(BidRequestModel, object)>();
                        foreach (var r in requests)
                        {
                            // Each request is subscribed before the bulk send, for the same reason
                            // as in the single-request path.
                            callbackStates.Add((r.Value, SubscribeToBidValidation(mainForm, r.Value, null, r.Key, validationCallback)));
                        }
                    }
                    IDictionary<string, BidResponseModel> response = null;
                    try
                    {
                        await Task.Factory.StartNew(async () => await mainForm.BiddingService.ToBidBulk(requests)).Unwrap();
                        // The responses are built locally, one per request key, all successful,
                        // with BidId set to the request id.
                        response = requests.ToDictionary(r => r.Key, r => new BidResponseModel
                        {
                            BidId = r.Value.RequestId,
                            Success = true
                        });
                        foreach (var request in requests)
                        {
                            // callbackStates is null when no validationCallback was given; the
                            // callback state is then null too.
                            var callbackState = callbackStates?.Find(e => e.request == request.Value).callbackState;
                            if (response.TryGetValue(request.Key, out BidResponseModel requestResponse))
                            {
                                if (requestResponse.Success)
                                {
                                    if (callbackState != null)
                                        SubscribeToBidValidation(mainForm, request.Value, requestResponse, request.Key, validationCallback);
                                }
                                else
                                {
                                    validationCallback?.Invoke(request.Key, new BidValidationResult
                                    {
                                        ResultType = BidVerificationResultType.InvalidBidData,
                                        AdditionalInfo = requestResponse.Error
                                    });
                                }
                            }
                            else
                            {
                                UnsubscribeToBidValidation(mainForm, request.Value, callbackState);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A failed bulk send undoes the subscription of every request in the
                        // batch.
                        if (callbackStates != null)
                        {
                            foreach (var state in callbackStates)
                            {
                                UnsubscribeToBidValidation(mainForm, state.request, state.callbackState);
                            }
                        }
                        throw;
                    }
                });
            }
            // This line is reached only when sending did not throw. The log lists the requests
            // keyed by template id.
            Log.Information("Bid data:[" + JsonConvert.SerializeObject(requests) + "]");
        }

        /// <summary>
        /// Called twice for each bid. The first call has a null response and adds a callback with
        /// no bid id, registering the hub handler for the contract on first use. The second call
        /// passes the response: it finds the earlier callback by CallbackId and delegate, then
        /// removes from the cache every result whose request id equals response.BidId. If nothing
        /// was cached, the bid id is recorded on the callback. If results were cached, the callback
        /// is dropped and the results are delivered on the calling thread. Returns the record to
        /// hand to UnsubscribeToBidValidation, or null once the results have been delivered.
        /// </summary>
        public static object SubscribeToBidValidation(
            this MainForm mainForm, BidRequestModel request, BidResponseModel response, string callbackId, Action<string, BidValidationResult> validationCallback)
        {
            var channelMethod = $"bid-result-channel-{request.Contract}";
            BidValidationCallbackInfo callbackInfo = null;
            BidValidationResult[] cachedResults = null;
            IDisposable connectionToDispose = null;
            lock (_subscribedChannelMethods)
            {
                if (_subscribedChannelMethods.TryGetValue(channelMethod, out var subscriptionInfo))
                {
                    if (response != null)
                    {
                        // Results are matched on BidInfo.RequestId, as in HandleBidValidationResult.
                        callbackInfo = subscriptionInfo.callbacks.Find(c => c.CallbackId == callbackId && c.Callback == validationCallback);
                        // ToArray forces the lazy ExtractMatching, so the removal from the cache
                        // happens while the lock is held.
                        cachedResults = ExtractMatching(subscriptionInfo.resultCache, r => r.BidInfo.RequestId == response.BidId).ToArray();
                        if (cachedResults.Length == 0)
                        {
                            // If no earlier record is found, for example when the first
                            // subscription was made on a channel that has since been removed, a
                            // new record bound to the bid id is added.
                            if (callbackInfo == null)
                                subscriptionInfo.callbacks.Add(callbackInfo = new BidValidationCallbackInfo
                                {
                                    CallbackId = callbackId,
                                    Callback = validationCallback,
                                    BidId = response.BidId
                                });
                            else
                                callbackInfo.BidId = response.BidId;
                        }
                        else
                        {
                            if (subscriptionInfo.callbacks.Remove(callbackInfo))
                            {
                                callbackInfo = null;
                                // When the dropped callback was the channel's last one, the
                                // channel entry is removed here and its registration is disposed
                                // after the lock is released.
                                if (subscriptionInfo.callbacks.Count == 0)
                                {
                                    connectionToDispose = subscriptionInfo.connection;
                                    _subscribedChannelMethods.Remove(channelMethod);
                                }
                            }
                        }
                    }
                    else
                    {
                        subscriptionInfo.callbacks.Add(callbackInfo = new BidValidationCallbackInfo
                        {
                            CallbackId = callbackId,
                            Callback = validationCallback,
                        });
                    }
                }
                else
                {
                    // The first subscriber for a contract registers the hub handler, which is then
                    // shared by the results of every bid on that contract.
                    var connection = mainForm.TradingWSConnection.On<BidValidationResult>(
                        channelMethod,
                        result => HandleBidValidationResult(channelMethod, result));
                    _subscribedChannelMethods.Add(
                        channelMethod,
                        (connection,
                        new List<BidValidationResult>(),
                        new List<BidValidationCallbackInfo>
                        {
                            (callbackInfo = new BidValidationCallbackInfo
                            {
                                CallbackId = callbackId,
                                Callback = validationCallback,
                                BidId = response?.BidId
                            })
                        }));
                }
            }
            // The callback runs for the cached results after the lock is released, so the caller's
            // code does not run while the shared map is locked.
            if (cachedResults != null)
            {
                foreach (var result in cachedResults)
                    validationCallback(callbackId, result);
            }
            if (connectionToDispose != null)
            {
                // Exceptions thrown by Dispose are swallowed.
                try { connectionToDispose?.Dispose(); } catch { }
                connectionToDispose = null;
            }
            return callbackInfo;
        }

        /// <summary>
        /// Returns false when the state is not a callback record, for example the null state used
        /// when no callback was given. Otherwise it returns whether the record was still waiting.
        /// If the channel is left with no callbacks, its entry is removed and the registration is
        /// disposed.
        /// </summary>
        public static bool UnsubscribeToBidValidation(this MainForm mainForm, BidRequestModel request, object callbackState)
        {
            if (!(callbackState is BidValidationCallbackInfo callbackInfo))
                return false;
            var channelMethod = $"bid-result-channel-{request.Contract}";
            IDisposable connectionToDispose = null;
            var result = false;
            lock (_subscribedChannelMethods)
            {
                if (_subscribedChannelMethods.TryGetValue(channelMethod, out var subscriptionInfo))
                {
                    result = subscriptionInfo.callbacks.Remove(callbackInfo);
                    if (subscriptionInfo.callbacks.Count == 0)
                    {
                        connectionToDispose = subscriptionInfo.connection;
                        _subscribedChannelMethods.Remove(channelMethod);
                    }
                }
            }
            if (connectionToDispose != null)
            {
                try { connectionToDispose?.Dispose(); } catch { }
                connectionToDispose = null;
            }
            return result;
        }

        /// <summary>
        /// Перекодируем сообщение об ошибке, заменяя конкретное сообщение о нарушении на более обобщенное
        /// </summary>
        public static string GetDisplayErrorMessage(string message)
        {
            // Falls back to the unchanged message when ErrorMessageHelper has no replacement for
            // it.
            if (ErrorMessageHelper.TryGetDisplayMessage(message, out string displayMessage))
                return displayMessage;
            return message;
        }

        /// <summary>
        /// A lazy iterator: nothing is removed until the result is enumerated, which is why callers
        /// materialize it with ToArray under the lock. It walks backwards so that RemoveAt never
        /// shifts an index not yet visited, which means matches come out in reverse list order.
        /// </summary>
        internal static IEnumerable<T> ExtractMatching<T>(List<T> list, Predicate<T> predicate)
        {
            for (var index = list.Count - 1; index >= 0; index--)
            {
                var item = list[index];
                if (!predicate(item))
                    continue;
                list.RemoveAt(index);
                yield return item;
            }
        }

        /// <summary>
        /// The hub handler for one contract channel. It takes out every callback whose BidId equals
        /// the result's request id. When none match, the result is cached for a later
        /// SubscribeToBidValidation that carries a response. A result for a channel already removed
        /// from the map is dropped.
        /// </summary>
        internal static void HandleBidValidationResult(string channelMethod, BidValidationResult result)
        {
            IDisposable connectionToDispose = null;
            BidValidationCallbackInfo[] callbackInfos = null;
            lock (_subscribedChannelMethods)
            {
                if (_subscribedChannelMethods.TryGetValue(channelMethod, out var subscriptionInfo))
                {
                    callbackInfos = ExtractMatching(subscriptionInfo.callbacks, c => c.BidId == result.BidInfo.RequestId)
                        .ToArray();
                    if (callbackInfos.Length == 0)
                        subscriptionInfo.resultCache.Add(result);
                    else
                        if (subscriptionInfo.callbacks.Count == 0)
                        {
                            connectionToDispose = subscriptionInfo.connection;
                            _subscribedChannelMethods.Remove(channelMethod);
                        }
                }
            }
            if (callbackInfos != null)
            {
                // The finally block disposes the registration even when a callback throws, but any
                // callbacks after the one that threw are not invoked.
                try
                {
                    foreach (var callbackInfo in callbackInfos)
                        callbackInfo.Callback(callbackInfo.CallbackId, result);
                }
                finally
                {
                    if (connectionToDispose != null)
                    {
                        try { connectionToDispose?.Dispose(); } catch { }
                        connectionToDispose = null;
                    }
                }
            }
        }
    }
}
