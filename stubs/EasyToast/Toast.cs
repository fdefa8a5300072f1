// Stand-in for the EasyToast toast library, written from Trading.Desktop's callers only: ToastBuilder makes a
// Toast for a form; Show() opens a small borderless window near the form's bottom-right corner with the title and
// text, which closes itself after the duration (or when clicked).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace EasyToast
{
    /// <summary>How long a toast stays; the value is in seconds.</summary>
    public enum Duration { Seconds = 5 }

    public class Toast
    {
        internal Form Owner;
        internal string Title = "";
        internal string Description = "";
        internal Duration Duration = Duration.Seconds;
        internal bool Muted;

        public void Show()
        {
            if (Owner != null && Owner.IsHandleCreated && Owner.InvokeRequired)
            {
                Owner.BeginInvoke(new Action(Show));
                return;
            }
            if (!Muted) SystemSounds.Asterisk.Play();
            new ToastWindow(this).Show();
        }
    }

    public static class ToastBuilder
    {
        public static Toast Create(Form form) => new Toast { Owner = form };
        public static Toast SetTitle(this Toast toast, string title) { toast.Title = title ?? ""; return toast; }
        public static Toast SetDescription(this Toast toast, string description) { toast.Description = description ?? ""; return toast; }
        public static Toast SetDuration(this Toast toast, Duration duration) { toast.Duration = duration; return toast; }
        public static Toast SetMuting(this Toast toast, bool muted) { toast.Muted = muted; return toast; }
    }

    internal class ToastWindow : Form
    {
        private const int ToastWidth = 320;
        private static readonly List<ToastWindow> Open = new List<ToastWindow>();
        private readonly Timer _timer = new Timer();

        public ToastWindow(Toast toast)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(45, 45, 48);
            ForeColor = Color.White;
            Padding = new Padding(12, 8, 12, 10);
            var title = new Label { Text = toast.Title, Dock = DockStyle.Top, Height = 22, Font = new Font(Font.FontFamily, 10f, FontStyle.Bold) };
            var text = new Label { Text = toast.Description, Dock = DockStyle.Fill };
            Controls.Add(text);
            Controls.Add(title);
            var textHeight = TextRenderer.MeasureText(toast.Description, Font, new Size(ToastWidth - 24, 0), TextFormatFlags.WordBreak).Height;
            Size = new Size(ToastWidth, Math.Min(200, 44 + textHeight));

            var area = toast.Owner != null && toast.Owner.Visible && toast.Owner.WindowState != FormWindowState.Minimized
                ? toast.Owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            int offset = 0;
            foreach (var w in Open) offset += w.Height + 8;
            Location = new Point(area.Right - Width - 16, area.Bottom - Height - 40 - offset);

            _timer.Interval = (int)toast.Duration * 1000;
            _timer.Tick += (s, e) => Close();
            foreach (Control c in new Control[] { this, title, text }) c.Click += (s, e) => Close();
            Open.Add(this);
        }

        protected override bool ShowWithoutActivation => true;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _timer.Dispose();
            Open.Remove(this);
            base.OnFormClosed(e);
        }
    }
}
