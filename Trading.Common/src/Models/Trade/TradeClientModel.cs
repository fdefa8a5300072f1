/*
 * Links a trader and a trade to a list of client users; Clients has no initializer and starts
 * null.
 */
using System.Collections.Generic;
using Trading.Common.Models.User;

namespace Trading.Common.Models.Trade
{
    public class TradeClientModel : FactoryBaseModel
    {
        public string TraderId { get; set; }
        public string TradeId { get; set; }
        public List<UserModel> Clients { get; set; }
    }
}
