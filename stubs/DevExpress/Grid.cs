// Stand-in for the DevExpress WinForms controls (see Editors.cs). This file: the grid, drawn by hand:
// a group panel, column headers, group rows and data rows of DataSource/DataMember, every cell and
// row indicator through the view's custom-draw events, sorting through CustomColumnSort.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Custom }

    public class GridControl : Control, ISupportInitialize
    {
        object dataSource;
        BaseView mainView;
        internal VScrollBar Scroll = new VScrollBar { Dock = DockStyle.Right };
        public LookAndFeel.UserLookAndFeel LookAndFeel = new LookAndFeel.UserLookAndFeel();
        public List<RepositoryItem> RepositoryItems = new List<RepositoryItem>();
        public List<BaseView> ViewCollection = new List<BaseView>();
        public string DataMember { get; set; }

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Controls.Add(Scroll);
            Scroll.ValueChanged += (s, e) => Invalidate();
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is IBindingList) ((IBindingList)dataSource).ListChanged -= OnListChanged;
                dataSource = value;
                if (dataSource is IBindingList) ((IBindingList)dataSource).ListChanged += OnListChanged;
                Invalidate();
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; mainView.GridControl = this; }
        }

        void OnListChanged(object sender, ListChangedEventArgs e) { Invalidate(); }

        /// <summary>The rows' list: DataMember of the data source's first item, or the data source itself.</summary>
        internal IList List()
        {
            IList list = dataSource as IList ?? (dataSource is IListSource ? ((IListSource)dataSource).GetList() : null);
            if (string.IsNullOrEmpty(DataMember)) return list ?? new object[0];
            object item = list != null ? (list.Count > 0 ? list[0] : null) : dataSource;
            PropertyDescriptor member = item == null ? null : TypeDescriptor.GetProperties(item)[DataMember];
            return (member == null ? null : member.GetValue(item) as IList) ?? new object[0];
        }

        GridView View { get { return (GridView)mainView; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mainView != null) View.Draw(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (mainView != null) View.Click(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (mainView != null) View.RaiseMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            Scroll.Value = Math.Max(0, Math.Min(Scroll.Maximum, Scroll.Value - Math.Sign(e.Delta)));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Blending
{
    public class XtraGridBlending : Component
    {
        public GridControl GridControl;
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn { public bool AllowEdit = true; }

    public class GridColumn
    {
        public string Caption, CustomizationCaption, FieldName, Name, ToolTip;
        public bool Visible;
        public int VisibleIndex = -1;
        public ColumnSortMode SortMode;
        public RepositoryItem ColumnEdit;
        public ShowButtonModeEnum ShowButtonMode;
        public OptionsColumn OptionsColumn = new OptionsColumn();
        public Utils.AppearanceObjectEx AppearanceCell = new Utils.AppearanceObjectEx();
    }

    public class GridColumnSortInfo
    {
        public GridColumn Column;
        public ColumnSortOrder SortOrder;
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowForFocusedRow }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name;
        public virtual GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Graphics graphics, Rectangle bounds) { Graphics = graphics; Bounds = bounds; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, GridColumn column, object cellValue) : base(graphics, bounds)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public int ListSourceRowIndex1 { get; internal set; }
        public int ListSourceRowIndex2 { get; internal set; }
        public object Value1 { get; internal set; }
        public object Value2 { get; internal set; }
        public ColumnSortOrder SortOrder { get; internal set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public bool InRowCell { get; internal set; }
        public bool InGroupRow { get; internal set; }
        public bool InColumnHeader { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class IndicatorObjectInfoArgs
    {
        public Graphics Graphics;
        public Rectangle Bounds;
        public bool Focused;
    }

    /// <summary>Draws the default row indicator: a button face, with an arrow on the focused row.</summary>
    public class IndicatorObjectPainter
    {
        public void DrawObject(IndicatorObjectInfoArgs info)
        {
            ControlPaint.DrawButton(info.Graphics, info.Bounds, ButtonState.Flat);
            if (info.Focused)
            {
                int x = info.Bounds.Left + 4, y = info.Bounds.Top + info.Bounds.Height / 2;
                info.Graphics.FillPolygon(Brushes.Black, new[] { new Point(x, y - 4), new Point(x + 4, y), new Point(x, y + 4) });
            }
        }
    }

    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, IndicatorObjectInfoArgs info) : base(graphics, bounds)
        {
            RowHandle = rowHandle;
            Info = info;
            Painter = new IndicatorObjectPainter();
        }

        public int RowHandle { get; private set; }
        public IndicatorObjectInfoArgs Info { get; private set; }
        public IndicatorObjectPainter Painter { get; private set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class GridOptionsView { public bool EnableAppearanceEvenRow; }

    public class GridColumnCollection : List<GridColumn> { }
    public class GridColumnSortInfoCollection : List<GridColumnSortInfo> { }

    /// <summary>
    /// Rows are grouped by the first GroupCount sorted columns (groups start collapsed, handles
    /// -1, -2, ...) and sorted within by the column whose header was clicked. Data row handles
    /// number the sorted rows from 0.
    /// </summary>
    public class GridView : BaseView
    {
        const int GroupPanelHeight = 40, HeaderHeight = 20, RowHeight = 20, IndicatorWidth = 24;

        class Row
        {
            public int Handle, ListIndex = -1;
            public string Group;
        }

        List<Row> rows = new List<Row>();
        List<int> dataRows = new List<int>();
        HashSet<string> expanded = new HashSet<string>();
        GridColumn sortColumn;
        ColumnSortOrder sortOrder;
        public GridColumnCollection Columns = new GridColumnCollection();
        /// <summary>
        /// SortInfo is read only for its first GroupCount entries, as grouping columns; unlike the
        /// DevExpress grid, later entries apply no sort, and the rows are sorted only after a
        /// header click sets sortColumn.
        /// </summary>
        public GridColumnSortInfoCollection SortInfo = new GridColumnSortInfoCollection();
        public GridOptionsView OptionsView = new GridOptionsView();
        public int GroupCount;
        public int FocusedRowHandle;

        public event CustomDrawEventHandler CustomDrawGroupPanel;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event MouseEventHandler MouseUp;

        public List<GridColumn> GroupedColumns
        {
            get { return SortInfo.Take(GroupCount).Select(s => s.Column).ToList(); }
        }

        public int RowCount
        {
            get { Build(); return rows.Count; }
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < dataRows.Count ? dataRows[rowHandle] : -1;
        }

        /// <summary>
        /// recursive is ignored in this stub, which builds a single level of group rows; DevExpress
        /// nests a level for each grouped column and uses recursive to expand those child groups as
        /// well.
        /// </summary>
        public void SetRowExpanded(int rowHandle, bool expand, bool recursive)
        {
            Build();
            Row group = rows.Find(r => r.Handle == rowHandle && r.ListIndex < 0);
            if (group == null) return;
            if (expand) expanded.Add(group.Group); else expanded.Remove(group.Group);
            GridControl.Invalidate();
        }

        List<GridColumn> VisibleColumns()
        {
            return Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
        }

        static object Value(IList list, int index, GridColumn column)
        {
            object item = list[index];
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[column.FieldName];
            return property == null ? null : property.GetValue(item);
        }

        int Compare(IList list, GridColumn column, ColumnSortOrder order, int a, int b)
        {
            CustomColumnSortEventArgs e = new CustomColumnSortEventArgs { Column = column, ListSourceRowIndex1 = a, ListSourceRowIndex2 = b, Value1 = Value(list, a, column), Value2 = Value(list, b, column), SortOrder = order };
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null) CustomColumnSort(this, e);
            int result = e.Handled ? e.Result : Comparer.DefaultInvariant.Compare(e.Value1, e.Value2);
            return order == ColumnSortOrder.Descending ? -result : result;
        }

        void Build()
        {
            IList list = GridControl.List();
            List<GridColumn> grouped = GroupedColumns;
            // Only the first grouped column forms groups, and the groups are ordered by ordinal
            // comparison of the "Caption: value" text, so a group for 10 comes before one for 9.
            // The DevExpress grid orders groups by the column's values in the column's sort order.
            Func<int, string> groupOf = i => grouped.Count == 0 ? "" : grouped[0].Caption + ": " + Value(list, i, grouped[0]);
            IEnumerable<int> order = Enumerable.Range(0, list.Count).OrderBy(i => groupOf(i), StringComparer.Ordinal);
            if (sortColumn != null)
                order = ((IOrderedEnumerable<int>)order).ThenBy(i => i, Comparer<int>.Create((a, b) => Compare(list, sortColumn, sortOrder, a, b)));
            rows.Clear();
            dataRows = order.ToList();
            string group = null;
            for (int handle = 0; handle < dataRows.Count; handle++)
            {
                string g = groupOf(dataRows[handle]);
                if (grouped.Count > 0 && g != group)
                    rows.Add(new Row { Handle = -(rows.Count(r => r.ListIndex < 0) + 1), Group = group = g });
                if (grouped.Count == 0 || expanded.Contains(g))
                    rows.Add(new Row { Handle = handle, ListIndex = dataRows[handle] });
            }
            int visible = Math.Max(1, (GridControl.Height - GroupPanelHeight - HeaderHeight) / RowHeight);
            GridControl.Scroll.Maximum = Math.Max(0, rows.Count - visible);
            GridControl.Scroll.LargeChange = 1;
        }

        Rectangle CellBounds(int row, int column, List<GridColumn> columns)
        {
            int width = (GridControl.Width - IndicatorWidth - GridControl.Scroll.Width) / Math.Max(1, columns.Count);
            int y = GroupPanelHeight + HeaderHeight + (row - GridControl.Scroll.Value) * RowHeight;
            return column < 0 ? new Rectangle(0, y, IndicatorWidth, RowHeight) : new Rectangle(IndicatorWidth + column * width, y, width, RowHeight);
        }

        internal void Draw(Graphics g)
        {
            Build();
            List<GridColumn> columns = VisibleColumns();
            CustomDrawEventArgs panel = new CustomDrawEventArgs(g, new Rectangle(0, 0, GridControl.Width, GroupPanelHeight));
            if (CustomDrawGroupPanel != null) CustomDrawGroupPanel(this, panel);
            if (!panel.Handled) g.FillRectangle(Brushes.LightSteelBlue, panel.Bounds);
            for (int c = 0; c < columns.Count; c++)
            {
                Rectangle header = CellBounds(0, c, columns);
                header.Y = GroupPanelHeight;
                ControlPaint.DrawButton(g, header, ButtonState.Normal);
                string arrow = columns[c] != sortColumn ? "" : sortOrder == ColumnSortOrder.Ascending ? " \u25B2" : " \u25BC";
                TextRenderer.DrawText(g, columns[c].Caption + arrow, GridControl.Font, header, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            IList list = GridControl.List();
            for (int r = GridControl.Scroll.Value; r < rows.Count; r++)
            {
                Row row = rows[r];
                Rectangle indicator = CellBounds(r, -1, columns);
                if (indicator.Top > GridControl.Height) break;
                if (row.ListIndex < 0)
                {
                    g.FillRectangle(Brushes.Gainsboro, 0, indicator.Top, GridControl.Width, RowHeight);
                    g.DrawString((expanded.Contains(row.Group) ? "[-] " : "[+] ") + row.Group, GridControl.Font, Brushes.Black, 4, indicator.Top + 3);
                    continue;
                }
                RowIndicatorCustomDrawEventArgs ind = new RowIndicatorCustomDrawEventArgs(g, indicator, row.Handle, new IndicatorObjectInfoArgs { Graphics = g, Bounds = indicator, Focused = row.Handle == FocusedRowHandle });
                if (CustomDrawRowIndicator != null) CustomDrawRowIndicator(this, ind);
                if (!ind.Handled) ind.Painter.DrawObject(ind.Info);
                for (int c = 0; c < columns.Count; c++)
                {
                    RowCellCustomDrawEventArgs cell = new RowCellCustomDrawEventArgs(g, CellBounds(r, c, columns), row.Handle, columns[c], Value(list, row.ListIndex, columns[c]));
                    if (CustomDrawCell != null) CustomDrawCell(this, cell);
                    if (cell.Handled) continue;
                    if (columns[c].ColumnEdit is RepositoryItemCheckEdit)
                        ControlPaint.DrawCheckBox(g, new Rectangle(cell.Bounds.X + 4, cell.Bounds.Y + 3, 14, 14), true.Equals(cell.CellValue) ? ButtonState.Checked : ButtonState.Normal);
                    else
                        TextRenderer.DrawText(g, Convert.ToString(cell.CellValue), GridControl.Font, cell.Bounds, Color.Black, TextFormatFlags.VerticalCenter);
                }
            }
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            Build();
            List<GridColumn> columns = VisibleColumns();
            GridHitInfo hit = new GridHitInfo { RowHandle = int.MinValue };
            if (point.Y >= GroupPanelHeight && point.Y < GroupPanelHeight + HeaderHeight)
                hit.InColumnHeader = true;
            int r = point.Y < GroupPanelHeight + HeaderHeight ? -1 : (point.Y - GroupPanelHeight - HeaderHeight) / RowHeight + GridControl.Scroll.Value;
            for (int c = 0; c < columns.Count; c++)
                if (CellBounds(0, c, columns).Left <= point.X && point.X < CellBounds(0, c, columns).Right)
                    hit.Column = columns[c];
            if (r >= 0 && r < rows.Count)
            {
                hit.RowHandle = rows[r].Handle;
                hit.InGroupRow = rows[r].ListIndex < 0;
                hit.InRowCell = !hit.InGroupRow && hit.Column != null;
            }
            return hit;
        }

        /// <summary>
        /// A header click sorts by that column (again: the other way); a group row click expands or
        /// collapses it; a cell click focuses its row, and on a check box cell raises its edit events.
        /// </summary>
        internal void Click(MouseEventArgs e)
        {
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (hit.InColumnHeader && hit.Column != null && e.Button == MouseButtons.Left)
            {
                sortOrder = hit.Column == sortColumn && sortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                sortColumn = hit.Column;
            }
            else if (hit.InGroupRow)
                SetRowExpanded(hit.RowHandle, !expanded.Contains(rows.Find(r => r.Handle == hit.RowHandle && r.ListIndex < 0).Group), false);
            else if (hit.InRowCell)
            {
                FocusedRowHandle = hit.RowHandle;
                // Toggle raises Modified and CheckedChanged but changes no cell value in this
                // stub, whereas the DevExpress in-place check editor flips its checked state on
                // the click.
                if (hit.Column.ColumnEdit is RepositoryItemCheckEdit && e.Button == MouseButtons.Left)
                    ((RepositoryItemCheckEdit)hit.Column.ColumnEdit).Toggle(this);
            }
            GridControl.Invalidate();
        }

        internal void RaiseMouseUp(MouseEventArgs e)
        {
            if (MouseUp != null) MouseUp(this, e);
        }
    }
}
