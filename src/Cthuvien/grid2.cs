using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
    /// <summary>Grid work: the grid's rows as a table, the active or a found row, moving between cells, numbering.</summary>
    public static class grid2
    {
        /// <summary>Moves to the next cell that can be edited, on to the next row after the last, and starts editing it.</summary>
        public static void next_cell(UltraGrid b_gr)
        {
            for (int i = 0; i < b_gr.Columns.Count; i++)
            {
                if (!b_gr.PerformAction(UltraGridAction.NextCell)) return;
                if (b_gr.CurrentCell != null && !b_gr.CurrentCell.ReadOnly) break;
            }
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>The grid's rows, with the user's edits, as a new table with the columns of its data.</summary>
        public static DataTable Fdt_GRID_BANG(UltraGrid b_gr)
        {
            DataTable b_dt = new DataTable();
            foreach (UltraGridRow b_r in b_gr.Rows)
            {
                DataRowView b_drv = b_r.ListObject as DataRowView;
                if (b_drv != null)
                {
                    if (b_dt.Columns.Count == 0) b_dt = b_drv.Row.Table.Clone();
                    b_dt.Rows.Add(b_drv.Row.ItemArray);
                }
                else
                {
                    DataGridView b_lg = b_gr;
                    if (b_dt.Columns.Count == 0)
                        foreach (DataGridViewColumn b_c in b_lg.Columns) b_dt.Columns.Add(b_c.Name);
                    DataRow b_moi = b_dt.NewRow();
                    foreach (DataGridViewColumn b_c in b_lg.Columns) b_moi[b_c.Name] = b_lg.Rows[b_r.Index].Cells[b_c.Index].Value ?? DBNull.Value;
                    b_dt.Rows.Add(b_moi);
                }
            }
            if (b_dt.Columns.Count == 0)
            {
                DataTable b_nguon = Fdt_NGUON(b_gr);
                if (b_nguon != null) b_dt = b_nguon.Clone();
            }
            return b_dt;
        }
        /// <summary>An empty table with the structure of the grid's data.</summary>
        public static DataTable Fdt_CTRUC_BANG(UltraGrid b_gr)
        {
            return Fdt_GRID_BANG(b_gr).Clone();
        }
        /// <summary>Adds to b_dt the rows the user has selected in the grid, in the grid's order.</summary>
        public static void P_THEM_CHON(ref DataTable b_dt, UltraGrid b_gr)
        {
            DataTable b_tat_ca = Fdt_GRID_BANG(b_gr);
            DataGridView b_lg = b_gr;
            foreach (DataGridViewRow b_r in b_lg.SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).OrderBy(r => r.Index))
                if (b_r.Index < b_tat_ca.Rows.Count)
                {
                    DataRow b_moi = b_dt.NewRow();
                    foreach (DataColumn b_c in b_tat_ca.Columns)
                        if (b_dt.Columns.Contains(b_c.ColumnName)) b_moi[b_c.ColumnName] = b_tat_ca.Rows[b_r.Index][b_c];
                    b_dt.Rows.Add(b_moi);
                }
        }
        /// <summary>Index of the active row, -1 when none.</summary>
        public static int Fi_TIM_ROW(UltraGrid b_gr)
        {
            return b_gr.ActiveRow == null ? -1 : b_gr.ActiveRow.Index;
        }
        /// <summary>Index of the first row whose cell b_cot holds the value (as text), -1 when none.</summary>
        public static int Fi_TIM_ROW(UltraGrid b_gr, string b_cot, object b_gtri)
        {
            string b_gt = chuyen.OBJ_S(b_gtri).Trim();
            foreach (UltraGridRow b_r in b_gr.Rows)
                if (chuyen.OBJ_S(b_r.Cells[b_cot].Value).Trim() == b_gt) return b_r.Index;
            return -1;
        }
        /// <summary>Numbers the stt column of the rows 1..n.</summary>
        public static void P_DAT_STT(UltraGrid b_gr)
        {
            for (int i = 0; i < b_gr.Rows.Count; i++) b_gr.Rows[i].Cells["stt"].Value = i + 1;
        }
        /// <summary>Enter moves to the next cell as Tab does.</summary>
        public static void P_ENTER_TAB(UltraGrid b_gr)
        {
            b_gr.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                e.Handled = e.SuppressKeyPress = true;
                next_cell(b_gr);
            };
        }

        static DataTable Fdt_NGUON(UltraGrid b_gr)
        {
            object b_ng = b_gr.DataSource;
            if (b_ng is System.ComponentModel.IListSource) b_ng = ((System.ComponentModel.IListSource)b_ng).GetList();
            return b_ng as DataTable ?? (b_ng as DataView)?.Table;
        }
    }

    public static partial class bang
    {
        /// <summary>Loads the table into the data source, in place of the rows it had.</summary>
        public static void bang_ultra(ref UltraDataSource b_ds, DataTable b_dt)
        {
            bang_ultra(ref b_ds, b_dt, 0);
        }
        /// <summary>b_kieu 0: the rows of the table in place of those the source had; 1: the rows added after them
        /// (a bill scanned onto the list). Columns the source lacks are added; its own columns stay.</summary>
        public static void bang_ultra(ref UltraDataSource b_ds, DataTable b_dt, int b_kieu)
        {
            if (b_kieu != 1) b_ds.Rows.Clear();
            List<DataColumn> b_cot = b_ds.Band.Columns.Cast<DataColumn>().ToList();
            foreach (DataColumn b_c in b_dt.Columns)
                if (!b_cot.Any(c => string.Equals(c.ColumnName, b_c.ColumnName, StringComparison.OrdinalIgnoreCase)))
                {
                    b_ds.Band.Columns.Add(b_c.ColumnName, b_c.DataType);
                    b_cot = b_ds.Band.Columns.Cast<DataColumn>().ToList();
                }
            foreach (DataRow b_r in b_dt.Rows)
                b_ds.Rows.Add(b_cot.Select(c => Fobj_KIEU(b_dt.Columns.Contains(c.ColumnName) ? b_r[c.ColumnName] : null, c.DataType)).ToArray());
        }
        /// <summary>As with 1, then the grid's last row, the one just added, becomes the active row.</summary>
        public static void bang_ultra(ref UltraDataSource b_ds, DataTable b_dt, UltraGrid b_gr)
        {
            bang_ultra(ref b_ds, b_dt, 1);
            if (b_gr.DataSource == b_ds && b_gr.Rows.Count > 0) b_gr.Rows[b_gr.Rows.Count - 1].Activate();
        }
        // A value in the column's type; blank or unconvertible text stays empty.
        static object Fobj_KIEU(object b_gt, Type b_kieu)
        {
            if (b_gt == null || b_gt is DBNull || b_kieu.IsInstanceOfType(b_gt)) return b_gt;
            if (b_kieu == typeof(string)) return chuyen.OBJ_S(b_gt);
            try { return Convert.ChangeType(b_gt, b_kieu, System.Globalization.CultureInfo.InvariantCulture); }
            catch (FormatException) { return null; }
        }
    }
}
