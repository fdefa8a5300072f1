/*
 * Options dialog that loads the saved language, the start-with-system flag and the default-proxy
 * flag into its controls, and writes them back only when OK is clicked. The Cancel button closes
 * it without saving anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Trading.Desktop.Helpers;
using Trading.Desktop.Properties;

namespace Trading.Desktop.Forms
{
    /// <summary>
    /// Language, start with the system and the default proxy; applied only on OK.
    /// </summary>
    public partial class OptionsForm : XtraForm
    {
        public OptionsForm()
        {
            InitializeComponent();
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;

            // An empty or blank saved language falls back to the first key of
            // LocalizeHelper.Cultures.
            var language = string.IsNullOrWhiteSpace(Settings.Default.DefaultLanguage)
                ? LocalizeHelper.Cultures.Keys.First()
                : Settings.Default.DefaultLanguage;
            cbxLanguage.DisplayMember = "Value";
            // The items are the KeyValuePair entries of Cultures. DisplayMember "Value" shows each
            // pair's value, while btnOK_Click reads the pair's Key.
            cbxLanguage.Items.AddRange(LocalizeHelper.Cultures.Cast<object>().ToArray());
            // IndexOf returns -1 when the saved key is not among the Cultures keys.
            cbxLanguage.SelectedIndex = LocalizeHelper.Cultures.Keys.ToList().IndexOf(language);

            chbStartup.Checked = RegisterHelper.HasStartup;
            chbDefaultProxy.Checked = Settings.Default.IsDefault;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new language applies to windows opened after the change.
            if (cbxLanguage.SelectedItem is KeyValuePair<string, string> culture && culture.Key != Settings.Default.DefaultLanguage)
                LocalizeHelper.ChangeLanguage(culture.Key);

            // The startup setting is written only when the checkbox differs from the current
            // HasStartup value.
            if (chbStartup.Checked != RegisterHelper.HasStartup)
                RegisterHelper.HasStartup = chbStartup.Checked;

            Settings.Default.IsDefault = chbDefaultProxy.Checked;
            // Save persists the user-scoped settings. IsDefault is written even when it is
            // unchanged.
            Settings.Default.Save();

            // Setting DialogResult lets a caller of ShowDialog see OK. Closing through Cancel
            // leaves it unset.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
