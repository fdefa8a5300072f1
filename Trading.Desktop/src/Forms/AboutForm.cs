/*
 * A fixed dialog that shows the product name and version, which Application reads from the
 * assembly's attributes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Trading.Desktop.Forms
{
    public partial class AboutForm : XtraForm
    {
        public AboutForm()
        {
            InitializeComponent();
            this.AcceptButton = btnOK;
            // Escape also goes through OK, the only button.
            this.CancelButton = btnOK;

            lblProductName.Text = Application.ProductName;
            lblVersion.Text = $"Версия {Application.ProductVersion}";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
