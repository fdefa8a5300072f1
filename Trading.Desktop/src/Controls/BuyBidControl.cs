/*
 * Lets a trader place one or more buy bids on a single contract from a docked window, with one row
 * panel per client. LoadData must run first. It stores the main form and the contract list and
 * picks the current contract. PopulateFields then subscribes to that contract's bid-result channel
 * on the SignalR connection and fires a warm-up bid. OnLoad adds the first row, and the add and
 * delete buttons keep the row list and the form height in step through AdjustPanels. Send
 * validates every row, builds one request per row, awaits each through the bidding service and
 * closes the hosting dock panel, while results arrive later as toast notifications.
 */
using Microsoft.AspNetCore.SignalR.Client;

using Newtonsoft.Json;

using ProtoBuf.Grpc;

using SP.Common.Enums.Trades;

using Serilog;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Trading.Common;
using Trading.Common.Models.Contract;
using Trading.Common.Models.Trade;
using Trading.Common.Models.User;
using Trading.Desktop.Forms;
using Trading.Desktop.Helpers;
using Trading.Grpc.Models.Request;

using DevExpress.XtraBars.Docking;

namespace Trading.Desktop.Controls
{
    public class BuyBidControl : DockingUserControl
    {
        /// <summary>
        /// Writes through the static Serilog logger at Information level, joining category and
        /// message with a colon.
        /// </summary>
        private void WriteLog(string category, string message)
        {
            Log.Information("{0}:{1}", category, message);
        }

        #region Properties

        /// <summary>
        /// Row panels in the order they were added, kept aligned with pnlCenter.Controls by
        /// btnAdd_Click and Panel_DeleteRequired. Send and the shared amount and price boxes
        /// iterate over this list.
        /// </summary>
        public List<BuyBidPanelControl> BuyBidPanels { get; set; } = new List<BuyBidPanelControl>();
        #endregion

        #region Variables

        /// <summary>
        /// Contracts passed to LoadData. Send and the contract-number box look contracts up here by
        /// Number.
        /// </summary>
        private List<ContractModel> _contracts;
        /// <summary>
        /// Contract the bids are for. It can be null after the first LoadData overload when no
        /// contract matches SelectedContractId.
        /// </summary>
        private ContractModel _currentContract;
        /// <summary>
        /// Subscription returned by On for the bid-result channel. While it is non-null,
        /// PopulateFields does not subscribe again, so txbContractNo_TextChanged disposes and
        /// clears it first.
        /// </summary>
        private IDisposable _bidResultHandler;

        private MainForm _mainForm;

        /// <summary>
        /// Set by PopulateFields when the filtered client list is empty. LoadData returns its
        /// negation.
        /// </summary>
        private bool _noClients;

        /// <summary>
        /// The main form's clients, excluding the one whose EntityId equals the current contract's
        /// UserId. Each new row panel receives this list.
        /// </summary>
        public List<UserModel> _clients;
        #endregion

        #region Constructors 
        /// <summary>
        /// Registers btnSend and btnCancel as the accept and cancel buttons, and starts the shared
        /// accordion collapsed even though the designer sets it expanded.
        /// </summary>
        public BuyBidControl()
        {
            InitializeComponent();
            this.AcceptButton = btnSend;
            this.CancelButton = btnCancel;
            this.acElement.Expanded = false;
        }

        private void PopulateFields()
        {
            // Clears the handlers registered under the current contract's channel name, so the On
            // call below does not stack a second handler on the same channel.
            _mainForm.TradingWSConnection.Remove($"bid-result-channel-{_currentContract?.EntityId}");

            if (_currentContract != null)
            {
                txbContractNo.Text = _currentContract.Number;
            }

            // With no current contract the null-conditional yields null, so every client with a
            // non-null EntityId is kept.
            _clients = _mainForm.Clients
                .Where(x => x.EntityId != _currentContract?.UserId)
                .ToList();

            if (_bidResultHandler == null && _currentContract != null)
            {
                // The callback runs off the UI thread, so the toast is marshalled through
                // SafeInvoke. The log write runs directly on the callback thread.
                _bidResultHandler = _mainForm.TradingWSConnection.On<BidValidationResult>($"bid-result-channel-{_currentContract.EntityId}", data =>
                {
                    _mainForm.SafeInvoke(() =>
                    {
                        // A failed verification is turned into a display message by BidHelper. Any
                        // other result shows its type and raw info on two lines.
                        var message = data.ResultType == BidVerificationResultType.VerificationFailed
                            ? BidHelper.GetDisplayErrorMessage(data.AdditionalInfo)
                            : $"{data.ResultType}\n{data.AdditionalInfo}";

                        ToastHelper.Notify(_mainForm, "Уведомление торговой системы.", message);
                    });

                    WriteLog("Bid data",
                        $"Bid Received - {data.ResultType}-{data.AdditionalInfo}");
                });
            }

            // The warm-up bid is fire-and-forget: its task is never awaited, so a failure there
            // does not reach this method.
            if (_clients.Count > 0)
            {
                Task.Factory.StartNew(async () =>
                {
                    await _mainForm.BiddingService.ToBid(
                        new BidRequestModel {Type = BidType.WarmUp, }, CallContext.Default);
                }, TaskCreationOptions.RunContinuationsAsynchronously);
            }
            else
            {
                // Flags the empty client list so that LoadData reports false to its caller.
                _noClients = true;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies one value from the shared amount or price box into every row panel, overwriting
        /// what each row held.
        /// </summary>
        private void SyncChangeText(decimal value, FormField field)
        {
            foreach (BuyBidPanelControl panel in this.BuyBidPanels)
            {
                switch (field)
                {
                    case FormField.Amount:
                        panel.Amount = value;
                        break;
                    case FormField.Price:
                        panel.Price = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Picks the current contract by the main form's SelectedContractId. Returns false when no
        /// other client was found.
        /// </summary>
        public bool LoadData(List<ContractModel> contracts, MainForm mainForm)
        {
            _mainForm = mainForm;
            _contracts = contracts;
            _currentContract = _contracts.FirstOrDefault(c => c.EntityId == mainForm.SelectedContractId);

            PopulateFields();

            return !_noClients;
        }

        /// <summary>
        /// Same as the other overload, but the caller supplies the contract directly.
        /// </summary>
        public bool LoadData(List<ContractModel> contracts, MainForm mainForm, ContractModel currentContract)
        {
            _mainForm = mainForm;
            _contracts = contracts;
            _currentContract = currentContract;

            PopulateFields();

            return !_noClients;
        }

        /// <summary>
        /// Adds the first row before base.OnLoad raises Load, so the form already holds one row and
        /// is sized for it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.btnAdd_Click(this.btnAdd, EventArgs.Empty);

            base.OnLoad(e);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The row receives the client list filtered in PopulateFields, so LoadData must have
            // run before the first row is added.
            var p = new BuyBidPanelControl(_clients);

            p.Dock = DockStyle.Top;

            pnlCenter.Controls.Add(p);

            this.BuyBidPanels.Add(p);

            this.AdjustPanels();
        }

        private void AdjustPanels()
        {
            // A lone row cannot be deleted, so its delete handler is detached. With two or more
            // rows, every row becomes deletable.
            if (pnlCenter.Controls.Count == 1)
            {
                var bp = (BuyBidPanelControl) pnlCenter.Controls[0];
                bp.AllowDelete = false;
                bp.DeleteRequired -= this.Panel_DeleteRequired;
            }
            else
            {
                foreach (var bp in pnlCenter.Controls.Cast<BuyBidPanelControl>())
                {
                    bp.AllowDelete = true;
                    // Unsubscribing before subscribing keeps each row at exactly one handler,
                    // however often AdjustPanels runs.
                    bp.DeleteRequired -= Panel_DeleteRequired;
                    bp.DeleteRequired += Panel_DeleteRequired;
                }
            }

            this.pnlTop.AutoSize = (pnlCenter.Controls.Count == 1);

            // Counts at most three rows, and further rows scroll inside pnlCenter. For example, a
            // top of 154, a bottom of 47 and three 60-pixel rows give 154+47+180+29 = 410.
            var ht = this.pnlTop.Height
                     + this.pnlBottom.Height
                     + this.pnlCenter.Controls.Cast<Control>()
                         .Take(3)
                         .Sum(c => c.Height) + 29;

            var parent = this.FindForm();
            // Only the hosting form's height changes; its width is kept.
            parent.ClientSize = new System.Drawing.Size(parent.ClientSize.Width, ht);
        }

        /// <summary>
        /// Raised by a row asking to be deleted. Removing it from both the container and the list
        /// keeps the two aligned before re-layout.
        /// </summary>
        private void Panel_DeleteRequired(object sender, EventArgs e)
        {
            var bp = (BuyBidPanelControl) sender;

            pnlCenter.Controls.Remove(bp);
            this.BuyBidPanels.Remove(bp);

            this.AdjustPanels();
        }

        private async void btnSend_Click(object sender, EventArgs e)
        {
            // All stops at the first invalid row, scrolls it into view and leaves the rest
            // unchecked. Nothing is sent unless every row passes.
            if (!this.BuyBidPanels.All(
                p =>
                {
                    var isValid = p.ValidateValues();

                    if (isValid == false)
                        this.pnlCenter.ScrollControlIntoView(p);

                    return isValid;
                }))
            {
                return;
            }

            try
            {
                // The contract is looked up again from the text box, so whatever number is typed
                // there at send time decides the contract.
                var contract = _contracts.FirstOrDefault(c => c.Number == txbContractNo.Text);
                var session = _mainForm.GetActiveSession();
                var section = _mainForm.GetActiveSection();

                if (session == null)
                {
                    MessageBox.Show(@"Сессия закрыта", @"Продажа");
                    return;
                }

                if (!ValidationForControl(section))
                    return;

                if (contract != null)
                {
                    _currentContract = contract;

                    var sendModels = new List<BidRequestModel>();

                    // Builds one request per row, all sharing the same trader, broker, session,
                    // section and contract. The int cast truncates Amount, so 12.7 becomes 12.
                    foreach (var bidControlPanel in this.BuyBidPanels)
                    {
                        var newBidRequest = new BidRequestModel
                        {
                            TraderId = _mainForm.Identity.CurrentUser.Id,
                            BrokerId = _mainForm.Broker.Id,
                            ClientId = bidControlPanel.ClientId,
                            Amount = (int) bidControlPanel.Amount,
                            Price = bidControlPanel.Price,
                            WsConnectionId = _mainForm.TradingWSConnection.ConnectionId,
                            TradeId = _mainForm.TradeSettings.Id,
                            SessionId = session.Id,
                            SectionId = section.Id,
                            Type = BidType.Bid,
                            Direction = BidDirection.Buy,
                            Contract = _currentContract.EntityId,
                            ConnectedServerAddress = _mainForm.WSServer
                        };

                        sendModels.Add(newBidRequest);
                    }

                    // Disabled while the batch goes out. Only the catch re-enables it, because
                    // success closes the panel.
                    btnSend.Enabled = false;
                    foreach (var newBidRequest in sendModels)
                    {
                        // Each call is awaited, so a failed one reaches the catch below and the
                        // panel stays open. The outcome comes back later through the bid-result
                        // channel.
                        await Task.Factory.StartNew(async () =>
                        {
                            await _mainForm.BiddingService.ToBid(newBidRequest, CallContext.Default);
                        }, TaskCreationOptions.RunContinuationsAsynchronously).Unwrap();

                        // Each request is logged as JSON only after its call has returned.
                        WriteLog("Bid data", $"[{JsonConvert.SerializeObject(newBidRequest)}]");
                    }

                    // The control sits two levels inside a DockPanel, and closing and disposing
                    // that panel removes the bid window.
                    if (this.Parent.Parent != null)
                    {
                        var pnl = (DockPanel) this.Parent.Parent;
                        pnl.Close();
                        pnl.Dispose();
                    }
                }
                else
                {
                    MessageBox.Show(@"Contract with number " + txbContractNo.Text + @" is not exist!");
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and shown, and the panel stays open.
                WriteLog("Bidding status", $"{ex.Message}");
                MessageBox.Show(ex.Message);
                btnSend.Enabled = true;
            }
        }

        /// <summary>
        /// Runs its checks in order: section running, section in buy mode, connection id present,
        /// server address present, current user id present. The first failure shows a message and
        /// returns false.
        /// </summary>
        private bool ValidationForControl(SectionModel activeSection)
        {
            if (activeSection == null || activeSection.Status != SectionStatus.Run)
            {
                MessageBox.Show(@"Секция не запущена!");
                return false;
            }

            if (activeSection.Mode != SectionMode.Buy)
            {
                MessageBox.Show(@"Секция активна не для покупки!");
                return false;
            }

            if (string.IsNullOrEmpty(_mainForm.TradingWSConnection.ConnectionId))
            {
                MessageBox.Show(@"Не корректное соединение с торговым сервером!");
                return false;
            }

            if (string.IsNullOrEmpty(_mainForm.WSServer))
            {
                MessageBox.Show(@"Не корректный торговый сервер!");
                return false;
            }

            if (string.IsNullOrEmpty(_mainForm.Identity.CurrentUser.Id))
            {
                MessageBox.Show(@"Не корректные данные трейдера!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The shared amount box is editable only while its check box is ticked. Unticking does not
        /// undo values already copied to the rows.
        /// </summary>
        private void chbAmount_CheckedChanged(object sender, EventArgs e)
        {
            tbxAmount.Enabled = chbAmount.Checked;
        }

        private void chbPrice_CheckedChanged(object sender, EventArgs e)
        {
            tbxPrice.Enabled = chbPrice.Checked;
        }

        /// <summary>
        /// Runs on each text change. Text that matches no contract shows a message box, while a
        /// match switches the current contract, resubscribes to its result channel and recomputes
        /// the client list.
        /// </summary>
        private void txbContractNo_TextChanged(object sender, EventArgs e)
        {
            var contract = _contracts.FirstOrDefault(c => c.Number == txbContractNo.Text);
            if (contract != null)
            {
                _currentContract = contract;

                if (_bidResultHandler != null)
                {
                    // Disposing the handler stops result notifications for the previous contract's
                    // channel, and PopulateFields subscribes to the new contract's channel.
                    _bidResultHandler.Dispose();
                    _bidResultHandler = null;
                }
                PopulateFields();
            }
            else
            {
                MessageBox.Show(@"Контракт не найден в текущей секции!");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the hosting dock panel without sending anything.
            if (this.Parent.Parent != null)
            {
                var pnl = (DockPanel) this.Parent.Parent;
                pnl.Close();
                pnl.Dispose();
            }
        }

        private void tbxAmount_ValueChanged(object sender, EventArgs e)
        {
            // Each change in the shared box is pushed into every row through SyncChangeText.
            this.SyncChangeText(tbxAmount.Value, FormField.Amount);
        }

        private void tbxPrice_ValueChanged(object sender, EventArgs e)
        {
            this.SyncChangeText(tbxPrice.Value, FormField.Price);
        }

        /// <summary>
        /// Selects the whole text when the box gains focus, so typing replaces it.
        /// </summary>
        private void tbx_SelectAllText(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        #endregion

        #region KeyBinding

        /// <summary>
        /// Wired to both the contract-number box and the control itself. Enter sends and Escape
        /// cancels by simulating the button clicks.
        /// </summary>
        private void BuyBidControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char) Keys.Enter:
                    this.btnSend.PerformClick();
                    break;

                case (char) Keys.Escape:
                    this.btnCancel.PerformClick();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Tells SyncChangeText which row property to overwrite.
        /// </summary>
        enum FormField
        {
            Amount,
            Price
        }

        private void accForAll_ExpandStateChanged(object sender, DevExpress.XtraBars.Navigation.ExpandStateChangedEventArgs e)
        {
            // On collapse, the top panel and the accordion return to their compact heights.
            if (!acElement.Expanded)
            {
                pnlTop.Height = 79;
                accForAll.Height = 25;
            }
        }

        private void accForAll_ExpandStateChanging(object sender, DevExpress.XtraBars.Navigation.ExpandStateChangingEventArgs e)
        {
            // Before the content opens, the top panel and the accordion grow to make room for the
            // shared amount and price boxes.
            if (e.NewState == DevExpress.XtraBars.Navigation.AccordionElementState.Expanded)
            {
                pnlTop.Height = 154;
                accForAll.Height = 100;
            }
        }

        #region Designer

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private IContainer components;
        private Panel pnlBottom;
        public Button btnCancel;
        public Button btnSend;
        private Panel pnlTop;
        private DevExpress.XtraBars.Navigation.AccordionControl accForAll;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accContainer;
        private CheckBox chbPrice;
        private CheckBox chbAmount;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElement;
        private TextBox txbContractNo;
        private Label lblContractNo;
        private Panel pnlCenter;
        private NumericUpDown tbxPrice;
        private NumericUpDown tbxAmount;
        private Button btnAdd;
        private Panel panel1;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;

        /// <summary>
        /// Disposes the designer container when managed resources are being released, then defers
        /// to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlCenter is added first, so the Bottom- and Top-docked panels are laid out before it
        /// and its Fill docking takes the remaining space between them. btnSend and btnCancel also
        /// carry OK and Cancel dialog results.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.accForAll = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.tbxAmount = new System.Windows.Forms.NumericUpDown();
            this.tbxPrice = new System.Windows.Forms.NumericUpDown();
            this.chbPrice = new System.Windows.Forms.CheckBox();
            this.chbAmount = new System.Windows.Forms.CheckBox();
            this.acElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblContractNo = new System.Windows.Forms.Label();
            this.txbContractNo = new System.Windows.Forms.TextBox();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accForAll)).BeginInit();
            this.accForAll.SuspendLayout();
            this.accContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPrice)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnSend);
            this.pnlBottom.Controls.Add(this.btnAdd);
            this.pnlBottom.Controls.Add(this.separatorControl1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 184);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(518, 47);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(433, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSend
            // 
            this.btnSend.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSend.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSend.Location = new System.Drawing.Point(352, 13);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 17;
            this.btnSend.Text = "Отправить";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAdd.Location = new System.Drawing.Point(10, 13);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(145, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Добавить следующий";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // separatorControl1
            // 
            this.separatorControl1.AutoSizeMode = true;
            this.separatorControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorControl1.LineAlignment = DevExpress.XtraEditors.Alignment.Center;
            this.separatorControl1.Location = new System.Drawing.Point(0, 0);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Size = new System.Drawing.Size(518, 1);
            this.separatorControl1.TabIndex = 19;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.accForAll);
            this.pnlTop.Controls.Add(this.panel1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(518, 154);
            this.pnlTop.TabIndex = 2;
            // 
            // accForAll
            // 
            this.accForAll.Controls.Add(this.accContainer);
            this.accForAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accForAll.ElementPositionOnExpanding = DevExpress.XtraBars.Navigation.ElementPositionOnExpanding.ScrollUp;
            this.accForAll.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acElement});
            this.accForAll.Location = new System.Drawing.Point(0, 49);
            this.accForAll.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.accForAll.Name = "accForAll";
            this.accForAll.ResizeMode = DevExpress.XtraBars.Navigation.AccordionControlResizeMode.InnerResizeZone;
            this.accForAll.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accForAll.Size = new System.Drawing.Size(518, 105);
            this.accForAll.TabIndex = 5;
            this.accForAll.ExpandStateChanged += new DevExpress.XtraBars.Navigation.ExpandStateChangedEventHandler(this.accForAll_ExpandStateChanged);
            this.accForAll.ExpandStateChanging += new DevExpress.XtraBars.Navigation.ExpandStateChangingEventHandler(this.accForAll_ExpandStateChanging);
            // 
            // accContainer
            // 
            this.accContainer.Controls.Add(this.tbxAmount);
            this.accContainer.Controls.Add(this.tbxPrice);
            this.accContainer.Controls.Add(this.chbPrice);
            this.accContainer.Controls.Add(this.chbAmount);
            this.accContainer.Name = "accContainer";
            this.accContainer.Size = new System.Drawing.Size(516, 75);
            this.accContainer.TabIndex = 1;
            // 
            // tbxAmount
            // 
            this.tbxAmount.Enabled = false;
            this.tbxAmount.Location = new System.Drawing.Point(95, 12);
            this.tbxAmount.Maximum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            0});
            this.tbxAmount.Name = "tbxAmount";
            this.tbxAmount.Size = new System.Drawing.Size(215, 21);
            this.tbxAmount.TabIndex = 4;
            this.tbxAmount.ValueChanged += new System.EventHandler(this.tbxAmount_ValueChanged);
            // 
            // tbxPrice
            // 
            this.tbxPrice.DecimalPlaces = 2;
            this.tbxPrice.Enabled = false;
            this.tbxPrice.Location = new System.Drawing.Point(95, 45);
            this.tbxPrice.Maximum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            0});
            this.tbxPrice.Name = "tbxPrice";
            this.tbxPrice.Size = new System.Drawing.Size(215, 21);
            this.tbxPrice.TabIndex = 5;
            this.tbxPrice.ValueChanged += new System.EventHandler(this.tbxPrice_ValueChanged);
            // 
            // chbPrice
            // 
            this.chbPrice.AutoSize = true;
            this.chbPrice.Location = new System.Drawing.Point(18, 47);
            this.chbPrice.Name = "chbPrice";
            this.chbPrice.Size = new System.Drawing.Size(52, 17);
            this.chbPrice.TabIndex = 7;
            this.chbPrice.Text = "Цена";
            this.chbPrice.UseVisualStyleBackColor = true;
            this.chbPrice.CheckedChanged += new System.EventHandler(this.chbPrice_CheckedChanged);
            // 
            // chbAmount
            // 
            this.chbAmount.AutoSize = true;
            this.chbAmount.Location = new System.Drawing.Point(18, 14);
            this.chbAmount.Name = "chbAmount";
            this.chbAmount.Size = new System.Drawing.Size(61, 17);
            this.chbAmount.TabIndex = 6;
            this.chbAmount.Text = "Кол-во";
            this.chbAmount.UseVisualStyleBackColor = true;
            this.chbAmount.CheckedChanged += new System.EventHandler(this.chbAmount_CheckedChanged);
            // 
            // acElement
            // 
            this.acElement.ContentContainer = this.accContainer;
            this.acElement.Expanded = true;
            this.acElement.Name = "acElement";
            this.acElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acElement.Text = "Для всех";
            this.acElement.VisibleInFooter = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblContractNo);
            this.panel1.Controls.Add(this.txbContractNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(518, 49);
            this.panel1.TabIndex = 22;
            // 
            // lblContractNo
            // 
            this.lblContractNo.AutoEllipsis = true;
            this.lblContractNo.Location = new System.Drawing.Point(16, 19);
            this.lblContractNo.Name = "lblContractNo";
            this.lblContractNo.Size = new System.Drawing.Size(78, 13);
            this.lblContractNo.TabIndex = 21;
            this.lblContractNo.Text = "№ Контракта";
            // 
            // txbContractNo
            // 
            this.txbContractNo.Location = new System.Drawing.Point(96, 16);
            this.txbContractNo.Name = "txbContractNo";
            this.txbContractNo.Size = new System.Drawing.Size(215, 20);
            this.txbContractNo.TabIndex = 1;
            this.txbContractNo.TextChanged += new System.EventHandler(this.txbContractNo_TextChanged);
            this.txbContractNo.Enter += new System.EventHandler(this.tbx_SelectAllText);
            this.txbContractNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BuyBidControl_KeyPress);
            // 
            // pnlCenter
            // 
            this.pnlCenter.AutoScroll = true;
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(0, 154);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(518, 30);
            this.pnlCenter.TabIndex = 6;
            // 
            // BuyBidControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.Name = "BuyBidControl";
            this.Size = new System.Drawing.Size(518, 231);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BuyBidControl_KeyPress);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accForAll)).EndInit();
            this.accForAll.ResumeLayout(false);
            this.accContainer.ResumeLayout(false);
            this.accContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPrice)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
