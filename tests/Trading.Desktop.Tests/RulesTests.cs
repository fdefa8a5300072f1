/*
 * Drives the desktop's controls and helpers against the exchange back-end that StandIn starts, and
 * checks the rules they show on seeded data. The rules covered are bid-list and quotation row
 * colours, the send state of each template, and whether an update is offered. Each test signs in a
 * main window and loads a control. StandIn.Pump then runs window messages until the asynchronous
 * load or paint has finished, and StandIn.Field reads the controls' private fields by reflection.
 * Tests that change server or AppSettings state put it back in finally blocks, because the whole
 * collection shares one server.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using SP.Common.Enums.Trades;
using Trading.Common.Models.Contract;
using Trading.Desktop.Controls;
using Trading.Desktop.Core;
using Trading.Desktop.Forms;
using Trading.Desktop.Helpers;
using Trading.Desktop.Models;
using Trading.Desktop.Services;
using Trading.Grpc.Models.Request;
using Xunit;

namespace Trading.Desktop.Tests
{
    /// <summary>The rules the controls rest on, on data seeded for them (bids of contracts 104 and 105, trader3's templates).</summary>
    [Collection("stand-in")]
    public class RulesTests
    {
        /// <summary>Shows the control as the program does and collects the colours its RowStyle handler gives each row.</summary>
        private static Dictionary<object, (int back, int fore)> Painted(MainForm main, Control control, string view, int rows)
        {
            // Keyed by the bound row object, so a row painted more than once keeps its last
            // colours, and the count grows only with distinct rows.
            var colours = new Dictionary<object, (int, int)>();
            var grid = StandIn.Field<GridView>(control, view);
            // Subscribed before the window is shown so the first paint is caught. ToArgb turns
            // each colour into an int, so expected tuples compare by value.
            grid.RowStyle += (s, e) => colours[grid.GetRow(e.RowHandle)] = (e.Appearance.BackColor.ToArgb(), e.Appearance.ForeColor.ToArgb());
            main.ShowFloatWindow(control, control.Name, 700, 400);
            // Fails if fewer than `rows` distinct rows are painted within Pump's 20 seconds.
            Assert.True(StandIn.Pump(() => colours.Count == rows));
            return colours;
        }

        /// <summary>
        /// The colours the handler is expected to set. None is Color.Empty, the value a row keeps
        /// when the handler leaves that colour unset.
        /// </summary>
        private static readonly int Green = Color.FromArgb(162, 215, 111).ToArgb(), Lilac = Color.FromArgb(228, 178, 238).ToArgb(),
            Yellow = Color.FromArgb(248, 207, 61).ToArgb(), Red = Color.FromArgb(242, 105, 78).ToArgb(), None = Color.Empty.ToArgb();

        [Fact]
        public void BidListColoursSellBidsByTheBuyAmountTheyFill()
        {
            using (var main = MainWindowTests.Open("trader3", "pass3"))
            {
                var contract = new ContractModel { EntityId = 104, Number = "C-104" };
                var control = main.CreateBidListControl(contract.EntityId);
                // The load is awaited by pumping messages rather than by Wait, so any continuation
                // queued on this window thread can still run.
                var load = control.LoadData([contract], contract, main, [], null);
                Assert.True(StandIn.Pump(() => load.IsCompleted));

                // Five rows, one for each bid of contract 104.
                var colours = Painted(main, control, "vwBidList", 5);
                // Pairs each bound view model, in data-source order, with the colours painted for
                // it.
                var rows = ((List<BidListViewModel>)MainWindowTests.Data(control, "cntlBidsList")).Select(r => (r.Id, r.Partially, colours[r]));
                // With 100 put up, the 60 and 30 rows are green and the split 20/10 row is lilac.
                // The 15 row is yellow, and the 5 row is red and the only one with white text.
                Assert.Equal([("1043", "60", (Green, None)), ("1044", "30", (Green, None)), ("1045", "20/10", (Lilac, None)),
                    ("1046", "15", (Yellow, None)), ("1047", "5", (Red, Color.White.ToArgb()))], rows);
                // The labels show the contract's put-up amount and start price as plain text.
                Assert.Equal("100", StandIn.Field<Control>(control, "lblValuePutUpAmount").Text);
                Assert.Equal("10", StandIn.Field<Control>(control, "lblValueStartPrice").Text);
            }
        }

        [Fact]
        public void QuotationGroupsBuyBidsByPriceAndColoursThemBySellAmountPutUp()
        {
            using (var main = MainWindowTests.Open("trader3", "pass3"))
            {
                var contract = new ContractModel { EntityId = 105, Number = "C-105" };
                var control = main.CreateQuotationControl(contract.EntityId);
                // This overload takes its arguments in a different order from the bid list's
                // LoadData.
                var load = control.LoadData([contract], [], contract, null, main);
                Assert.True(StandIn.Pump(() => load.IsCompleted));

                // Four rows, because bids at the same price share one quotation row.
                var colours = Painted(main, control, "grdQuotation", 4);
                var rows = ((List<QuotationItem>)MainWindowTests.Data(control, "ctrlQuotation")).Select(q => (q.BidPriceStr, q.BidCount, q.BidsAmountStr, colours[q].back));
                // Prices run downward. At 13 two bids add up to 40, and at 12 the amounts are
                // shown split as "50 / 30". Only the back colour is compared here, against the 70
                // put up.
                Assert.Equal([("13", 2, "40", Green), ("12", 1, "50 / 30", Lilac), ("11", 1, "30", Yellow), ("9", 1, "10", Red)], rows);
                Assert.Equal("70", StandIn.Field<Control>(control, "lblValuePutUpAmount").Text);
                Assert.Equal("10", StandIn.Field<Control>(control, "lblValueStartPrice").Text);

                // A contract with no bids shows no rows, not the last contract's.
                var empty = control.LoadData(new ContractModel { EntityId = 106, Number = "C-106" }, main);
                Assert.True(StandIn.Pump(() => empty.IsCompleted));
                // Assert.Empty also requires the reloaded data source to be a list rather than
                // null.
                Assert.Empty((List<QuotationItem>)MainWindowTests.Data(control, "ctrlQuotation"));
            }
        }

        [Fact]
        public void TemplateSendStatesFollowEachBidResult()
        {
            using (var main = MainWindowTests.Open("trader3", "pass3"))
            {
                // Opens the templates window through the menu handler. The form is then read back
                // from the main window's field.
                main.Windows_SellBidsTemplateMenuItem_Click(null, EventArgs.Empty);
                using (var form = StandIn.Field<SellBidsTemplateForm>(main, "_sellBidsTemplateForm"))
                {
                    var send = StandIn.Field<Button>(form, "btnSendToBids");
                    // Waits until both of trader3's templates are shown and sending is allowed.
                    Assert.True(StandIn.Pump(() => send.Enabled && StandIn.Field<GridView>(form, "gridViewBidTemplates").RowCount == 2));
                    // The form's own map from template id to state and message. It is read live,
                    // so later checks see each update.
                    var states = StandIn.Field<Dictionary<string, (int state, string info)>>(form, "_processingBids");
                    (int, string) Of(string id) => states.TryGetValue(id, out var s) ? s : (0, null);

                    // 1 hourglass (pending), 2 sendbid_warn, 3 sendbid_ok.
                    send.PerformClick();
                    // Read before any pumping: both templates are marked pending as soon as the
                    // click runs, before any answer arrives.
                    Assert.Equal([(1, "Processing..."), (1, "Processing...")], new[] { Of("603"), Of("604") });
                    Assert.True(StandIn.Pump(() => Of("603").Item1 != 1 && Of("604").Item1 != 1));
                    // Template 603 is accepted (3). Template 604 gets a warning (2) carrying the
                    // server's reason that amount and price must be above zero.
                    Assert.Equal(3, Of("603").Item1);
                    Assert.Equal(2, Of("604").Item1);
                    Assert.Contains("Количество и цена должны быть больше нуля", Of("604").Item2);

                    // Once the section stops, the send itself fails, and every template says why.
                    StandIn.Call<string>("/api/operator/trade-command", new { command = "StopSection", sessionId = "1", sectionId = "1" });
                    try
                    {
                        // Waits until the main window no longer sees an active selling section for
                        // contract 101, so the next send meets a closed session.
                        Assert.True(StandIn.Pump(() => main.GetActiveSectionOnSelling(101) == null));
                        send.PerformClick();
                        // Both templates get state 2 with the session-closed message.
                        Assert.True(StandIn.Pump(() => Of("603") == (2, "Сессия закрыта") && Of("604") == (2, "Сессия закрыта")));
                    }
                    finally
                    {
                        // Reopens the section in Sell mode so the tests after this one find it
                        // open.
                        StandIn.Call<string>("/api/operator/trade-command", new { command = "StartSection", sessionId = "1", sectionId = "1", mode = "Sell" });
                        // Template 603 was accepted above, so its active bids on contract 101 are
                        // cancelled to restore the seeded state. Task.Run keeps the call off the
                        // window synchronization context that Pump installed, so blocking on
                        // Result does not wait on this thread.
                        var accepted = Task.Run(() => new AccessoryService().GetMyBids("12")).Result.Where(b => b.ContractId == 101 && b.Status == BidStatus.Active);
                        foreach (var bid in accepted)
                            Assert.True(main.BiddingService.ToBid(new BidRequestModel { TraderId = "12", Uuid = bid.Id, Contract = 101, Status = BidStatus.Cancelled }).Result.Success);
                    }
                }
            }

            // With the receiver down the call itself fails, for the focused template and for all of them.
            AppSettings.ReceiverHost = "http://127.0.0.1:9";
            // The main window opens while ReceiverHost points at a loopback port where nothing
            // answers.
            using (var main = MainWindowTests.Open("trader3", "pass3"))
            {
                // The host is restored at once for the later tests. The failures below show that
                // this window keeps the address it opened with.
                AppSettings.ReceiverHost = StandIn.Host;
                main.Windows_SellBidsTemplateMenuItem_Click(null, EventArgs.Empty);
                using (var form = StandIn.Field<SellBidsTemplateForm>(main, "_sellBidsTemplateForm"))
                {
                    var states = StandIn.Field<Dictionary<string, (int state, string info)>>(form, "_processingBids");
                    Assert.True(StandIn.Pump(() => StandIn.Field<GridView>(form, "gridViewBidTemplates").RowCount == 2));
                    var item = StandIn.Field<RepositoryItemButtonEdit>(form, "btnBidTemplateActions");
                    // Raises the first button of the actions editor through its non-public
                    // RaiseButtonClick, which sends only the focused template. Exactly one state
                    // appears as a result.
                    typeof(RepositoryItemButtonEdit).GetMethod("RaiseButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { item.Buttons[0] });
                    Assert.True(StandIn.Pump(() => states.Count == 1 && states.Values.Single().state == 2));
                    // Sending all of them fails for both templates.
                    StandIn.Field<Button>(form, "btnSendToBids").PerformClick();
                    Assert.True(StandIn.Pump(() => states.Count == 2 && states.Values.All(s => s.state == 2)));
                }
            }
        }

        [Theory]
        [InlineData("1.0.1", false, false, true)] // newer: offered from the menu
        [InlineData("1.0.1", false, true, false)] // newer, not mandatory: not forced at start
        [InlineData("1.0.1", true, true, true)] // newer and mandatory: forced at start
        [InlineData("1.0.0", true, false, false)] // the same version: nothing to offer
        [InlineData(null, false, false, false)] // metadata unreachable
        public void CheckVersionOffersOnlyNewerVersions(string version, bool mandatory, bool mandatoryOnly, bool offered)
        {
            // The URL and the seeded metadata are kept so the finally block can restore them.
            var url = AppSettings.UpdaterUrl;
            var seeded = JObject.Parse(StandIn.Call<string>("/upload/client/updater.json"));
            var changelog = StandIn.Call<string>("/upload/client/changelog.txt");
            try
            {
                // A null version stands for unreachable metadata: the URL is moved to a loopback
                // port that does not answer.
                if (version == null)
                    AppSettings.UpdaterUrl = "http://127.0.0.1:9/upload/client/updater.json";
                else
                    StandIn.Call<string>("/api/operator/version", new { version, mandatory, changelog });
                // The result says whether an update is offered. For example, 1.0.1 that is not
                // mandatory is offered from the menu (mandatoryOnly false) but not at start, while
                // 1.0.0, the same version, is never offered, even when mandatory.
                var check = UpdaterHelper.CheckVersion(mandatoryOnly);
                Assert.True(StandIn.Pump(() => check.IsCompleted));
                Assert.Equal(offered, check.Result);
                if (version == "1.0.1")
                    Assert.Equal(new Version(1, 0, 1), UpdaterHelper.NewVersion);
            }
            finally
            {
                AppSettings.UpdaterUrl = url;
                // Puts back the seeded version and flag so other tests see the original metadata.
                StandIn.Call<string>("/api/operator/version", new { version = (string)seeded["version"], mandatory = (bool)seeded["mandatory"], changelog });
            }
        }
    }
}
