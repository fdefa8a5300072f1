/*
 * Main trading window, shown after sign-in. LoadData fetches the trade settings, contracts,
 * clients, broker and the user's bids from the services. It then opens five SignalR hubs (trade
 * commands, desktop session, server time, portal user status and broker relation), builds the
 * contracts, bids and info-board controls, and docks them. A trade command from the hub updates
 * TradeSettings in place, reloads the session and trader contracts, and refreshes every visible
 * bid-list and quotation control. Those controls are found in the dock panels by name prefix and
 * by the contract id kept in their TabIndex. Identity must be set before Load and LoadData run,
 * and a 5-second timer restarts the trade, timer and portal hubs when they drop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Grpc.Net.Client;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using ProtoBuf.Grpc.Client;
using SP.Common.Enums;
using SP.Common.Enums.Trades;
using SP.Common.Extensions;
using Trading.Common;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Contract;
using Trading.Common.Models.Trade;
using Trading.Common.Models.User;
using Trading.Desktop.Controls;
using Trading.Desktop.Core;
using Trading.Desktop.Helpers;
using Trading.Desktop.Properties;
using Trading.Desktop.Services;
using Trading.Desktop.Win32;
using Trading.Grpc.Services;

namespace Trading.Desktop.Forms
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Replaced by a new ClientsForm each time the Clients menu item is clicked.
        /// </summary>
        private ClientsForm _clientsForm;
        /// <summary>
        /// Source of the TradeModel used by LoadData, by RefreshControls and by the trade-command
        /// handler.
        /// </summary>
        private readonly TradeService _tradeSettingsService = new TradeService();
        /// <summary>
        /// Used only on log-out, to end the server-side sign-in for the current access token.
        /// </summary>
        private readonly MembershipService _membershipService = new MembershipService();
        /// <summary>
        /// Loaded once in LoadData. Only its IsListed entries reach the all-contracts dialog.
        /// </summary>
        private List<ContractModel> _allActiveContracts = new List<ContractModel>();
        /// <summary>
        /// The current user's session contracts. LoadData loads them, and each trade command and
        /// each reopening of the Contracts window reloads them. Code finds an entry by comparing
        /// EntityId with SelectedContractId or with a control's TabIndex.
        /// </summary>
        private List<ContractModel> _contracts = new List<ContractModel>();
        /// <summary>
        /// The trader's own contracts. Passed with _contracts to the contract, sell-bid, quotation
        /// and bid-list controls.
        /// </summary>
        private List<ContractModel> _traderContracts = new List<ContractModel>();
        /// <summary>
        /// The user's bids. Fetched again before each load of the bids control.
        /// </summary>
        private List<BidResultModel> _myBids = new List<BidResultModel>();
        /// <summary>
        /// Filled each time the Deals menu item is clicked, just before the dialog opens.
        /// </summary>
        private List<DealResultModel> _deals = new List<DealResultModel>();
        private SellBidsTemplateForm _sellBidsTemplateForm;
        private readonly string _hash = Guid.NewGuid().ToString();
        private AllActiveContractsForm _allActiveContractsForm;
        private DealsForm _dealsForm;
        /// <summary>
        /// Portal user hub. It closes the form when the administrator blocks this user, and the
        /// timer restarts it when it drops.
        /// </summary>
        private HubConnection _portalWSConnection;
        /// <summary>
        /// Portal relation hub. It closes the form when this user is unlinked from the broker, and
        /// the timer does not check it.
        /// </summary>
        private HubConnection _relationWSConnection;
        /// <summary>
        /// Desktop session hub on WSServer. It is built without automatic reconnect and the timer
        /// does not check it.
        /// </summary>
        private HubConnection _sessionWSConnection;
        /// <summary>
        /// Docked at the top by default. The info-board menu item shows its panel again or builds a
        /// new one.
        /// </summary>
        private TradeFlowInfoControl tradeFlowInfoControl;
        /// <summary>
        /// Created by LoadContractsForm. SelectedContractId reads and writes through it, so it must
        /// exist before that property is used.
        /// </summary>
        private ContractControl contractControl;
        /// <summary>
        /// Recreated by LoadMyBidsForm, which disposes the previous instance first.
        /// </summary>
        private MyBidsControl myBidsControl;
        /// <summary>
        /// Holds the most recently created bid list. AllUserControls only checks that it is
        /// non-null before refreshing each bid-list control it finds in the panels.
        /// </summary>
        private BidListControl bidListControl;
        /// <summary>
        /// Holds the most recently created quotation control. AllUserControls uses it only as a
        /// non-null gate.
        /// </summary>
        private QuotationControl quotationControl;
        /// <summary>
        /// Enabled with a 5000 ms interval from construction, but Tick gets its handler only at the
        /// end of LoadData. Ticks that come earlier do nothing.
        /// </summary>
        private readonly Timer _timerCheckConnection = new Timer {Enabled = true, Interval = 5000 };
        /// <summary>
        /// Set in LoadContractsForm. The closure reads _contracts and _traderContracts when it
        /// runs, not when it is created, so it always passes the latest lists.
        /// </summary>
        private Action _sellBidsExecutor;

        /// <summary>
        /// Supplies contracts, bids, clients, broker and deals. The Clients and sell-bid templates
        /// forms receive this same instance through Init.
        /// </summary>
        public AccessoryService AccessoryService { get; } = new AccessoryService();

        /// <summary>
        /// Returns the address of the WebSocket server that hosts the trade and desktop hubs.
        /// </summary>
        public BalancerService BalancerService { get; } = new BalancerService();

        /// <summary>
        /// The trader's clients, set in LoadData. In Sell mode a sell bid is allowed only when one
        /// of these owns the selected contract.
        /// </summary>
        public List<UserModel> Clients { get; private set; } = new List<UserModel>();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A window replaced at a new sign-in stops its hubs and the timer that restarts them.
            if (disposing)
            {
                // Runs before the hubs are stopped, so no tick can restart a hub that is being
                // disposed. The ?. skips any hub that was never built, for example when LoadData
                // never ran.
                _timerCheckConnection.Dispose();
                foreach (var connection in new[] { TradingWSConnection, TimerWSConnection, _portalWSConnection, _relationWSConnection, _sessionWSConnection })
                    connection?.DisposeAsync();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds only the designer controls. Data, hubs and docked panels come later from
        /// LoadData.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes "category:message" at Information level through Serilog's static logger. Every
        /// hub start, failure and received time goes through here.
        /// </summary>
        private void WriteLog(string category, string message)
        {
            Serilog.Log.Information("{0}:{1}", category, message);
        }

        /// <summary>
        /// Fetches the hub server address from the balancer on its own. CreateTradingWSConnection
        /// fetches and sets the same value again.
        /// </summary>
        public async Task LoadWsServer()
        {
            WSServer = await BalancerService.GetWSServer();
        }

        /// <summary>
        /// Opens the portal user hub with automatic reconnect. If the first start fails, the error
        /// is logged and the 5-second timer tries again later.
        /// </summary>
        private async Task ListenStatus()
        {
            var userId = Identity.CurrentUser.Id;

            _portalWSConnection = new HubConnectionBuilder()
                .WithUrl(AppSettings.PortalHost + "/hub/user", options =>
                {
                    options.Proxy = ProxyHelper.DefaultProxy;
                })
                .WithAutomaticReconnect()
                .AddJsonProtocol()
                .Build();

            // The event name includes the user id, so only a block of this user closes the form.
            // The hub callback runs off the UI thread, so the box and the close go through SafeInvoke.
            _portalWSConnection.On<System.Text.Json.JsonElement>($"admin-user-blocked-{userId}", data => UIHelper.SafeInvoke(this, () =>
            {
                MessageBox.Show(
                    $"Вы заблокированы администратором, по причине {data.GetProperty("message")}!",
                    @"Уведомление",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);

                Close();
            }));
            try
            {
                await _portalWSConnection.StartAsync();

                WriteLog("User status", "Listening...");
            }
            catch (Exception ex)
            {
                WriteLog("User status", ex.Message);
            }
        }

        /// <summary>
        /// Must run after WSServer is set, because both the DesktopService and the hub URL use it.
        /// LoadData runs CreateTradingWSConnection first for this reason.
        /// </summary>
        private async Task ListenSession()
        {
            var desktop = new DesktopService(WSServer);
            var config = new ClientConfig();
            var userId = Identity.CurrentUser.Id;

            _sessionWSConnection = new HubConnectionBuilder()
                .WithUrl(WSServer + "/hub/desktop", options =>
                {
                    options.Proxy = ProxyHelper.DefaultProxy;
                })
                .Build();
            try
            {
                // The server asks whether this client is present. The availability reply runs on a
                // separate task that nobody awaits, so the hub callback returns at once.
                _sessionWSConnection.On<dynamic>($"check-status-{userId}", (data) =>
                {
                    Task.Factory.StartNew(async () =>
                    {
                        await desktop.SetAvailability(userId);
                    });
                });

                await _sessionWSConnection.StartAsync();

                // Describes the client machine (IP, domain, machine and user, OS) for the session
                // record AddSession stores. It is built only after the hub has started.
                var clientData = $"IP-адрес: {config.Ip} , Домен: {config.Domain} , Компьютер: {config.Machine}\\{config.User} , Версия системы: {config.Os}";
                await desktop.AddSession(userId, clientData);

                WriteLog("Desktop session", "Listening...");
            }
            catch (Exception ex)
            {
                WriteLog("Desktop session", ex.Message);
            }
        }

        /// <summary>
        /// The latest server time from the timer hub, in TimeSpan ticks of 100 ns. For example,
        /// 36,000,000,000 ticks is one hour.
        /// </summary>
        public long TradeFlowTicks { get; set; }

        /// <summary>
        /// Null until LoadData gets it. After that, RefreshControls and trade commands update this
        /// same instance field by field instead of replacing it.
        /// </summary>
        public TradeModel TradeSettings { get; private set; }

        /// <summary>
        /// gRPC bidding client created in LoadData over the channel from CreateGrpcChannel.
        /// </summary>
        public IBiddingService BiddingService { get; private set; }

        /// <summary>
        /// Trade command hub. Its Closed handler, the Reconnected handler and the timer all restart
        /// it.
        /// </summary>
        public HubConnection TradingWSConnection { get; private set; }

        /// <summary>
        /// Server clock hub. Its Closed handler and the timer both restart it.
        /// </summary>
        public HubConnection TimerWSConnection { get; private set; }

        /// <summary>
        /// Set by CreateTradingWSConnection. The session hub, session removal on close and log-out
        /// all read it.
        /// </summary>
        public string WSServer { get; private set; }

        /// <summary>
        /// The trader's broker, fetched once in LoadData.
        /// </summary>
        public UserModel Broker { get; private set; }

        /// <summary>
        /// Opens the timer hub. Each "time-now" message updates the status bar clock and
        /// TradeFlowTicks.
        /// </summary>
        private async Task BroadcastTime()
        {
            TimerWSConnection = new HubConnectionBuilder()
                .WithUrl(AppSettings.PortalHost + "/hub/timer", options =>
                {
                    options.Proxy = ProxyHelper.DefaultProxy;
                })
                .WithAutomaticReconnect()
                .AddJsonProtocol()
                .Build();

            // The payload is a tick count. For example, 450,000,000 ticks is 45 s, which shows as
            // "00:00:45.000".
            TimerWSConnection.On<long>("time-now", ticks =>
            {
                var time = new TimeSpan(ticks);

                UIHelper.SafeInvoke(mainStatusStrip, () =>
                {
                    // Written through SafeInvoke on the status strip, because the callback runs on
                    // a hub thread.
                    timerLabel.Text = time.ToString(@"hh\:mm\:ss\.fff");
                });

                WriteLog("New time", time.ToString("g"));

                TradeFlowTicks = ticks;
            });
            // With automatic reconnect, Closed fires once the client stops reconnecting. One more
            // start is tried after 5 s, and any later retries come from the timer.
            TimerWSConnection.Closed += async (error) =>
            { // When the client disconnects because of network error
                await Task.Delay(5000);

                try
                {
                    await TimerWSConnection.StartAsync();

                    WriteLog("Create timer hub connection", "Connecting...");
                }
                catch (Exception ex)
                {
                    WriteLog("Create timer hub connection", ex.Message);
                }
            };
            try
            {
                await TimerWSConnection.StartAsync();

                WriteLog("Broadcast time", "Starting...");
            }
            catch (Exception ex)
            {
                WriteLog("Broadcast time", ex.Message);
            }
        }

        /// <summary>
        /// Opens the relation hub. If the start fails, it is only logged, and no timer retries this
        /// hub.
        /// </summary>
        private async Task RelationStatus()
        {
            _relationWSConnection = new HubConnectionBuilder()
                .WithUrl(AppSettings.PortalHost + "/hub/relation", options =>
                {
                    options.Proxy = ProxyHelper.DefaultProxy;
                })
                .WithAutomaticReconnect()
                .AddJsonProtocol()
                .Build();

            // The event name includes the user id, so only this user's broker unlink closes the
            // form. The hub callback runs off the UI thread, so the box and the close go through
            // SafeInvoke.
            _relationWSConnection.On<dynamic>($"relation-status-cancel-{Identity.CurrentUser.Id}", data => UIHelper.SafeInvoke(this, () =>
            {
                MessageBox.Show(
                    "Вы отсоединены от брокера!",
                    @"Блокировка",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);

                Close();
            }));
            try
            {
                await _relationWSConnection.StartAsync();

                WriteLog("Relation status", "Listening...");
            }
            catch (Exception ex)
            {
                WriteLog("Relation status", ex.Message);
            }
        }

        /// <summary>
        /// Fetches the trade again and copies its fields into the existing TradeSettings. It then
        /// refreshes the contract and panel controls, fetches the bids again and reloads the bids
        /// control.
        /// </summary>
        private async Task RefreshControls()
        {
            try
            {
                var settings = await _tradeSettingsService.GetTradeSettings();
                // When no trade comes back, nothing is refreshed, not even the bids. Any exception
                // below, the bid fetch included, is logged under "Trade not found".
                if (settings == null) return;
                TradeSettings.Sessions = settings.Sessions;
                TradeSettings.Name = settings.Name;
                TradeSettings.Status = settings.Status;
                TradeSettings.Regime = settings.Regime;
                TradeSettings.EntityId = settings.EntityId;
                TradeSettings.FromDate = settings.FromDate;
                TradeSettings.ToDate = settings.ToDate;
                TradeSettings.Id = settings.Id;
                await ReloadBidListAndQuotationControls();
                _myBids = await AccessoryService.GetMyBids(Identity.CurrentUser.Id);
                myBidsControl.LoadData(_myBids, _contracts, this);
            }
            catch (Exception ex)
            {
                WriteLog("Refresh controls", $"Trade not found...:{ex.Message}");
            }
        }

        /// <summary>
        /// The contract list refreshes first, then the bid-list and quotation controls in the dock
        /// panels, all from the current _contracts.
        /// </summary>
        private async Task ReloadBidListAndQuotationControls()
        {
            contractControl.RefreshContracts(_contracts, _traderContracts);
            await AllUserControls();
        }

        /// <summary>
        /// Walks every dock panel's controls and reloads each visible bid-list and quotation
        /// control for its contract. An exception from any load ends the walk and is logged.
        /// </summary>
        private async Task AllUserControls()
        {
            try
            {
                for (int i = 0; i < dockManager.Panels.Count; i++)
                {
                    if (dockManager.Panels[i].ControlContainer != null)
                    {
                        var controls = dockManager.Panels[i].ControlContainer.Controls.Cast<UserControl>();

                        foreach (var control in controls)
                        {
                            // The Create methods set this name prefix and put the contract id in
                            // TabIndex, so TabIndex is matched against EntityId. Hidden controls
                            // and contracts no longer in _contracts are skipped.
                            if (control.Name.Contains("bidListControl_") && control.Visible)
                            {
                                var contract = _contracts.FirstOrDefault(x => x.EntityId == control.TabIndex);
                                if (contract != null)
                                {
                                    if (bidListControl != null)
                                    {
                                        await ((BidListControl)control).LoadDataViaRefresh(contract, this);
                                    }
                                }
                            }
                            // Same matching as the bid lists, but by the "quotationControl_"
                            // prefix.
                            if (control.Name.Contains("quotationControl_") && control.Visible)
                            {
                                var contract = _contracts.FirstOrDefault(x => x.EntityId == control.TabIndex);
                                if (contract != null)
                                {
                                    if (quotationControl != null)
                                    {
                                        await ((QuotationControl)control).LoadData(contract, this);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("All user controls", ex.Message);
            }
        }

        /// <summary>
        /// Each float window is centred on the primary screen and then shifted by a random 0–49 px,
        /// so windows opened one after another don't sit exactly on top of each other. Example: a
        /// 1920 px wide screen, a 712 px window and offset = 40 give X = (1920 - 712 + 40) / 2 = 624.
        /// </summary>
        public void ShowFloatWindow(Control control, string title, int width = 712, int height = 370)
        {
            DockManagerHelper.ShowFloatControl(dockManager, control, title, width, height, true, true, p =>
            {
                var random = new Random();

                var offset = random.Next(100);

                // The vertical position follows the same rule. Example: a 1080 px high screen, a
                // 370 px window and offset = 40 give Y = (1080 - 370 + 40) / 2 = 375.
                p.FloatLocation = new Point((Screen.PrimaryScreen.Bounds.Width - p.Width + offset) / 2, (Screen.PrimaryScreen.Bounds.Height - p.Height + offset) / 2);
            });
        }

        /// <summary>
        /// Each call returns a new instance with a unique name. The fixed 700x140 minimum keeps the
        /// info board at its full height.
        /// </summary>
        private TradeFlowInfoControl CreateTradeFlowInfoControl()
        {
            return new TradeFlowInfoControl
            {
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Name = $"tradeFlowInfoControl{Guid.NewGuid()}",
                Size = new Size(700, 140),
                MinimumSize = new Size(700, 140),
                TabIndex = 0,
                Height = 140
            };
        }

        /// <summary>
        /// Replaces the contractControl field with a new control. LoadContractsForm fills it with
        /// contracts right after.
        /// </summary>
        private void CreateContractControl()
        {
            contractControl = new ContractControl
            {
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Name = $"contractControl{Guid.NewGuid()}",
                Size = new Size(600, 618),
                TabIndex = 0,
                SelectedEntityId = 206
            };

        }

        /// <summary>
        /// Callable from any thread. SafeInvoke moves the refresh onto the thread that owns the
        /// contract control, and nothing happens before that control exists.
        /// </summary>
        public void RefreshContracts()
        {
            if (contractControl == null) return;
            UIHelper.SafeInvoke(contractControl, () =>
            {
                contractControl.RefreshContracts();
            });
        }

        /// <summary>
        /// Replaces the myBidsControl field. The unique name gives each instance its own panel name
        /// when docked.
        /// </summary>
        private void CreateMyBidsControl()
        {
            myBidsControl = new MyBidsControl
            {
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Name = $"myBidsControl{Guid.NewGuid()}",
                Size = new Size(600, 618),
                TabIndex = 0
            };


        }

        /// <summary>
        /// Each sell-bid window gets a new control with a unique name. The caller loads the data
        /// and shows it.
        /// </summary>
        public SellBidControl CreateSellBidControl()
        {
            return new SellBidControl
            {
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Name = $"sellBidControl{Guid.NewGuid()}",
                Size = new Size(600, 618),
                TabIndex = 0
            };
        }

        /// <summary>
        /// The contract id goes into TabIndex so AllUserControls can find this control's contract.
        /// In the default unchecked context, the int cast keeps only the low 32 bits of the id.
        /// </summary>
        public BidListControl CreateBidListControl(long contractId)
        {
            var control = new BidListControl
            {
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Name = $"bidListControl_{Guid.NewGuid()}",
                Size = new Size(700, 370),
                TabIndex = (int)contractId
            };
            // Records the latest bid list, so the non-null check in AllUserControls lets refreshes
            // through.
            bidListControl = control;
            return control;
        }

        /// <summary>
        /// Same scheme as CreateBidListControl: the "quotationControl_" prefix, with the contract
        /// id in TabIndex.
        /// </summary>
        public QuotationControl CreateQuotationControl(long contractId)
        {
            var control = new QuotationControl
            {
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Name = $"quotationControl_{Guid.NewGuid()}",
                Size = new Size(412, 370),
                TabIndex = (int)contractId
            };
            quotationControl = control;
            return control;
        }

        /// <summary>
        /// Used by the Buy branch of the new-bid handler. The caller loads the data and shows the
        /// window only when clients are available.
        /// </summary>
        public BuyBidControl CreateBuyBidControl()
        {
            return new BuyBidControl
            {
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Name = $"buyBidControl_{Guid.NewGuid()}",
                Size = new Size(412, 370),
                TabIndex = 0
            };
        }

        /// <summary>
        /// Returns null unless the trade itself is running. Otherwise it returns the first running
        /// session, or null if none is running.
        /// </summary>
        public SessionModel GetActiveSession()
        {
            SessionModel session = null;
            if (TradeSettings != null && TradeSettings.Status == ProcessStatus.Run)
            {
                session = TradeSettings.Sessions.FirstOrDefault(x => x.Status == ProcessStatus.Run);
            }
            return session;
        }

        /// <summary>
        /// Returns the first running section of the first running session. It returns null if the
        /// trade, the session or every section is not running.
        /// </summary>
        public SectionModel GetActiveSection()
        {
            SectionModel section = null;
            if (TradeSettings != null && TradeSettings.Status == ProcessStatus.Run)
            {
                var session = TradeSettings.Sessions.FirstOrDefault(x => x.Status == ProcessStatus.Run);
                if (session != null)
                {
                    section = session.Sections.FirstOrDefault(x => x.Status == SectionStatus.Run);
                }
            }
            return section;
        }

        /// <summary>
        /// Like GetActiveSection, but picks the first running section whose ContractIds include
        /// contractId. Example: running sections A with [5, 7] and B with [7, 9] give A for 7, B
        /// for 9 and null for 3.
        /// </summary>
        public SectionModel GetActiveSectionOnSelling(long contractId)
        {
            SectionModel section = null;
            if (TradeSettings != null && TradeSettings.Status == ProcessStatus.Run)
            {
                var session = TradeSettings.Sessions.FirstOrDefault(x => x.Status == ProcessStatus.Run);
                if (session != null)
                {
                    var runningSections = session.Sections.Where(x => x.Status == SectionStatus.Run);
                    if (runningSections.Any())
                    {
                        foreach (var runningSection in runningSections)
                        {
                            if (runningSection.ContractIds.Contains(contractId))
                            {
                                section = runningSection;
                                break;
                            }
                        }
                    }
                }
            }
            return section;
        }

        /// <summary>
        /// Needs contractControl, myBidsControl and tradeFlowInfoControl to exist already, which
        /// LoadData ensures. Contracts fill the form, bids sit to their right and the info board
        /// sits at the top.
        /// </summary>
        private void DockControlsByDefault()
        {
            var contractsPanel = dockManager.AddPanel(DockingStyle.Fill);
            contractsPanel.Dock = DockingStyle.Fill;
            contractsPanel.FloatVertical = false;
            contractsPanel.FloatSize = new Size(618, 418);
            contractsPanel.ID = Guid.NewGuid();
            contractsPanel.Location = new Point(0, 0);
            contractsPanel.Name = $"panel_{contractControl.Name}";
            contractsPanel.OriginalSize = new Size(618, 418);
            contractsPanel.Size = new Size(618, 418);
            contractsPanel.Text = @"Контракты";
            contractsPanel.ControlContainer.Controls.Add(contractControl);

            var bidsPanel = dockManager.AddPanel(DockingStyle.Right);
            bidsPanel.Dock = DockingStyle.Fill;
            bidsPanel.FloatVertical = false;
            bidsPanel.FloatSize = new Size(618, 418);
            bidsPanel.ID = Guid.NewGuid();
            bidsPanel.Location = new Point(0, 0);
            bidsPanel.Name = $"panel_{myBidsControl.Name}";
            bidsPanel.OriginalSize = new Size(618, 418);
            bidsPanel.Size = new Size(618, 418);
            bidsPanel.Text = @"Заявки";
            bidsPanel.ControlContainer.Controls.Add(myBidsControl);

            // Attach a panel to a specific side of another panel.
            bidsPanel.DockTo(contractsPanel, DockingStyle.Right);
            // Lays the contracts panel and the bids panel, now docked beside it, side by side.
            contractsPanel.ChildPanelOrientation = LayoutOrientation.Vertical;

            // The info board keeps its 140 px height, the same as the control's minimum.
            var infoPanel = dockManager.AddPanel(DockingStyle.Top);
            infoPanel.Dock = DockingStyle.Top;
            infoPanel.FloatSize = new Size(980, 140);
            infoPanel.ID = Guid.NewGuid();
            infoPanel.Location = new Point(0, 0);
            infoPanel.Name = $"panel_{tradeFlowInfoControl.Name}";
            infoPanel.OriginalSize = new Size(980, 140);
            infoPanel.Size = new Size(980, 140);
            infoPanel.Text = @"Информативное табло";
            infoPanel.ControlContainer.Controls.Add(tradeFlowInfoControl);

        }

        /// <summary>
        /// Channel to ReceiverHost through the proxy's HTTP/2 handler. LoadData builds the bidding
        /// client on it.
        /// </summary>
        private GrpcChannel CreateGrpcChannel()
        {
            return GrpcChannel.ForAddress(AppSettings.ReceiverHost, new GrpcChannelOptions
            {
                HttpHandler = ProxyHelper.Http2Handler
            });
        }

        /// <summary>
        /// Fetches WSServer first, because this hub and the later session hub are both hosted
        /// there.
        /// </summary>
        private async Task CreateTradingWSConnection()
        {
            WSServer = await BalancerService.GetWSServer();

            TradingWSConnection = new HubConnectionBuilder()
                .WithUrl(WSServer + "/hub/trade", options =>
                {
                    options.Proxy = ProxyHelper.DefaultProxy;
                })
                .WithAutomaticReconnect()
                .AddJsonProtocol()
                .Build();

            // Every trade command triggers a full reload of contracts and controls. Commands that
            // arrive while TradeSettings is still null, before LoadData finishes, are ignored. The
            // hub callback runs off the UI thread, so the reload runs on it through Invoke, and its
            // task goes back to the hub client, which sees its failures.
            TradingWSConnection.On<TradeCommand>("trade-command-channel", data => (Task)Invoke(new Func<Task>(async () =>
            {
                if (TradeSettings != null)
                {
                    // For these two commands, the session list is fetched again from the server.
                    // Every other command carries changed sections, which are merged into the
                    // sections already held.
                    if (data.Command == CommandType.StopSms || data.Command == CommandType.AddSession)
                    {
                        var settings = await _tradeSettingsService.GetTradeSettings();

                        // With no trade returned the sessions are left as they were.
                        if (settings != null)
                            TradeSettings.Sessions = settings.Sessions;
                    }
                    else
                    {
                        // Each incoming section updates the local section with the same Id in
                        // every session. Sections not held locally are ignored. Example: incoming
                        // Id 12 with Status Run changes only the local section whose Id is 12.
                        foreach (var session in TradeSettings.Sessions)
                        {
                            var sections = session.Sections;

                            data.Sections.ForEach(newSection =>
                            {
                                var section = sections.Find(x => x.Id == newSection.Id);
                                if (section != null)
                                {
                                    section.StartTime = newSection.StartTime;
                                    section.Duration = newSection.Duration;
                                    section.Status = newSection.Status;
                                    section.ClearingStatus = newSection.ClearingStatus;
                                    section.IsClearingStoped = newSection.IsClearingStoped;
                                    section.MatchingStatus = newSection.MatchingStatus;
                                    section.Mode = newSection.Mode;
                                    section.IsMatchingStoped = newSection.IsMatchingStoped;
                                    section.Pause = newSection.Pause;
                                    section.Order = newSection.Order;
                                }

                            });

                        }
                    }
                        
                    // Runs after any command, so the contract lists match the new section state
                    // before the controls reload.
                    _contracts = await AccessoryService.GetSessionContracts(Identity.CurrentUser.Id);
                    _traderContracts = await AccessoryService.GetTraderContracts(Identity.CurrentUser.Id);

                     await RefreshControls();
                }
                
            })));

            // After an automatic reconnect, the controls are refreshed to catch up on commands
            // missed while offline.
            TradingWSConnection.Reconnected += TradingWSConnection_Reconnected;
            // Tries one start 5 s after the connection is closed. If that fails, the failure is
            // logged and the timer keeps trying.
            TradingWSConnection.Closed += async (error) =>
            { // When the client disconnects because of network error
                await Task.Delay(5000);

                try
                {
                    await TradingWSConnection.StartAsync();
                    WriteLog("Create trade hub connection", "Connecting...");
                }
                catch (Exception ex)
                {
                    WriteLog("Create trade hub connection", ex.Message);
                }
            };
            try
            {
                await TradingWSConnection.StartAsync();
                WriteLog("Bid channel", "Listening...");
            }
            catch (Exception ex)
            {
                WriteLog("Bid channel", ex.Message);
            }
        }

        private Task TradingWSConnection_Reconnected(string arg)
        {
            // Reconnected is raised off the UI thread, so the refresh runs on it through SafeInvoke.
            UIHelper.SafeInvoke(this, async () => await RefreshControls());
            return Task.CompletedTask;
        }

        private void NewBuyBidForm()
        {
            var control = new BuyBidControl
            {
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Name = $"buyBidControl{Guid.NewGuid()}",
                Size = new Size(412, 370),
                TabIndex = 0
            };

            DockManagerHelper.ShowFloatControl(dockManager, control, "Новая заявка", 412, 370, false, true);
        }

        /// <summary>
        /// Current sign-in data. It must be set before Load and LoadData, which read the user and
        /// entity from it.
        /// </summary>
        public IdentityContext Identity { get; set; }

        /// <summary>
        /// Reads and writes through contractControl, so it works only once LoadContractsForm has
        /// run.
        /// </summary>
        public long SelectedContractId
        {
            get
            {
                return contractControl.SelectedEntityId;
            }
            set
            {
                contractControl.SelectedEntityId = value;
            }
        }

        /// <summary>
        /// The login form, shown again when the user logs out.
        /// </summary>
        public LoginForm Login { get; set; }

        /// <summary>
        /// Shows a toast owned by this form.
        /// </summary>
        public void TriggerNotification(string title, string description)
        {
            ToastHelper.Notify(this, title, description);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The title shows the user name, full name and organization attribute of the signed-in
            // user.
            var organization = Identity.UserEntity.GetAttributeValue("organization");

            Text = $@"Главное окно - [{Identity.UserEntity.UserName}: {Identity.UserEntity.FirstName} {Identity.UserEntity.LastName} - { organization}]";
            // Fills the "{0}" placeholder in the designer text with the product version. After
            // this the text has no placeholder left.
            versionLabel.Text = string.Format(versionLabel.Text, Application.ProductVersion);

            // The update notice can arrive on any thread, so the menu item is made visible through
            // SafeInvoke. A version found before this form existed (the check at start) is shown at once.
            UpdaterHelper.NewVersionAppeared += (_, _) => UIHelper.SafeInvoke(this, () => newVersionMenuItem.Visible = true);
            newVersionMenuItem.Visible = UpdaterHelper.NewVersion != null;
        }

        /// <summary>
        /// Загрузка модели
        /// </summary>
        public async Task LoadData()
        {
            // Each call is awaited in turn. The first failure skips the remaining fetches, leaving
            // those fields at their current values, but the hubs and controls below are still set
            // up.
            var grpcChannel = CreateGrpcChannel();
            try
            {

                BiddingService = grpcChannel.CreateGrpcService<IBiddingService>();

                TradeSettings = await _tradeSettingsService.GetTradeSettings();
                _allActiveContracts = await AccessoryService.GetContracts();
                _contracts = await AccessoryService.GetSessionContracts(Identity.CurrentUser.Id);
                _traderContracts = await AccessoryService.GetTraderContracts(Identity.CurrentUser.Id);
                Clients = await AccessoryService.GetTraderClients(Identity.CurrentUser.Id);
                Broker = await AccessoryService.GetTraderBroker(Identity.CurrentUser.Id);
                _myBids = await AccessoryService.GetMyBids(Identity.CurrentUser.Id);
            }
            catch (Exception ex)
            {
                WriteLog("main form", ex.ToString());
            }
            // The trade hub goes first because it sets WSServer, which ListenSession needs.
            await CreateTradingWSConnection();
            await ListenSession();
            await BroadcastTime();
            await ListenStatus();
            await RelationStatus();


            // The info control is built before DockControlsByDefault, which docks it.
            tradeFlowInfoControl = CreateTradeFlowInfoControl();
            tradeFlowInfoControl.LoadData(this);

            // The contracts control must exist before the bids control is loaded and before the
            // panels are docked.
            LoadContractsForm();
            LoadMyBidsForm();

            DockControlsByDefault();

            // Attached after the three hubs it reads are built, so the checks never meet an
            // unbuilt hub.
            _timerCheckConnection.Tick += TimerCheckConnectionTick;
        }

        /// <summary>
        /// Disposes any previous bids control, builds a new one and fills it with _myBids and
        /// _contracts.
        /// </summary>
        public void LoadMyBidsForm()
        {
            if (myBidsControl != null)
            {
                myBidsControl.Dispose();
            }
           
                CreateMyBidsControl();


            myBidsControl.LoadData(_myBids, _contracts, this);
        }

        /// <summary>
        /// Sets up the executor, replaces the contract control and loads it with the current lists.
        /// </summary>
        public void LoadContractsForm()
        {
            _sellBidsExecutor = new Action(() =>
            {
                contractControl.RefreshContracts(_contracts, _traderContracts);

            });

            CreateContractControl();

            contractControl.LoadData(_contracts, _traderContracts, this);
        }

        /// <summary>
        /// Runs every 5 s. Each disconnected hub gets a start attempt on a worker task, so the UI
        /// thread isn't blocked; the task is awaited, so a failed attempt is logged as such. The
        /// session and relation hubs aren't checked here.
        /// </summary>
        private async void TimerCheckConnectionTick(object sender, EventArgs e)
        {
            // Only the Disconnected state leads to a start. A hub in Connecting or Reconnecting is
            // left to its client.
            if (TradingWSConnection.State == HubConnectionState.Disconnected)
            {

                try
                {
                    await Task.Run(async () =>
                    {
                        await TradingWSConnection.StartAsync();
                    });
                    WriteLog("Create trading hub connection", "Connecting...");
                }
                catch (Exception ex)
                {
                    WriteLog("Create trading hub connection", ex.Message);
                }

            }

            if (TimerWSConnection.State == HubConnectionState.Disconnected)
            {

                try
                {
                    await Task.Run(async () => { 
                    await TimerWSConnection.StartAsync(); }
                    );
                    WriteLog("Create timer hub connection", "Connecting...");
                }
                catch (Exception ex)
                {
                    WriteLog("Create timer hub connection", ex.Message);
                }
            }

            if (_portalWSConnection.State == HubConnectionState.Disconnected)
            {

                try
                {
                    await Task.Run(async () =>
                    {
                        await _portalWSConnection.StartAsync();
                    });

                    WriteLog("Create portal hub connection", "Connecting...");
                }
                catch (Exception ex)
                {
                    WriteLog("Create portal hub connection", ex.Message);
                }
            }

        }

        /// <summary>
        /// Session removal is started without waiting for it. The application exits on every close
        /// reason except None, and ApplicationExitCall (the exit already under way: under Mono a second
        /// Application.Exit raises this event again without end).
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Task.Factory.StartNew(async () =>
            {
                var desktop = new DesktopService(WSServer);

                await desktop.RemoveSession(Identity.UserEntity.Id);
            });
            if (e.CloseReason != CloseReason.None && e.CloseReason != CloseReason.ApplicationExitCall)
            {
                Serilog.Log.Information($"Form '{Text}' closed");
                Application.Exit();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, so MainForm_Load runs before floating panels are registered
            // and the shell is notified.
            base.OnLoad(e);
            DockManagerHelper.RegisterDetachedFloating(dockManager);

            UIHelper.ShellLoaded(this);
        }

        /// <summary>
        /// Tells the shell helper each time the user finishes resizing the form.
        /// </summary>
        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            UIHelper.ShellResized(this);
        }

        /// <summary>
        /// Session removal and token log-out both start without waiting. The panels and the form
        /// are hidden, not closed, so FormClosing does not run and the application keeps running
        /// while Login is shown.
        /// </summary>
        private void File_LogOutMenuItem_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(async () =>
            {
                var desktop = new DesktopService(WSServer);

                await desktop.RemoveSession(Identity.UserEntity.Id);
            });
            Task.Factory.StartNew(async () => { await _membershipService.LogOut(Identity.UserToken.AccessToken); });

            for (var i = 0; i < dockManager.Panels.Count; i++)
                dockManager.Panels[i].Hide();
            Hide();

            Login.Show();
        }

        /// <summary>
        /// Application.Exit raises FormClosing with ApplicationExitCall. The closing handler then
        /// starts session removal but does not call Exit again.
        /// </summary>
        private void File_ExitMenuItem_Click(object sender, EventArgs e)
        {
            Serilog.Log.Information($"Form '{Text}' closed");
            Application.Exit();
        }

        /// <summary>
        /// Opens a sell-bid or buy-bid window depending on the mode of the first running section.
        /// Every other case shows a message explaining why no window opens.
        /// </summary>
        private void Bids_NewBidMenuItem_Click(object sender, EventArgs e)
        {

            if (TradeSettings != null)
            {
                // Only Stop, Break and Run are handled. Any other status does nothing.
                switch (TradeSettings.Status)
                {
                    case ProcessStatus.Stop:
                    case ProcessStatus.Break:
                        MessageBox.Show("Нет активных торгов для выполнения операции!");
                        break;

                    case ProcessStatus.Run:

                            // The bids for the selected contract are fetched before any session
                            // check. .Result makes the UI thread wait until the service returns.
                            var bids = Task.Run(() =>
                            {
                                return AccessoryService.GetBidsByContract(Identity.CurrentUser.Id, SelectedContractId);
                            }).Result;
                        var session = TradeSettings.Sessions.FirstOrDefault(x =>
                                x.Status == ProcessStatus.Run);

                            if (session != null)
                            {
                                var section = session.Sections.FirstOrDefault(x => x.Status == SectionStatus.Run);
                                if (section != null)
                                {

                                    switch (section.Mode)
                                    {
                                        // In Sell mode a sell bid may only be entered for a
                                        // contract owned by one of this broker's clients.
                                        case SectionMode.Sell:
                                            var currentContract =
                                                _contracts.FirstOrDefault(x => x.EntityId == SelectedContractId);
                                            if (currentContract == null) break;
                                            var hasTrader = Clients.Any(x => x.EntityId == currentContract.UserId);
                                            if (hasTrader)
                                            {
                                                var control = CreateSellBidControl();

                                                control.LoadData(_contracts, _traderContracts, this, contractControl);

                                                ShowFloatWindow(control, "Новая заявка");
                                            }
                                            else
                                            {
                                                MessageBox.Show("Текущий контракт не Ваш!");
                                            }

                                            break;
                                        // In Buy mode a buy bid needs an existing sell bid on
                                        // the selected contract, and the contract must be part of
                                        // the running section.
                                        case SectionMode.Buy:

                                            if (bids.Any(x => x.Direction == BidDirection.Sell))
                                            {
                                                var contract = _contracts.FirstOrDefault(c => c.EntityId == SelectedContractId);

                                                if (contract != null && section.ContractIds.Contains(contract.EntityId))
                                                {
                                                    var control = CreateBuyBidControl();
                                                    var result = control.LoadData(_contracts, this, contract);

                                                    // The window opens only when LoadData succeeded and
                                                    // the control found at least one client to bid for.
                                                    if (result && control._clients != null && control._clients.Count > 0)
                                                    {
                                                        ShowFloatWindow(control, "Новая заявка", 532, 300);
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show(
                                                        "Выбранный контракт не учавствует в текущих торгах!");
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Не выставлен бид для продажи");
                                            }

                                            break;
                                        case SectionMode.None:
                                            MessageBox.Show("Нет активных секций для выполнения операции!");
                                            break;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Нет активных секций для выполнения операции!");
                                }
                            }
                            else
                            {
                                MessageBox.Show("Нет активных сессий для выполнения операции!");
                            }
                        break;
                }
            }
            else
            {
                MessageBox.Show("Произошла внутренняя ошибка приложения, пожалуйста обратитесь к технической службе!");
            }
        }

        private void Bids_NewSellBidForAnnulatedAmountMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("New sell bid for annulated amount form will show in future!");
        }

        private void Bids_RemoveBidMenuItem_Click(object sender, EventArgs e)
        {
            // Cancels whatever bid the bids control has selected.
            myBidsControl.CancelSelectedBid();
        }

        /// <summary>
        /// Docks the bids control again only when it exists and is hidden, then fetches the bids
        /// again so the reopened window is current.
        /// </summary>
        private async void Windows_MyBidsMenuItem_Click(object sender, EventArgs e)
        {
            if (myBidsControl == null) return;
            if (myBidsControl.Visible) return;

            var bidsPanel = dockManager.AddPanel(DockingStyle.Fill);
            bidsPanel.Dock = DockingStyle.Right;
            bidsPanel.FloatVertical = false;
            bidsPanel.FloatSize = new Size(618, 418);
            bidsPanel.ID = Guid.NewGuid();
            bidsPanel.Location = new Point(0, 0);
            bidsPanel.Name = $"panel_{myBidsControl.Name}";
            bidsPanel.OriginalSize = new Size(618, 418);
            bidsPanel.Size = new Size(618, 418);
            bidsPanel.Text = @"Заявки";
            bidsPanel.ControlContainer.Controls.Add(myBidsControl);

            _myBids = await AccessoryService.GetMyBids(Identity.CurrentUser.Id);
            myBidsControl.LoadData(_myBids, _contracts, this);
        }

        /// <summary>
        /// Same as the bids window, but only the session contracts are fetched again.
        /// _traderContracts stays as it was.
        /// </summary>
        private async void Windows_ContractsMenuItem_Click(object sender, EventArgs e)
        {
            if (contractControl == null) return;
            if (contractControl.Visible) return;
            var contractsPanel = dockManager.AddPanel(DockingStyle.Fill);
            contractsPanel.Dock = DockingStyle.Left;
            contractsPanel.FloatVertical = false;
            contractsPanel.FloatSize = new Size(618, 418);
            contractsPanel.ID = Guid.NewGuid();
            contractsPanel.Location = new Point(0, 0);
            contractsPanel.Name = $"panel_{contractControl.Name}";
            contractsPanel.OriginalSize = new Size(618, 418);
            contractsPanel.Size = new Size(618, 418);
            contractsPanel.Text = @"Контракты";
            contractsPanel.ControlContainer.Controls.Add(contractControl);

            _contracts = await AccessoryService.GetSessionContracts(Identity.CurrentUser.Id);
            contractControl.LoadData(_contracts, _traderContracts, this);
        }

        /// <summary>
        /// Fetches deals on every open and shows them in a modal dialog. Any error appears in a
        /// message box.
        /// </summary>
        private async void Windows_DealsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _deals = await AccessoryService.GetDeals(Identity.CurrentUser.Id);
                _dealsForm = new DealsForm();
                _dealsForm.Init(_deals.ToList(), this);
                _dealsForm.ShowDialog();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private async void Windows_QuotationsMenuItem_Click(object sender, EventArgs e)
        {
            // This local hides the field of the same name, but CreateQuotationControl has already
            // replaced the field even if the warning path is taken below.
            var quotationControl = CreateQuotationControl(SelectedContractId);

            var contract = _contracts.FirstOrDefault(a => a.EntityId == SelectedContractId);

            if (contract != null && quotationControl != null)
            {
                await quotationControl.LoadData(_contracts, _traderContracts, contract, contractControl, this);
                ShowFloatWindow(quotationControl, $"Котировка по контракту:  {contract.Number}");
            }
            else
                MessageBox.Show(@"Не выбран контракт или неверные входные параметры", @"Внимание!!!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
        }

        private async void Windows_BidListMenuItem_Click(object sender, EventArgs e)
        {
            // The control is built, and recorded as the latest bid list, before the contract is
            // checked.
            var control = CreateBidListControl(SelectedContractId);

            var contract = _contracts.FirstOrDefault(a => a.EntityId == SelectedContractId);
            if (contract != null && control != null)
            {
                await control.LoadData(_contracts, contract, this, _traderContracts, contractControl);
                ShowFloatWindow(control, $"Стакан по контракту:  {contract.Number}");
            }
            else
                MessageBox.Show(@"Не выбран контракт или неверные входные параметры", @"Внимание!!!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Opens a non-modal clients window for the current trade. If TradeSettings is null, the
        /// exception appears in the message box.
        /// </summary>
        private void Windows_ClientsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _clientsForm = new ClientsForm();
                _clientsForm.Init(AccessoryService, TradeSettings.Id, Identity.UserEntity.Id);
                _clientsForm.Show();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void Windows_TradeFlowInfoMenuItem_Click(object sender, EventArgs e)
        {
            if (tradeFlowInfoControl != null)
            {
                // A docked control sits in the panel's control container, so its grandparent is
                // the DockPanel.
                var panel = (DockPanel)tradeFlowInfoControl.Parent.Parent;

                if (panel.Visibility == DockVisibility.Hidden)
                {
                    panel.Visibility = DockVisibility.Visible;
                    return;
                }

                MessageBox.Show(@"Информативное табло уже существует");
            }
            else
            {
                // Runs only while no info control exists. The new one opens as a floating window
                // instead of a docked panel.
                tradeFlowInfoControl = CreateTradeFlowInfoControl();
                tradeFlowInfoControl.LoadData(this);

                ShowFloatWindow(tradeFlowInfoControl, "Информативное табло", height: 140, width: 970);
            }
        }

        /// <summary>
        /// Opens a non-modal templates window, passing the shared service, the user's entity id and
        /// this form.
        /// </summary>
        public void Windows_SellBidsTemplateMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _sellBidsTemplateForm = new SellBidsTemplateForm();
                _sellBidsTemplateForm.Init(AccessoryService, Identity.UserEntity.Id, this);
                _sellBidsTemplateForm.Show();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void OptionsMenuItem_Click(object sender, EventArgs e)
        {
            // Modal: the main form waits until the options dialog closes.
            var optionsForm = new OptionsForm();

            optionsForm.ShowDialog();
        }

        private void Help_AboutMenuItem_Click(object sender, EventArgs e)
        {
            var aboutForm = new AboutForm();

            aboutForm.ShowDialog();
        }

        private void onlineChatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the chat address with the shell's default handler, usually the browser.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = AppSettings.ChatUrl,
                UseShellExecute = true
            });
        }

        private async void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // In development no version check is made and the user is told the version is current.
            // Otherwise the message appears when CheckVersion finds no newer version; a newer one opens the updater window.
            var isLatest = AppSettings.IsDevelopment;
            if (!isLatest)
            {
                isLatest = !await UpdaterHelper.CheckVersion(false);
            }

            if (isLatest)
            {
                MessageBox.Show(@"Вы уже установили последнюю версию", @"Обновления", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                UpdaterHelper.ShowUpdateInfo(this);
        }

        /// <summary>
        /// Only listed contracts are shown. The trader's contracts and the contract control are
        /// passed along, and the dialog is modal.
        /// </summary>
        private void windows_AllActiveContractsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _allActiveContractsForm = new AllActiveContractsForm();

                _allActiveContractsForm.Init(_allActiveContracts.Where(a => a.IsListed).ToList(), this, _traderContracts, contractControl);
                _allActiveContractsForm.ShowDialog();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private async void UpdateTradeSettings_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                pgPnlRefresh.Visible = true;
                // Centres the progress panel. Example: a 1236x663 client area and a 153x35 panel
                // give X = 618 - 76 = 542 and Y = 331 - 17 = 314.
                pgPnlRefresh.Location = new Point(this.ClientSize.Width / 2 - pgPnlRefresh.Size.Width / 2, this.ClientSize.Height / 2 - pgPnlRefresh.Size.Height / 2);
                // RefreshControls catches and logs its own failures, so the success toast appears
                // even when that refresh logged an error.
                await RefreshControls();
                ToastHelper.Notify(this, "Сообщение", "Операция прошла успешно!");
            }
            catch (Exception ex)
            {
                ToastHelper.Notify(this, "Ошибка", ex.Message ?? "");
            }
            finally
            {
                pgPnlRefresh.Visible = false;
            }
        }

        private void newVersionMenuItem_Click(object sender, EventArgs e)
        {
            // The same updater window the check-for-updates item opens when a newer version
            // exists.
            UpdaterHelper.ShowUpdateInfo(this);
        }
    }
}
