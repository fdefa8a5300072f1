/*
 * Init has to be called before OK is pressed, because the click handler uses the service, trader
 * id and form that Init stores. The name is trimmed first, so input made only of spaces is refused
 * before any call is made.
 */
using System;
using System.Windows.Forms;
using Trading.Desktop.Forms;
using Trading.Desktop.Helpers;
using Trading.Desktop.Services;

namespace Trading.Desktop.Controls
{
    /// <summary>
    /// Floating panel of SellBidsTemplateForm that names and creates a template group, then
    /// reloads the form's group grid and closes.
    /// </summary>
    public partial class AddBidTemplateGroupControl : DockingUserControl
    {
        private AccessoryService _service;
        private string _traderId;
        private SellBidsTemplateForm _form;

        public AddBidTemplateGroupControl()
        {
            InitializeComponent();
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        public void Init(AccessoryService service, string traderId, SellBidsTemplateForm form)
        {
            _service = service;
            _traderId = traderId;
            _form = form;
        }

        private async void btnOK_Click(object sender, EventArgs e)
        {
            var name = tbxName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("Введите название группы!", "Новая группа шаблонов", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // OK stays disabled while the call runs, so a second click cannot add the same group
            // twice. It is enabled again only on failure, because success closes the panel.
            btnOK.Enabled = false;
            try
            {
                await _service.AddBidTemplateGroup(_traderId, name);
                // The grid is refilled only after the group has been saved, so the new group
                // already shows in it.
                await _form.FillTemplateGroupGrid();
                ClosePanel();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка при добавлении группы шаблонов: " + (ex.InnerException?.Message ?? ex.Message), "Ошибка");
                btnOK.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ClosePanel();
        }
    }
}
