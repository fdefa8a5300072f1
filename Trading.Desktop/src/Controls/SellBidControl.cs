using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SP.Common.Enums.Trades;
using Serilog;
using Trading.Common;
using Trading.Common.Models.Contract;
using Trading.Common.Models.Templates;
using Trading.Desktop.Forms;
using Trading.Desktop.Helpers;

namespace Trading.Desktop.Controls
{
    /// <summary>
    /// A sell bid for a contract of one of the broker's clients. It is sent through
    /// BidHelper.SendSellBidAsync, and its result arrives later as a toast, as for buy bids.
    /// </summary>
    public partial class SellBidControl : DockingUserControl
    {
        private MainForm _mainForm;
        private ContractControl _contractControl;
        private List<ContractModel> _contracts;

        public SellBidControl()
        {
            InitializeComponent();
            this.AcceptButton = btnSend;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// The contract selected in the contract list is offered first.
        /// </summary>
        public void LoadData(List<ContractModel> contracts, List<ContractModel> traderContracts, MainForm mainForm, ContractControl contractControl)
        {
            var selectedId = contractControl?.SelectedEntityId ?? mainForm.SelectedContractId;
            var current = traderContracts?.FirstOrDefault(c => c.EntityId == selectedId)
                          ?? contracts?.FirstOrDefault(c => c.EntityId == selectedId);

            LoadData(contracts, traderContracts, mainForm, contractControl, current);
        }

        /// <summary>
        /// Only the trader's contracts owned by one of the broker's clients are offered; the current
        /// contract is preselected when it is one of them.
        /// </summary>
        public void LoadData(List<ContractModel> contracts, List<ContractModel> traderContracts, MainForm mainForm, ContractControl contractControl, ContractModel currentContract)
        {
            _mainForm = mainForm;
            _contractControl = contractControl;
            _contracts = (traderContracts ?? new List<ContractModel>())
                .Where(c => mainForm.Clients.Any(x => x.EntityId == c.UserId))
                .ToList();

            cbxContract.DataSource = _contracts;
            var index = currentContract == null ? -1 : _contracts.FindIndex(c => c.EntityId == currentContract.EntityId);
            cbxContract.SelectedIndex = index >= 0 ? index : (_contracts.Count > 0 ? 0 : -1);
            ShowContract();
        }

        private void cbxContract_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowContract();
        }

        /// <summary>
        /// Shows the owner and product of the chosen contract and suggests its lot and start price.
        /// </summary>
        private void ShowContract()
        {
            if (_mainForm == null)
                return;

            var contract = cbxContract.SelectedItem as ContractModel;
            lblClientValue.Text = contract == null
                ? string.Empty
                : _mainForm.Clients.FirstOrDefault(x => x.EntityId == contract.UserId)?.OrganizationName ?? contract.User?.OrganizationName;
            lblProductValue.Text = contract == null ? string.Empty : $"{contract.Product?.Name} {contract.Mark?.Name}".Trim();

            if (contract != null)
            {
                nudAmount.Value = contract.Lot;
                nudPrice.Value = contract.StartPrice;
            }
        }

        private async void btnSend_Click(object sender, EventArgs e)
        {
            if (!(cbxContract.SelectedItem is ContractModel contract))
            {
                MessageBox.Show(@"Выберите контракт!", @"Продажа");
                return;
            }

            if (nudAmount.Value <= 0 || nudPrice.Value <= 0)
            {
                MessageBox.Show(@"Укажите количество и цену!", @"Продажа");
                return;
            }

            var template = new BidTemplateModel
            {
                Id = Guid.NewGuid().ToString(),
                ClientId = contract.UserId,
                ContractId = contract.EntityId,
                Amount = (int)nudAmount.Value,
                Price = nudPrice.Value
            };

            btnSend.Enabled = false;
            try
            {
                // Section and connection checks throw before anything is sent, and the panel
                // stays open with their message.
                await BidHelper.SendSellBidAsync(SellBidAmountType.Amount, ShowResult, template);
                ClosePanel();
            }
            catch (Exception ex)
            {
                Log.Information("{0}:{1}", "Bidding status", ex.Message);
                MessageBox.Show(ex.Message, @"Продажа");
                btnSend.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on the hub's thread after the panel may have closed, so the toast goes through the
        /// main form. An accepted bid also refreshes the sell figures of the contract list.
        /// </summary>
        private void ShowResult(string callbackId, BidValidationResult data)
        {
            _mainForm.SafeInvoke(() =>
            {
                var message = data.ResultType == BidVerificationResultType.VerificationFailed
                    ? BidHelper.GetDisplayErrorMessage(data.AdditionalInfo)
                    : $"{data.ResultType}\n{data.AdditionalInfo}";

                ToastHelper.Notify(_mainForm, "Уведомление торговой системы.", message);

                if (data.ResultType == BidVerificationResultType.Ok)
                    _contractControl?.RefreshContracts();
            });

            Log.Information("{0}:{1}", "Bid data", $"Bid Received - {data.ResultType}-{data.AdditionalInfo}");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ClosePanel();
        }
    }
}
