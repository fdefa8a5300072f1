/*
 * Named template group tied to a trader id, with a creation date.
 */
using System;

namespace Trading.Common.Models.Templates
{
    public class BidTemplateGroupModel : AuditBaseModel
    {
        public string Name { get; set; }

        public string TraderId { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}
