// Stand-in for the rows, cells and event arguments of Infragistics.Win.UltraWinGrid:
// a row of a grid wraps its DataGridViewRow, a row of a combo or drop-down wraps its list item; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraGridAction { EnterEditMode, ExitEditMode, ExitEditModeWithCancel, AddNew, DeleteRows, NextRow, PrevRow, AboveRow, BelowRow, NextCell, PrevCell, FirstRowInBlock }

    internal interface IRowsHost
    {
        RowsCollection AllRows { get; }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly Func<int> count;
        private readonly Func<int, UltraGridRow> row;
        internal RowsCollection(Func<int> count, Func<int, UltraGridRow> row) { this.count = count; this.row = row; }
        public int Count { get { return count(); } }
        public UltraGridRow this[int index] { get { return row(index); } }
        public IEnumerator<UltraGridRow> GetEnumerator() { for (int i = 0; i < Count; i++) yield return row(i); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class CheckedRowsCollection : RowsCollection
    {
        internal CheckedRowsCollection(List<UltraGridRow> rows) : base(() => rows.Count, i => rows[i]) { }
    }

    /// <summary>The rows of a combo or drop-down: one per item of its bound list, kept while the list keeps its length.</summary>
    internal sealed class ListRows
    {
        private object source;
        private List<UltraGridRow> rows;
        private readonly UltraGridLayout layout;
        internal ListRows(UltraGridLayout layout) { this.layout = layout; }

        internal static object Table(object value)
        {
            var ds = value as DataSet;
            return ds != null ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : value;
        }

        public object Source { get { return source; } set { source = value; rows = null; } }
        public IList List { get { return source == null ? null : ListBindingHelper.GetList(source) as IList; } }

        public List<UltraGridRow> Rows
        {
            get
            {
                var list = List;
                int n = list == null ? 0 : list.Count;
                if (rows == null || rows.Count != n)
                {
                    rows = new List<UltraGridRow>();
                    for (int i = 0; i < n; i++) rows.Add(new UltraGridRow(list[i], i, layout));
                }
                return rows;
            }
        }

        public IList<string> Keys
        {
            get
            {
                var typed = List as ITypedList;
                if (typed == null) return null;
                var keys = new List<string>();
                foreach (PropertyDescriptor p in typed.GetItemProperties(null)) keys.Add(p.Name);
                return keys;
            }
        }

        public int IndexOf(string member, object value)
        {
            var r = Rows;
            if (string.IsNullOrEmpty(member) || value == null) return -1;
            string v = Convert.ToString(value);
            for (int i = 0; i < r.Count; i++)
                if (Convert.ToString(r[i].GetValue(member)) == v) return i;
            return -1;
        }
    }

    public class UltraGridRow
    {
        internal readonly UltraGridBase Grid;
        internal readonly DataGridViewRow GridRow;
        private readonly object item;
        private readonly int index;
        private readonly UltraGridLayout layout;
        internal UltraGridLayout Layout { get { return layout; } }
        private readonly Dictionary<string, object> unbound = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private Appearance appearance;

        internal UltraGridRow(UltraGridBase grid, DataGridViewRow row) { Grid = grid; GridRow = row; layout = grid.DisplayLayout; }
        internal UltraGridRow(object item, int index, UltraGridLayout layout) { this.item = item; this.index = index; this.layout = layout; }

        public CellsCollection Cells { get { return new CellsCollection(this); } }
        public int Index { get { return GridRow != null ? GridRow.Index : index; } }
        /// <summary>The data item shown in the row (a DataRowView for a table).</summary>
        public object ListObject { get { return GridRow != null ? GridRow.DataBoundItem : item; } }

        public Appearance CellAppearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += (s, e) =>
                    {
                        if (GridRow == null) return;
                        if (!appearance.BackColor.IsEmpty) GridRow.DefaultCellStyle.BackColor = appearance.BackColor;
                        if (!appearance.ForeColor.IsEmpty) GridRow.DefaultCellStyle.ForeColor = appearance.ForeColor;
                    };
                }
                return appearance;
            }
        }

        public bool HasNextSibling()
        {
            return GridRow != null ? Index < Grid.Rows.Count - 1 : Index < layout.Rows.Count - 1;
        }

        public void Activate()
        {
            if (GridRow == null) return;
            foreach (DataGridViewCell c in GridRow.Cells)
                if (c.Visible) { Grid.CurrentCell = c; return; }
        }

        public bool Delete()
        {
            if (GridRow == null) return false;
            var e = new BeforeRowsDeletedEventArgs(new[] { this }, false);
            Grid.RaiseBeforeRowsDeleted(e);
            if (e.Cancel) return false;
            var drv = GridRow.DataBoundItem as DataRowView;
            if (drv != null) drv.Delete(); else ((DataGridView)Grid).Rows.Remove(GridRow);
            return true;
        }

        internal IList<string> Keys()
        {
            var keys = new List<string>();
            foreach (UltraGridColumn c in layout.Bands[0].Columns) keys.Add(c.Key);
            return keys;
        }

        private DataRowView BoundItem(string key)
        {
            var drv = ListObject as DataRowView;
            return drv != null && drv.Row.Table.Columns.Contains(key) ? drv : null;
        }

        internal object GetValue(string key)
        {
            var drv = BoundItem(key);
            if (drv != null) return drv[key];
            if (GridRow != null)
            {
                var col = Grid.ColumnOf(key);
                if (col == null) throw new ArgumentException("Key not found: " + key, "key");
                return GridRow.Cells[col.Index].Value ?? DBNull.Value;
            }
            object v;
            if (unbound.TryGetValue(key, out v)) return v;
            if (layout.Bands[0].Columns.Find(key) == null) throw new ArgumentException("Key not found: " + key, "key");
            return DBNull.Value;
        }

        internal void SetValue(string key, object value)
        {
            var drv = BoundItem(key);
            if (drv != null) { drv.Row[key] = value ?? DBNull.Value; return; }
            if (GridRow != null)
            {
                var col = Grid.ColumnOf(key);
                if (col == null) throw new ArgumentException("Key not found: " + key, "key");
                GridRow.Cells[col.Index].Value = value;
                return;
            }
            unbound[key] = value;
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public UltraGridCell this[string key] { get { return new UltraGridCell(row, key); } }
        public UltraGridCell this[int index] { get { return new UltraGridCell(row, row.Keys()[index]); } }
        public int Count { get { return row.Keys().Count; } }
    }

    public class UltraGridCell
    {
        private readonly string key;
        internal UltraGridCell(UltraGridRow row, string key) { Row = row; this.key = key; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column
        {
            get
            {
                return Row.Layout.Bands[0].Columns[key];
            }
        }
        public object Value
        {
            get { return Row.GetValue(key); }
            set { Row.SetValue(key, value); }
        }
        public string Text
        {
            get
            {
                var grid = Row.Grid;
                var c = GridCell;
                if (c != null && grid.IsCurrentCellInEditMode && grid.CurrentCell == c && grid.EditingControl != null) return grid.EditingControl.Text;
                var v = Value;
                string format = Row.Grid != null ? Column.Format : null;
                if (!string.IsNullOrEmpty(format) && v is IFormattable f) return f.ToString(format, null);
                return Convert.ToString(v);
            }
        }
        private DataGridViewCell GridCell
        {
            get
            {
                var col = Row.Grid?.ColumnOf(key);
                return col == null || Row.GridRow == null ? null : Row.GridRow.Cells[col.Index];
            }
        }
        public void Activate()
        {
            var c = GridCell;
            if (c != null && c.Visible) Row.Grid.CurrentCell = c;
        }
        public UIElement GetUIElement()
        {
            var c = GridCell;
            // A cell that is not shown gets an element with an empty rectangle in this stub,
            // unlike Infragistics, which returns null when the cell has no element on screen.
            return new UIElement(c == null ? System.Drawing.Rectangle.Empty : Row.Grid.GetCellDisplayRectangle(c.ColumnIndex, c.RowIndex, false));
        }
    }

    public class ClickCellEventArgs : EventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }

    public class BeforeUltraGridPerformActionEventArgs : CancelEventArgs
    {
        public BeforeUltraGridPerformActionEventArgs(UltraGridAction action) { UltraGridAction = action; }
        public UltraGridAction UltraGridAction { get; }
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { Rows = rows; DisplayPromptMsg = displayPromptMsg; }
        public UltraGridRow[] Rows { get; }
        public bool DisplayPromptMsg { get; set; }
    }

    public class RowSelectedEventArgs : EventArgs
    {
        public RowSelectedEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void BeforeUltraGridPerformActionEventHandler(object sender, BeforeUltraGridPerformActionEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);
}
