using SP.Common.Enums.Trades;
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Linq;

namespace Trading.Common.Models.Trade
{
    public class TradeModel : FactoryBaseModel, ICloneable
    {
        #region -PropertyCompareNotExist-
        public string EntityId { get; set; }
        public string Name { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public TradeWorkRegime Regime { get; set; }
        public List<SessionModel> Sessions { get; set; } = new List<SessionModel>();
        public ProcessStatus? Status { get; set; }
        public string CurrentHash { get; set; }

        #endregion

        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares the same Sessions list and SessionModel
        /// instances with this object.
        /// </summary>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }
        /// <summary>
        /// قیاس کامل دو استریم تراکنشی هم تعداد و سکشن ها و سشن های هر دو جلسه همگی یکی باشند
        /// </summary>
        public virtual bool Compare(TradeModel oldModel)
        {
            // Only sessions in Run status take part; sessions in any other status, or a null
            // status on either side, are ignored. A different count of them means not the same.
            var sessions = Sessions.Where(w => w.Status == ProcessStatus.Run).ToList();
            var oldSessions = oldModel.Sessions.Where(w => w.Status == ProcessStatus.Run).ToList();
            if (oldSessions.Count != sessions.Count)
                return false;
            foreach (var session in sessions)
            {
                // Sessions are matched by Id, so their order in the list does not matter.
                var oldSession = oldSessions.FirstOrDefault(a => a.Id == session.Id);
                if (oldSession == null)
                    return false;

                // Sections are also filtered to Run status before the counts are compared.
                var sections = session.Sections.Where(w => w.Status == SectionStatus.Run).ToList();
                var oldSections = oldSession.Sections.Where(w => w.Status == SectionStatus.Run).ToList();
                if (oldSections.Count != sections.Count)
                    return false;
                foreach (var section in sections)
                {
                    // Matching is by Id only, and no other section field is compared.
                    var oldSection = oldSections.FirstOrDefault(a => a.Id == section.Id);

                    if (oldSection == null)
                        return false;
                }

            }
            return true;
        }
    }
}
