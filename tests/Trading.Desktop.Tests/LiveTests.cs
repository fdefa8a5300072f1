/*
 * Runs the signed-in desktop against StandIn's live server as traders 4-6. Tests send operator
 * commands over HTTP and place bids through the window's BiddingService, then pump until the
 * window's grids and lists follow. SignIn drives the real login form and records the window in
 * _main, which Bid and Cancel use, so a test must sign in before placing bids. AsTrader4 wraps
 * each trader-4 test and, even on failure, returns section 1 to sell mode and cancels every active
 * bid, so the next test starts from the same book.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SP.Common.Enums.Trades;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Contract;
using Trading.Desktop.Controls;
using Trading.Desktop.Core;
using Trading.Desktop.Forms;
using Trading.Desktop.Models;
using Trading.Grpc.Models.Request;
using Xunit;

namespace Trading.Desktop.Tests
{
    /// <summary>
    /// The desktop's live jobs as traders 4-6 (ids 13-15, no other test's). Trader 4's bids go on C-103 or are
    /// cancelled; bids reach the stand-in's ToBid through the signed-in window's own gRPC channel.
    /// </summary>
    [Collection("stand-in")]
    public class LiveTests
    {
        /// <summary>The signed-in window, whose own gRPC channel (LoadData) places and cancels the tests' bids.</summary>
        private static MainForm _main;

        /// <summary>
        /// A login form passed in is reused, for signing in again after log-out. The password is
        /// pass plus the user name from its seventh character, e.g. trader4 gives pass4.
        /// </summary>
        private static MainForm SignIn(string user, LoginForm login = null)
        {
            login = login ?? new LoginForm();
            login.Show();
            StandIn.Field<TextBox>(login, "tbxUserName").Text = user;
            StandIn.Field<TextBox>(login, "tbxPassword").Text = "pass" + user.Substring(6);
            StandIn.Field<Button>(login, "btnLogin").PerformClick();
            // Waits until the login form's window is shown, then records it in _main for Bid and
            // Cancel.
            Assert.True(StandIn.Pump(() => StandIn.Field<MainForm>(login, "_mainForm")?.Visible == true));
            return _main = StandIn.Field<MainForm>(login, "_mainForm");
        }

        /// <summary>Runs a job as trader 4, then puts section 1 back in sell mode and cancels trader 4's bids.</summary>
        private static void AsTrader4(Action<MainForm> job)
        {
            var main = SignIn("trader4");
            try
            {
                job(main);
            }
            finally
            {
                // Runs even when job throws: sell mode is the state the other tests start from.
                Command(CommandType.StartSection, SectionMode.Sell);
                // Bids lists all of trader 13's bids; only active ones are cancelled, and a cancel
                // that fails fails the test here.
                foreach (var bid in Bids().Where(b => b.Status == BidStatus.Active))
                    Cancel(bid.Id, bid.ContractId);
                // Both forms are disposed, since SignIn made a new login form for this run.
                main.Login.Dispose();
                main.Dispose();
            }
        }

        private static void Click(object owner, string item) => StandIn.Field<ToolStripMenuItem>(owner, item).PerformClick();

        /// <summary>
        /// Always targets section 1. Mode is sent as text, or as null for commands such as
        /// StopSection that take none.
        /// </summary>
        private static void Command(CommandType command, SectionMode? mode = null) =>
            StandIn.Call<object>("/api/operator/trade-command", new { command = command.ToString(), sectionId = "1", mode = mode?.ToString() });

        /// <summary>
        /// Places a bid on contract 103 for trader 13, broker 1 and client 21; buys go as Bid,
        /// sells as Order. Task.Run keeps the call off the UI thread's synchronisation context
        /// while .Result blocks that thread.
        /// </summary>
        private static string Bid(BidDirection direction, decimal price, int amount) => Task.Run(() => _main.BiddingService.ToBid(new BidRequestModel
        {
            TraderId = "13", BrokerId = "1", ClientId = "21", Contract = 103, Price = price, Amount = amount,
            Direction = direction, Type = direction == BidDirection.Buy ? BidType.Bid : BidType.Order
        })).Result.BidId;

        /// <summary>
        /// Cancelling reuses ToBid with the bid's id and status Cancelled. Contract defaults to
        /// 103, where Bid places the tests' bids.
        /// </summary>
        private static void Cancel(string id, long contract = 103) =>
            Assert.True(Task.Run(() => _main.BiddingService.ToBid(new BidRequestModel { Uuid = id, TraderId = "13", Contract = contract, Status = BidStatus.Cancelled })).Result.Success);

        /// <summary>
        /// Trader 13's bids as the server holds them, not as the window shows them.
        /// </summary>
        private static List<BidResultModel> Bids() => StandIn.Call<List<BidResultModel>>("/api/accessory/bids/my/13");

        private static GridView View(MainForm main) => StandIn.Field<GridView>(StandIn.Field<ContractControl>(main, "contractControl"), "vwContractList");

        /// <summary>
        /// Contract numbers in the grid's row order, so an index found here serves as a row handle
        /// from 0 to RowCount-1.
        /// </summary>
        private static List<string> Contracts(MainForm main) =>
            Enumerable.Range(0, View(main).RowCount).Select(h => ((ContractModel)View(main).GetRow(h)).Number).ToList();

        /// <summary>Focuses a contract's row, as a click on it does.</summary>
        private static void Select(MainForm main, string number) => View(main).FocusedRowHandle = Contracts(main).IndexOf(number);

        /// <summary>
        /// Searches every dock panel for controls of type T and returns the last found, or null
        /// while none is docked.
        /// </summary>
        private static T Opened<T>(MainForm main) where T : Control =>
            StandIn.Field<DockManager>(main, "dockManager").Panels.SelectMany(p => p.ControlContainer.Controls.OfType<T>()).LastOrDefault();

        [Fact]
        public void TradeCommandsAndRefreshReloadTheMainWindow() => AsTrader4(main =>
        {
            var board = StandIn.Field<Label>(StandIn.Field<TradeFlowInfoControl>(main, "tradeFlowInfoControl"), "lblTradeFlowMessage");
            Func<List<BidResultModel>> myBids = () => StandIn.Field<List<BidResultModel>>(StandIn.Field<MyBidsControl>(main, "myBidsControl"), "_bids");
            // At start, sell mode lists C-101 but not C-103; buy mode will list C-103.
            Assert.Contains("C-101", Contracts(main));
            Assert.DoesNotContain("C-103", Contracts(main));
            // An open bid list is reloaded by the commands on its own thread.
            Select(main, "C-101");
            Click(main, "windows_BidListMenuItem");
            Assert.True(StandIn.Pump(() => Opened<BidListControl>(main) != null));
            var list = StandIn.Field<GridControl>(Opened<BidListControl>(main), "cntlBidsList");
            var offThread = false;
            // Records whether the list was ever repainted from a thread other than its own; the
            // final assert requires that it never was.
            list.Invalidated += (s, e) => offThread |= list.InvokeRequired;
            // Placed after the list is open, so the list is live when the commands arrive.
            var id = Bid(BidDirection.Sell, 100, 10);

            Command(CommandType.StopSection);
            // A stopped section empties the contract list, the board announces the next section,
            // and my bids still hold the new bid.
            Assert.True(StandIn.Pump(() => Contracts(main).Count == 0 && board.Text.Contains("следующей секции") && myBids().Any(b => b.Id == id)));
            Command(CommandType.StartSection, SectionMode.Buy);
            Assert.True(StandIn.Pump(() => Contracts(main).Contains("C-103") && board.Text == "Режим покупки"));
            Command(CommandType.StartSection, SectionMode.Sell);
            Assert.True(StandIn.Pump(() => Contracts(main).Contains("C-101") && !Contracts(main).Contains("C-103")));

            Cancel(id);
            // Refresh reloads my bids, so the cancelled status shows, and it pops up the success
            // message the pump looks for.
            Click(main, "обновитьToolStripMenuItem");
            Assert.True(StandIn.Pump(() => myBids().Single(b => b.Id == id).Status == BidStatus.Cancelled
                && Application.OpenForms.Cast<Form>().Any(f => f.Controls.Cast<Control>().Any(c => c.Text == "Операция прошла успешно!"))));
            Assert.False(offThread);
        });

        [Fact]
        public void AcceptedBidsEnterTheBidListAndQuotationWindowsWithTheirColoursAndCancelledOnesLeave() => AsTrader4(main =>
        {
            // Placed while still in sell mode; buy mode then lists C-103 so it can be selected.
            var sell = Bid(BidDirection.Sell, 100, 10);
            Command(CommandType.StartSection, SectionMode.Buy);
            Assert.True(StandIn.Pump(() => Contracts(main).Contains("C-103")));
            Select(main, "C-103");
            Click(main, "windows_BidListMenuItem");
            Click(main, "windows_QuatationsMenuItem");
            Assert.True(StandIn.Pump(() => Opened<BidListControl>(main) != null && Opened<QuotationControl>(main) != null));
            var rows = StandIn.Field<List<BidListViewModel>>(Opened<BidListControl>(main), "bidsList");
            Func<List<QuotationItem>> quotes = () => StandIn.Field<List<QuotationItem>>(Opened<QuotationControl>(main), "_quotations");
            // C-103's bid list holds only the sell placed above.
            Assert.Equal(sell, rows.Single().Id);

            // 10 put up at 100: 6 bought at 150 is covered, 8 at 120 only by 4, 3 at 50 is below the start price.
            Bid(BidDirection.Buy, 150, 6);
            var partly = Bid(BidDirection.Buy, 120, 8);
            Func<List<BidResultModel>> results = () => StandIn.Field<List<BidResultModel>>(Opened<BidListControl>(main), "_results");
            // Two buys give two quotation rows; results count three, the sell plus both buys.
            Assert.True(StandIn.Pump(() => quotes().Count == 2 && results().Count == 3));
            // A live bid changes the windows' lists on their own thread only: nothing moves until it pumps.
            Bid(BidDirection.Buy, 50, 3);
            // One second without pumping: the counts must stay at 2 and 3, showing the lists
            // change only on the UI thread.
            System.Threading.Thread.Sleep(1000);
            Assert.Equal((2, 3), (quotes().Count, results().Count));
            Assert.True(StandIn.Pump(() => quotes().Count == 3));
            // A fully covered buy shows just its amount, a part-covered one shows amount /
            // covered, and the one below the start price shows its amount.
            Assert.Equal(new[] { "6", "8 / 4", "3" }, quotes().Select(q => q.BidsAmountStr));
            // The red channel alone tells the colours apart: 162 covered, 228 partly covered, 242
            // below.
            Assert.Equal(new[] { 162, 228, 242 }, quotes().Select(q => (int)q.Color.R));
            // The bid list takes the put-up total and start price from the buys as they come: 17 from 150, so the sell at 100 is below.
            Assert.True(StandIn.Pump(() => rows.Single().BackColor.R == 242));
            // 17 is the sum of the buys, 6 + 8 + 3.
            Assert.Equal("17", StandIn.Field<Control>(Opened<BidListControl>(main), "lblValuePutUpAmount").Text);
            Cancel(partly);
            // Cancelling the part-covered buy removes its 120 row from the quotations.
            Assert.True(StandIn.Pump(() => quotes().Count == 2 && quotes().All(q => q.BidPrice != 120)));

            // Back in sell mode the windows reload: 9 bought from 150, so 5 sold at 200 is covered and 10 at 100 is below.
            Command(CommandType.StartSection, SectionMode.Sell);
            // After the reload, the single sell is still marked below (242).
            Assert.True(StandIn.Pump(() => rows.Count == 1 && rows[0].BackColor.R == 242));
            var covered = Bid(BidDirection.Sell, 200, 5);
            // The new sell at 200 takes the first row, marked covered (162); the sell at 100 stays
            // below.
            Assert.True(StandIn.Pump(() => rows.Count == 2 && rows[0].BackColor.R == 162));
            Assert.Equal(242, rows[1].BackColor.R);
            Cancel(covered);
            // Cancelling the covered sell leaves only the original one.
            Assert.True(StandIn.Pump(() => rows.Count == 1 && rows[0].Id == sell));
        });

        [Fact]
        public void NewBuyBidOpensWithOneRowAddsAndRemovesRowsAndSends() => AsTrader4(main =>
        {
            Command(CommandType.StartSection, SectionMode.Buy);
            // Waits for both buy mode and the buy-mode contract list before opening any panel.
            Assert.True(StandIn.Pump(() => main.GetActiveSection().Mode == SectionMode.Buy && Contracts(main).Contains("C-101")));
            using (var none = main.CreateBuyBidControl())
            {
                Assert.True(none.LoadData(new List<ContractModel>(), main)); // no contract with the selected id
                // A number typed into a panel opened with no contract subscribes to that contract's results.
                Assert.True(none.LoadData(StandIn.Field<List<ContractModel>>(main, "_contracts"), main, null));
                StandIn.Field<TextBox>(none, "txbContractNo").Text = "C-101";
                // Setting the number's text alone, with no Enter or button, creates the results
                // handler.
                Assert.NotNull(StandIn.Field<IDisposable>(none, "_bidResultHandler"));
            }
            Select(main, "C-101");
            Click(main, "bids_NewBidMenuItem");
            var control = Opened<BuyBidControl>(main);
            // The first row is filled after the menu click returns, so the test waits for it.
            Assert.True(StandIn.Pump(() => control.BuyBidPanels.Count > 0));
            // A retyped contract number still shows the bid's result as a toast.
            StandIn.Field<TextBox>(control, "txbContractNo").Text = "C-103";
            StandIn.Field<TextBox>(control, "txbContractNo").Text = "C-101";
            // Forms open now, so the success message can be told apart from earlier ones.
            var shown = Application.OpenForms.Cast<Form>().ToList();
            // A lone row cannot be deleted. With two rows both can, and deleting back to one locks
            // the remaining row again.
            Assert.False(control.BuyBidPanels.Single().AllowDelete);

            StandIn.Field<Button>(control, "btnAdd").PerformClick();
            Assert.True(control.BuyBidPanels.Count == 2 && control.BuyBidPanels.All(p => p.AllowDelete));
            StandIn.Field<Button>(control.BuyBidPanels[0], "btnDelete").PerformClick();
            var row = control.BuyBidPanels.Single();
            Assert.False(row.AllowDelete);

            row.Amount = 3;
            row.Price = 7;
            control.btnSend.PerformClick();
            BidResultModel sent = null;
            // The sent bid is found on the server by its price of 7; a successful send also closes
            // the panel.
            Assert.True(StandIn.Pump(() => (sent = Bids().FirstOrDefault(b => b.Price == 7)) != null && control.IsDisposed));
            // A buy on contract 101 for 3 with client 21, taken from the selected contract and the
            // row's values.
            Assert.Equal((BidDirection.Buy, 101L, 3, "21"), (sent.Direction, sent.ContractId, sent.Amount, sent.ClientId));
            // A new form with text starting Ok is the success message.
            Assert.True(StandIn.Pump(() => Application.OpenForms.Cast<Form>().Except(shown).Any(f => f.Controls.Cast<Control>().Any(c => c.Text.StartsWith("Ok")))));

            // With the receiver down the send fails: the panel stays open and says so.
            AppSettings.ReceiverHost = "http://127.0.0.1:9";
            // ReceiverHost points at port 9 only while this window opens and is restored right
            // after; the test expects only this window's send to fail.
            using (var down = MainWindowTests.Open("trader4", "pass4"))
            using (var close = new Timer { Interval = 100 })
            {
                AppSettings.ReceiverHost = StandIn.Host;
                Assert.True(StandIn.Pump(() => Contracts(down).Contains("C-101")));
                Select(down, "C-101");
                var told = false;
                // Answers any modal box with OK and records that one appeared; none may appear
                // before the send.
                close.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { told = true; f.DialogResult = DialogResult.OK; });
                close.Start();
                Click(down, "bids_NewBidMenuItem");
                var failing = Opened<BuyBidControl>(down);
                Assert.True(StandIn.Pump(() => failing.BuyBidPanels.Count > 0));
                Assert.False(told);
                failing.BuyBidPanels[0].Amount = 4;
                failing.BuyBidPanels[0].Price = 8;
                failing.btnSend.PerformClick();
                // The failed send shows a modal message and leaves the panel open.
                Assert.True(StandIn.Pump(() => told));
                Assert.False(failing.IsDisposed);
            }
        });

        [Fact]
        public void NewSellBidOffersTheSelectedContractAndSendsIt() => AsTrader4(main =>
        {
            Select(main, "C-101");
            Click(main, "bids_NewBidMenuItem");
            var control = Opened<SellBidControl>(main);
            // The combo starts on the selected contract and the amount at 10.
            Assert.Equal("C-101", ((ContractModel)StandIn.Field<ComboBox>(control, "cbxContract").SelectedItem).Number);
            Assert.Equal(10, StandIn.Field<NumericUpDown>(control, "nudAmount").Value);

            StandIn.Field<NumericUpDown>(control, "nudPrice").Value = 9;
            StandIn.Field<Button>(control, "btnSend").PerformClick();
            BidResultModel sent = null;
            // Found on the server by its price of 9; the panel closes after a successful send.
            Assert.True(StandIn.Pump(() => (sent = Bids().FirstOrDefault(b => b.Price == 9)) != null && control.IsDisposed));
            // The sell goes out with client 20, not the 21 that Bid uses.
            Assert.Equal((BidDirection.Sell, 101L, 10, "20"), (sent.Direction, sent.ContractId, sent.Amount, sent.ClientId));
        });

        [Fact]
        public void CancellingMyBidAsksThenSendsTheCancelAndReloadsMyBids() => AsTrader4(main =>
        {
            var id = Bid(BidDirection.Sell, 100, 10);
            var control = StandIn.Field<MyBidsControl>(main, "myBidsControl");
            Func<List<BidResultModel>> myBids = () => StandIn.Field<List<BidResultModel>>(control, "_bids");
            // Refresh brings the new bid into my bids, so its row can be focused.
            Click(main, "обновитьToolStripMenuItem");
            Assert.True(StandIn.Pump(() => myBids().Any(b => b.Id == id)));
            // Focuses the new bid's row, using its index in _bids as the row handle.
            StandIn.Field<GridView>(control, "vwMyBids").FocusedRowHandle = myBids().FindIndex(b => b.Id == id);

            using (var yes = new Timer { Interval = 100 })
            {
                // Answers "Отменить заявку по контракту C-103?" with Yes.
                yes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
                // Started before the click, since the confirmation box blocks the click until it
                // is answered.
                yes.Start();
                Click(main, "bids_RemoveBidMenuItem");
                // The window's list shows Cancelled after the cancel is sent and my bids reload.
                Assert.True(StandIn.Pump(() => myBids().Single(b => b.Id == id).Status == BidStatus.Cancelled));
            }
            // The server holds the same status.
            Assert.Equal(BidStatus.Cancelled, Bids().Single(b => b.Id == id).Status);
        });

        [Theory]
        [InlineData("trader5", "/api/operator/block-user", "Уведомление")]
        [InlineData("trader6", "/api/operator/cancel-relation", "Блокировка")]
        public void BlockOrCancelledRelationIsShownAndClosesTheMainWindow(string user, string path, string caption)
        {
            // Each case signs in its own user.
            var main = SignIn(user);
            var closedOn = 0;
            // Records the thread FormClosing runs on; it must be the test's own UI thread.
            main.FormClosing += (s, e) => closedOn = Environment.CurrentManagedThreadId;
            Form box = null;
            var offThread = false;
            using (var ok = new Timer { Interval = 100 })
            {
                // The box is modal on the window's thread, so it is closed from within its loop.
                ok.Tick += (s, e) =>
                {
                    // The box is found by caption: Уведомление for a block, Блокировка for a
                    // cancelled relation.
                    var shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption);
                    offThread |= shown?.InvokeRequired == true;
                    // BeginInvoke closes the box after this tick returns, on the box's own thread.
                    if (shown != null) (box = shown).BeginInvoke(new Action(shown.Close));
                };
                ok.Start();
                // Targets the signed-in user's id; the message text is arbitrary.
                StandIn.Call<object>(path, new { userId = main.Identity.CurrentUser.Id, message = "проверка" });
                // Passes only once the box was seen and both the window and its login form are
                // disposed.
                Assert.True(StandIn.Pump(() => box != null && main.IsDisposed && main.Login.IsDisposed));
            }
            Assert.False(offThread);
            Assert.Equal(Environment.CurrentManagedThreadId, closedOn);
        }

        [Fact]
        public void DesktopSessionIsAddedPolledAndRemovedOnLogOutAndExit()
        {
            // Takes the first session whose userToken is 13, trader 4's id, and returns its
            // systemDate, or null when there is none.
            Func<DateTime?> session = () => StandIn.Call<List<Dictionary<string, object>>>("/api/desktop/sessions")
                .Where(s => (string)s["userToken"] == "13").Select(s => (DateTime?)s["systemDate"]).FirstOrDefault();
            var main = SignIn("trader4");
            var added = session();
            Assert.NotNull(added);
            // A later systemDate shows the desktop keeps polling the session.
            Assert.True(StandIn.Pump(() => session() > added));

            Click(main, "file_LogOutMenuItem");
            // Log out removes the session and shows the login form again.
            Assert.True(StandIn.Pump(() => session() == null && main.Login.Visible));
            // Signs in again through the same login form.
            main = SignIn("trader4", main.Login);
            Assert.NotNull(session());
            Click(main, "file_ExitMenuItem");
            // Exit removes the session too and disposes both forms.
            Assert.True(StandIn.Pump(() => session() == null && main.IsDisposed && main.Login.IsDisposed));
        }
    }
}
