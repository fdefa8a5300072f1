using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Trading.Desktop.Helpers;

namespace Trading.Desktop.Forms
{
    /// <summary>
    /// Shows the new version and its release notes. "Обновить" hands over to the updater and ends
    /// the application; "Закрыть" keeps the current version (opened at start for a mandatory
    /// update, closing it ends the application).
    /// </summary>
    public partial class UpdaterForm : XtraForm
    {
        public UpdaterForm()
        {
            InitializeComponent();
            this.AcceptButton = btnUpdate;
            this.CancelButton = btnClose;

            lblVersion.Text = $"Доступна новая версия: {UpdaterHelper.NewVersion}   (текущая: {Application.ProductVersion})";
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                tbxReleaseNotes.Text = await UpdaterHelper.GetReleaseNotes() ?? string.Empty;
            }
            catch (Exception ex)
            {
                tbxReleaseNotes.Text = "Не удалось загрузить список изменений: " + ex.Message;
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            UpdaterHelper.DownloadAndUpdate();
            // Under Mono a quit posted from a modal window ends only its own loop: the exit runs once this window has closed.
            System.Threading.SynchronizationContext.Current.Post(_ => Application.Exit(), null);
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
