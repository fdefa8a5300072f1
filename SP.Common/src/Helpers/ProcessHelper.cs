using System.Diagnostics;

namespace SP.Common.Helpers
{
    public static class ProcessHelper
    {
        /// <summary>
        /// Runs a command without a window and waits for it; a command that is missing or fails is
        /// ignored.
        /// </summary>
        public static void SilentCommand(string fileName, string arguments)
        {
            try
            {
                var info = new ProcessStartInfo(fileName, arguments)
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                using (var process = Process.Start(info))
                {
                    process?.WaitForExit();
                }
            }
            catch
            {
            }
        }
    }
}
