using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Serilog;
using Trading.Desktop.Helpers;
using Trading.Desktop.Services;

namespace Trading.Desktop.Forms
{
    /// <summary>
    /// The start window. A refused sign-in keeps it open with a message; a successful one opens
    /// the main window and hides this one, which the main window shows again on log-out.
    /// </summary>
    public partial class LoginForm : XtraForm
    {
        private MainForm _mainForm;

        public LoginForm()
        {
            InitializeComponent();
            this.AcceptButton = btnLogin;
            this.CancelButton = btnExit;
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            var userName = tbxUserName.Text.Trim();
            var password = tbxPassword.Text;
            if (userName.Length == 0 || password.Length == 0)
            {
                ShowStatus("Введите имя пользователя и пароль", true);
                return;
            }

            btnLogin.Enabled = false;
            ShowStatus("Вход в систему...", false);
            try
            {
                var identity = await new MembershipService().Login(userName, password);
                if (identity == null)
                {
                    ShowStatus("Неверное имя пользователя или пароль", true);
                    Log.Information("{0}:{1}", "Login", $"refused: {userName}");
                    return;
                }

                Log.Information("{0}:{1}", "Login", $"signed in: {userName}");

                // A main window left hidden by an earlier log-out is replaced by the new one.
                _mainForm?.Dispose();
                _mainForm = new MainForm { Identity = identity, Login = this };
                await _mainForm.LoadData();
                _mainForm.Show();

                tbxPassword.Text = string.Empty;
                ShowStatus(string.Empty, false);
                Hide();
            }
            catch (Exception ex)
            {
                Log.Information("{0}:{1}", "Login", ex.ToString());
                // An unreachable server is told apart from other failures.
                var online = await Task.Run(() => ProxyHelper.Call());
                ShowStatus(online ? "Ошибка входа: " + (ex.InnerException?.Message ?? ex.Message) : "Нет связи с сервером", true);
            }
            finally
            {
                btnLogin.Enabled = true;
            }
        }

        private void ShowStatus(string text, bool isError)
        {
            lblStatus.ForeColor = isError ? Color.Firebrick : SystemColors.ControlText;
            lblStatus.Text = text;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
