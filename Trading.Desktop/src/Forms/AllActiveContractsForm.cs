/*
 * Shows the contracts handed to Init in a read-only grid and opens a bid-list view for the
 * selected one in a floating main-form window. The view can be opened from the context-menu item
 * or by double-clicking the grid. Init must run before either handler fires, because both use the
 * main form and contract list it stores. SelectedEntityId ties the grid selection to those
 * handlers by reading the hidden EntityId column.
 */
using System.Collections.Generic;
using System.Linq;
using Trading.Common.Models.Contract;
using Trading.Desktop.Controls;

namespace Trading.Desktop.Forms
{
    public partial class AllActiveContractsForm : DevExpress.XtraEditors.XtraForm
    {
        private MainForm _mainForm;
        private List<ContractModel> _contracts;
        private List<ContractModel> _traderContracts;
        /// <summary>
        /// Read back only while the view has no data source; the setter always stores it.
        /// </summary>
        private long _selectedContractId;
        private ContractControl _contractControl;

        public AllActiveContractsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The same list object becomes the grid source and the list the click handlers search, so
        /// rows and lookups stay in step.
        /// </summary>
        public void Init(List<ContractModel> list, MainForm mainForm, List<ContractModel> traderContracts, ContractControl contractControl)
        {
            _mainForm = mainForm;
            _contracts = list;
            cntlContractList.DataSource = _contracts;
            vwContractList.RefreshData();
            cntlContractList.RefreshDataSource();
            _traderContracts = traderContracts;
            _contractControl = contractControl;
        }

        public long SelectedEntityId
        {
            get
            {
                if (vwContractList.DataSource != null)
                {
                    var selectedHandle = vwContractList.GetSelectedRows();
                    if (selectedHandle.Length == 0)
                    {
                        return 0;
                    }
                    else
                    {
                        // EntityId is not a visible column, but its cell text can still be read;
                        // unparsable text yields 0, the same as no selection.
                        long.TryParse(vwContractList.GetRowCellDisplayText(selectedHandle[0], "EntityId"), out var entityId);
                        return entityId;
                    }
                }
                else
                {
                    return _selectedContractId;
                }
            }
            set
            {
                _selectedContractId = value;
                if (vwContractList.DataSource != null)
                {
                    // Focus moves to the row of that contract; an unlisted id leaves it where it is.
                    for (var rowHandle = 0; rowHandle < vwContractList.RowCount; rowHandle++)
                    {
                        // The loop does not stop at a match, so if two rows share an id, the later
                        // row keeps focus.
                        if ((vwContractList.GetRow(rowHandle) as ContractModel)?.EntityId == value)
                        {
                            vwContractList.FocusedRowHandle = rowHandle;
                        }
                    }
                }
            }
        }

        private async void bidListToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The control is created before the contract lookup, so it is built even when no
            // contract matches.
            var control = _mainForm.CreateBidListControl(SelectedEntityId);
            var contract = _contracts.FirstOrDefault(x => x.EntityId == SelectedEntityId);
            if (contract != null)
            {
                await control.LoadData(_contracts, contract, _mainForm, _traderContracts, _contractControl);
                _mainForm.TriggerNotification("", "Стакан");
                _mainForm.ShowFloatWindow(control, "Стакан", 712, 370);
            }
        }

        /// <summary>
        /// rowNumber has no backing property, so its text comes from the row handle. For example,
        /// handle 0 shows "1". Group and other negative handles are skipped.
        /// </summary>
        private void vwContractList_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            var grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (grid == null) return;

            if (e.Column.FieldName == "rowNumber")
            {
                e.DisplayText = string.Format("{0}", e.RowHandle + 1); // row number
            }
        }

        /// <summary>
        /// Works like the menu handler, but the window title also carries the contract number.
        /// </summary>
        private async void cntlContractList_DoubleClick(object sender, System.EventArgs e)
        {
            var control = _mainForm.CreateBidListControl(SelectedEntityId);
            var contract = _contracts.FirstOrDefault(x => x.EntityId == SelectedEntityId);
            if (contract != null)
            {
                await control.LoadData(_contracts, contract, _mainForm, _traderContracts, _contractControl);
                _mainForm.TriggerNotification("", "Стакан");
                _mainForm.ShowFloatWindow(control, "Стакан " + contract.Number, 712, 370);
            }
        }
    }
}
