// Stand-in for the DevExpress XtraGrid (DevExpress.XtraGrid, .Views.Base, .Views.Grid, .Columns), written from
// Trading.Desktop's callers only: GridControl is an owner-drawn System.Windows.Forms control that its GridView fills
// with the DataSource rows (visible columns in VisibleIndex order, nested FieldName paths, DisplayFormat, sorting,
// focus and check-box selection, button-edit cells) and raises the view's events as the user acts or a row is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; }
    }

    public class GridLevelTree
    {
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class GridControl : Control, ISupportInitialize
    {
        private object _dataSource;
        private BaseView _mainView;
        internal readonly VScrollBar VScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        internal readonly ToolTip Tip = new ToolTip();

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Controls.Add(VScroll);
            VScroll.ValueChanged += (s, e) => Invalidate();
        }

        public BaseView MainView { get => _mainView; set { _mainView = value; if (value is GridView v) v.GridControl = this; } }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        /// <summary>
        /// LevelTree and ShowOnlyPredefinedDetails are held but not read in this stub, so no detail
        /// views are ever shown, unlike XtraGrid's master-detail levels.
        /// </summary>
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public bool ShowOnlyPredefinedDetails { get; set; }

        /// <summary>A list, a BindingSource or any sequence (taken as a snapshot).</summary>
        public object DataSource { get => _dataSource; set { _dataSource = value; View?.Bind(); } }

        public void RefreshDataSource() => View?.RefreshData();

        internal GridView View => _mainView as GridView;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { View?.Bind(); }

        protected override void OnPaint(PaintEventArgs e) => View?.Paint(e.Graphics);
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); View?.UpdateScroll(); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); View?.MouseMove(e); }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); if (VScroll.Visible) VScroll.Value = Math.Max(0, Math.Min(VScroll.Maximum - VScroll.LargeChange + 1, VScroll.Value - Math.Sign(e.Delta) * 3)); }
        protected override bool IsInputKey(Keys keyData) => (keyData & Keys.KeyCode) is Keys.Up or Keys.Down or Keys.PageUp or Keys.PageDown or Keys.Home or Keys.End || base.IsInputKey(keyData);
        protected override void OnKeyDown(KeyEventArgs e) { View?.KeyDown(e); base.OnKeyDown(e); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            View?.MouseDown(e);
            base.OnMouseDown(e);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowShowHide { get; set; }
        public bool AllowSize { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean Printable { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class ColumnImageOptions
    {
        public Image Image { get; set; }
    }

    public class GridColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public ColumnImageOptions ImageOptions { get; } = new ColumnImageOptions();
        /// <summary>
        /// Not read in this stub: editor buttons are drawn in every row, whereas in XtraGrid this
        /// property decides which rows show them.
        /// </summary>
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public GridView View { get; internal set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _view;
        internal GridColumnCollection(GridView view) { _view = view; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = _view;
            base.InsertItem(index, item);
        }
    }

    public class GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
    {
        public GridColumn Column { get; } = column;
        public ColumnSortOrder SortOrder { get; } = sortOrder;
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowOnlyInEditor }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) : EventArgs
    {
        public int PrevFocusedRowHandle { get; } = prevFocusedRowHandle;
        public int FocusedRowHandle { get; } = focusedRowHandle;
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>Raised for each cell drawn: set DisplayText to change the text, or draw and set Handled.</summary>
    public class RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText, GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) : EventArgs
    {
        public int RowHandle { get; } = rowHandle;
        public GridColumn Column { get; } = column;
        public object CellValue { get; } = cellValue;
        public string DisplayText { get; set; } = displayText;
        public bool Handled { get; set; }
        public GraphicsCache Cache { get; } = cache;
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; } = bounds;
        public AppearanceObject Appearance { get; } = appearance;
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class RowStyleEventArgs(int rowHandle, AppearanceObject appearance) : EventArgs
    {
        public int RowHandle { get; } = rowHandle;
        public AppearanceObject Appearance { get; } = appearance;
        public bool HighPriority { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta)
    {
        public int RowHandle { get; } = rowHandle;
        public GridColumn Column { get; } = column;
        public object CellValue { get; } = cellValue;
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    /// <summary>Raised for each cell drawn or clicked: the handler may give this one cell another editor.</summary>
    public class CustomRowCellEditEventArgs(int rowHandle, GridColumn column, object cellValue, RepositoryItem item) : EventArgs
    {
        public int RowHandle { get; } = rowHandle;
        public GridColumn Column { get; } = column;
        public object CellValue { get; } = cellValue;
        public RepositoryItem RepositoryItem { get; set; } = item;
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>The view's option groups (OptionsBehavior, OptionsSelection, OptionsFind...): the view reads MultiSelect,
    /// MultiSelectMode and EnableAppearanceFocusedRow; the rest are plain holders.</summary>
    public class GridViewOptions
    {
        public bool Editable { get; set; }
        public bool ReadOnly { get; set; }
        public bool AutoSelectAllInEditor { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool KeepFocusedRowOnUpdate { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; }
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool UseIndicatorForSelection { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowDetailButtons { get; set; }
        public bool AlwaysVisible { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowColumnMoving { get; set; }
        public bool AllowColumnResizing { get; set; }
        public bool AutoMoveRowFocus { get; set; }
        public bool UseTabKey { get; set; }
        public bool UseOfficePageNavigation { get; set; }
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
        public bool AllowZoomDetail { get; set; }
        public bool EnableMasterViewMode { get; set; }
        public bool ShowDetailTabs { get; set; }
        public bool ShowCellHints { get; set; }
        public DefaultBoolean ShowFocusedRow { get; set; }
        public DefaultBoolean ShowSelectedRows { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Row handles are positions in the shown (found and sorted) rows, 0 being the top one; data source indexes are
    /// positions in the bound list. Selection (check-box mode) is kept by row object across refreshes.
    /// </summary>
    public class GridView : BaseView
    {
        private const int InvalidRowHandle = int.MinValue;
        private const int HeaderHeight = 22;
        private GridControl _grid;
        private IList _list;
        private BindingSource _binding;
        private List<int> _rows = new List<int>();
        private int _focused = InvalidRowHandle;
        private bool _syncing;
        private readonly HashSet<object> _selected = new HashSet<object>(RefComparer.Instance);
        private string _tip;

        public GridView() { Columns = new GridColumnCollection(this); }

        public GridControl GridControl
        {
            get => _grid;
            set { _grid = value; if (value != null && value.MainView != this) value.MainView = this; }
        }

        public GridColumnCollection Columns { get; }
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
        public GridViewOptions OptionsBehavior { get; } = new GridViewOptions();
        public GridViewOptions OptionsSelection { get; } = new GridViewOptions();
        public GridViewOptions OptionsView { get; } = new GridViewOptions();
        public GridViewOptions OptionsFind { get; } = new GridViewOptions();
        public GridViewOptions OptionsCustomization { get; } = new GridViewOptions();
        public GridViewOptions OptionsNavigation { get; } = new GridViewOptions();
        public GridViewOptions OptionsMenu { get; } = new GridViewOptions();
        public GridViewOptions OptionsDetail { get; } = new GridViewOptions();
        public GridViewOptions OptionsHint { get; } = new GridViewOptions();
        public GridViewOptions OptionsScrollAnnotations { get; } = new GridViewOptions();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowStyleEventHandler RowStyle;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowCellClickEventHandler RowCellClick;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler RowCountChanged;

        public object DataSource => _grid?.DataSource;
        public int RowCount => _rows.Count;
        /// <summary>
        /// No in-place editor is ever opened in this stub, so IsEditing is always false and
        /// CloseEditor does nothing; XtraGrid activates a real editor in the focused cell.
        /// </summary>
        public bool IsEditing => false;
        public void CloseEditor() { }
        public int SelectedRowsCount => GetSelectedRows().Length;

        public int FocusedRowHandle
        {
            get => _focused;
            set
            {
                if (value == _focused) return;
                var prev = _focused;
                _focused = value;
                MakeVisible(value);
                if (_binding != null && IsValid(value) && !_syncing)
                {
                    _syncing = true;
                    _binding.Position = _rows[value];
                    _syncing = false;
                }
                _grid?.Invalidate();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
            }
        }

        public object GetRow(int rowHandle) => IsValid(rowHandle) && _rows[rowHandle] < _list.Count ? _list[_rows[rowHandle]] : null;
        public object GetFocusedRow() => GetRow(_focused);
        public int GetRowHandle(int dataSourceIndex) { var h = _rows.IndexOf(dataSourceIndex); return h < 0 ? InvalidRowHandle : h; }
        public int GetFocusedDataSourceRowIndex() => IsValid(_focused) ? _rows[_focused] : -1;
        public object GetRowCellValue(int rowHandle, string fieldName) => GetValue(GetRow(rowHandle), fieldName);
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetValue(GetRow(rowHandle), column?.FieldName);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(_focused, fieldName);

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            var column = Columns.FirstOrDefault(c => c.FieldName == fieldName);
            var value = GetRowCellValue(rowHandle, fieldName);
            return column != null ? column.DisplayFormat.Format(value) : value?.ToString() ?? "";
        }

        /// <summary>Writes the value into the focused row object's property (a dotted path reaches nested objects).</summary>
        public void SetFocusedRowCellValue(string fieldName, object value)
        {
            // Writes straight to the row object here and raises no CellValueChanging,
            // CellValueChanged or validation events, which XtraGrid raises for this call.
            var row = GetFocusedRow();
            var dot = fieldName.LastIndexOf('.');
            if (dot > 0) row = GetValue(row, fieldName.Substring(0, dot));
            var property = row == null ? null : TypeDescriptor.GetProperties(row).Find(fieldName.Substring(dot + 1), false);
            if (property == null || property.IsReadOnly) return;
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            property.SetValue(row, value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
            _grid?.Invalidate();
        }

        public int[] GetSelectedRows()
        {
            if (!CheckMode) return IsValid(_focused) ? new[] { _focused } : new int[0];
            return Enumerable.Range(0, _rows.Count).Where(h => _selected.Contains(_list[_rows[h]])).ToArray();
        }

        /// <summary>
        /// Repaints the whole grid in this stub, while XtraGrid redraws only the given cell; what
        /// ends up on screen is the same.
        /// </summary>
        public void RefreshRowCell(int rowHandle, GridColumn column) => _grid?.Invalidate();

        public void RefreshData() => Reload(false);

        /// <summary>
        /// Re-reads the rows, applies the sort, and keeps the focused row object focused (else the
        /// same handle). FocusedRowChanged follows a change of handle, or any binding to another list.
        /// </summary>
        private void Reload(bool newList)
        {
            var prevRow = GetFocusedRow();
            int prevFocused = _focused, prevCount = _rows.Count;
            IEnumerable<int> rows = Enumerable.Range(0, _list?.Count ?? 0);
            // Only the first entry with a sort order is applied in this stub, whereas XtraGrid
            // sorts by each SortInfo column in turn.
            var sort = SortInfo.FirstOrDefault(s => s.SortOrder != ColumnSortOrder.None);
            if (sort != null)
                rows = sort.SortOrder == ColumnSortOrder.Descending ? rows.OrderByDescending(i => GetValue(_list[i], sort.Column.FieldName), ValueComparer.Instance)
                    : rows.OrderBy(i => GetValue(_list[i], sort.Column.FieldName), ValueComparer.Instance);
            _rows = rows.ToList();

            var shown = new HashSet<object>(_rows.Select(i => _list[i]), RefComparer.Instance);
            bool selectionChanged = _selected.RemoveWhere(o => !shown.Contains(o)) > 0;
            var keep = prevRow == null ? -1 : _rows.FindIndex(i => ReferenceEquals(_list[i], prevRow));
            _focused = keep >= 0 ? keep : _rows.Count == 0 ? InvalidRowHandle : Math.Min(Math.Max(prevFocused, 0), _rows.Count - 1);
            UpdateScroll();
            _grid?.Invalidate();
            if (_rows.Count != prevCount) RowCountChanged?.Invoke(this, EventArgs.Empty);
            if (selectionChanged) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, InvalidRowHandle));
            if (_focused != prevFocused || newList && IsValid(_focused))
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prevFocused, _focused));
        }

        internal void Bind()
        {
            var ds = _grid?.DataSource;
            if (_binding != null) _binding.PositionChanged -= OnPositionChanged;
            if ((_binding = ds as BindingSource) != null) _binding.PositionChanged += OnPositionChanged;
            // A sequence that is not an IList is copied into a list here, so later changes to it
            // show only after DataSource is set again; XtraGrid binds only to lists and list
            // sources.
            var list = ds as IList ?? (ds is IEnumerable e ? e.Cast<object>().ToList() : null);
            bool newList = !ReferenceEquals(list, _list);
            if (newList) _selected.Clear();
            _list = list;
            _grid?.Tip.Hide(_grid);
            _tip = null;
            Reload(newList);
        }

        private void OnPositionChanged(object sender, EventArgs e)
        {
            if (_syncing) return;
            _syncing = true;
            FocusedRowHandle = GetRowHandle(_binding.Position);
            _syncing = false;
        }

        private bool IsValid(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count;
        private bool CheckMode => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;
        private int CheckWidth => CheckMode ? 24 : 0;
        private int RowHeight => Math.Max(22, (_grid?.Font.Height ?? 13) + 8);
        /// <summary>
        /// Visible alone decides here, a column with VisibleIndex -1 being drawn last; in XtraGrid
        /// Visible and VisibleIndex are tied, and VisibleIndex -1 means hidden.
        /// </summary>
        private IEnumerable<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex);

        private Rectangle Area => new Rectangle(0, 0, _grid.ClientSize.Width - (_grid.VScroll.Visible ? _grid.VScroll.Width : 0), _grid.ClientSize.Height);

        private int TopRow => _grid.VScroll.Visible ? _grid.VScroll.Value : 0;
        private int PageRows => Math.Max(1, (Area.Height - HeaderHeight) / RowHeight);

        /// <summary>The visible columns with their x and width, stretched to fill the grid's width.</summary>
        private List<(GridColumn Column, int X, int Width)> Layout()
        {
            var area = Area;
            var cols = VisibleColumns.ToList();
            var result = new List<(GridColumn, int, int)>();
            int total = Math.Max(1, cols.Sum(c => Math.Max(c.Width, 1))), avail = area.Width - CheckWidth, x = area.X + CheckWidth;
            for (int i = 0; i < cols.Count; i++)
            {
                int w = i == cols.Count - 1 ? area.X + area.Width - x : Math.Max(Math.Max(cols[i].Width, 1) * avail / total, 4);
                result.Add((cols[i], x, w));
                x += w;
            }
            return result;
        }

        internal void UpdateScroll()
        {
            if (_grid == null) return;
            var sb = _grid.VScroll;
            bool need = _rows.Count > PageRows;
            if (sb.Visible != need) sb.Visible = need;
            sb.Maximum = Math.Max(0, _rows.Count - 1);
            sb.LargeChange = PageRows;
            if (sb.Value > Math.Max(0, _rows.Count - PageRows)) sb.Value = Math.Max(0, _rows.Count - PageRows);
        }

        private void MakeVisible(int rowHandle)
        {
            if (_grid == null || !IsValid(rowHandle) || !_grid.VScroll.Visible) return;
            var sb = _grid.VScroll;
            if (rowHandle < sb.Value) sb.Value = rowHandle;
            else if (rowHandle >= sb.Value + PageRows) sb.Value = Math.Min(rowHandle - PageRows + 1, sb.Maximum);
        }

        internal void Paint(Graphics g)
        {
            var area = Area;
            var cols = Layout();
            var header = new Rectangle(area.X, area.Y, area.Width, HeaderHeight);
            g.FillRectangle(SystemBrushes.Control, header);
            if (CheckMode) DrawCheck(g, new Rectangle(area.X, area.Y, CheckWidth, HeaderHeight), _rows.Count > 0 && _selected.Count == _rows.Count);
            foreach (var (col, x, w) in cols)
            {
                var r = new Rectangle(x, area.Y, w, HeaderHeight);
                var text = col.Caption ?? "";
                var sort = SortInfo.FirstOrDefault(s => s.Column == col)?.SortOrder ?? ColumnSortOrder.None;
                if (col.ImageOptions.Image != null) g.DrawImage(col.ImageOptions.Image, r.X + 2, r.Y + 3, 16, 16);
                var app = new AppearanceObject { Font = _grid.Font, ForeColor = SystemColors.ControlText };
                app.TextOptions.HAlignment = col.AppearanceHeader.TextOptions.HAlignment;
                app.DrawText(g, text, new Rectangle(r.X, r.Y, r.Width - (sort == ColumnSortOrder.None ? 0 : 12), r.Height));
                if (sort != ColumnSortOrder.None)
                {
                    int m = r.Right - 9, y = r.Y + HeaderHeight / 2;
                    g.FillPolygon(SystemBrushes.ControlDark, sort == ColumnSortOrder.Ascending
                        ? new[] { new Point(m - 4, y + 2), new Point(m + 4, y + 2), new Point(m, y - 3) }
                        : new[] { new Point(m - 4, y - 2), new Point(m + 4, y - 2), new Point(m, y + 3) });
                }
                g.DrawLine(SystemPens.ControlDark, r.Right - 1, r.Y + 3, r.Right - 1, r.Bottom - 4);
            }
            g.DrawLine(SystemPens.ControlDark, area.X, header.Bottom - 1, area.Right, header.Bottom - 1);

            var cache = new GraphicsCache(g);
            int rowH = RowHeight, top = TopRow;
            for (int h = top, y = header.Bottom; h < _rows.Count && y < area.Bottom; h++, y += rowH)
                PaintRow(g, cache, h, new Rectangle(area.X, y, area.Width, rowH), cols);
        }

        private void PaintRow(Graphics g, GraphicsCache cache, int h, Rectangle row, List<(GridColumn Column, int X, int Width)> cols)
        {
            var style = new AppearanceObject();
            var rs = new RowStyleEventArgs(h, style);
            RowStyle?.Invoke(this, rs);
            bool focused = h == _focused && OptionsSelection.EnableAppearanceFocusedRow;
            Color back = style.BackColor.IsEmpty ? SystemColors.Window : style.BackColor;
            Color fore = style.ForeColor.IsEmpty ? SystemColors.WindowText : style.ForeColor;
            if (focused && !rs.HighPriority) { back = SystemColors.Highlight; fore = SystemColors.HighlightText; }
            var font = focused && Appearance.FocusedRow.Font != null ? Appearance.FocusedRow.Font : _grid.Font;
            using (var b = new SolidBrush(back)) g.FillRectangle(b, row);
            if (CheckMode) DrawCheck(g, new Rectangle(row.X, row.Y, CheckWidth, row.Height), _selected.Contains(GetRow(h)));

            foreach (var (col, x, w) in cols)
            {
                var cell = new Rectangle(x, row.Y, w, row.Height);
                var value = GetRowCellValue(h, col);
                var text = col.DisplayFormat.Format(value);
                var item = CellItem(h, col, value);
                var textBounds = cell;
                var app = new AppearanceObject { BackColor = back, ForeColor = fore, Font = font };
                app.TextOptions.HAlignment = col.AppearanceCell.TextOptions.HAlignment != HorzAlignment.Default ? col.AppearanceCell.TextOptions.HAlignment
                    : value is decimal || value is double || value is float || value is int || value is long ? HorzAlignment.Far : HorzAlignment.Near;
                g.SetClip(cell);
                if (item is RepositoryItemButtonEdit be)
                {
                    foreach (var (button, r) in ButtonBounds(be, cell))
                    {
                        ControlPaint.DrawButton(g, r, button.Enabled ? ButtonState.Normal : ButtonState.Inactive);
                        var img = button.ImageOptions.Image;
                        if (img == null) TextRenderer.DrawText(g, string.IsNullOrEmpty(button.Caption) ? "..." : button.Caption, _grid.Font, r, button.Enabled ? SystemColors.ControlText : SystemColors.GrayText);
                        else if (button.Enabled) g.DrawImage(img, r.X + (r.Width - 16) / 2, r.Y + (r.Height - 16) / 2, 16, 16);
                        else ControlPaint.DrawImageDisabled(g, new Bitmap(img, 16, 16), r.X + (r.Width - 16) / 2, r.Y + (r.Height - 16) / 2, SystemColors.Control);
                        textBounds.Width = Math.Min(textBounds.Width, r.X - cell.X);
                    }
                }
                else if (item is RepositoryItemCheckEdit)
                {
                    // Drawn only: clicking the box does not change the value in this stub, whereas
                    // an editable XtraGrid check column toggles it.
                    DrawCheck(g, cell, value is bool on && on);
                    text = "";
                }
                var e = new RowCellCustomDrawEventArgs(h, col, value, text, cache, cell, app);
                CustomDrawCell?.Invoke(this, e);
                if (!e.Handled) app.DrawText(g, e.DisplayText, textBounds);
                g.ResetClip();
                g.DrawLine(SystemPens.ControlLight, cell.Right - 1, cell.Y, cell.Right - 1, cell.Bottom - 1);
            }
            g.DrawLine(SystemPens.ControlLight, row.X, row.Bottom - 1, row.Right, row.Bottom - 1);
            if (h == _focused && FocusRectStyle != DrawFocusRectStyle.None && !focused)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(row, 0, -1), fore, back);
        }

        private static void DrawCheck(Graphics g, Rectangle r, bool on) =>
            ControlPaint.DrawCheckBox(g, r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13, on ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);

        private RepositoryItem CellItem(int h, GridColumn col, object value)
        {
            var e = new CustomRowCellEditEventArgs(h, col, value, col.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, e);
            return e.RepositoryItem;
        }

        /// <summary>The visible buttons of a button-edit cell, laid out in order against the cell's right edge.</summary>
        private IEnumerable<(EditorButton Button, Rectangle Bounds)> ButtonBounds(RepositoryItemButtonEdit item, Rectangle cell)
        {
            var shown = item.Buttons.Where(b => b.Visible).ToList();
            var widths = shown.Select(b => b.Width > 0 ? b.Width : b.ImageOptions.Image != null || string.IsNullOrEmpty(b.Caption) ? 24
                : TextRenderer.MeasureText(b.Caption, _grid.Font).Width + 10).ToList();
            int x = cell.Right - 1 - widths.Sum();
            for (int i = 0; i < shown.Count; x += widths[i], i++)
                yield return (shown[i], new Rectangle(x, cell.Y + 1, widths[i], cell.Height - 3));
        }

        /// <summary>The row handle (-1 for the header) and the column and cell bounds under a point.</summary>
        private (int Handle, GridColumn Column, Rectangle Cell) HitTest(Point p)
        {
            int h = p.Y < HeaderHeight ? -1 : TopRow + (p.Y - HeaderHeight) / RowHeight;
            var c = Layout().FirstOrDefault(l => p.X >= l.X && p.X < l.X + l.Width);
            return (h < _rows.Count && p.X < Area.Width ? h : InvalidRowHandle, c.Column, new Rectangle(c.X, HeaderHeight + (h - TopRow) * RowHeight, c.Width, RowHeight));
        }

        private EditorButton ButtonAt(int h, GridColumn col, Rectangle cell, Point p) => h >= 0 && col != null && CellItem(h, col, GetRowCellValue(h, col)) is RepositoryItemButtonEdit be
            ? ButtonBounds(be, cell).FirstOrDefault(b => b.Bounds.Contains(p)).Button : null;

        /// <summary>
        /// Header clicks only sort or select all in this stub; columns cannot be dragged or resized
        /// with the mouse as they can in XtraGrid.
        /// </summary>
        internal void MouseDown(MouseEventArgs e)
        {
            var (h, col, cell) = HitTest(e.Location);
            if (h == -1 && e.Button == MouseButtons.Left)
            {
                if (CheckMode && e.X < CheckWidth) SelectAll(_selected.Count != _rows.Count);
                else if (col != null && col.OptionsColumn.AllowSort != DefaultBoolean.False && !string.IsNullOrEmpty(col.FieldName)) ToggleSort(col);
            }
            if (h < 0) return;
            FocusedRowHandle = h;
            if (CheckMode && e.X < CheckWidth) { ToggleSelection(h); return; }
            if (col == null) return;
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(e, h, col, GetRowCellValue(h, col)));
            var button = e.Button == MouseButtons.Left ? ButtonAt(h, col, cell, e.Location) : null;
            // The click is raised straight from the grid's mouse-down on the drawn button, with no
            // editor opened, whereas XtraGrid raises ButtonClick from the in-place editor it
            // activates in the cell.
            if (button != null && button.Enabled) ((RepositoryItemButtonEdit)CellItem(h, col, GetRowCellValue(h, col))).RaiseButtonClick(button);
        }

        /// <summary>Shows the tool tip of the cell button under the mouse.</summary>
        internal void MouseMove(MouseEventArgs e)
        {
            var (h, col, cell) = HitTest(e.Location);
            var tip = ButtonAt(h, col, cell, e.Location)?.ToolTip;
            if (tip == _tip) return;
            _tip = tip;
            // Shown at once: under Mono a tip set while the mouse is already over the control waits for the next entry.
            if (string.IsNullOrEmpty(tip)) _grid.Tip.Hide(_grid);
            else _grid.Tip.Show(tip, _grid, e.X + 12, e.Y + 20, 5000);
        }

        internal void KeyDown(KeyEventArgs e)
        {
            if (_rows.Count == 0) return;
            int h = Math.Max(_focused, 0);
            switch (e.KeyCode)
            {
                case Keys.Up: h--; break;
                case Keys.Down: h++; break;
                case Keys.PageUp: h -= PageRows; break;
                case Keys.PageDown: h += PageRows; break;
                case Keys.Home: h = 0; break;
                case Keys.End: h = _rows.Count - 1; break;
                case Keys.Space when CheckMode: ToggleSelection(h); return;
                default: return;
            }
            FocusedRowHandle = Math.Max(0, Math.Min(_rows.Count - 1, h));
            e.Handled = true;
        }

        private void ToggleSelection(int h)
        {
            var row = GetRow(h);
            bool added = _selected.Add(row);
            if (!added) _selected.Remove(row);
            _grid.Invalidate();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(added ? CollectionChangeAction.Add : CollectionChangeAction.Remove, h));
        }

        private void SelectAll(bool select)
        {
            _selected.Clear();
            if (select) foreach (var i in _rows) _selected.Add(_list[i]);
            _grid.Invalidate();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, InvalidRowHandle));
        }

        /// <summary>
        /// Each click replaces the whole sort with this one column in this stub; XtraGrid keeps the
        /// other sort columns when Shift is held and clears the column's sort on Ctrl-click.
        /// </summary>
        private void ToggleSort(GridColumn col)
        {
            var current = SortInfo.FirstOrDefault(s => s.Column == col)?.SortOrder;
            SortInfo.Clear();
            SortInfo.Add(new GridColumnSortInfo(col, current == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending));
            RefreshData();
        }

        /// <summary>Reads a property path such as "User.OrganizationName"; a missing name (an unbound column) reads as null.</summary>
        internal static object GetValue(object row, string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            foreach (var part in path.Split('.'))
            {
                if (row == null) return null;
                var property = TypeDescriptor.GetProperties(row).Find(part, false);
                row = property != null ? property.GetValue(row) : row.GetType().GetField(part)?.GetValue(row);
            }
            return row;
        }

        private sealed class RefComparer : IEqualityComparer<object>
        {
            public static readonly RefComparer Instance = new RefComparer();
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }

        private sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object x, object y) => x == null ? (y == null ? 0 : -1) : y == null ? 1
                : x is IComparable c && x.GetType() == y.GetType() ? c.CompareTo(y) : string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }
    }
}
