/*
 * Shows a read-only grid of deal results. Init converts each deal's DealDate in place and binds
 * the list, and the draw handler fills the "#" column with row numbers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Trading.Common.Models.Trade;
using DevExpress.XtraGrid.Views.Base;

namespace Trading.Desktop.Forms
{
    public partial class DealsForm : DevExpress.XtraEditors.XtraForm
    {
        MainForm _mainForm;
        List<DealResultModel> _deals;

        public DealsForm()
        {
            InitializeComponent();
        }

        public void Init(List<DealResultModel> list, MainForm mainForm)
        {
            _mainForm = mainForm;
            _deals = list;

            foreach (var deal in _deals)
            {
                var date = deal.DealDate;
                // Treats the stored time as local and converts it to UTC; at UTC+3, 12:00 becomes
                // 09:00. The caller's objects are changed, so a second Init on the same list
                // shifts the times again.
                deal.DealDate = DateTime.SpecifyKind(date, DateTimeKind.Local).ToUniversalTime();
            }

            gridControlDeals.DataSource = _deals;
            
            gridViewDeals.RefreshData();
            gridControlDeals.RefreshDataSource();
        }

        private void gridViewDeals_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative handles belong to group or service rows, which get no number.
            if (e.RowHandle < 0)
                return;
            var grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (grid == null) return;
            if (e.Column.FieldName == "rowNumber")
            {
                // The "#" column has no data behind it; handle 0 is shown as "1".
                e.DisplayText = string.Format("{0}", e.RowHandle + 1);
            }
        }
    }
}
