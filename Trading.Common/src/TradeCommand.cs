/*
 * Command of a given type for a session, carrying a section list that starts empty.
 */
using SP.Common.Enums.Trades;
using System.Collections.Generic;
using Trading.Common.Models.Trade;

namespace Trading.Common
{
    public class TradeCommand
    {
        public SessionModel Session { get; set; }
        public List<SectionModel> Sections { get; set; } = new List<SectionModel>();
        public CommandType Command { get; set; }
    }
}
