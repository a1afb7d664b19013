using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;

namespace Cthuvien
{
    /// <summary>DataTable work: find, sum, add and drop columns and rows, the XML that the database functions read.</summary>
    public static partial class bang
    {
        /// <summary>Sum of a column; blank cells and text that is no number count 0.</summary>
        public static double Fn_TIM_TONG(DataTable b_dt, string b_cot)
        {
            double b_tong = 0, b_so;
            foreach (DataRow b_r in b_dt.Rows)
                if (b_r.RowState != DataRowState.Deleted && double.TryParse(chuyen.OBJ_S(b_r[b_cot]).Replace(",", ""),
                        System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out b_so))
                    b_tong += b_so;
            return b_tong;
        }
        /// <summary>Index of the first row whose column holds the value (as text), -1 when none.</summary>
        public static int Fi_TIM_ROW(DataTable b_dt, string b_cot, object b_gtri)
        {
            string b_gt = chuyen.OBJ_S(b_gtri).Trim();
            for (int i = 0; i < b_dt.Rows.Count; i++)
                if (chuyen.OBJ_S(b_dt.Rows[i][b_cot]).Trim() == b_gt) return i;
            return -1;
        }
        /// <summary>A new table with the rows whose column holds the value; the source stays as it is.</summary>
        public static DataTable Fdt_LOC(DataTable b_dt, string b_cot, string b_gtri)
        {
            DataTable b_kq = b_dt.Clone();
            foreach (DataRow b_r in b_dt.Rows)
                if (chuyen.OBJ_S(b_r[b_cot]).Trim() == (b_gtri ?? "").Trim()) b_kq.ImportRow(b_r);
            return b_kq;
        }

        /// <summary>Drops the columns named (names may be comma-separated); missing names are passed over.</summary>
        public static void P_BO_COT(ref DataTable b_dt, params string[] b_cot)
        {
            P_BO_COT(ref b_dt, b_cot, 0);
        }
        /// <summary>With b_giu = 1 the list is the columns to keep and all others are dropped.</summary>
        public static void P_BO_COT(ref DataTable b_dt, string b_ds_cot, int b_giu)
        {
            P_BO_COT(ref b_dt, new[] { b_ds_cot }, b_giu);
        }
        public static void P_BO_COT(ref DataTable b_dt, string[] b_cot, int b_giu)
        {
            HashSet<string> b_ds = new HashSet<string>(b_cot.SelectMany(c => c.Split(',')).Select(c => c.Trim()), StringComparer.OrdinalIgnoreCase);
            foreach (DataColumn b_c in b_dt.Columns.Cast<DataColumn>().ToList())
                if (b_ds.Contains(b_c.ColumnName) != (b_giu == 1)) b_dt.Columns.Remove(b_c);
        }
        /// <summary>Deletes every row whose column holds the value (as text).</summary>
        public static void P_BO_HANG(ref DataTable b_dt, string b_cot, string b_gtri)
        {
            for (int i = b_dt.Rows.Count - 1; i >= 0; i--)
                if (chuyen.OBJ_S(b_dt.Rows[i][b_cot]).Trim() == (b_gtri ?? "").Trim()) b_dt.Rows.RemoveAt(i);
        }
        /// <summary>Keeps only the rows whose column is not blank (the marked rows, the filled lines of an import).</summary>
        public static void P_DON(ref DataTable b_dt, string b_cot)
        {
            for (int i = b_dt.Rows.Count - 1; i >= 0; i--)
                if (chuyen.OBJ_S(b_dt.Rows[i][b_cot]).Trim() == "") b_dt.Rows.RemoveAt(i);
        }
        /// <summary>Swaps the positions of two columns.</summary>
        public static void P_DOI_VTRI(ref DataTable b_dt, string b_cot1, string b_cot2)
        {
            DataColumn b_c1 = b_dt.Columns[b_cot1], b_c2 = b_dt.Columns[b_cot2];
            if (b_c1.Ordinal > b_c2.Ordinal) { DataColumn b_c = b_c1; b_c1 = b_c2; b_c2 = b_c; }
            int b_dau = b_c1.Ordinal, b_cuoi = b_c2.Ordinal;
            b_c1.SetOrdinal(b_cuoi);
            b_c2.SetOrdinal(b_dau);
        }
        /// <summary>Renames a column; a missing column throws.</summary>
        public static void P_DOI_TENCOL(ref DataTable b_dt, string b_ten_cu, string b_ten_moi)
        {
            b_dt.Columns[b_ten_cu].ColumnName = b_ten_moi;
        }
        public static void P_TENCOL_LOW(ref DataTable b_dt)
        {
            foreach (DataColumn b_c in b_dt.Columns) b_c.ColumnName = b_c.ColumnName.ToLower();
        }
        /// <summary>Moves the values of b_cot1 into b_cot2 and leaves b_cot1 empty for the values computed next.</summary>
        public static void P_CH_GTRI(ref DataTable b_dt, string b_cot1, string b_cot2)
        {
            foreach (DataRow b_r in b_dt.Rows)
            {
                b_r[b_cot2] = b_r[b_cot1];
                b_r[b_cot1] = DBNull.Value;
            }
        }

        /// <summary>Adds the columns of b_nguon, each row of b_dt taking the values of b_nguon's first row.</summary>
        public static void P_THEM_COL(ref DataTable b_dt, DataTable b_nguon)
        {
            P_THEM_COL(ref b_dt, b_nguon, 0);
        }
        /// <summary>Adds the columns of b_nguon, each row of b_dt taking the values of b_nguon's row b_dong.</summary>
        public static void P_THEM_COL(ref DataTable b_dt, DataTable b_nguon, int b_dong)
        {
            foreach (DataColumn b_c in b_nguon.Columns)
            {
                if (!b_dt.Columns.Contains(b_c.ColumnName)) b_dt.Columns.Add(b_c.ColumnName, b_c.DataType);
                if (b_dong < b_nguon.Rows.Count)
                    foreach (DataRow b_r in b_dt.Rows) b_r[b_c.ColumnName] = b_nguon.Rows[b_dong][b_c];
            }
        }
        /// <summary>Adds a column filled with one value.</summary>
        public static void P_THEM_COL(ref DataTable b_dt, string b_cot, string b_gtri)
        {
            if (!b_dt.Columns.Contains(b_cot)) b_dt.Columns.Add(b_cot, typeof(string));
            foreach (DataRow b_r in b_dt.Rows) b_r[b_cot] = b_gtri;
        }
        /// <summary>Adds empty text columns by name.</summary>
        public static void P_THEM_COL(ref DataTable b_dt, params string[] b_cot)
        {
            foreach (string b_ten in b_cot)
                if (!b_dt.Columns.Contains(b_ten)) b_dt.Columns.Add(b_ten, typeof(string));
        }
        /// <summary>Appends the rows of b_nguon, column by column of the same name.</summary>
        public static void P_THEM_HANG(ref DataTable b_dt, DataTable b_nguon)
        {
            P_CHEN_HANG(ref b_dt, b_nguon, b_dt.Rows.Count);
        }
        /// <summary>Inserts one row of values at position b_vtri.</summary>
        public static void P_THEM_HANG(ref DataTable b_dt, object[] b_gtri, int b_vtri)
        {
            DataRow b_r = b_dt.NewRow();
            for (int i = 0; i < b_gtri.Length && i < b_dt.Columns.Count; i++) b_r[i] = b_gtri[i] ?? DBNull.Value;
            b_dt.Rows.InsertAt(b_r, b_vtri);
        }
        /// <summary>Inserts the rows of b_nguon at position b_vtri, each value converted to the type of the column of the same name.</summary>
        public static void P_CHEN_HANG(ref DataTable b_dt, DataTable b_nguon, int b_vtri)
        {
            foreach (DataRow b_n in b_nguon.Rows)
            {
                DataRow b_r = b_dt.NewRow();
                foreach (DataColumn b_c in b_nguon.Columns)
                    if (b_dt.Columns.Contains(b_c.ColumnName) && !(b_n[b_c] is DBNull))
                    {
                        Type b_kieu = b_dt.Columns[b_c.ColumnName].DataType;
                        b_r[b_c.ColumnName] = b_kieu == typeof(string) ? chuyen.OBJ_S(b_n[b_c])
                            : Convert.ChangeType(b_n[b_c], b_kieu, System.Globalization.CultureInfo.InvariantCulture);
                    }
                b_dt.Rows.InsertAt(b_r, b_vtri++);
            }
        }

        /// <summary>The rows of the table as XML (root DocumentElement, one element per row named after the table), for xmltable.</summary>
        public static string bang_xml(DataTable b_dt)
        {
            return Fs_XML(b_dt, XmlWriteMode.IgnoreSchema);
        }
        /// <summary>As bang_xml, with the table's schema written before the rows.</summary>
        public static string bang_xml_full(DataTable b_dt)
        {
            return Fs_XML(b_dt, XmlWriteMode.WriteSchema);
        }
        static string Fs_XML(DataTable b_dt, XmlWriteMode b_kieu)
        {
            StringWriter b_sw = new StringWriter();
            using (XmlWriter b_xw = XmlWriter.Create(b_sw, new XmlWriterSettings { OmitXmlDeclaration = true }))
                b_dt.WriteXml(b_xw, b_kieu);
            return b_sw.ToString();
        }

        /// <summary>Puts the table in a new Excel workbook (header row, then the rows) and shows it.</summary>
        public static void Excel_FromDataTable(DataTable b_dt)
        {
            Excel.Application b_app = new Excel.Application();
            Excel.Workbook b_wb = b_app.Workbooks.Add();
            Excel.Worksheet b_ws = (Excel.Worksheet)b_wb.ActiveSheet;
            for (int j = 0; j < b_dt.Columns.Count; j++)
            {
                b_ws.Cells[1, j + 1] = b_dt.Columns[j].ColumnName;
                for (int i = 0; i < b_dt.Rows.Count; i++)
                    b_ws.Cells[i + 2, j + 1] = b_dt.Rows[i][j] is DBNull ? null : b_dt.Rows[i][j];
            }
            b_app.Visible = true;
        }
    }
}
