/*
 * A user's subscription by AwpTariffId, with start and end dates and monthly and paid flags.
 */
using System;

namespace Trading.Common.Models.User
{
    public class SubscriptionModel : AuditBaseModel
    {
        public string UserId { get; set; }
        public long AwpTariffId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsMonthly { get; set; }
        public bool Paid { get; set; }
    }
}
