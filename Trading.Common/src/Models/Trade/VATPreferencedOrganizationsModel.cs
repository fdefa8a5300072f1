/*
 * An organization, by name and TIN, with a start and end date and a BasedOn text.
 */
using System;

namespace Trading.Common.Models.Trade
{
    public class VATPreferencedOrganizationsModel : AuditBaseModel
    {
        public string Name { get; set; }
        public string TIN { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string BasedOn { get; set; }
    }
}
