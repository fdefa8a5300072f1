using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Trading.Common.Models.User;

namespace Trading.Desktop.Controls
{
    /// <summary>
    /// One row of a buy bid: client, amount and price, with a delete button the host enables
    /// through AllowDelete.
    /// </summary>
    public partial class BuyBidPanelControl : UserControl
    {
        public event EventHandler DeleteRequired;

        public BuyBidPanelControl(List<UserModel> clients)
        {
            InitializeComponent();

            cbxClient.DataSource = clients ?? new List<UserModel>();
            AllowDelete = false;
        }

        public decimal Amount
        {
            get => nudAmount.Value;
            set => nudAmount.Value = value;
        }

        public decimal Price
        {
            get => nudPrice.Value;
            set => nudPrice.Value = value;
        }

        /// <summary>
        /// The selected client's EntityId, or null when none is selected.
        /// </summary>
        public string ClientId => (cbxClient.SelectedItem as UserModel)?.EntityId;

        public bool AllowDelete
        {
            get => btnDelete.Enabled;
            set => btnDelete.Enabled = value;
        }

        /// <summary>
        /// Checks the row in field order and stops at the first empty field, which gets the focus.
        /// </summary>
        public bool ValidateValues()
        {
            Control invalid = null;
            string message = null;

            if (string.IsNullOrEmpty(ClientId))
            {
                invalid = cbxClient;
                message = "Выберите клиента!";
            }
            else if (Amount <= 0)
            {
                invalid = nudAmount;
                message = "Укажите количество!";
            }
            else if (Price <= 0)
            {
                invalid = nudPrice;
                message = "Укажите цену!";
            }

            if (invalid == null)
                return true;

            MessageBox.Show(message, @"Покупка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            invalid.Focus();
            return false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteRequired?.Invoke(this, EventArgs.Empty);
        }
    }
}
