/*
 * Shows contracts in a read-only grid and opens bid, quotation and bid-list windows for the
 * selected row from a context menu or a double click. LoadData must run first, because it sets
 * _mainForm, which every handler and refresh uses. RefreshContracts reads the active section's
 * mode, fetches sell bids for the current user, and then calls LoadSells or LoadBuys. Those fill
 * the color and icon dictionaries and bind a contract list through SetDataToGrid. While painting,
 * the RowStyle and CustomDrawCell handlers read those dictionaries and _sellBids.
 */
using DevExpress.XtraGrid.Views.Grid;
using SP.Common.Enums.Trades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Contract;
using Trading.Common.Models.Trade;
using Trading.Desktop.Forms;
using Trading.Desktop.Helpers;

namespace Trading.Desktop.Controls
{
    public partial class ContractControl : UserControl
    {
        private List<ContractModel> _allContracts;
        private List<ContractModel> _myContracts;
        /// <summary>
        /// Fetched again on every refresh in both modes. The sell-amount and sell-price cells
        /// compute their text from it.
        /// </summary>
        private List<BidResultModel> _sellBids;
        /// <summary>
        /// Distinct ids of contracts that have a positive bid amount in the active session and
        /// section. It is set only by LoadBuys and stays null until then, which is why the context
        /// menu checks it for null.
        /// </summary>
        private List<long> _sellContractIds;
        private MainForm _mainForm;
        /// <summary>
        /// The getter returns this only while the grid has no data source.
        /// </summary>
        private long _selectedContractId;

        /// <summary>
        /// Row back colors keyed by contract EntityId. Having a key also makes the row text light
        /// and shows the new-bid menu item. LoadSells fills it and each refresh clears it.
        /// </summary>
        private readonly Dictionary<long, Color> _contractColors = new Dictionary<long, Color>();

        /// <summary>
        /// Only the keys matter. A key makes the rowInfo cell draw the profile image. LoadBuys
        /// fills it for contracts that are also in _myContracts.
        /// </summary>
        private readonly Dictionary<long, bool> _myContractIcons = new Dictionary<long, bool>();

        public ContractControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With a data source bound, the getter parses the EntityId display text of the first
        /// selected row. No selection or unparsable text both yield 0, which the handlers treat as
        /// nothing selected.
        /// </summary>
        public long SelectedEntityId
        {
            get
            {
                if (vwContractList.DataSource != null)
                {
                    var selectedRows = vwContractList.GetSelectedRows();

                    if (selectedRows.Length == 0)
                    {
                        return 0;
                    }

                    long.TryParse(vwContractList.GetRowCellDisplayText(selectedRows[0], "EntityId"), out var id);

                    return id;
                }

                return _selectedContractId;
            }
            set
            {
                _selectedContractId = value;
                if (vwContractList.DataSource != null)
                {
                    // The loop does not stop at a match, so if several rows share the EntityId,
                    // the last one ends up focused.
                    for (var rowHandle = 0; rowHandle < vwContractList.RowCount; rowHandle++)
                    {
                        if ((vwContractList.GetRow(rowHandle) as ContractModel)?.EntityId == value)
                        {
                            vwContractList.FocusedRowHandle = rowHandle;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colored rows get their dictionary color with near-white text. Other rows get light gray
        /// with near-black text. For example, an own contract in sell mode paints as (100,160,100)
        /// on (250,250,250) text.
        /// </summary>
        private void vwContractList_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative handles are not data rows, such as group rows, so they keep their default
            // style.
            if (e.RowHandle < 0)
            {
                return;
            }

            var view = (GridView)sender;

            if (view == null)
            {
                return;
            }

            // Unparsable text leaves entityId at 0, which normally matches no dictionary key.
            long.TryParse(view.GetRowCellDisplayText(e.RowHandle, "EntityId"), out var entityId);

            e.Appearance.BackColor = _contractColors.TryGetValue(entityId, out var c)
                ? c
                : Color.FromArgb(240, 240, 240);

            e.Appearance.ForeColor = _contractColors.TryGetValue(entityId, out var _)
                ? Color.FromArgb(250, 250, 250)
                : Color.FromArgb(10, 10, 10);
        }

        private void vwContractList_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }

            var view = (GridView)sender;

            if (view == null)
            {
                return;
            }

            if (e.Column.FieldName == "rowNumber")
            {
                // Row handles start at 0, so the first data row shows "1".
                e.DisplayText = $"{e.RowHandle + 1}";
            }

            var session = _mainForm.GetActiveSession();

            // Adds up the Amount of every Active bid for this contract in the active session. A sum
            // of zero leaves the cell text unchanged, so the cell does not show 0.
            if (e.Column.Name == "colSellLot" && _sellBids != null)
            {
                // The unboxing cast requires the EntityId cell value to be a long.
                var entityId = (long)view.GetRowCellValue(e.RowHandle, colEntityId);
                var bidSum = _sellBids
                    .Where(x => x.ContractId == entityId && x.Status == BidStatus.Active && x.SessionId == session.Id)
                    .Sum(x => x.Amount);
                if (bidSum != 0)
                    e.DisplayText = $"{bidSum:n0}";
            }

            // Shows the highest Price among the contract's Active bids in the active session. For
            // example, Active bids at 120.50 and 118.00 display as "120.50".
            if (e.Column.Name == "colSellPrice" && _sellBids != null)
            {
                var entityId = (long)view.GetRowCellValue(e.RowHandle, colEntityId);
                var bid = _sellBids
                    .Where(x => x.ContractId == entityId && x.Status == BidStatus.Active && x.SessionId == session.Id)
                    .OrderByDescending(x => x.Price)
                    .FirstOrDefault();
                if (bid != null)
                    e.DisplayText = $"{bid.Price:n2}";
            }

            // Only the rowInfo column goes on to the icon drawing below. All other columns keep
            // their default painting.
            if (e.Column.FieldName != "rowInfo")
            {
                return;
            }

            long.TryParse(view.GetRowCellDisplayText(e.RowHandle, "EntityId"), out var id);

            if (_myContractIcons.ContainsKey(id))
            {

                // Draws a 20×20 image at the top-left of the cell, then draws the text over the
                // full bounds. Handled stops the grid from painting the cell again over them.
                e.Graphics.DrawImage(Properties.Resources.profile,
                    new Rectangle(e.Bounds.X, e.Bounds.Y, 20, 20));
                e.Appearance.DrawString(e.Cache, e.DisplayText,
                    new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
                e.Handled = true;
            }

        }

        private void newBidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected or no section is active.
            if (SelectedEntityId == 0)
            {
                return;
            }

            var section = _mainForm.GetActiveSection();
            if (section == null)
            {
                return;
            }
            // In Sell mode, the window opens with both contract lists and this control. In Buy
            // mode, it opens only if the buy control ends up with at least one client after
            // LoadData.
            switch (section.Mode)
            {
                case SectionMode.Sell:
                    var sellBidControl = _mainForm.CreateSellBidControl();
                    sellBidControl.LoadData(_allContracts, _myContracts, _mainForm, this);
                    _mainForm.ShowFloatWindow(sellBidControl, "Новая заявка", 410, 300);
                    break;
                case SectionMode.Buy:
                    var buyBidControl = _mainForm.CreateBuyBidControl();
                    buyBidControl.LoadData(_allContracts, _mainForm);
                    if (buyBidControl._clients != null && buyBidControl._clients.Any())
                    {
                        _mainForm.ShowFloatWindow(buyBidControl, "Новая заявка", 532, 300);
                    }
                    break;
            }
        }

        private async void quotationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The control is created before the contract lookup, so if no contract matches, it is
            // created but never shown.
            var quotationControl = _mainForm.CreateQuotationControl(SelectedEntityId);
            var contract = _allContracts.FirstOrDefault(x => x.EntityId == SelectedEntityId);
            if (contract == null)
            {
                return;
            }

            await quotationControl.LoadData(_allContracts, _myContracts, contract, this, _mainForm);
            _mainForm.ShowFloatWindow(quotationControl, "Котировка", 500, 600);
        }

        private async void myBidsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var bidListControl = _mainForm.CreateBidListControl(SelectedEntityId);
            var contract = _allContracts.FirstOrDefault(x => x.EntityId == SelectedEntityId);
            if (contract == null)
            {
                return;
            }

            await bidListControl.LoadData(_allContracts, contract, _mainForm, _myContracts, this);
            _mainForm.ShowFloatWindow(bidListControl, "Стакан", 500, 600);
        }

        /// <summary>
        /// In Buy mode, the new-bid item appears for contracts that have a sell bid in the active
        /// session and section. Failing that, it appears only when the row color is OrangeRed. In
        /// other modes, it appears whenever the contract has a color entry.
        /// </summary>
        private void ctxMenu1_Opening(object sender, CancelEventArgs e)
        {
            switch (_mainForm.GetActiveSection().Mode)
            {
                case SectionMode.Buy:
                    if (_sellContractIds != null && _sellContractIds.Contains(SelectedEntityId))
                    {
                        newBidToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        newBidToolStripMenuItem.Visible = _contractColors.ContainsKey(SelectedEntityId) && _contractColors[SelectedEntityId] == Color.OrangeRed;
                    }

                    break;
                default:
                    newBidToolStripMenuItem.Visible = _contractColors.ContainsKey(SelectedEntityId);
                    break;
            }
        }

        /// <summary>
        /// Example: bids for contract 5 with amounts 10 and 3 and for contract 7 with amount 0 give
        /// _sellContractIds = [5]. Contract 5 is then listed only if the active section's
        /// ContractIds contains 5.
        /// </summary>
        private void LoadBuys()
        {
            _sellContractIds = _sellBids.Where(a => a.Amount > 0 && a.SessionId == _mainForm.GetActiveSession().Id && a.SectionId == _mainForm.GetActiveSection().Id)
                .Select(a => a.ContractId).Distinct().ToList();

            var sectionContractIds = _mainForm.GetActiveSection().ContractIds;

            foreach (var contract in _allContracts)
            {
                if (_myContracts.Any(s => s.EntityId == contract.EntityId))
                {
                    _myContractIcons[contract.EntityId] = true;
                }
            }
            var list = _allContracts.Where(x => _sellContractIds.Contains(x.EntityId) && sectionContractIds.Contains(x.EntityId));
            SetDataToGrid(list);
        }

        /// <summary>
        /// Colors the user's own contracts green and binds only _myContracts, so every row shown in
        /// sell mode is colored.
        /// </summary>
        private void LoadSells()
        {
            foreach (var contract in _allContracts)
            {
                if (_myContracts.Any(s => s.EntityId == contract.EntityId))
                {
                    _contractColors[contract.EntityId] = Color.FromArgb(100, 160, 100);
                }
            }

            SetDataToGrid(_myContracts);
        }

        private void SetDataToGrid(IEnumerable<ContractModel> list)
        {
            // A null list is replaced with an empty one so that the Any check and the binding
            // below still run.
            if (list == null)
            {
                list = new List<ContractModel>();
            }
            // The binding and refresh happen inside cntlContractList.SafeInvoke. The context menu
            // is detached when the list is empty, so right-clicking an empty grid shows nothing.
            cntlContractList.SafeInvoke(() =>
            {
                cntlContractList.ContextMenuStrip = list.Any() ? ctxMenu : null;
                cntlContractList.DataSource = list;
                vwContractList.RefreshData();
                cntlContractList.RefreshDataSource();
            });
        }

        private void cntlContractList_DoubleClick(object sender, EventArgs e)
        {
            // A double click acts exactly like choosing the new-bid menu item, including its
            // checks on the selection and section.
            newBidToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Stores the new lists and reloads them under whatever section is active now.
        /// </summary>
        public async void RefreshContracts(List<ContractModel> contracts, List<ContractModel> myContracts)
        {
            _allContracts = contracts;
            _myContracts = myContracts;
            RefreshContracts();
        }

        public async void RefreshContracts()
        {
            var section = _mainForm.GetActiveSection();
            if (section == null)
            {
                // With no active section, the grid is bound to an empty list.
                SetDataToGrid(null);
                return;
            }

            // The dictionaries are cleared before the awaited fetch, so rows painted while it is
            // pending show default colors and no icons.
            _myContractIcons.Clear();
            _contractColors.Clear();

            // Only the Sell and Buy modes reload. In any other mode, the grid keeps its previous
            // data but loses its colors and icons.
            switch (section.Mode)
            {
                case SectionMode.Sell:
                    _sellBids = await _mainForm.AccessoryService.GetSellBids(_mainForm.Identity.UserEntity.Id);
                    LoadSells();
                    break;
                case SectionMode.Buy:
                    _sellBids = await _mainForm.AccessoryService.GetSellBids(_mainForm.Identity.UserEntity.Id);
                    LoadBuys();
                    break;
            }
        }

        /// <summary>
        /// Must be called before any handler or refresh runs, because they all dereference
        /// _mainForm.
        /// </summary>
        public void LoadData(List<ContractModel> allContracts, List<ContractModel> myContracts, MainForm mainForm)
        {
            _allContracts = allContracts;
            _myContracts = myContracts;
            _mainForm = mainForm;
            RefreshContracts();
        }
    }
}
