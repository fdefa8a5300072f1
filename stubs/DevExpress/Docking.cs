// Stand-in for DevExpress XtraBars docking (DevExpress.XtraBars.Docking: DockManager, DockPanel, FloatForm and their event
// args; the DevExpress.XtraBars.Docking2010 namespaces the desktop imports), written from Trading.Desktop's callers
// only: a panel docks into the manager's Form with System.Windows.Forms docking (a splitter beside side panels) or
// floats in its own window; its caption bar floats/docks it and closes (hides) it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }
    public enum LayoutOrientation { Default, Horizontal, Vertical }

    public class DockPanelEventArgs(DockPanel panel) : EventArgs
    {
        public DockPanel Panel { get; } = panel;
    }

    public class EndDockingEventArgs(DockPanel panel) : DockPanelEventArgs(panel) { }

    /// <summary>Raised before a panel docks; Cancel keeps it where it is.</summary>
    public class DockingEventArgs(DockPanel panel, DockingStyle dock) : DockPanelEventArgs(panel)
    {
        public DockingStyle Dock { get; } = dock;
        public bool Cancel { get; set; }
    }

    /// <summary>The panel's client area: hosted controls go in here, so their Parent.Parent is the DockPanel.</summary>
    public class ControlContainer : Panel { }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager(IContainer container) { container?.Add(this); }

        public ContainerControl Form { get; set; }
        /// <summary>
        /// In this stub, TopZIndexControls is only held, and Arrange never reads it. In DevExpress
        /// it names control classes that dock panels must not cover.
        /// </summary>
        public StringCollection TopZIndexControls { get; } = new StringCollection();
        public List<DockPanel> Panels { get; } = new List<DockPanel>();
        public event EventHandler<DockingEventArgs> Docking;
        public event EventHandler<EndDockingEventArgs> EndDocking;
        public event EventHandler<DockPanelEventArgs> ClosedPanel;

        public DockPanel AddPanel(DockingStyle dock)
        {
            var panel = new DockPanel(this);
            Panels.Add(panel);
            panel.Dock = dock;
            return panel;
        }

        internal bool RaiseDocking(DockPanel panel, DockingStyle dock)
        {
            var e = new DockingEventArgs(panel, dock);
            Docking?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseEndDocking(DockPanel panel) => EndDocking?.Invoke(this, new EndDockingEventArgs(panel));
        internal void RaiseClosed(DockPanel panel) => ClosedPanel?.Invoke(this, new DockPanelEventArgs(panel));

        /// <summary>
        /// Orders the form's controls for WinForms docking: loose controls on top, then Fill panels, then side panels
        /// (older ones inner, each with its splitter on the inner side), then the form's own docked bars (menu, status).
        /// </summary>
        internal void Arrange()
        {
            if (Form == null) return;
            var all = Form.Controls.Cast<Control>().ToList();
            var splitters = Panels.Select(p => p.Splitter).Where(s => s != null).ToList();
            var sides = Panels.Where(p => p.Parent == Form && p.Dock != DockingStyle.Fill)
                .SelectMany(p => p.Splitter != null ? new Control[] { p.Splitter, p } : new Control[] { p });
            var order = all.Where(c => c.Dock == DockStyle.None && !(c is DockPanel))
                .Concat(all.Where(c => c is DockPanel p && p.Dock == DockingStyle.Fill))
                .Concat(sides)
                .Concat(all.Where(c => c.Dock != DockStyle.None && !(c is DockPanel) && !splitters.Contains(c))).ToList();
            for (int i = 0; i < order.Count; i++) Form.Controls.SetChildIndex(order[i], i);
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas DevExpress batches its layout
        /// between them.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The window a floating panel sits in.</summary>
    public class FloatForm : Form
    {
        /// <summary>
        /// Under Mono a change on a shown form recreates its handle, and the user controls it hosts raise Load again
        /// (Windows keeps them created): they wait outside the form meanwhile.
        /// </summary>
        public new bool ShowInTaskbar
        {
            get => base.ShowInTaskbar;
            set
            {
                var hosted = Controls.Cast<Control>().ToArray();
                Controls.Clear();
                base.ShowInTaskbar = value;
                Controls.AddRange(hosted);
            }
        }
    }

    public class DockPanel : Panel
    {
        private const int CaptionHeight = 20;
        private readonly DockManager _manager;
        private DockingStyle _dock = (DockingStyle)(-1);
        private DockingStyle _lastDocked = DockingStyle.Right;
        private DockVisibility _visibility = DockVisibility.Visible;
        private FloatForm _floatForm;
        private Size _floatSize = new Size(300, 200);
        private Point _floatLocation = new Point(100, 100);
        internal Splitter Splitter;

        internal DockPanel(DockManager manager)
        {
            _manager = manager;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Size = new Size(200, 200);
            Padding = new Padding(1, CaptionHeight, 1, 1);
            ControlContainer = new ControlContainer { Dock = DockStyle.Fill };
            Controls.Add(ControlContainer);
        }

        public ControlContainer ControlContainer { get; }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        /// <summary>
        /// In this stub, FloatVertical and ChildPanelOrientation are only stored and nothing reads
        /// them, unlike DevExpress, where they shape the layout of floating and child panels.
        /// </summary>
        public bool FloatVertical { get; set; }
        public LayoutOrientation ChildPanelOrientation { get; set; }

        /// <summary>The window the panel floats in (null while docked).</summary>
        public FloatForm FloatForm => _floatForm;

        public Size FloatSize { get => _floatSize; set { _floatSize = value; if (_floatForm != null) _floatForm.Size = value; } }
        public Point FloatLocation { get => _floatLocation; set { _floatLocation = value; if (_floatForm != null) _floatForm.Location = value; } }
        public new DockingStyle Dock { get => _dock; set => SetDock(value); }

        public DockVisibility Visibility
        {
            get => _visibility;
            set
            {
                _visibility = value;
                // In this stub, AutoHide counts as shown and the panel stays fully docked, unlike
                // DevExpress, which collapses an auto-hidden panel to a tab at the form's edge.
                bool shown = value != DockVisibility.Hidden;
                if (_floatForm != null) _floatForm.Visible = shown;
                else Visible = shown;
                if (Splitter != null) Splitter.Visible = shown && _floatForm == null;
            }
        }

        /// <summary>Docks the panel on that side of the form, next to the given panel.</summary>
        public void DockTo(DockPanel panel, DockingStyle dock) => Dock = dock;

        /// <summary>Hides the panel (it stays in Panels with its controls) and raises ClosedPanel.</summary>
        public void Close()
        {
            Visibility = DockVisibility.Hidden;
            _manager.RaiseClosed(this);
        }

        public new void Hide() => Visibility = DockVisibility.Hidden;

        private void SetDock(DockingStyle value)
        {
            if (value == _dock) return;
            _dock = value;
            if (value == DockingStyle.Float)
            {
                Splitter?.Dispose();
                Splitter = null;
                _floatForm = new FloatForm
                {
                    FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual,
                    Text = Text, Size = _floatSize, Location = _floatLocation, Owner = _manager.Form?.FindForm()
                };
                _floatForm.FormClosing += (s, e) =>
                {
                    if (e.CloseReason != CloseReason.UserClosing) return;
                    e.Cancel = true;
                    Close();
                };
                base.Dock = DockStyle.Fill;
                _floatForm.Controls.Add(this);
                if (_visibility != DockVisibility.Hidden) _floatForm.Show();
            }
            else
            {
                _lastDocked = value;
                var floatForm = _floatForm;
                _floatForm = null;
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right : DockStyle.Fill;
                if (OriginalSize != Size.Empty) Size = OriginalSize;
                _manager.Form?.Controls.Add(this);
                floatForm?.Dispose();
                if (value == DockingStyle.Fill) { Splitter?.Dispose(); Splitter = null; }
                else
                {
                    Splitter ??= new Splitter();
                    Splitter.Dock = base.Dock;
                    _manager.Form?.Controls.Add(Splitter);
                }
                Visibility = _visibility;
                _manager.Arrange();
            }
        }

        /// <summary>Floats a docked panel, or docks a floating one back (unless a Docking handler cancels).</summary>
        private void ToggleFloat()
        {
            if (_dock == DockingStyle.Float)
            {
                if (!_manager.RaiseDocking(this, _lastDocked)) return;
                Dock = _lastDocked;
            }
            else
            {
                _floatLocation = PointToScreen(Point.Empty);
                _floatSize = Size;
                Dock = DockingStyle.Float;
            }
            _manager.RaiseEndDocking(this);
        }

        private Rectangle CloseBox => new Rectangle(Width - CaptionHeight, 2, CaptionHeight - 4, CaptionHeight - 4);
        private Rectangle FloatBox => new Rectangle(Width - 2 * CaptionHeight, 2, CaptionHeight - 4, CaptionHeight - 4);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_floatForm != null) _floatForm.Text = Text;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, CaptionHeight);
            TextRenderer.DrawText(g, Text, Font, new Rectangle(4, 0, Width - 2 * CaptionHeight - 6, CaptionHeight), SystemColors.ActiveCaptionText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            using (var pen = new Pen(SystemColors.ActiveCaptionText, 1.5f))
            {
                var c = Rectangle.Inflate(CloseBox, -4, -4);
                g.DrawLine(pen, c.Left, c.Top, c.Right, c.Bottom);
                g.DrawLine(pen, c.Left, c.Bottom, c.Right, c.Top);
                var f = Rectangle.Inflate(FloatBox, -4, -4);
                g.DrawRectangle(pen, f.X, f.Y + 2, f.Width - 2, f.Height - 2);
                g.DrawLine(pen, f.X + 2, f.Y, f.Right, f.Y);
            }
            ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            if (CloseBox.Contains(e.Location)) Close();
            else if (FloatBox.Contains(e.Location)) ToggleFloat();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Y < CaptionHeight && !CloseBox.Contains(e.Location) && !FloatBox.Contains(e.Location)) ToggleFloat();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _manager.Panels.Remove(this);
                Splitter?.Dispose();
                var floatForm = _floatForm;
                _floatForm = null;
                if (floatForm != null)
                {
                    floatForm.Controls.Remove(this);
                    floatForm.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

// The desktop imports these namespaces without using a type from them.
namespace DevExpress.XtraBars.Docking2010.Views
{
    /// <summary>
    /// This is an empty holder that only makes the namespace exist. In DevExpress, the Docking2010
    /// namespaces hold the document manager's types.
    /// </summary>
    internal static class NamespaceHolder { }
}

namespace DevExpress.XtraBars.Docking2010.Customization
{
    internal static class NamespaceHolder { }
}
