/*
 * Signs in through the login form as a user would, by filling its text boxes and clicking its
 * button. A wrong password leaves the login form showing and yields no main window. The right
 * password opens the main window and hides the login form.
 */
using System.Windows.Forms;
using Trading.Desktop.Forms;
using Xunit;

namespace Trading.Desktop.Tests
{
    [Collection("stand-in")]
    public class SignInTests
    {
        private static MainForm SignIn(LoginForm login, string user, string password)
        {
            StandIn.Field<TextBox>(login, "tbxUserName").Text = user;
            StandIn.Field<TextBox>(login, "tbxPassword").Text = password;
            var button = StandIn.Field<Button>(login, "btnLogin");
            button.PerformClick();
            // The button is enabled again once the sign-in attempt has finished. The main-window
            // field stays null after a refusal.
            Assert.True(StandIn.Pump(() => button.Enabled));
            return StandIn.Field<MainForm>(login, "_mainForm");
        }

        [Fact]
        public void WrongPasswordIsRefusedAndRightOneOpensMainWindow()
        {
            using (var login = new LoginForm())
            {
                login.Show();
                Assert.Null(SignIn(login, "trader1", "wrong"));
                Assert.True(login.Visible);

                using (var main = SignIn(login, "trader1", "pass1"))
                {
                    Assert.True(main.Visible);
                    Assert.False(login.Visible);
                }
            }
        }
    }
}
