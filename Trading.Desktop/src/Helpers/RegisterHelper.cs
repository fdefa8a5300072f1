/*
 * Turns launching at Windows sign-in on or off for the current user. It adds or removes a
 * "SpotTrading" value under the Run registry key, holding the path of the executable.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Trading.Desktop.Helpers
{
    public static class RegisterHelper
    {
        private static readonly RegistryKey _registryKey;

        static RegisterHelper()
        {
            try
            {
                // CreateSubKey opens the key writable and creates it if absent. If this fails the
                // key stays null, and then HasStartup reads false and ignores any set.
                _registryKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            }
            catch
            {
                _registryKey = null;
            }
        }

        public static bool HasStartup
        {
            get => _registryKey != null && _registryKey.GetValue("SpotTrading") != null;
            set
            {
                if (_registryKey == null)
                    return;

                if (value)
                    _registryKey.SetValue("SpotTrading", Application.ExecutablePath);
                else
                    _registryKey.DeleteValue("SpotTrading", false);
            }
        }
    }
}
