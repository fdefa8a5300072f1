/*
 * Drives the desktop's update, options, about, chat and sign-in paths through its own menu items
 * and forms. It reads private controls by field name with StandIn.Field and waits with
 * StandIn.Pump. Dialogs that would block are handled by Modal: its WinForms timer fires inside the
 * dialog's modal loop, reads the form and closes it. Tests that change shared values put them back
 * in finally blocks or at their end, so later tests see the seeded state. Those values are the
 * server's version, AppSettings URLs, language and startup settings, and window bounds. The
 * collection attribute groups these tests with the others that use StandIn's server, so xUnit does
 * not run them at the same time.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Trading.Desktop.Core;
using Trading.Desktop.Forms;
using Trading.Desktop.Helpers;
using Trading.Desktop.Jobs;
using Trading.Update;
using Xunit;

namespace Trading.Desktop.Tests
{
    /// <summary>Updates, options, about, the chat link, window bounds and signing in again, as the user reaches them.</summary>
    [Collection("stand-in")]
    public class AppTests
    {
        /// <summary>
        /// Looks the menu item up by its private field name on owner and fires its Click handler as
        /// a user click would.
        /// </summary>
        private static void Click(object owner, string item) => StandIn.Field<ToolStripMenuItem>(owner, item).PerformClick();

        /// <summary>
        /// Each call makes a new, empty directory under the temp path, so repeated runs never share
        /// files.
        /// </summary>
        private static string NewDir() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        /// <summary>Runs open; a timer ticking in the modal loop of the dialog it opens (form or MessageBox) reads and closes it.</summary>
        private static string Modal(Action open, Func<Form, bool> ready, Func<Form, string> read)
        {
            // Stays null until the tick has read the dialog, and the pump below waits on that. A
            // read that returns null therefore makes the wait fail.
            string value = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The tick runs on the UI thread inside whatever message loop is running,
                // including the nested one that ShowDialog or MessageBox.Show starts. That is how
                // it reaches a dialog that open is blocked on.
                timer.Tick += (s, e) =>
                {
                    // Takes the last open modal form that ready accepts. While none qualifies the
                    // tick just returns, so the timer keeps polling until the dialog is created
                    // and filled.
                    var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && ready(f));
                    if (form == null) return;
                    // Stopped before reading, so a later tick cannot read or close a second form
                    // while this one closes.
                    timer.Stop();
                    value = read(form);
                    form.Close();
                };
                timer.Start();
                // For a modal dialog, open returns only after the tick has closed it. Otherwise
                // the pump below keeps ticks coming.
                open();
                Assert.True(StandIn.Pump(() => value != null));
            }
            return value;
        }

        /// <summary>
        /// Publishes a non-mandatory version with the given release notes on the server. Callers
        /// put the seeded version back afterwards.
        /// </summary>
        private static void SetVersion(string version, string changelog) => StandIn.Call<string>("/api/operator/version", new { version, mandatory = false, changelog });

        [Fact]
        public void NewVersionFoundAtStartShowsItsMenuItemAndLeadsToUpdaterElseCheckSaysCurrent()
        {
            // As UpdaterHelper.RunApp does at start, before any main window exists.
            var check = UpdaterHelper.CheckVersion(true);
            // Waits for the start-up check to finish, so the new-version item's visibility
            // reflects its result.
            Assert.True(StandIn.Pump(() => check.IsCompleted));
            var desktop = typeof(MainForm).Assembly;
            // The desktop's informational version; both the 'no update' case and the about box
            // compare against it.
            var version = desktop.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            using (var main = MainWindowTests.Open("trader1", "pass1"))
            {
                // Visible because the start-up check found a version other than the desktop's own.
                Assert.True(StandIn.Field<ToolStripMenuItem>(main, "newVersionMenuItem").Visible);
                // The updater counts as ready once its release notes are filled; both menu paths
                // are read the same way.
                Func<Form, bool> notes = f => f is UpdaterForm && StandIn.Field<TextBox>(f, "tbxReleaseNotes").Text.Length > 0;
                Func<Form, string> shown = f => StandIn.Field<Control>(f, "lblVersion").Text + StandIn.Field<TextBox>(f, "tbxReleaseNotes").Text;
                // The new-version item opens the updater on the seeded 1.0.1 release.
                Assert.Contains("новая версия: 1.0.1", Modal(() => Click(main, "newVersionMenuItem"), notes, shown));
                // The explicit check opens the same updater, recognised here by a line of the
                // seeded changelog.
                Assert.Contains("Шаблоны заявок", Modal(() => Click(main, "checkForUpdatesToolStripMenuItem"), notes, shown));

                // The stand-in's version made this one: the check says so in a MessageBox, read by its caption.
                var seeded = (string)JObject.Parse(StandIn.Call<string>("/upload/client/updater.json"))["version"];
                // The seeded version and notes are read from the server's own files, so finally
                // can put exactly them back.
                var changelog = StandIn.Call<string>("/upload/client/changelog.txt");
                try
                {
                    // With the server advertising the desktop's own version, the check shows a box
                    // captioned Обновления instead of the updater; f => true accepts any modal
                    // form.
                    SetVersion(version, changelog);
                    Assert.Equal("Обновления", Modal(() => Click(main, "checkForUpdatesToolStripMenuItem"), f => true, f => f.Text));
                }
                finally
                {
                    // Restored even when the assert fails, since the other update tests expect the
                    // seeded version.
                    SetVersion(seeded, changelog);
                }

                // The about box shows the product name, then Версия and the same informational
                // version read above.
                Assert.Equal($"{desktop.GetCustomAttribute<AssemblyProductAttribute>().Product} Версия {version}", Modal(() => Click(main, "help_AboutMenuItem"),
                    f => f is AboutForm, f => StandIn.Field<Control>(f, "lblProductName").Text + " " + StandIn.Field<Control>(f, "lblVersion").Text));
            }
        }

        [Fact]
        public void UpdaterWaitsForAnAppItDidNotStartThenInstallsThePackage()
        {
            // An orphaned sleep: not the updater's child, as the desktop is not.
            var sh = Process.Start(new ProcessStartInfo("sh", "-c \"sleep 2 & echo $!\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // The shell prints the background sleep's pid. The updater thus waits on a process
            // that is neither its child nor this test's, and that lives about 2 s.
            var app = Process.GetProcessById(int.Parse(sh.StandardOutput.ReadLine()));
            var target = NewDir();
            // The package comes from StandIn's host and must land in target only after the process
            // with app.Id has exited.
            using (var form = new UpdateForm(StandIn.Host + "/upload/client/package.zip", target, app.Id, Path.Combine(NewDir(), "t"), "absent.exe"))
            {
                form.Show();
                var watch = Stopwatch.StartNew();
                // One second in, the sleep still runs, so nothing may be installed yet.
                StandIn.Pump(() => watch.ElapsedMilliseconds > 1000);
                Assert.False(app.HasExited);
                Assert.Empty(Directory.GetFiles(target));

                // Done within the updater's 10 s wait (past it, it would ask for a manual download).
                Assert.True(StandIn.Pump(() => form.IsDisposed || watch.ElapsedMilliseconds > 9000) && form.IsDisposed);
                // The install came after the sleep ended.
                Assert.True(app.HasExited);
                Assert.True(File.Exists(Path.Combine(target, "Trading.Desktop.exe")));
            }
            Directory.Delete(target, true);
        }

        [Fact]
        public void UpdateAfterTheUpdateJobFailedToReachTheMetadataDoesNotThrow()
        {
            var url = AppSettings.UpdaterUrl;
            try
            {
                // Port 9 on the loopback, so the job's metadata request cannot succeed.
                AppSettings.UpdaterUrl = "http://127.0.0.1:9/upload/client/updater.json";
                var check = new UpdaterJob().Execute(null);
                Assert.True(StandIn.Pump(() => check.IsCompleted));
                // Called after that failed check; the test passes as long as this call does not
                // throw.
                UpdaterHelper.DownloadAndUpdate();
            }
            finally
            {
                AppSettings.UpdaterUrl = url;
            }
        }

        [Fact]
        public void UpdaterStartedWithoutAnAppInstallsThePackage()
        {
            var target = NewDir();
            // A null process id: there is no app to wait for.
            using (var form = new UpdateForm(StandIn.Host + "/upload/client/package.zip", target, null, Path.Combine(NewDir(), "t"), "absent.exe"))
            {
                form.Show();
                var watch = Stopwatch.StartNew();
                // Nothing to wait for: done well before the updater's 10 s wait would ask for a manual download.
                Assert.True(StandIn.Pump(() => form.IsDisposed || watch.ElapsedMilliseconds > 9000) && form.IsDisposed);
                Assert.True(File.Exists(Path.Combine(target, "Trading.Desktop.exe")));
            }
            Directory.Delete(target, true);
        }

        /// <summary>
        /// Sets the language and the start-with-system box on a fresh options form, then confirms
        /// with OK, the path that stores them.
        /// </summary>
        private static void Options(string language, bool startup)
        {
            using (var form = new OptionsForm())
            {
                form.Show();
                // Combo items follow the order of LocalizeHelper.Cultures' keys, so a key's
                // position selects its item; an unknown key gives -1.
                StandIn.Field<ComboBox>(form, "cbxLanguage").SelectedIndex = LocalizeHelper.Cultures.Keys.ToList().IndexOf(language);
                StandIn.Field<CheckBox>(form, "chbStartup").Checked = startup;
                StandIn.Field<Button>(form, "btnOK").PerformClick();
            }
        }

        [Fact]
        public void OptionsKeepTheLanguageInTheSettingsAndStartWithSystemInTheRegistry()
        {
            // The generated settings class is reached through reflection on the desktop assembly
            // and its static Default property.
            var settings = (ApplicationSettingsBase)typeof(OptionsForm).Assembly.GetType("Trading.Desktop.Properties.Settings").GetProperty("Default").GetValue(null);
            var language = (string)settings["DefaultLanguage"];
            // The start-with-system state before the test; it is restored and checked at the end.
            var startup = RegisterHelper.HasStartup;
            var thread = System.Threading.Thread.CurrentThread;
            // Saved because choosing a language can change the thread's cultures, and the finally
            // block puts both back for later tests.
            var culture = (thread.CurrentCulture, thread.CurrentUICulture);
            try
            {
                Options("en", true);
                // Reload rereads the stored values, so the assert sees what OK persisted.
                settings.Reload();
                Assert.Equal("en", settings["DefaultLanguage"]);
                // Start with system lives in the current user's Run key, as a value named
                // SpotTrading holding the executable path.
                using (var run = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
                    Assert.Equal(Application.ExecutablePath, run.GetValue("SpotTrading"));
                // A new form loads both choices back from where they were stored.
                using (var again = new OptionsForm())
                {
                    Assert.Equal("en", ((KeyValuePair<string, string>)StandIn.Field<ComboBox>(again, "cbxLanguage").SelectedItem).Key);
                    Assert.True(StandIn.Field<CheckBox>(again, "chbStartup").Checked);
                }
            }
            finally
            {
                // An empty saved language is restored as ru.
                Options(string.IsNullOrEmpty(language) ? "ru" : language, startup);
                (thread.CurrentCulture, thread.CurrentUICulture) = culture;
            }
            Assert.Equal(startup, RegisterHelper.HasStartup);
        }

        [Fact]
        public void OnlineChatHandsTheChatUrlToTheShell()
        {
            // A script in place of the address shows what the shell was asked to open.
            var dir = NewDir();
            var chat = Path.Combine(dir, "chat");
            // The script only creates the file opened in dir, so that file's existence shows the
            // shell ran the chat address.
            File.WriteAllText(chat, $"#!/bin/sh\ntouch '{dir}/opened'\n");
            // The script must be executable for the shell to run it by path.
            Process.Start("chmod", $"+x \"{chat}\"").WaitForExit();
            var url = AppSettings.ChatUrl;
            try
            {
                // ChatUrl is a shared static, so finally restores it for the other tests.
                AppSettings.ChatUrl = chat;
                using (var main = new MainForm())
                    Click(main, "onlineChatToolStripMenuItem");
                // The shell runs the script apart from the click, so the marker is waited for.
                Assert.True(StandIn.Pump(() => File.Exists(Path.Combine(dir, "opened"))));
            }
            finally
            {
                AppSettings.ChatUrl = url;
            }
        }

        [Fact]
        public void MainWindowSizeAndPositionAreRememberedAcrossStarts()
        {
            // OnResizeEnd is protected on Form, so it is called through reflection to end a resize
            // as a user drag would; the window stores its bounds there.
            var resizeEnd = typeof(Form).GetMethod("OnResizeEnd", BindingFlags.Instance | BindingFlags.NonPublic);
            var bounds = new Rectangle(40, 30, 900, 600);
            Rectangle before;
            using (var main = MainWindowTests.Open("trader1", "pass1"))
            {
                before = main.Bounds;
                // Bounds set on a maximised window only change its restore bounds, so the window
                // is made normal first.
                main.WindowState = FormWindowState.Normal;
                main.Bounds = bounds;
                resizeEnd.Invoke(main, new object[] { EventArgs.Empty });
            }
            using (var main = MainWindowTests.Open("trader1", "pass1"))
            {
                // A new window for the same user opens at the stored bounds.
                Assert.Equal(bounds, main.Bounds);
                // Storing the earlier bounds again leaves the next window as it was before this
                // test.
                main.Bounds = before;
                resizeEnd.Invoke(main, new object[] { EventArgs.Empty });
            }
        }

        [Fact]
        public void MainWindowReplacedAtTheNextSignInStopsItsHubs()
        {
            using (var login = new LoginForm())
            {
                login.Show();
                // Signs in through the same login form each time, as signing in again after
                // log-out does; _mainForm is the window it created.
                MainForm SignIn()
                {
                    StandIn.Field<TextBox>(login, "tbxUserName").Text = "trader2";
                    StandIn.Field<TextBox>(login, "tbxPassword").Text = "pass2";
                    StandIn.Field<Button>(login, "btnLogin").PerformClick();
                    Assert.True(StandIn.Pump(() => StandIn.Field<MainForm>(login, "_mainForm")?.Visible == true));
                    return StandIn.Field<MainForm>(login, "_mainForm");
                }
                var first = SignIn();
                // Log out returns to the login form. The first window is expected to be disposed
                // once the next sign-in replaces it.
                Click(first, "file_LogOutMenuItem");
                using (var second = SignIn())
                {
                    Assert.True(first.IsDisposed);
                    // Gathers all five hub connections of the old window: three private fields and
                    // two public properties.
                    var hubs = new[] { "_portalWSConnection", "_relationWSConnection", "_sessionWSConnection" }
                        .Select(f => StandIn.Field<HubConnection>(first, f)).Concat(new[] { first.TradingWSConnection, first.TimerWSConnection });
                    // Every old hub must reach Disconnected, while the new window's timer hub is
                    // connected, so stopping applies per window.
                    Assert.True(StandIn.Pump(() => hubs.All(h => h.State == HubConnectionState.Disconnected)));
                    Assert.Equal(HubConnectionState.Connected, second.TimerWSConnection.State);
                }
            }
        }
    }
}
