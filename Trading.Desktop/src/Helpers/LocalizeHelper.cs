/*
 * Switches the application's language by setting the thread culture and rebuilding the DevExpress
 * editor localizer. It stores the code in user settings so that SetupDefault restores it at the
 * next start.
 */
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Trading.Desktop.Properties;

namespace Trading.Desktop.Helpers
{
    public static class LocalizeHelper
    {
        public static readonly IDictionary<string, string> Cultures =
            new Dictionary<string, string> {{"ru", "Русский"}, {"uz", "O'zbek"}, {"en", "English"}};

        public static void SetupDefault()
        {
            // With no saved language, the first entry of Cultures is used.
            ChangeLanguage(string.IsNullOrWhiteSpace(Settings.Default.DefaultLanguage)
                ? Cultures.ElementAt(0).Key
                : Settings.Default.DefaultLanguage);
        }

        public static void ChangeLanguage(string code)
        {
            // An unknown code throws here, before the thread or the settings are changed.
            var culture = new CultureInfo(code);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            // Recreated after the culture change so that DevExpress editor strings are taken for
            // the new UI culture.
            Localizer.Active = Localizer.CreateDefaultLocalizer();

            // Settings are written only when the code actually differs from the stored one.
            if (Settings.Default.DefaultLanguage == code) return;
            Settings.Default.DefaultLanguage = code;
            Settings.Default.Save();
        }
    }
}
