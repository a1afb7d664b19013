/*
 * Event handlers for a bill-entry form built around the grid gr_lke. Deleting the active row
 * either removes it from the grid only or first asks the CPN_BILL_XOA procedure to delete it. An
 * Excel import sends the sheet's bill numbers as XML to CPN_BP_EXCEL_PT. The ktra flags it returns
 * split the sheet into two tables, and each table opens in its own new Excel window. The grid can
 * also be sent as XML to CPN_BSTT after per-row checks. Row deletions run with the shared field
 * b_xoa_dong set to "C".
 */
namespace QuameFen.Forms.GD
{
    using Cthuvien;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class giao_dich : fnhap
    {
        protected void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // If there is no active row, the resulting exception reaches the outer catch
                    // and its message is shown.
                    string stringmd = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // An empty so_id removes the row from the grid only, with no database call.
                    if (stringmd == "")
                    {
                        // b_xoa_dong is "C" only while Delete runs and goes back to "K" afterward.
                        this.b_xoa_dong = "C";
                        this.gr_lke.ActiveRow.Delete();
                        this.b_xoa_dong = "K";
                    }
                    else
                    {
                        object[] parameters = new object[] { stringmd };
                        try
                        {
                            // The grid row is deleted only after this call returns; if the
                            // procedure throws, the row stays and the error text is shown.
                            dbsql.P_GOIHAM(parameters, "CPN_BILL_XOA");
                            this.b_xoa_dong = "C";
                            this.gr_lke.ActiveRow.Delete();
                            this.b_xoa_dong = "K";
                            MessageBox.Show("Xóa bưu phẩm thành công");
                        }
                        catch (SqlException ex)
                        {
                            MessageBox.Show("loi: " + ex.Message);
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show("loi: " + exception.Message);
                        }
                    }
                }
                catch (Exception outerException)
                {
                    MessageBox.Show(outerException.Message);
                }
            }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            // Each text change reruns CT_QT.
            this.CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // Unlike the delete-bill handler, b_xoa_dong is left at "C" after this delete.
            this.b_xoa_dong = "C";
            this.gr_lke.ActiveRow.Delete();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            se.se_nsd sd = se.Fse_KTRA();
            string fileName = string.Empty;
            DataTable table = new DataTable();
            OpenFileDialog dialog = new OpenFileDialog {
                Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx",
                Title = "Select a Excel file"
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                fileName = dialog.FileName;
            }
            // Cancelling the dialog leaves fileName empty, so nothing is read.
            if (fileName == string.Empty)
            {
                return;
            }
            try
            {
                OleDbConnection connection = new OleDbConnection();
                // .xlsx files use the ACE 12.0 provider and others use Jet 4.0. IMEX=1 makes
                // mixed-type columns read as text.
                if (fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                new OleDbDataAdapter();
                // Only the sheet named Sheet1 is read.
                new OleDbDataAdapter("select * from  [Sheet1$]", connection).Fill(table);
                Cthuvien.bang.P_DON(ref table, "so_bill");
                // The table name is set before it is converted to XML for CPN_BP_EXCEL_PT.
                table.TableName = "bp";
                string stringmd = Cthuvien.bang.bang_xml(table);
                DataTable result = dbsql.Fdt_LKE(stringmd, "CPN_BP_EXCEL_PT");
                // Both copies start with every imported row.
                DataTable usedBills = table.Copy();
                DataTable unusedBills = table.Copy();
                int index = 0;
                while (index < result.Rows.Count)
                {
                    // Rows with ktra "1" go to P_BO_HANG on unusedBills and other values go to
                    // usedBills, so each bill the procedure returns is handled in exactly one
                    // copy. For example, results (A,"1") and (B,"0") are handled in unusedBills
                    // and usedBills respectively.
                    if (result.Rows[index]["ktra"].ToString() == "1")
                    {
                        Cthuvien.bang.P_BO_HANG(ref unusedBills, "so_bill", result.Rows[index]["so_bill"].ToString());
                    }
                    else
                    {
                        Cthuvien.bang.P_BO_HANG(ref usedBills, "so_bill", result.Rows[index]["so_bill"].ToString());
                    }
                    index++;
                }
                // P_THEM_COL with tinh_trang is applied only to usedBills.
                Cthuvien.bang.P_THEM_COL(ref usedBills, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                // Each call starts a separate Excel instance.
                this.Excel_FromDataTable(usedBills);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                this.Excel_FromDataTable(unusedBills);
                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception exception)
            {
                MessageBox.Show("loi: " + exception.Message);
            }
        }

        private void Excel_FromDataTable(DataTable dt)
        {
            int rowCount = dt.Rows.Count;
            double percent = 0.0;
            int processed = 0;
            // Starts a new Excel process through COM interop with one new workbook.
            Microsoft.Office.Interop.Excel.ApplicationClass excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            excelApp.Application.Workbooks.Add(true);
            int col = 0;
            foreach (DataColumn column in dt.Columns)
            {
                col++;
                // Row 1 holds the column names, with 1-based column indexes.
                excelApp.Cells[1, col] = column.ColumnName;
            }
            int row = 0;
            while (row < dt.Rows.Count)
            {
                processed++;
                row++;
                col = 0;
                foreach (DataColumn dataColumn in dt.Columns)
                {
                    col++;
                    // Data row row-1 goes to sheet row row+1. For example, three rows fill sheet
                    // rows 2 to 4 below the header.
                    excelApp.Cells[row + 1, col] = dt.Rows[row - 1][dataColumn.ColumnName];
                }
                percent = Math.Floor((double) ((processed * 100) / rowCount));
            }
            object missing = Missing.Value;
            // Excel is shown only after all cells are written, and the workbook is left open and
            // unsaved.
            excelApp.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet activeSheet = (Microsoft.Office.Interop.Excel.Worksheet) excelApp.ActiveSheet;
            ((Microsoft.Office.Interop.Excel._Worksheet) activeSheet).Activate();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // b_file_bstt is 1 only for the duration of the nhap_file call.
            this.b_file_bstt = 1;
            this.nhap_file();
            this.b_file_bstt = 0;
        }

        private void mau_in_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dr_kh_Leave(object sender, EventArgs e)
        {
        }

        private void dr_kh_RowSelected(object sender, RowSelectedEventArgs e)
        {
            string stringmd = this.dr_kh.SelectedRow.Cells["ma"].Value.ToString();
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            // Works on a table copied from the grid, so the edits below do not change the grid.
            DataTable table = grid2.Fdt_GRID_BANG(this.gr_lke);
            table.TableName = "bp";
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Strips thousands separators, so "1,250" becomes "1250".
                table.Rows[i]["kluong_qd"] = table.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                table.Rows[i]["ma_dvi_htai"] = this.tinh_gui.Text;
                // A ma_tinh of length 3 or 4 stops the whole send. The message gives the 1-based
                // row number, and nothing is sent to CPN_BSTT.
                if ((table.Rows[i]["ma_tinh"].ToString().Length == 3) || (table.Rows[i]["ma_tinh"].ToString().Length == 4))
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            string stringmd = bang.bang_xml(table);
            object[] parameters = new object[] { stringmd };
            dbsql.P_GOIHAM(parameters, "CPN_BSTT");
        }

        private void giao_dich_Resize(object sender, EventArgs e)
        {
            int height = base.Height;
        }

        private void gr_lke_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            // Cancels the grid action whose enum value is 42 before it runs.
            if (e.UltraGridAction == (UltraGridAction) 42)
            {
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on explicit disposal, not from a
            // finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
