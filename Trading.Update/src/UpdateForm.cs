/*
 * Drives the update in stages on one form. It waits for the running application to exit, downloads
 * the package zip into a temp folder, extracts it there, copies the extracted tree over the target
 * folder, then launches the start file and closes. OnLoad's two tasks hand off through
 * _appProcessWaiter; the WebClient completion event starts the BackgroundWorker, whose completion
 * launches the app. Handlers raised off the UI thread reach controls through SafeInvoke. Cancel
 * stops whichever stage is busy, and closing the form tries to delete the temp folder.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Trading.Update
{
    public partial class UpdateForm : Form
    {
        /// <summary>
        /// The download is saved under this name inside the temp folder, and its name without
        /// extension is also the extraction folder.
        /// </summary>
        private const string _packageFileName = "client.zip";
        
        /// <summary>
        /// Set once the primary application is known to be gone; the download task waits on it.
        /// </summary>
        private readonly ManualResetEvent _appProcessWaiter = new ManualResetEvent(false);

        private readonly WebClient _webClient;
        private readonly Uri _packageUri;
        private readonly string _targetDir;
        private readonly int? _primaryAppPid;
        private readonly string _startFile;
        private readonly DirectoryInfo _tempPath;
        private readonly string _packageFile;
        private readonly BackgroundWorker _installWorker;

        public UpdateForm(string packageUrl, string targetDir, int? primaryAppPid, string tempDir, string startFile)
        {
            InitializeComponent();

            _packageUri = new Uri(packageUrl);
            _targetDir = targetDir;
            _primaryAppPid = primaryAppPid;
            _startFile = startFile;
            // Without -t a random subfolder of the system temp path is used; CreateDirectory also
            // accepts an existing folder.
            _tempPath = Directory.CreateDirectory(tempDir ?? Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            _packageFile = Path.Combine(_tempPath.FullName, _packageFileName);

            _webClient = new WebClient();
            _webClient.DownloadProgressChanged += WebClient_DownloadProgressChanged;
            _webClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;

            // Progress and cancellation are enabled because InstallWorker_DoWork reports
            // percentages and checks CancellationPending.
            _installWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            _installWorker.DoWork += InstallWorker_DoWork;
            _installWorker.ProgressChanged += InstallWorker_ProgressChanged;
            _installWorker.RunWorkerCompleted += InstallWorker_RunWorkerCompleted;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Watches the primary process for up to 10 seconds; if it has not exited by then, the
            // event is never set by this task.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Mono's WaitForExit returns at once for a process it did not start; HasExited is watched instead.
                    var app = Process.GetProcessById(_primaryAppPid.Value);
                    if (SpinWait.SpinUntil(() => app.HasExited, 10*1000))
                    {
                        _appProcessWaiter.Set();
                    }
                }
                catch (ArgumentException)
                {
                    // process is not running
                    _appProcessWaiter.Set();
                }
                catch
                {
                    // no process id given, or the process cannot be watched
                    _appProcessWaiter.Set();
                }
            });

            Task.Factory.StartNew(() =>
            {
                // Runs alongside the watcher, so both 10-second limits overlap; a timeout here
                // offers the manual download instead of installing while the application may still
                // be running.
                if (_appProcessWaiter.WaitOne(10 * 1000))
                {
                    this.SafeInvoke(() =>
                    {
                        cancelButton.Enabled = true;
                        // The download is started on the UI thread through SafeInvoke, and its
                        // progress and completion events feed the handlers below.
                        _webClient.DownloadFileAsync(_packageUri, _packageFile);
                    });
                }
                else
                {
                    this.SafeInvoke(() =>
                    {
                        cancelButton.Enabled = true;
                        downloadManualButton.Visible = true;
                        MessageBox.Show(this, "Please, make sure the application is closed safely and download it manually.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    });
                }
            }); 
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            CleanUp();
            base.OnClosing(e);
        }

        /// <summary>
        /// Marshals to the UI thread when called from a worker or task thread; Invoke blocks the
        /// caller until the action finishes.
        /// </summary>
        private void SafeInvoke(Action action)
        {
            if (InvokeRequired) Invoke(action);
            else action();
        }

        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) => SafeInvoke(() =>
        {
            downloadPercentLabel.Text = $"{e.ProgressPercentage} %";
            // WebClient reports 0 to 100, which matches the bar's default range.
            downloadProgressBar.Value = e.ProgressPercentage;
            downloadPercentLabel.Update();
            downloadProgressBar.Update();
        });

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e) => SafeInvoke(() =>
        {
            // a cancelled download also carries an error (the request was canceled)
            if (e.Error != null && !e.Cancelled)
            {
                downloadPercentLabel.Text = "failed";
                downloadPercentLabel.ForeColor = System.Drawing.Color.Red;
                MessageBox.Show(this, "Failed on download application, please download it manually.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                downloadManualButton.Visible = true;
            }
            else if (e.Cancelled)
            {
                Close();
            }
            else
            {
                downloadPercentLabel.Text = "done";
                downloadProgressBar.Value = 100;
                // Installation starts only after a download that neither failed nor was cancelled.
                _installWorker.RunWorkerAsync();
            }
        });

        private void InstallWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;

            // Extracts to <temp>\client, beside the downloaded client.zip.
            var source = Path.Combine(_tempPath.FullName, Path.GetFileNameWithoutExtension(_packageFileName));

            // Extraction fills 0–50 % and copying 50–100 %: extraction at 60 % reports 30, and
            // copying at 60 % reports 80.
            IOHelper.ExtractToDirectory(_packageFile, source, p => worker.ReportProgress(p / 2));

            // Cancellation is only checked between the two phases; a running extraction or copy is
            // not interrupted.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            IOHelper.CopyFiles(source, _targetDir, p => worker.ReportProgress(50 + p / 2));
        }

        private void InstallWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) => SafeInvoke(() =>
        {
            installPercentLabel.Text = $"{e.ProgressPercentage} %";
            installProgressBar.Value = e.ProgressPercentage;
            installPercentLabel.Update();
            installProgressBar.Update();
        });

        private void InstallWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => SafeInvoke(() =>
        {
            // An exception thrown in DoWork arrives here as e.Error, and Error is tested before
            // Cancelled.
            if (e.Error != null)
            {
                installPercentLabel.Text = "failed";
                installPercentLabel.ForeColor = System.Drawing.Color.Red;
                MessageBox.Show(this, "Failed on install application, please download it manually and extract.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                downloadManualButton.Visible = true;
            }
            else if (e.Cancelled)
            {
                Close();
            }
            else
            {
                installPercentLabel.Text = "done";
                cancelButton.Enabled = false;

                try
                {
                    // The start file is resolved inside the target folder; if it does not exist
                    // the form closes without launching anything.
                    var startFile = Path.Combine(_targetDir, _startFile);

                    if (File.Exists(startFile))
                    {
                        installPercentLabel.Text = "starting applicaton...";
                        // Waits at most 2 seconds for the started process before closing.
                        Process.Start(startFile).WaitForExit(2000);
                    }
                }
                finally
                {
                    // Close runs even if starting the application throws.
                    installPercentLabel.Text = "completing...";
                    Close();
                }
            }
        });

        /// <summary>
        /// Deletes the temp folder together with the package and the extracted files; errors such
        /// as locked files are ignored.
        /// </summary>
        private void CleanUp()
        {
            try
            {
                Directory.Delete(_tempPath.FullName, true);
            }
            catch { }
        }

        /// <summary>
        /// Cancels whichever stage is running, install first; cancelled stages close the form from
        /// their completion handlers, and when nothing runs it closes directly.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (_installWorker.IsBusy)
            {
                _installWorker.CancelAsync();
            }
            else if (_webClient.IsBusy)
            {
                _webClient.CancelAsync();
            }
            else
            {
                Close();
            }
        }

        private void downloadManualButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the package URL with the shell's default handler, then closes whether or
                // not that succeeded.
                Process.Start(_packageUri.AbsoluteUri);
            }
            finally
            {
                Close();
            }
        }
    }
}
