// Stand-in for the DevExpress WinForms suite's shared pieces: DevExpress.Utils (appearance, formats),
// .Utils.Behaviors, .Data, .XtraEditors (XtraForm, LabelControl, PanelControl, SimpleButton, SeparatorControl),
// .XtraEditors.Controls, .XtraEditors.Repository, .XtraWaitForm and .XtraBars.Navigation (accordion).
// Written from Trading.Desktop's callers only, on System.Windows.Forms; only what the desktop uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum ToolTipAnchor { Default }

    public class KeyShortcut(Keys key)
    {
        public Keys Key { get; } = key;
    }

    /// <summary>How a cell value becomes text: "n2", "{0:n2}", "dd.MM.yyyy HH:mm" and the like.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString) || !(value is IFormattable f)) return value.ToString();
            try { return FormatString.Contains("{0") ? string.Format(FormatString, value) : f.ToString(FormatString, null); }
            catch (FormatException) { return value.ToString(); }
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        private Color _backColor, _foreColor, _borderColor;
        private Font _font;
        internal event Action Changed;

        public Color BackColor { get => _backColor; set { _backColor = value; Changed?.Invoke(); } }
        public Color ForeColor { get => _foreColor; set { _foreColor = value; Changed?.Invoke(); } }
        public Color BorderColor { get => _borderColor; set { _borderColor = value; Changed?.Invoke(); } }
        public Font Font { get => _font; set { _font = value; Changed?.Invoke(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds) => DrawText(cache.Graphics, text, bounds);

        internal void DrawText(Graphics g, string text, Rectangle bounds)
        {
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter
                : TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(g, text ?? "", _font ?? Control.DefaultFont, Rectangle.Inflate(bounds, -3, 0),
                _foreColor.IsEmpty ? SystemColors.WindowText : _foreColor, flags);
        }

        /// <summary>Copies the set colours and font onto a control (labels, forms and panels follow their Appearance).</summary>
        internal void ApplyTo(Control control)
        {
            if (_font != null) control.Font = _font;
            if (!_foreColor.IsEmpty && _foreColor.A == 255) control.ForeColor = _foreColor;
            if (!_backColor.IsEmpty && _backColor.A == 255) control.BackColor = _backColor;
            control.Invalidate();
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>The drawing surface handed to custom-draw handlers.</summary>
    public class GraphicsCache(Graphics graphics)
    {
        public Graphics Graphics { get; } = graphics;
    }
}

namespace DevExpress.Utils.Behaviors
{
    /// <summary>
    /// This stub's BehaviorManager holds no behaviors and attaches nothing, while the DevExpress
    /// BehaviorManager attaches behaviors to controls.
    /// </summary>
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager(IContainer container) { container?.Add(this); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public class SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) : EventArgs
    {
        public CollectionChangeAction Action { get; } = action;
        public int ControllerRow { get; } = controllerRow;
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public enum Alignment { Default, Near, Center, Far }

    public class FormIconOptions(Form form)
    {
        public Icon Icon { get => form.Icon; set => form.Icon = value; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
            Appearance.Changed += () => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += () => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A panel with a one-pixel border (Appearance.BorderColor when set).</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            ResizeRedraw = true;
            Padding = new Padding(2);
            Appearance.Changed += () => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : Appearance.BorderColor, ButtonBorderStyle.Solid);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class SimpleButton : Button { }

    /// <summary>A horizontal line across the control.</summary>
    public class SeparatorControl : Control, ISupportInitialize
    {
        public SeparatorControl() { SetStyle(ControlStyles.ResizeRedraw, true); }
        public bool AutoSizeMode { get; set; }
        public Alignment LineAlignment { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            int y = LineAlignment == Alignment.Near ? 0 : LineAlignment == Alignment.Far ? Height - 1 : Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, Padding.Left, y, Width - Padding.Right, y);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum ButtonPredefines { Glyph, Ellipsis }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
    }

    /// <summary>One button of a button-edit cell; Index is its place among its item's buttons.</summary>
    public class EditorButton
    {
        internal EditorButtonCollection Owner;

        /// <summary>
        /// The four appearance objects, superTip and toolTipAnchor are taken and dropped in this
        /// stub, whereas the DevExpress EditorButton keeps them as its appearance, SuperTip and
        /// ToolTipAnchor properties.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions(); Shortcut = shortcut; ToolTip = toolTip; Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; }
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int Index => Owner?.IndexOf(this) ?? -1;

        internal EditorButton Copy() => new EditorButton(Kind, Caption, Width, Enabled, Visible, IsLeft,
            new EditorButtonImageOptions { Image = ImageOptions.Image }, Shortcut, null, null, null, null, ToolTip, Tag, null, ToolTipAnchor.Default);
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }

        protected override void InsertItem(int index, EditorButton item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
        }
    }

    public class ButtonPressedEventArgs(EditorButton button) : EventArgs
    {
        public EditorButton Button { get; } = button;
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>The editors' UI strings; the stand-in has one (default) set.</summary>
    public class Localizer
    {
        /// <summary>
        /// Active carries no strings in this stub, so setting it changes no text, unlike
        /// DevExpress, where the active localizer supplies the editors' captions and messages.
        /// </summary>
        public static Localizer Active { get; set; } = new Localizer();
        public static Localizer CreateDefaultLocalizer() => new Localizer();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>A cell editor description a grid column (or one cell, via CustomRowCellEdit) is drawn and clicked with.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public virtual object Clone() => new RepositoryItem { Name = Name, AutoHeight = AutoHeight };
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(EditorButton button) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));

        /// <summary>A copy with its own buttons that raises the same ButtonClick handlers.</summary>
        public override object Clone()
        {
            var copy = new RepositoryItemButtonEdit { Name = Name, AutoHeight = AutoHeight, TextEditStyle = TextEditStyle, ButtonClick = ButtonClick };
            foreach (var b in Buttons) copy.Buttons.Add(b.Copy());
            return copy;
        }
    }

    public class CheckBoxOptions
    {
        public Color SvgColorChecked { get; set; }
        public Color SvgColorGrayed { get; set; }
        public Color SvgColorUnchecked { get; set; }
    }

    public class CheckEditImageOptions
    {
        public Image ImageChecked { get; set; }
    }

    /// <summary>A check box cell for bool values.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A "please wait" panel: a spinner arc and the caption (and the description when shown).</summary>
    public class ProgressPanel : Control
    {
        /// <summary>
        /// Paints a fixed three-quarter arc with no animation, whereas the DevExpress ProgressPanel
        /// animates its wait indicator; AutoHeight, AutoWidth, BorderStyle and Appearance are
        /// stored but not read here.
        /// </summary>
        public ProgressPanel() { SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; }
        public bool AutoWidth { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public string Caption { get; set; } = "";
        public string Description { get; set; } = "";
        public bool ShowDescription { get; set; } = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var pen = new Pen(SystemColors.Highlight, 3)) e.Graphics.DrawArc(pen, 8, Height / 2 - 8, 16, 16, 0, 270);
            var text = ShowDescription && !string.IsNullOrEmpty(Description) ? Caption + "\n" + Description : Caption;
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(32, 0, Width - 32, Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter);
        }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public enum AccordionElementState { Collapsed, Expanded }
    public enum ElementStyle { Group, Item }
    public enum ElementPositionOnExpanding { Default, ScrollUp }
    public enum AccordionControlResizeMode { Default, InnerResizeZone }
    public enum ScrollBarMode { Default, Touch }

    public class ExpandStateChangingEventArgs(AccordionControlElement element, AccordionElementState newState) : CancelEventArgs
    {
        public AccordionControlElement Element { get; } = element;
        public AccordionElementState NewState { get; } = newState;
    }

    public class ExpandStateChangedEventArgs(AccordionControlElement element) : EventArgs
    {
        public AccordionControlElement Element { get; } = element;
    }

    public delegate void ExpandStateChangingEventHandler(object sender, ExpandStateChangingEventArgs e);
    public delegate void ExpandStateChangedEventHandler(object sender, ExpandStateChangedEventArgs e);

    public class AccordionContentContainer : Panel { }

    public class AccordionControlElement
    {
        private bool _expanded;
        internal AccordionControl Owner;

        public string Name { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Style is not read in this stub: every element is drawn as the same clickable header,
        /// whereas DevExpress lays out groups and items differently.
        /// </summary>
        public ElementStyle Style { get; set; }
        public bool VisibleInFooter { get; set; }
        public AccordionContentContainer ContentContainer { get; set; }

        /// <summary>Changing it raises the owner's ExpandStateChanging (cancelable) and ExpandStateChanged.</summary>
        public bool Expanded
        {
            get => _expanded;
            set
            {
                if (_expanded == value) return;
                if (Owner != null && !Owner.OnChanging(this, value)) return;
                _expanded = value;
                Owner?.OnChanged(this);
            }
        }
    }

    public class AccordionElementCollection(AccordionControl owner) : Collection<AccordionControlElement>
    {
        public void AddRange(AccordionControlElement[] elements) { foreach (var e in elements) Add(e); }

        protected override void InsertItem(int index, AccordionControlElement item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.PerformLayout();
        }
    }

    /// <summary>Elements as clickable header rows, each followed by its content container while expanded.</summary>
    public class AccordionControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 25;

        public AccordionControl()
        {
            Elements = new AccordionElementCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public AccordionElementCollection Elements { get; }
        /// <summary>
        /// These three modes are held but not read in this stub, and the control never scrolls when
        /// its elements overflow, unlike the DevExpress AccordionControl.
        /// </summary>
        public ElementPositionOnExpanding ElementPositionOnExpanding { get; set; }
        public AccordionControlResizeMode ResizeMode { get; set; }
        public ScrollBarMode ScrollBarMode { get; set; }
        public event ExpandStateChangingEventHandler ExpandStateChanging;
        public event ExpandStateChangedEventHandler ExpandStateChanged;

        internal bool OnChanging(AccordionControlElement element, bool expand)
        {
            var e = new ExpandStateChangingEventArgs(element, expand ? AccordionElementState.Expanded : AccordionElementState.Collapsed);
            ExpandStateChanging?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void OnChanged(AccordionControlElement element)
        {
            PerformLayout();
            Invalidate();
            ExpandStateChanged?.Invoke(this, new ExpandStateChangedEventArgs(element));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int y = 0;
            foreach (var el in Elements)
            {
                y += HeaderHeight;
                if (el.ContentContainer == null) continue;
                el.ContentContainer.Visible = el.Expanded;
                if (!el.Expanded) continue;
                el.ContentContainer.SetBounds(0, y, Width, el.ContentContainer.Height);
                y += el.ContentContainer.Height;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int y = 0;
            foreach (var el in Elements)
            {
                var r = new Rectangle(0, y, Width, HeaderHeight);
                e.Graphics.FillRectangle(SystemBrushes.ControlLight, r);
                TextRenderer.DrawText(e.Graphics, (el.Expanded ? "−  " : "+  ") + el.Text, Font, new Rectangle(8, y, Width - 8, HeaderHeight), ForeColor, TextFormatFlags.VerticalCenter);
                y += HeaderHeight + (el.Expanded && el.ContentContainer != null ? el.ContentContainer.Height : 0);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int y = 0;
            foreach (var el in Elements)
            {
                if (e.Y >= y && e.Y < y + HeaderHeight) { el.Expanded = !el.Expanded; return; }
                y += HeaderHeight + (el.Expanded && el.ContentContainer != null ? el.ContentContainer.Height : 0);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
