/*
 * Entry point of the updater: parses paired command-line switches and, when a package URL and
 * target folder are present, runs UpdateForm with them; otherwise it shows an error box and exits.
 */
using System;
using System.Windows.Forms;

namespace Trading.Update
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (LoadArguments(
                    args,
                    out var packageUrl,
                    out var targetDir,
                    out var appProcessId,
                    out var tempDir,
                    out var startFile))
            {
                Application.Run(new UpdateForm(packageUrl, targetDir, appProcessId, tempDir, startFile));
            }
            else
            {
                MessageBox.Show("Invalid arguments", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static bool LoadArguments(string[] args, out string packageUrl, out string targetDir, out int? appProcessId, out string tempDir, out string startFile)
        {
            packageUrl = targetDir = tempDir = startFile = null;
            appProcessId = null;

            // Arguments come in switch/value pairs, so an odd count cannot be parsed.
            if (args.Length % 2 != 0)
            {
                return false;
            }

            for (var i = 0; i < args.Length; i+=2)
            {
                // Unknown switches are skipped together with their value, and a repeated switch
                // keeps its last value.
                switch (args[i])
                {
                    case "-p":
                        packageUrl = args[i + 1];
                        break;
                    case "-d":
                        targetDir = args[i + 1];
                        break;
                    case "-a":
                        {
                            // A non-numeric process id leaves appProcessId null rather than
                            // failing the parse.
                            if (int.TryParse(args[i + 1], out var pid))
                            {
                                appProcessId = pid;
                            }

                            break;
                        }
                    case "-t":
                        tempDir = args[i + 1];
                        break;
                    case "-s":
                        startFile = args[i + 1];
                        break;
                    default:
                        continue;
                }
            }

            // Only -p and -d are required; e.g. '-p url -d dir' succeeds, while '-d dir -t tmp'
            // returns false.
            return !(packageUrl is null) && !(targetDir is null);
        }
    }
}
