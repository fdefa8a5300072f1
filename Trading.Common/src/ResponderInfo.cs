/*
 * Responder endpoint entry: its URL, an active flag and a subscriber count.
 */
using Trading.Common.Models;

namespace Trading.Common
{
    public class ResponderInfo : FactoryBaseModel
    {
        public string Url { get; set; }

        public bool IsActive { get; set; }

        public int SubscribersCount { get; set; }
    }
}
