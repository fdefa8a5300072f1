/*
 * Tracks a client desktop's user token, computer name, optional system date, and connected and
 * pending flags.
 */
using System;

namespace Trading.Common.Models
{
    public class DesktopInfo
    {
        public string UserToken { get; set; }

        public string ClientComputer { get; set; }

        public DateTime? SystemDate { get; set; }

        public bool Connected { get; set; }

        public bool Pending {get;set;}
    }
}
