/*
 * Lets a trader attach clients to a trade and detach them. Init stores the service and ids, then
 * loads the trader's clients and the registered clients, and finally builds the combo box of
 * unregistered clients; it returns false if any of these throws. The grid shows the registered
 * clients, and its Remove button unregisters the focused row. Add registers the client chosen in
 * the combo box. After each successful service call both sources are reloaded, registered clients
 * first, because the combo box filter reads the Tin list that step rebuilds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using Trading.Common.Models.User;
using Trading.Desktop.Services;

namespace Trading.Desktop.Forms
{
    public partial class ClientsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only by Init, so Init must run before any button is used.
        /// </summary>
        AccessoryService _service;
        string _traderId;
        string _tradeId;

        List<UserModel> _allClientList;
        List<UserModel> _clientList;
        BindingList<KeyValuePair<UserModel, string>> _clientBindingList = new BindingList<KeyValuePair<UserModel, string>>();
        List<string> _clientRegisteredTinList = new List<string>();

        AutoCompleteStringCollection clientAutocompleteSource = new AutoCompleteStringCollection();

        public ClientsForm()
        {
            InitializeComponent();
        }

        public MainForm MainForm { get; set; }


        public bool Init(AccessoryService service, string tradeId, string traderId)
        {
            _service = service;
            _traderId = traderId;
            _tradeId = tradeId;

            try
            {
                UpdateAllClientsDataSource();
                UpdateRegisteredClientsDataSource();
                LoadAllClientsDataSource();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        //Объединяем 2 списка - все клиенты без идентификаторов+идентификаторы клиентов
        private void LoadAllClientsDataSource()
        {
            // Group join with the registered Tins, keeping only clients whose group is empty: with
            // all clients A (Tin 111) and B (Tin 222) and registered Tins [222], the combo box
            // shows only "111 - <A's OrganizationName>".
            _clientBindingList = new BindingList<KeyValuePair<UserModel, string>>(
                (from a in _allClientList
                 join r in _clientRegisteredTinList on a.Tin equals r into g
                 where !g.Any()
                 select new { a, g }).Select(a => new KeyValuePair<UserModel, string>(a.a, $"{a.a.Tin} - {a.a.OrganizationName}")).ToArray());

            // A new collection is made on each reload so that entries for clients registered since
            // the last load disappear from the suggestions.
            cbxClientList.AutoCompleteCustomSource = new AutoCompleteStringCollection();
            cbxClientList.AutoCompleteCustomSource.AddRange(_clientBindingList.Select(c => c.Value).ToArray());
            cbxClientList.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbxClientList.AutoCompleteSource = AutoCompleteSource.CustomSource;

            // With ValueMember "Key", SelectedValue is the UserModel itself, which btnAdd_Click
            // and cbxClientList_SelectedIndexChanged both rely on.
            cbxClientList.ValueMember = "Key";
            cbxClientList.DisplayMember = "Value";
            cbxClientList.DataSource = _clientBindingList;

            // When no client is left, the text and label are cleared explicitly so the last
            // selection's text does not stay on screen.
            if (_clientBindingList.Count > 0)
            {
                cbxClientList.SelectedIndex = 0;
            }
            else
            {
                cbxClientList.SelectedIndex = -1;
                cbxClientList.Text = "";
                lblClientInfo.Text = "";
            }
        }

        private void UpdateAllClientsDataSource()
        {
            // Runs the call on a pool thread and blocks the UI thread until it finishes; a service
            // failure comes out of Wait as an exception that Init catches.
            Task.Run(async () => { _allClientList = await _service.GetTraderClients(_traderId); }).Wait();
        }

        private void UpdateRegisteredClientsDataSource()
        {
            Task.Run(async () =>
            {
                // The rebuilt Tin list feeds LoadAllClientsDataSource, which must run after this
                // method.
                _clientList = await _service.GetRegisteredClients(_traderId);
            }).Wait();

            //Указываем список идентификаторов для объединения
            _clientRegisteredTinList.Clear();
            foreach (var c in _clientList)
            {
                _clientRegisteredTinList.Add(c.Tin);
            }

            // Подключение Источника данных
            gridClientList.DataSource = _clientList;
            grvClientList.RefreshData();
            gridClientList.RefreshDataSource();

        }

        private void btnAdd_Click(object sender, EventArgs e)
           {
            if (cbxClientList.SelectedIndex < 0)
                { return; }
            // A selection whose value is not a UserModel is refused with a warning.
            if (!(cbxClientList.SelectedValue is UserModel selectedClient))
            {
                MessageBox.Show(this, "Выберите клиента", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            var t = Task.Run(async () =>
            {
                // Registration sends EntityId and the trade id; the Tin is used only for display
                // and filtering.
                await _service.RegisterClient(_traderId, _tradeId, selectedClient.EntityId);
            });

            try
            {
                t.Wait();

                // Reloading moves the new client from the combo box into the grid.
                UpdateRegisteredClientsDataSource();
                LoadAllClientsDataSource();
            }
            catch (Exception ex)
            {

                MessageBox.Show("Ошибка при добавлении клиента: " + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbxClientList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxClientList.SelectedIndex < 0)
                { return; }

            // Shows the organization name of the chosen client, or clears the label if the value
            // is not a UserModel.
            lblClientInfo.Text = (cbxClientList.SelectedValue as UserModel)?.OrganizationName;
        }

        private void repBtnRemove_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Reads the Tin of the focused row; null means no row is focused, and the click is
            // ignored.
            var tin = grvClientList.GetFocusedRowCellValue("Tin");
            if (tin == null) return;
            var userTin = tin.ToString();
            // Matches by Tin, so if two clients share a Tin the first one is taken.
            var currentClient = _clientList.FirstOrDefault(c => c.Tin == userTin);

            if (currentClient == null)
            {
                MessageBox.Show("Клиент не найден");
                return;
            }

            var t = Task.Run(async () =>
            {
                // Unregistering passes only the trader id and EntityId, not the trade id.
                await _service.UnregisterClient(_traderId, currentClient.EntityId);
            });

            try
            {
                t.Wait();

                UpdateRegisteredClientsDataSource();
                LoadAllClientsDataSource();

            }
            catch (Exception ex)
            {

                MessageBox.Show("Ошибка при добавлении клиента:" + ex.Message);
            }
        }
    }

}
