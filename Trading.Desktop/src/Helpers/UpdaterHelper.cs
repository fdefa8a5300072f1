/*
 * Checks for newer releases and launches the external updater. CheckVersion downloads JSON
 * metadata into a shared static field, compares its version with the running product version,
 * records NewVersion and raises NewVersionAppeared on a background task. GetReleaseNotes and
 * DownloadAndUpdate then read their URLs from that same field, so they only work after a
 * successful check. RunApp picks the first window: the updater form when a mandatory newer release
 * exists, otherwise the login form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Trading.Desktop.Forms;
using Trading.Desktop.Models;

namespace Trading.Desktop.Helpers
{
    public class UpdaterHelper
    {
        private static readonly string _primaryAppFile = "Trading.Desktop.exe";

        /// <summary>
        /// The first entry must stay the updater executable, because DownloadAndUpdate launches the
        /// first file it copies.
        /// </summary>
        private static readonly string[] _updateToolFiles =
        {
            "Trading.Update.exe",
            "Trading.Update.exe.config",
            // The updater reads its images through System.Resources.Extensions (with its System.Memory and Unsafe).
            "System.Resources.Extensions.dll",
            "System.Memory.dll",
            "System.Runtime.CompilerServices.Unsafe.dll",
        };

        private static UpdaterMetadata _metadata = null;

        /// <summary>
        /// Any failure, such as an unreachable URL or unreadable JSON, leaves _metadata null, which
        /// the other methods treat as having no update information.
        /// </summary>
        private static async Task LoadMetadata()
        {
            try
            {
                var url = Core.AppSettings.UpdaterUrl;
                using HttpClient client = new HttpClient(ProxyHelper.Http1Handler);
                var response = await client.GetAsync(url);
                var content = await response.Content.ReadAsStringAsync();
                _metadata = JsonConvert.DeserializeObject<UpdaterMetadata>(content);
            }
            catch (Exception)
            {
                _metadata = null;
            }
        }

        public static Version NewVersion { get; private set; }

        public static event EventHandler NewVersionAppeared;

        public static void DownloadAndUpdate()
        {
            try
            {
                var basePath = AppDomain.CurrentDomain.BaseDirectory;
                // The updater runs from a copy in a fresh temporary folder and is given the
                // install folder through -d, so it is not running from the directory it updates.
                var tempDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
                string executable = null;
                foreach (var filename in _updateToolFiles)
                {
                    var filePath = Path.Combine(tempDir.FullName, filename);
                    // Keeps only the first path, which is that of Trading.Update.exe.
                    executable = executable ?? filePath;
                    File.Copy(Path.Combine(basePath, filename), filePath, true);
                }

                var startInfo = new ProcessStartInfo
                {
                    FileName = executable,
                    Arguments =
                        $"-p \"{_metadata.Url}\" -a {Process.GetCurrentProcess().Id} -t \"{tempDir.FullName}\" -d \"{basePath.TrimEnd('\\')}\" -s \"{_primaryAppFile}\"",
                    UseShellExecute = true,
                };
                Process.Start(startInfo);
            }
            catch (Exception)
            {
                // Without metadata (its last load failed) there is no package address to open.
                if (_metadata != null)
                    Process.Start(new ProcessStartInfo(_metadata.Url) {UseShellExecute = true});
            }
        }

        /// <summary>
        /// Returns null when no metadata is loaded. A non-success HTTP status throws
        /// HttpRequestException.
        /// </summary>
        public static async Task<string> GetReleaseNotes()
        {
            if (_metadata == null)
                return null;
            using HttpClient client = new HttpClient(ProxyHelper.Http1Handler);
            var response = await client.GetAsync(_metadata.Changelog);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }

        public static async Task<bool> CheckVersion(bool mandatoryOnly = false)
        {
            await LoadMetadata();
            if (_metadata == null)
                return false;

            // Both the running and the remote version must parse; otherwise the result is false.
            if (Version.TryParse(Application.ProductVersion, out var current) &&
                Version.TryParse(_metadata.Version, out var remote))
            {
                if (remote > current)
                {
                    // The event is raised once for each new remote version rather than on every
                    // check. It runs on a thread-pool thread, so UI handlers have to marshal back,
                    // for example with SafeInvoke.
                    if (NewVersion != remote)
                    {
                        NewVersion = remote;
                        if (NewVersionAppeared != null)
                            Task.Factory.StartNew(() => { NewVersionAppeared.Invoke(typeof(UpdaterHelper), EventArgs.Empty); });
                    }

                    return _metadata.Mandatory || !mandatoryOnly;
                }
            }

            return false;
        }

        public static void ShowUpdateInfo(IWin32Window owner)
        {
            using var form = new UpdaterForm();
            form.ShowDialog(owner);
        }

        public static void RunApp()
        {
            // Blocks the calling thread on the network check before any message loop runs. A
            // failed check falls through to the login form.
            if (CheckVersion(true).GetAwaiter().GetResult())
            {
                var updater = new UpdaterForm {StartPosition = FormStartPosition.CenterScreen};
                Application.Run(updater);
            }
            else
            {
                Application.Run(new LoginForm());
            }
        }
    }
}
