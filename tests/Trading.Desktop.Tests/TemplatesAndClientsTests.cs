/*
 * Works through the templates, clients, deals and active-contracts windows of trader1's main
 * window against the back-end that StandIn runs. Open signs in through MembershipService without
 * the login form. The helpers press grid button editors by reflection, read grid data sources, and
 * answer boxes and dialogs through WhenShown, a timer that looks for the form among the open
 * forms. Each Answer or WhenShown is set up before the click that shows its box, because the modal
 * box blocks that click until the timer answers. The tests remove the groups and templates they
 * add, so later tests find the seeded data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Contract;
using Trading.Common.Models.Templates;
using Trading.Common.Models.Trade;
using Trading.Common.Models.User;
using Trading.Desktop.Controls;
using Trading.Desktop.Forms;
using Trading.Desktop.Helpers;
using Trading.Desktop.Services;
using Xunit;

namespace Trading.Desktop.Tests
{
    // Message boxes, file dialogs and modal windows block their caller: a timer run by their own loop answers them as a
    // user would (Mono shows them as forms).
    [Collection("stand-in")]
    public class TemplatesAndClientsTests
    {
        /// <summary>
        /// Skips the login form: signs in through the service, gives the identity to a new main
        /// window, and waits for the window's own data load before showing it.
        /// </summary>
        private static MainForm Open()
        {
            var login = new MembershipService().Login("trader1", "pass1");
            Assert.True(StandIn.Pump(() => login.IsCompleted));
            var main = new MainForm { Identity = login.Result };
            var load = main.LoadData();
            Assert.True(StandIn.Pump(() => load.IsCompleted));
            main.Show();
            return main;
        }

        /// <summary>
        /// Depth-first walk over every nested child control. The owner itself is not included.
        /// </summary>
        private static IEnumerable<Control> All(Control owner) => owner.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // A WinForms timer ticks on this thread and keeps ticking inside a modal box's own
            // loop. That is how it can answer a box that blocks the click which showed it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                // With no match the timer keeps ticking, so an expected box that never appears
                // leaves the timer running.
                if (box == null) return;
                // Disposed before act, so a tick during a modal loop started by act cannot act a
                // second time.
                timer.Dispose();
                act(box);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box, or types the path into the next file dialog and presses Save/Open.</summary>
        private static void Answer(DialogResult result, string path = null)
        {
            // Mono's file dialog opens in the desktop folder and stops at a box of its own where there is none.
            if (path != null) Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // Matches the box or dialog by its type being nested in MessageBox or CommonDialog.
            WhenShown(f => f.GetType().DeclaringType == (path == null ? typeof(MessageBox) : typeof(CommonDialog)), f =>
            {
                // Setting DialogResult on a modal form closes it and hands that value back to its
                // caller.
                if (path == null) f.DialogResult = result;
                else
                {
                    // The focused combo box is the dialog's file-name box.
                    All(f).OfType<ComboBox>().First(c => c.Focused).Text = path;
                    All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
            });
        }

        /// <summary>Presses a button of a grid's button editor on the focused row.</summary>
        private static void Press(object owner, string editor, int button)
        {
            var item = StandIn.Field<RepositoryItemButtonEdit>(owner, editor);
            // RaiseButtonClick is non-public, so it is invoked by reflection. The press applies to
            // the grid's focused row.
            typeof(RepositoryItemButtonEdit).GetMethod("RaiseButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { item.Buttons[button] });
        }

        private static void Click(object owner, string button) => StandIn.Field<Button>(owner, button).PerformClick();
        /// <summary>
        /// Null until the grid has a data source, which is why callers use Templates(form)?.Count.
        /// </summary>
        private static List<T> Rows<T>(object owner, string grid) => (List<T>)StandIn.Field<GridControl>(owner, grid).DataSource;
        private static List<BidResultModel> Templates(object form) => Rows<BidResultModel>(form, "gridControlBidTemplates");
        private static List<BidTemplateGroupModel> Groups(object form) => Rows<BidTemplateGroupModel>(form, "gridControlTemplateGroups");

        private static SellBidsTemplateForm OpenTemplates(MainForm main)
        {
            main.Windows_SellBidsTemplateMenuItem_Click(null, EventArgs.Empty);
            var form = StandIn.Field<SellBidsTemplateForm>(main, "_sellBidsTemplateForm");
            // Waits until both seeded templates are loaded.
            Assert.True(StandIn.Pump(() => Templates(form)?.Count == 2));
            return form;
        }

        private static void FocusGroup(SellBidsTemplateForm form, string name, int templates)
        {
            var view = StandIn.Field<GridView>(form, "gridViewTemplateGroups");
            // FindIndex gives the group's index in the data source, and GetRowHandle turns it into
            // the view's handle.
            view.FocusedRowHandle = view.GetRowHandle(Groups(form).FindIndex(g => g.Name == name));
            // Waits until that group is focused and its template list has been reloaded with the
            // expected count.
            Assert.True(StandIn.Pump(() => ((BidTemplateGroupModel)view.GetFocusedRow()).Name == name && Templates(form)?.Count == templates));
        }

        private static void AddGroup(SellBidsTemplateForm form, string name)
        {
            Click(form, "btnAddTemplateGroup");
            var panel = StandIn.Field<AddBidTemplateGroupControl>(form, "addBidTemplateGroupControl");
            StandIn.Field<TextBox>(panel, "tbxName").Text = name;
            Click(panel, "btnOK");
            Assert.True(StandIn.Pump(() => Groups(form).Any(g => g.Name == name)));
            // A new group is focused with an empty template list.
            FocusGroup(form, name, 0);
        }

        private static void DeleteGroup(SellBidsTemplateForm form, string name, int templates)
        {
            FocusGroup(form, name, templates);
            // Queued before the press, so the confirmation box is answered Yes.
            Answer(DialogResult.Yes);
            Press(form, "btnDeleteBidTemplateGroup", 0);
            Assert.True(StandIn.Pump(() => Groups(form).All(g => g.Name != name)));
        }

        private static void Save(AddOrEditBidTemplateForm edit, SellBidsTemplateForm form, Func<BidResultModel, bool> saved)
        {
            // Answers the box shown when the template is saved. The pump then requires exactly one
            // template to match.
            Answer(DialogResult.OK);
            Click(edit, "btnOK");
            Assert.True(StandIn.Pump(() => Templates(form).Count(saved) == 1));
        }

        [Fact]
        public void GroupsAreCreatedAndDeletedAndTemplatesAddedEditedDeleted()
        {
            using (var main = Open())
            using (var form = OpenTemplates(main))
            {
                AddGroup(form, "tc-a");
                AddGroup(form, "tc-b");

                Click(form, "btnAddNewBidTemplate");
                var add = StandIn.Field<AddOrEditBidTemplateForm>(form, "_addOrEditBidTemplateForm");
                // A new template starts at amount 10, price 2500 and client "20".
                Assert.Equal(10, StandIn.Field<NumericUpDown>(add, "nudAmount").Value);
                Assert.Equal(2500, StandIn.Field<NumericUpDown>(add, "nudPrice").Value);
                Assert.Equal("20", StandIn.Field<ComboBox>(add, "cbxClient").SelectedValue);
                Save(add, form, t => t.ContractId == 101 && t.ClientId == "20" && t.Amount == 10 && t.Price == 2500);

                // Button 1 of the actions editor edits the focused template. The edit form is
                // found among the templates window's owned forms.
                Press(form, "btnBidTemplateActions", 1);
                var edit = form.OwnedForms.OfType<AddOrEditBidTemplateForm>().Single();
                Assert.Equal("20", ((UserModel)StandIn.Field<ComboBox>(edit, "cbxClient").SelectedItem).EntityId);
                StandIn.Field<NumericUpDown>(edit, "nudPrice").Value = 2490;
                Save(edit, form, t => t.ClientId == "20" && t.Price == 2490);

                Answer(DialogResult.Yes);
                // Button 2 deletes the focused template, after the confirmation queued above.
                Press(form, "btnBidTemplateActions", 2);
                Assert.True(StandIn.Pump(() => Templates(form).Count == 0));

                DeleteGroup(form, "tc-a", 0);
                DeleteGroup(form, "tc-b", 0);
            }
        }

        [Fact]
        public void ExcelExportIsImportedIntoAnotherGroup()
        {
            // A unique file name, so runs do not collide.
            var file = Path.Combine(Path.GetTempPath(), $"templates-{Guid.NewGuid():N}.xlsx");
            using (var main = Open())
            using (var form = OpenTemplates(main))
            {
                Answer(DialogResult.OK, file);
                Click(form, "btnSaveToExcel");
                // The two seeded templates, as the export writes them and ImExHelper reads them
                // back.
                var expected = new[] { ("20", 101L, 2550m, 10), ("21", 102L, 2650m, 20) };
                Assert.Equal(expected, ImExHelper.LoadSellBidTemplates(file).Select(t => (t.ClientId, t.ContractId, t.Price, t.Amount)));

                AddGroup(form, "tc-import");
                var invalid = Path.ChangeExtension(Path.GetTempFileName(), ".xlsx");
                File.WriteAllText(invalid, "not a spreadsheet");
                string error = null;
                // Two timers run at once. This one catches only the message box and records its
                // title, while Answer's timer handles only the file dialog.
                WhenShown(f => f.GetType().DeclaringType == typeof(MessageBox), f => { error = f.Text; f.DialogResult = DialogResult.OK; });
                Answer(DialogResult.OK, invalid);
                Click(form, "btnUploadFromExcel");
                Assert.True(StandIn.Pump(() => error != null));
                // Opening a file that is not a spreadsheet shows an error box titled "Ошибка".
                Assert.Equal("Ошибка", error);
                File.Delete(invalid);

                Answer(DialogResult.OK, file);
                Click(form, "btnUploadFromExcel");
                // The export is imported into the new, focused group.
                Assert.True(StandIn.Pump(() => Templates(form).Count == 2));
                Assert.Equal(expected, Templates(form).Select(t => (t.ClientId, t.ContractId, t.Price, t.Amount)));
                // The group is deleted together with its 2 imported templates.
                DeleteGroup(form, "tc-import", 2);
                // The group focused after the deletion keeps its own templates.
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // Pump is used only as a one-second wait, and its result is ignored. Any late
                // reload has time to replace the list before it is checked.
                StandIn.Pump(() => watch.ElapsedMilliseconds > 1000);
                // The seeded templates 601 and 602 belong to the group focused next.
                Assert.Equal(new[] { "601", "602" }, Templates(form).Select(t => t.Id));
            }
            // Deleted after the windows are disposed.
            File.Delete(file);
        }

        // The gRPC channel needs WinHTTP: under Mono the fire-and-forget call faults unseen, so no result comes.
        [Fact]
        public void ClientIsRegisteredAndUnregistered()
        {
            using (var main = Open())
            {
                StandIn.Field<ToolStripMenuItem>(main, "windows_ClientsMenuItem").PerformClick();
                using (var form = StandIn.Field<ClientsForm>(main, "_clientsForm"))
                {
                    Func<IEnumerable<string>> registered = () => Rows<UserModel>(form, "gridClientList").Select(c => c.EntityId);
                    var offered = StandIn.Field<ComboBox>(form, "cbxClientList");
                    // The first client offered for registration.
                    var zerno = offered.Text;
                    Assert.Equal("200000021 - ООО «Зерно»", zerno);
                    // Only client 20 is registered at first.
                    Assert.Equal(new[] { "20" }, registered());

                    Click(form, "btnAdd");
                    // Adding registers the offered client 21, which leaves nothing to offer.
                    Assert.Equal(new[] { "20", "21" }, registered());
                    Assert.Empty(offered.Items);

                    // Focuses row 1, client 21, so the remove button acts on it and the client
                    // goes back to the offered list.
                    StandIn.Field<GridView>(form, "grvClientList").FocusedRowHandle = 1;
                    Press(form, "repBtnRemove", 0);
                    Assert.Equal(new[] { "20" }, registered());
                    Assert.Equal(zerno, offered.Text);
                }
            }
        }

        [Fact]
        public void DealsAreListed()
        {
            using (var main = Open())
            {
                List<DealResultModel> deals = null;
                // The deals window blocks the menu click, so its rows are read and the window
                // closed from the timer.
                WhenShown(f => f is DealsForm, f => { deals = Rows<DealResultModel>(f, "gridControlDeals"); f.Close(); });
                StandIn.Field<ToolStripMenuItem>(main, "windows_DealsMenuItem").PerformClick();
                Assert.True(StandIn.Pump(() => deals != null));
                // The two seeded deals, one Sell and one Buy.
                Assert.Equal(new[] { ("801", "C-101", "Sell"), ("802", "C-102", "Buy") }, deals.Select(d => (d.Id, d.ContractNumber, d.Direction.ToString())));
            }
        }

        [Fact]
        public void ActiveContractOpensItsBidListWithNotification()
        {
            using (var main = Open())
            {
                // The bid list window is found by being visible and by its title.
                Func<Form, bool> bidList = w => w.Visible && w.Text == "Стакан";
                List<ContractModel> listed = null;
                long selected = 0;
                // Everything runs from the timer, because the click below returns only after this
                // form is closed. The asserts after it can therefore read `listed` without
                // pumping.
                WhenShown(f => f is AllActiveContractsForm, f =>
                {
                    listed = Rows<ContractModel>(f, "cntlContractList");
                    ((AllActiveContractsForm)f).SelectedEntityId = 103;
                    selected = ((AllActiveContractsForm)f).SelectedEntityId;
                    // Row 1 is contract 102, while SelectedEntityId was set to 103.
                    StandIn.Field<GridView>(f, "vwContractList").FocusedRowHandle = 1;
                    StandIn.Field<ToolStripMenuItem>(f, "bidListToolStripMenuItem").PerformClick();
                    // Waits inside the timer until the bid list window appears, before closing the
                    // contracts form.
                    StandIn.Pump(() => Application.OpenForms.Cast<Form>().Any(bidList));
                    f.Close();
                });
                StandIn.Field<ToolStripMenuItem>(main, "windows_AllActiveContractsMenuItem").PerformClick();

                Assert.Equal(new[] { "C-101", "C-102", "C-103" }, listed.Select(c => c.Number));
                Assert.Equal(103, selected);
                Assert.Equal(new[] { 101L, 102L, 103L }, listed.Select(c => c.EntityId));
                var window = Application.OpenForms.Cast<Form>().Single(bidList);
                // The control carries 102 in TabIndex. The focused row, not SelectedEntityId 103,
                // chose the contract.
                Assert.Equal(102, All(window).OfType<BidListControl>().Single().TabIndex);
                // A toast window with the bid list's title is also open.
                Assert.Contains(Application.OpenForms.Cast<Form>(), w => w.GetType().Name == "ToastWindow" && All(w).Any(l => l.Text == "Стакан"));
                window.Close();
            }
        }
    }
}
