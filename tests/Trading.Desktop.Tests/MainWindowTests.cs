/*
 * Opens the main window as the login form does and checks what it shows from StandIn's seeded
 * data: contracts, my bids, the trade-flow board and the server clock. Open, which the other test
 * classes share, waits on each async step with StandIn.Pump before the next, so the window is
 * shown only after its data has loaded. Data reads a grid's DataSource through the grid's private
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Contract;
using Trading.Desktop.Controls;
using Trading.Desktop.Forms;
using Trading.Desktop.Services;
using Xunit;

namespace Trading.Desktop.Tests
{
    [Collection("stand-in")]
    public class MainWindowTests
    {
        /// <summary>Signs in and opens the main window as LoginForm does: LoadData, then Show.</summary>
        internal static MainForm Open(string user, string password)
        {
            // Login must complete first, because the window's Identity is its result.
            var login = new MembershipService().Login(user, password);
            Assert.True(StandIn.Pump(() => login.IsCompleted));
            var main = new MainForm { Identity = login.Result };
            var load = main.LoadData();
            // Shown only after LoadData has finished, matching the login flow.
            Assert.True(StandIn.Pump(() => load.IsCompleted));
            main.Show();
            return main;
        }

        internal static object Data(Control owner, string grid) => StandIn.Field<GridControl>(owner, grid).DataSource;

        [Fact]
        public void ShowsContractsMyBidsInfoBoardAndServerClock()
        {
            using (var main = Open("trader1", "pass1"))
            {
                var contracts = StandIn.Field<ContractControl>(main, "contractControl");
                // Waits for the contract grid to be bound before reading it.
                Assert.True(StandIn.Pump(() => Data(contracts, "cntlContractList") != null));
                Assert.Equal(new[] { "C-101", "C-102" }, ((IEnumerable<ContractModel>)Data(contracts, "cntlContractList")).Select(c => c.Number));
                // The selected id reads back unchanged and leaves the list's order and ids alone.
                main.SelectedContractId = 102;
                Assert.Equal(102, main.SelectedContractId);
                Assert.Equal(new[] { 101L, 102L }, ((IEnumerable<ContractModel>)Data(contracts, "cntlContractList")).Select(c => c.EntityId));

                var bids = (List<BidResultModel>)Data(StandIn.Field<MyBidsControl>(main, "myBidsControl"), "cntlMyBids");
                Assert.Contains(bids, b => b.Id == "702" && b.ContractNumber == "C-101");
                Assert.Contains(bids, b => b.Id == "703");
                // Every bid belongs to trader 1, whose id is 10.
                Assert.All(bids, b => Assert.Equal("10", b.TraderId));

                var board = StandIn.Field<TradeFlowInfoControl>(main, "tradeFlowInfoControl");
                Assert.True(StandIn.Pump(() => StandIn.Field<Control>(board, "lblSessionName").Text == "Основная сессия"));
                Assert.Equal("Секция 1", StandIn.Field<Control>(board, "lblSectionName").Text);
                Assert.Equal("Режим покупки", StandIn.Field<Control>(board, "lblTradeFlowMessage").Text);

                // A put-up window opening after the section countdown has run is titled as such again.
                var title = StandIn.Field<Control>(board, "lblPutupTitle");
                // Before the change, the title counts down the section's remaining time.
                Assert.True(StandIn.Pump(() => title.Text == "Остаток времени секции:"));
                // A put-up duration of one day places now inside the put-up window, which switches
                // both the board's message and its title.
                main.TradeSettings.Sessions.Single(s => s.Name == "Основная сессия").PutupDuration = TimeSpan.FromDays(1);
                Assert.True(StandIn.Pump(() => StandIn.Field<Control>(board, "lblTradeFlowMessage").Text == "Режим выставления"));
                Assert.Equal("Время выставления:", title.Text);

                var clock = StandIn.Field<ToolStripItem>(main, "timerLabel");
                // The clock reads hh:mm:ss.fff, and a later reading must differ, showing that it
                // ticks.
                Assert.True(StandIn.Pump(() => Regex.IsMatch(clock.Text, @"^\d\d:\d\d:\d\d\.\d{3}$")));
                var first = clock.Text;
                Assert.True(StandIn.Pump(() => clock.Text != first));
                // Set once trade-flow time has come from the server.
                Assert.NotEqual(0, main.TradeFlowTicks);
            }
        }

        [Fact]
        public void InfoBoardWaitsForItsWindow()
        {
            using (var board = new TradeFlowInfoControl())
            {
                // Not yet given its window, the board waits without failing.
                var later = DateTime.Now.AddSeconds(1.5);
                // Pumps for 1.5 s while the board is never shown; the test passes if nothing
                // throws in that time.
                Assert.True(StandIn.Pump(() => DateTime.Now > later));
            }
        }
    }
}
