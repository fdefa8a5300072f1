/*
 * Lets a trader browse groups of sell-bid templates, edit the templates in the focused group, and
 * send them as sell bids while each row shows its send progress. Init must run before the form
 * loads, because every service call goes through the main form it stores. Focusing a group row
 * reloads the lower grid from the service. A send puts each template in _processingBids as
 * processing (state 1). BidHelper then reports one result per template Id, which becomes ok (3) or
 * error (2). CustomRowCellEdit reads that dictionary to redraw the actions cell of each row.
 */
using SP.Common.Enums.Trades;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Trading.Common;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Templates;
using Trading.Common.Models.Trade;
using Trading.Desktop.Controls;
using Trading.Desktop.Helpers;
using Trading.Desktop.Services;

namespace Trading.Desktop.Forms
{
    public partial class SellBidsTemplateForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds only the form opened by the add button; the edit button opens a separate local
        /// form each time.
        /// </summary>
        private AddOrEditBidTemplateForm _addOrEditBidTemplateForm;
        private string _traderId;
        /// <summary>
        /// Groups as last loaded; the upper grid is bound straight to this list.
        /// </summary>
        private List<BidTemplateGroupModel> _bidTemplateGroups = [];
        /// <summary>
        /// Templates of the current group. Its indexes are data-source indexes, which
        /// TryFindTemplateRowHandle and the send button turn into grid row handles.
        /// </summary>
        private List<BidResultModel> _bidTemplateList = [];
        /// <summary>
        /// Send state per template Id: 1 processing, 2 error, 3 ok, each with a tooltip text. A
        /// template with no entry is drawn with the plain designer buttons.
        /// </summary>
        private Dictionary<string, (int state, string info)> _processingBids = [];
        AddBidTemplateGroupControl addBidTemplateGroupControl;

        public SellBidsTemplateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// base.OnLoad raises Load, so the group fetch in SellBidsTemplateForm_Load starts before
        /// the dock manager is registered for floating panels.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DockManagerHelper.RegisterDetachedFloating(dockManager);
        }

        private MainForm _mainForm;

        /// <summary>
        /// Stores the trader and main form used by every later call. It always returns true and
        /// keeps no reference to the service argument.
        /// </summary>
        public bool Init(AccessoryService service, string traderId, MainForm mainForm)
        {
            _traderId = traderId;
            _mainForm = mainForm;
            return true;
        }

        /// <summary>
        /// Runs on Load. FillTemplateGroupGrid shows its own errors, so this catch only sees
        /// failures that escape it.
        /// </summary>
        private async void SellBidsTemplateForm_Load(object sender, EventArgs e)
        {
            try
            {
                await FillTemplateGroupGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.InnerException?.Message ?? ex.Message, "Ошибка");
            }
        }

        /// <summary>
        /// Deletes the group behind the focused row after a Yes answer. The group Id is read as
        /// text from the "Id" cell and parsed to long, so a non-numeric Id throws into the outer
        /// catch.
        /// </summary>
        private async void btnDeleteBidTemplateGroup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (DialogResult.Yes != MessageBox.Show("Вы уверены, что удалите этот шаблон ставки?", "Подтвердите удаление!", MessageBoxButtons.YesNo))
                return;

            try
            {
                var bidTemplateGroupId = gridViewTemplateGroups.GetFocusedRowCellValue("Id").ToString();
                var deleteTask = Task.Run(async () => await _mainForm.AccessoryService.DeleteBidTemplateGroups(_traderId, long.Parse(bidTemplateGroupId)));

                try
                {
                    // The delete runs on the thread pool and is waited on here, so both grids
                    // reload only after the delete finishes. A failure arrives wrapped, and the
                    // outer message prefers its inner text.
                    deleteTask.Wait();
                    await FillTemplateGroupGrid();
                    // The template list is reloaded for the group focused after the deletion, or
                    // emptied by the deleted group's Id when none is left.
                    await FillBidTemplateGrid(gridViewTemplateGroups.GetFocusedRow() is BidTemplateGroupModel focusedGroup ? focusedGroup.EntityId : long.Parse(bidTemplateGroupId));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка при добавлении клиента:" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.InnerException?.Message ?? ex.Message, "Ошибка");
            }
        }

        /// <summary>
        /// Replaces the group list and rebinds the upper grid. Errors are shown here and not
        /// rethrown, so callers continue with the previous list still bound.
        /// </summary>
        public async Task FillTemplateGroupGrid()
        {
            try
            {
                _bidTemplateGroups = await _mainForm.AccessoryService.GetBidTemplateGroups(_traderId);

                gridControlTemplateGroups.DataSource = _bidTemplateGroups;
                gridViewTemplateGroups.RefreshData();
                gridControlTemplateGroups.RefreshDataSource();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.InnerException?.Message ?? ex.Message, "Ошибка");
            }
        }

        /// <summary>
        /// Loads one group's templates into the lower grid. Clearing _processingBids drops every
        /// icon and busy flag from the old list, so after a reload IsPutUpBusy is false for every
        /// template until a new send starts.
        /// </summary>
        public async Task FillBidTemplateGrid(long bidTemplateGroupId)
        {
            try
            {
                _bidTemplateList = await _mainForm.AccessoryService.GetBidTemplates(bidTemplateGroupId);

                _processingBids.Clear();

                gridControlBidTemplates.DataSource = _bidTemplateList;
                gridViewBidTemplates.RefreshData();
                gridControlBidTemplates.RefreshDataSource();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.InnerException?.Message ?? ex.Message, "Ошибка");
            }
        }

        /// <summary>
        /// Keeps the send button label in step with the lower grid's checkbox selection. With
        /// nothing checked the button sends every row and is enabled only when rows exist. With,
        /// say, 2 rows checked the label shows (2) and the Enabled value is left as it was.
        /// </summary>
        void UpdateSendToBidsControls()
        {
            if (gridViewBidTemplates.SelectedRowsCount == 0)
            {
                btnSendToBids.Text = "Отправить все";
                btnSendToBids.Enabled = gridViewBidTemplates.RowCount > 0;
            }
            else
            {
                btnSendToBids.Text = $"Отправить ({gridViewBidTemplates.SelectedRowsCount})";
            }
        }

        #region "Новые шаблоны ставок" gridViewTemplateGroups logic

        /// <summary>
        /// RowHandle counts from 0, so the first visible row shows 1. The number follows view
        /// order, not the data.
        /// </summary>
        private void gridViewTemplateGroups_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "rowNumber")
            {
                e.DisplayText = $"{e.RowHandle + 1}";
            }
        }

        #endregion

        #region "Ставки" gridViewBidTemplates logic

        /// <summary>
        /// Same numbering for the template grid: handle 4 is shown as 5.
        /// </summary>
        private void gridViewBidTemplates_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "bidRowNumber")
            {
                e.DisplayText = $"{e.RowHandle + 1}";
            }
        }

        /// <summary>
        /// Runs for every actions cell. Buttons 0, 1 and 2 are send, edit and delete, in the order
        /// the designer adds them. The shared repository item is cloned before any change, so a
        /// changed icon or disabled button affects only that row.
        /// </summary>
        private void gridViewBidTemplates_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column.Name == actions.Name)
            {
                if (gridViewBidTemplates.GetRow(e.RowHandle) is BidResultModel bidModel && _processingBids.TryGetValue(bidModel.Id, out var processingInfo))
                {
                    switch (processingInfo.state)
                    {
                        // Processing: an hourglass on send, and edit and delete disabled until a
                        // result arrives.
                        case 1:
                            {
                                var bidPutUpProcessingButton = (DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)e.RepositoryItem.Clone();

                                bidPutUpProcessingButton.Buttons[0].ImageOptions.Image = Properties.Resources.hourglass;
                                bidPutUpProcessingButton.Buttons[0].ToolTip = processingInfo.info;

                                bidPutUpProcessingButton.Buttons[1].Enabled = false;
                                bidPutUpProcessingButton.Buttons[2].Enabled = false;

                                e.RepositoryItem = bidPutUpProcessingButton;

                                break;
                            }

                        // Error: a warning icon whose tooltip carries the validation text or
                        // exception message. Edit and delete stay enabled.
                        case 2:
                            {
                                var bidPutUpErrorButton = (DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)e.RepositoryItem.Clone();

                                bidPutUpErrorButton.Buttons[0].ImageOptions.Image = Properties.Resources.sendbid_warn;
                                bidPutUpErrorButton.Buttons[0].ToolTip = processingInfo.info;

                                e.RepositoryItem = bidPutUpErrorButton;

                                break;
                            }

                        case 3:
                            {
                                var bidPutUpOkButton = (DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)e.RepositoryItem.Clone();

                                bidPutUpOkButton.Buttons[0].ImageOptions.Image = Properties.Resources.sendbid_ok;
                                bidPutUpOkButton.Buttons[0].ToolTip = processingInfo.info;

                                e.RepositoryItem = bidPutUpOkButton;

                                break;
                            }

                        // Other states draw the plain designer buttons.
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the three buttons in the actions column. In each case the row comes from the
        /// focused row, which the grid moves to the clicked cell.
        /// </summary>
        private async void btnBidTemplateActions_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case 0:
                    {
                        // This is an index into the bound list rather than a row handle, which is
                        // why it can index _bidTemplateList directly after the range check.
                        int focusedSourceIndex = gridViewBidTemplates.GetFocusedDataSourceRowIndex();

                        if ((focusedSourceIndex > -1) && (focusedSourceIndex < _bidTemplateList.Count))
                        {
                            var bidModel = _bidTemplateList[focusedSourceIndex];

                            // A template already in state 1 is not sent twice; states 2 and 3
                            // allow a resend.
                            if (IsPutUpBusy(bidModel.Id))
                            {
                                return;
                            }
                            else
                            {
                                UIHelper.SafeInvoke(this, delegate
                                {
                                    SetPutUpState(bidModel.Id, 1, null, null, gridViewBidTemplates.GetRowHandle(focusedSourceIndex));
                                });
                            }

                            try
                            {
                                // Sends a one-item batch. The callback gets the template Id, so
                                // results are matched by Id rather than by the row that was
                                // clicked.
                                await BidHelper.SendSellBidAsync(SellBidAmountType.Amount, delegate (string callbackId, BidValidationResult result)
                                {
                                    UIHelper.SafeInvoke(this, delegate
                                    {
                                        // The row is looked up by the template Id, as the list may
                                        // have been reloaded since the click.
                                        if (TryFindTemplateRowHandle(callbackId, out int rowHandle))
                                        {
                                            // State 0 with a result is turned into 3 or 2 by
                                            // SetPutUpState, so the icon stays visible after the
                                            // send finishes.
                                            SetPutUpState(callbackId, 0, result, null, rowHandle);
                                        }
                                    });
                                }, [
                                    new()
                                    {
                                        Id = bidModel.Id,
                                        ClientId = bidModel.ClientId,
                                        ContractId = bidModel.ContractId,
                                        Amount = bidModel.Amount,
                                        Price = bidModel.Price,

                                    }]);
                            }
                            catch (Exception ex)
                            {
                                // A thrown send is recorded as state 2 with the exception message
                                // as tooltip, unless the template is no longer in the list.
                                UIHelper.SafeInvoke(this, delegate
                                {
                                    if (TryFindTemplateRowHandle(bidModel.Id, out int rowHandle))
                                    {
                                        SetPutUpState(bidModel.Id, 0, null, ex, rowHandle);
                                    }
                                });
                            }
                        }

                        break;
                    }

                case 1:
                    {
                        // Editing needs both a focused template and a focused group. The group
                        // captured here is the one reloaded on ChangesApplied, even if focus moves
                        // while the edit form is open.
                        if (gridViewBidTemplates.GetFocusedRow() is BidResultModel bidModel)
                        {
                            if (gridViewTemplateGroups.GetFocusedRow() is BidTemplateGroupModel templateGroup)
                            {
                                AddOrEditBidTemplateForm form = new AddOrEditBidTemplateForm() { Owner = this };

                                form.Edit(_mainForm.AccessoryService, _traderId, templateGroup.EntityId, bidModel);
                                form.Show();

                                form.ChangesApplied += async (object? _, EventArgs _) =>
                                {
                                    await FillBidTemplateGrid(templateGroup.EntityId);
                                };
                            }
                        }

                        break;
                    }

                case 2:
                    {
                        if (DialogResult.Yes == MessageBox.Show("Вы уверены, что удалите этот шаблон ставки?", "Подтвердите удаление!", MessageBoxButtons.YesNo))
                        {
                            try
                            {
                                // Deletes by the focused template's Id and then reloads the
                                // focused group, so the grid shows the server's list after the
                                // delete.
                                var bidTemplateId = gridViewBidTemplates.GetFocusedRowCellValue("Id").ToString();
                                var deleteTask = Task.Run(async () => await _mainForm.AccessoryService.DeleteBidTemplate(bidTemplateId));
                                deleteTask.Wait();

                                var bidTemplateGroupId = gridViewTemplateGroups.GetFocusedRowCellValue("Id").ToString();
                                await FillBidTemplateGrid(long.Parse(bidTemplateGroupId));
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.InnerException?.Message ?? ex.Message, "Ошибка");
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Reloads templates whenever a different group row gets focus. Here the group's Id text is
        /// parsed, while the other handlers pass EntityId.
        /// </summary>
        private async void gridViewTemplateGroups_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (gridViewTemplateGroups.GetFocusedRow() is BidTemplateGroupModel bidTemplateGroup)
                await FillBidTemplateGrid(long.Parse(bidTemplateGroup.Id));

            // Set after the reload so the count is for the new group's rows.
            btnSendToBids.Enabled = gridViewBidTemplates.RowCount > 0;
        }

        /// <summary>
        /// Only one add-group panel is shown at a time. A hidden or disposed one is replaced by a
        /// new one.
        /// </summary>
        private void btnAddTemplateGroup_Click(object sender, EventArgs e)
        {
            if (addBidTemplateGroupControl?.Visible == true && !addBidTemplateGroupControl.IsDisposed)
                return;

            CreateAddBidTemplateGroupControl();
            DockManagerHelper.ShowFloatControl(dockManager, addBidTemplateGroupControl, "Новая группа щаблонов", 255, 130, false, false);

            // The control gets this form, after it is shown floating, along with the service and
            // trader.
            addBidTemplateGroupControl.Init(_mainForm.AccessoryService, _traderId, this);

        }
        /// <summary>
        /// A new Guid in each control's Name keeps each created panel's name distinct for the dock
        /// manager.
        /// </summary>
        private void CreateAddBidTemplateGroupControl()
        {
            this.addBidTemplateGroupControl = new AddBidTemplateGroupControl()
            {
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                Location = new Point(200, 200),
                Name = $"myBidsControl{Guid.NewGuid()}",
                Size = new Size(255, 130),
                TabIndex = 0
            };
        }
        /// <summary>
        /// Needs exactly one selected group. With zero selected rows, as in an empty group grid,
        /// only a message is shown.
        /// </summary>
        private void btnAddNewBidTemplate_Click(object sender, EventArgs e)
        {
            if (gridViewTemplateGroups.SelectedRowsCount == 1)
            {
                try
                {
                    if (gridViewTemplateGroups.GetFocusedRow() is BidTemplateGroupModel templateGroup)
                    {
                        _addOrEditBidTemplateForm = new AddOrEditBidTemplateForm();
                        _addOrEditBidTemplateForm.Init(_mainForm.AccessoryService, _traderId, templateGroup.EntityId);
                        _addOrEditBidTemplateForm.Show();

                        // The captured group decides which list is reloaded when the form reports
                        // saved changes.
                        _addOrEditBidTemplateForm.ChangesApplied += async (object? _, EventArgs _) =>
                        {
                            await FillBidTemplateGrid(templateGroup.EntityId);
                        };
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                MessageBox.Show("Выберите одну группу шаблонов!");
            }
        }

        #endregion
        /// <summary>
        /// Exports every template of the current group, not only the checked rows. Only client,
        /// contract, amount and price are copied, so Id and group are not written to the file.
        /// </summary>
        private void btnSaveToExcel_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "MS Excel (*.xlsx)|*.xlsx", OverwritePrompt = true })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ImExHelper.SaveSellBidTemplates(dlg.FileName, _bidTemplateList.Select(a => new BidTemplateModel()
                    {
                        ClientId = a.ClientId,
                        ContractId = a.ContractId,
                        Amount = a.Amount,
                        Price = a.Price,
                    }));
                }
            }
        }

        /// <summary>
        /// Imports templates from an xlsx file into the focused group on the server, then reloads
        /// that group.
        /// </summary>
        private async void btnUploadFromExcel_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "MS Excel (*.xlsx)|*.xlsx", CheckFileExists = true })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    if (gridViewTemplateGroups.GetFocusedRow() is BidTemplateGroupModel selectedGroup)
                    {
                        try
                        {
                            // Rows are added one by one, in file order, each into the focused group.
                            // If one fails, the rows before it are already saved, the grid is not
                            // reloaded and the error is shown.
                            foreach (BidTemplateModel item in ImExHelper.LoadSellBidTemplates(dlg.FileName))
                            {
                                // Every imported row is moved into the focused group, whatever
                                // group it came from.
                                item.TemplateId = selectedGroup.EntityId;

                                await _mainForm.AccessoryService.AddBidTemplate(item);
                            }

                            await FillBidTemplateGrid(selectedGroup.EntityId);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.InnerException?.Message ?? ex.Message, "Ошибка");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Выберите группу шаблонов!");
                    }
                }
            }

        }
        /// <summary>
        /// Sends the checked rows, or every data row when none are checked, as one batch.
        /// </summary>
        private async void btnSendToBids_Click(object sender, EventArgs e)
        {
            // Row handles are kept with each model, so the state icons can be set before any
            // result arrives.
            List<(BidResultModel Model, int RowHandle)> templatesToSend = ([.. gridViewBidTemplates.GetSelectedRows().Select(h => (Model: (BidResultModel)gridViewBidTemplates.GetRow(h), RowHandle: h))]);

            if (templatesToSend.Count == 0)
            {
                for (int rowHandle = 0; rowHandle < gridViewBidTemplates.RowCount; rowHandle++)
                {
                    // Data rows have the handles 0, 1, ... in view order; past them (when grouped)
                    // there is no template.
                    if (gridViewBidTemplates.GetRow(rowHandle) is BidResultModel model)
                        templatesToSend.Add((Model: model, RowHandle: rowHandle));
                }
            }

            // Templates still processing are dropped. For example, 3 checked with 1 processing
            // sends 2.
            templatesToSend = [.. templatesToSend.Where(a => !IsPutUpBusy(a.Model.Id))];

            // If every candidate was busy or the grid is empty, nothing is sent and no state
            // changes.
            if (templatesToSend.Count > 0)
            {
                UIHelper.SafeInvoke(this, delegate
                {
                    templatesToSend.ForEach(t => SetPutUpState(t.Model.Id, 1, null, null, t.RowHandle));
                });

                try
                {
                    await BidHelper.SendSellBidAsync(SellBidAmountType.Amount, delegate (string callbackId, BidValidationResult result)
                    {
                        UIHelper.SafeInvoke(this, delegate
                        {
                            if (TryFindTemplateRowHandle(callbackId, out int rowHandle))
                            {
                                // Results come back one per template Id and are applied as they
                                // arrive.
                                SetPutUpState(callbackId, 0, result, null, rowHandle);
                            }
                        });
                    }, [.. templatesToSend.Select(g => new BidTemplateModel()
                    {
                        Id = g.Model.Id,
                        ClientId = g.Model.ClientId,
                        ContractId = g.Model.ContractId,
                        Amount = g.Model.Amount,
                        Price = g.Model.Price,

                    })]);
                }
                catch (Exception ex)
                {
                    UIHelper.SafeInvoke(this, delegate
                    {
                        // When the whole send throws, every template in the batch gets the same
                        // error tooltip, including those a callback may already have marked.
                        templatesToSend.ForEach(t => SetPutUpState(t.Model.Id, 0, null, ex, t.RowHandle));
                    });
                }
            }
        }
        /// <summary>
        /// Checking or unchecking rows updates the send button label.
        /// </summary>
        private void gridViewBidTemplates_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateSendToBidsControls();
        }

        /// <summary>
        /// A reload or row change updates the send button too.
        /// </summary>
        private void gridViewBidTemplates_RowCountChanged(object sender, EventArgs e)
        {
            UpdateSendToBidsControls();
        }

        #region "Отправка ставок на ДР"

        /// <summary>
        /// Linear search by template Id through the loaded list. The list index is turned into the
        /// handle the row now has in the view, so sorting or filtering since the send does not
        /// matter. When nothing is found, rowHandle is set to 0 and the caller must not use it.
        /// </summary>
        private bool TryFindTemplateRowHandle(string bidTemplateId, out int rowHandle)
        {
            for (int i = 0; i < _bidTemplateList.Count; i++)
            {
                if (_bidTemplateList[i].Id == bidTemplateId)
                {
                    rowHandle = gridViewBidTemplates.GetRowHandle(i);

                    return true;
                }
            }

            rowHandle = 0;

            return false;
        }

        /// <summary>
        /// Busy means a state 1 entry; error and ok entries do not block a resend.
        /// </summary>
        private bool IsPutUpBusy(string bidTemplateId)
        {
            return _processingBids.TryGetValue(bidTemplateId, out var info) && info.state == 1;
        }
        /// <summary>
        /// Records the send state of one template and refreshes its actions cell. A validation
        /// result overrides the passed state: an Ok result gives 3, any other gives 2. An exception
        /// with no result gives 2. For example, state 0 with an Ok result stores (3,
        /// AdditionalInfo). Only a state 1 with neither result nor exception gets the
        /// "Processing..." text.
        /// </summary>
        private void SetPutUpState(string bidTemplateId, int state, BidValidationResult? validationResult, Exception? exception, int? rowHandle = null)
        {
            // Marshalling to the UI thread happens only when a row handle is given, since the grid
            // is touched only then.
            if (rowHandle.HasValue && InvokeRequired)
            {
                Invoke(SetPutUpState, bidTemplateId, state, validationResult, exception, rowHandle);

                return;
            }
            
            string? statusInfo = null;

            if (validationResult is not null)
            {
                state = (validationResult.ResultType == BidVerificationResultType.Ok) ? 3 : 2;
                statusInfo = validationResult.AdditionalInfo;
            }
            else if (exception is not null)
            {
                state = 2;
                statusInfo = exception.Message;
            }
            else
            {
                statusInfo = state switch
                {
                    1 => "Processing...",
                    _ => null
                };
            }

            switch (state)
            {
                case 0:
                    {
                        // State 0 with no result or exception removes the entry. The cell is
                        // redrawn only if an entry existed and a handle was given.
                        if (_processingBids.Remove(bidTemplateId) && (rowHandle.HasValue))
                            gridViewBidTemplates.RefreshRowCell(rowHandle!.Value, actions);

                        break;
                    }
                case 1:
                case 2:
                case 3:
                    {
                        _processingBids[bidTemplateId] = (state, statusInfo);

                        if (rowHandle.HasValue)
                        {
                            // An open in-place editor is closed first, so the refreshed cell goes
                            // back through CustomRowCellEdit and shows the new buttons.
                            if (gridViewBidTemplates.IsEditing)
                                gridViewBidTemplates.CloseEditor();

                            gridViewBidTemplates.RefreshRowCell(rowHandle!.Value, actions);
                        }

                        break;
                    }
                default:
                    break;
            }
        }

        #endregion
    }
}
