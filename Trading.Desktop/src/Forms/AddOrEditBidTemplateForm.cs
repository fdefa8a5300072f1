/*
 * Dialog that creates or edits a bid template entry by choosing one of a trader's contracts, a
 * client, an amount and a price. A caller runs the constructor, then Init for a new entry or Edit
 * for an existing one. Both fetch the trader's clients and contracts through AccessoryService and
 * block the UI thread until they arrive. Selecting a grid row copies the contract's id, owner and
 * number into the lower fields, and in add mode also its start price and lot. OK rejects a second
 * entry for the same template and contract, saves, raises ChangesApplied and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Trading.Common.Models.Templates;
using Trading.Common.Models.User;
using Trading.Desktop.Services;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Trade;
using Trading.Common.Models.Contract;
using System.Globalization;

namespace Trading.Desktop.Forms
{
    public partial class AddOrEditBidTemplateForm : DevExpress.XtraEditors.XtraForm
    {
        AccessoryService _service;
        string _traderId;
        List<UserModel> _allClientList;
        BindingSource _traderContractSource;
        List<ContractModel> _traderContracts = new List<ContractModel>();
        /// <summary>
        /// Contract of the focused grid row. Edit seeds it from the model, and each later row
        /// change overwrites it.
        /// </summary>
        long _contractId;
        long _templateId;

        /// <summary>
        /// Id of the edited entry. It stays null in add mode, and it lets the duplicate check in
        /// btnOK_Click ignore the entry's own record.
        /// </summary>
        string _id;
        /// <summary>
        /// Set only by Edit. In edit mode, row changes keep the loaded price and amount, and OK
        /// updates instead of adding.
        /// </summary>
        bool _isEditMode;

        public event EventHandler ChangesApplied;

        public AddOrEditBidTemplateForm()
        {
            InitializeComponent();

            // Marking the wheel event handled keeps scrolling over the spinners from changing
            // their values.
            nudAmount.MouseWheel += DoNothing_MouseWheel;
            nudPrice.MouseWheel += DoNothing_MouseWheel;
        }

        public bool Init(AccessoryService service, string traderId, long templateId)
        {
            _service = service;
            _traderId = traderId;
            _templateId = templateId;
            // Any failure while loading, including one from the service, becomes false and can
            // leave the form partly filled.
            try
            {
                // Clients load first, so _allClientList is ready when binding the contracts moves
                // grid focus and runs GridRowChanging.
                UpdateAllClientsDataSource();
                FillContractsGrid();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool Edit(AccessoryService service, string traderId, long templateId, BidResultModel updateModel)
        {
            Text = "Изменение заявки";
            _isEditMode = true;

            _service = service;
            _traderId = traderId;
            _templateId = templateId;
            _contractId = updateModel.ContractId;
            _id = updateModel.Id;

            try
            {
                UpdateAllClientsDataSource();
                FillContractsGrid();

                var index = _traderContracts.FindIndex(m => m.EntityId == updateModel.ContractId);
                if (index != -1)
                {
                    // Moving the binding position focuses that row, which runs GridRowChanging.
                    // The assignments below come after it, so the saved client and contract number
                    // win over those taken from the row.
                    _traderContractSource.Position = index;
                    _contractId = updateModel.ContractId;
                }

                cbxClient.SelectedValue = updateModel.ClientId;
                tbxContractNo.Text = updateModel.ContractNumber;
                // Value throws when outside the spinner's range, whose minimum is left at 0, so a
                // negative amount or price makes Edit return false.
                nudAmount.Value = updateModel.Amount;
                nudPrice.Value = updateModel.Price;

            }
            catch (Exception) 
            {
                return false;
            }

            return true;
        }

        private void FillContractsGrid()
        {
            // The fetch runs on a pool thread while Wait blocks the UI thread, so the awaits
            // resume on the pool thread. A failed fetch comes out of Wait as an AggregateException
            // and reaches the caller's catch.
            Task.Run(async () =>
            {
                _traderContracts = await _service.GetTraderContracts(_traderId);
                _traderContractSource = new BindingSource()
                {
                    DataSource = _traderContracts
                };

            }).Wait();

            cntlContractList.DataSource = _traderContractSource;
            vwContractList.RefreshData();
            cntlContractList.RefreshDataSource();
        }

        private void UpdateAllClientsDataSource()
        {
            Task.Run(async () =>
            {
                _allClientList = await _service.GetTraderClients(_traderId);

            }).Wait();

            cbxClient.DataSource = _allClientList;
        }

        private void DoNothing_MouseWheel(object sender, EventArgs e)
        {
            ((System.Windows.Forms.HandledMouseEventArgs)e).Handled = true;
        }

        private void vwContractList_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            GridRowChanging();
        }

        private void vwContractList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            GridRowChanging();
        }

        /// <summary>
        /// Runs on both cell click and focus change, so clicking the already focused row also
        /// refreshes the fields. Any exception, such as a start price or lot beyond the spinners'
        /// range, is swallowed after the earlier fields are already set.
        /// </summary>
        private void GridRowChanging()
        {
            try
            {
                var contract = vwContractList.GetFocusedRow() as ContractModel;

                if (contract == null) return;
                if (_allClientList == null) return;

                // If the contract's user is not among the trader's clients, client is null and no
                // client is selected, so the template cannot be saved for another client.
                var client = _allClientList.FirstOrDefault(a => a.EntityId == contract.UserId);

                _contractId = contract.EntityId;
                cbxClient.SelectedItem = client;
                tbxContractNo.Text = contract.Number;
                if (!_isEditMode)
                {
                    // Set as values: Mono's NumericUpDown drops the first text set from code.
                    nudPrice.Value = contract.StartPrice;
                    nudAmount.Value = contract.Lot;
                }
            }
            catch { }
        }

        private void vwContractList_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Negative handles are not data rows, for example group rows, so they get no number.
            if (e.RowHandle < 0) return;
            if (sender as DevExpress.XtraGrid.Views.Grid.GridView == null) return;
            // The number column shows the 1-based row handle: handle 0 reads "1", and handle 4
            // reads "5".
            if (e.Column.FieldName == "rowNumber") e.DisplayText = String.Format("{0}", (e.RowHandle + 1));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a selected client nothing is saved.
            if (cbxClient.SelectedItem is UserModel client == false) return;

            var bidTemplate = new BidTemplateModel
            {
                Id = _id,
                ClientId = client.EntityId,
                Price = nudPrice.Value,
                Amount = Convert.ToInt32(nudAmount.Value),
                ContractId = _contractId,
                TemplateId = _templateId
            };

            // The duplicate check and the write run on a pool thread. An exception thrown there
            // carries its message to the catch below.
            var task = Task.Run(async () =>
            {
                var templates = await _service.GetBidTemplatesByContract(bidTemplate.TemplateId, bidTemplate.ContractId);

                if (_isEditMode)
                {
                    // Editing entry "A" passes when the contract's list holds only "A", and fails
                    // when it also holds "B".
                    if (templates.Where(t => t.Id != bidTemplate.Id).Any())
                    {
                        throw new Exception("Шаблон с этим договором уже существует.");
                    }

                    await _service.UpdateBidTemplate(bidTemplate);
                }
                else if (!_isEditMode)
                {
                    // In add mode, a single existing entry for this template and contract is
                    // enough to refuse.
                    if (templates.Count > 0)
                    {
                        throw new Exception("Шаблон с этим договором уже существует.");
                    }

                    await _service.AddBidTemplate(bidTemplate);
                }
            });

            try
            {
                task.Wait();

                // ChangesApplied fires only after the save finished without error, and before the
                // confirmation is shown.
                ChangesApplied?.Invoke(this, EventArgs.Empty);
                MessageBox.Show(this, $"Успешно {(_isEditMode ? "изменен" : "добавлен в")} шаблон заявок!", "Сообщения", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Wait wraps the task's exception in an AggregateException, so the first inner
                // exception holds the readable message.
                ex = (ex as AggregateException)?.InnerException ?? ex;
                MessageBox.Show(this, $"Ошибка при {(_isEditMode ? "изменении" : "добавлении")} шаблон заявок:\r\n" + ex.Message, "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved and ChangesApplied is not raised.
            this.Close();
        }
    }
}
