/*
 * Shows a short, muted toast with the given title and description, attached to the calling form
 * through an extension method.
 */
using System.Windows.Forms;
using EasyToast;

namespace Trading.Desktop.Helpers
{
    public static class ToastHelper
    {
        public static void Notify(this Form form, string title, string description)
        {
            var toast = ToastBuilder.Create(form);
            ToastBuilder.SetDescription(toast, description);
            ToastBuilder.SetTitle(toast, title);
            ToastBuilder.SetDuration(toast, Duration.Seconds);
            ToastBuilder.SetMuting(toast, true);
            toast.Show();
        }
    }
}
