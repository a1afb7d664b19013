/*
 * Event handlers for the giao_dich_sgp form. They delete bills from the gr_lke grid, split an
 * imported Excel sheet of bills into two lists by a database check and open each list in Excel,
 * and send the grid's rows to CPN_BSTT. Grid row deletions are wrapped by setting the shared
 * b_xoa_dong flag to "C" beforehand, and b_file_bstt is set to 1 only while nhap_file runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;

using Cthuvien;



namespace QuameFen.Forms.GD
{
    public partial class giao_dich_sgp : giao_dich
    {
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // The row's so_id is blank for a row that has not yet been saved to the
                    // database.
                    string id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();

                    if (id == "")
                    {
                        // A blank so_id means no database record exists, so the grid row is
                        // removed locally without calling CPN_BILL_XOA.
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }

                    object[] pp = new object[] { id};

                    try
                    {

                        // The stored procedure runs before the grid row is deleted, so a failed
                        // database delete jumps to the catch blocks and leaves the row in place.
                        Cthuvien.dbsql.P_GOIHAM(pp, "CPN_BILL_XOA");
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");
                    }
                    catch (System.Data.SqlClient.SqlException mysql)
                    {
                        MessageBox.Show("loi: " + mysql.Message);
                        return;
                    }
                    catch (Exception myex)
                    {
                        MessageBox.Show("loi: " + myex.Message);
                        return;
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
            }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            // Every edit to the text re-runs CT_QT.
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            b_xoa_dong = "C";
                gr_lke.ActiveRow.Delete();
        }
        private void button3_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd pp = Cthuvien.se.Fse_KTRA();
            string strFileName = string.Empty;
            DataTable vDt = new DataTable();
            // Display file open dialog box   
            OpenFileDialog filedialog = new OpenFileDialog();
            filedialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            filedialog.Title = "Select a Excel file";
            if (filedialog.ShowDialog() == DialogResult.OK)
                strFileName = filedialog.FileName;
            // strFileName is still empty when the dialog is cancelled.
            if (strFileName == string.Empty)
            {
                return;
            }
            try
            {
                // code to open a Excel File                 
                OleDbConnection objConn = new OleDbConnection();


                // .xlsx files open with the ACE 12.0 provider and anything else with Jet 4.0.
                // IMEX=1 makes the driver read mixed-type columns as text.
                if (strFileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    objConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strFileName + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    objConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strFileName + ";Extended Properties=\"Excel 8.0;IMEX=1\";";

                }



                OleDbDataAdapter myCommand = new OleDbDataAdapter();
                // Only the sheet named Sheet1 is read, and every column is loaded into vDt.
                myCommand = new OleDbDataAdapter("select * from  [Sheet1$]", objConn);
                myCommand.Fill(vDt);


                Cthuvien.bang.P_DON(ref vDt, "so_bill");
                vDt.TableName = "bp";
              
                string ma = Cthuvien.bang.bang_xml(vDt);

                // The sheet is sent to CPN_BP_EXCEL_PT as XML in a table named "bp", and each
                // result row has a so_bill and a ktra flag.
                DataTable b_ngay = Cthuvien.dbsql.Fdt_LKE(ma, "CPN_BP_EXCEL_PT");


                // Both copies start with every imported row, and the loop below removes each
                // checked bill from exactly one copy.
                DataTable temphi_tiet = vDt.Copy();
                DataTable tempNhom_hang = vDt.Copy();
                 

                int tong = 0;
                for (int i = 0; i < b_ngay.Rows.Count; i++)
                {

                    // A bill with ktra "1" is removed from tempNhom_hang and kept in temphi_tiet,
                    // and any other value does the reverse. For example, bills A(ktra 1) and
                    // B(ktra 0) leave A in temphi_tiet and B in tempNhom_hang. A bill that is
                    // missing from the result stays in both copies.
                    if (b_ngay.Rows[i]["ktra"].ToString() == "1")
                    {
                        Cthuvien.bang.P_BO_HANG(ref tempNhom_hang, "so_bill", b_ngay.Rows[i]["so_bill"].ToString());
                    }
                    else
                    {
                        Cthuvien.bang.P_BO_HANG(ref temphi_tiet, "so_bill", b_ngay.Rows[i]["so_bill"].ToString());
                    }

                }





                // Only the temphi_tiet list gets a tinh_trang column, filled with the text "Đã sử
                // dụng".
                Cthuvien.bang.P_THEM_COL(ref temphi_tiet, "tinh_trang", "Đã sử dụng");

                
                 
                // The message is shown before each export, so the user knows which of the two
                // Excel windows holds which list.
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
              Excel_FromDataTable(temphi_tiet);// Export all column to excel

                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng"); 
              Excel_FromDataTable(tempNhom_hang); 

                MessageBox.Show("Phân tích excel thành công!");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void Excel_FromDataTable(DataTable dt)
        {
            int total = dt.Rows.Count;
            double percentdouble = 0;
            int percentint = 0;
            // Each call starts a new Excel instance and writes into the active sheet of a new
            // workbook.
            Microsoft.Office.Interop.Excel.ApplicationClass excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel.Workbook workbook = excelApp.Application.Workbooks.Add(true);
            int columnsCount = 0;
            foreach (DataColumn dc in dt.Columns)
            {
                columnsCount = columnsCount + 1;
                // Excel cells are 1-based, so the column names fill row 1 and data starts on row
                // 2.
                excelApp.Cells[1, columnsCount] = dc.ColumnName;
            }
            int rowscount = 0;
            foreach (DataRow dr in dt.Rows)
            {
                percentint = percentint + 1;
                rowscount = rowscount + 1;
                columnsCount = 0;
                foreach (DataColumn dc in dt.Columns)
                {
                    columnsCount = columnsCount + 1;
                    // Data row n is written to sheet row n + 1, below the header.
                    excelApp.Cells[rowscount + 1, columnsCount] = dr[dc.ColumnName];
                }
                // progress percentage of the rows written
                double result = (percentint * 100) / total;
                percentdouble = Math.Floor(result);// to get the result
            }
            object misValue = System.Reflection.Missing.Value;
            // The workbook is left open and visible for the user to save. It is not saved or
            // closed here.
            excelApp.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet excelWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveSheet;
            excelWorkSheet.Activate();
             
        }


        private void button4_Click(object sender, EventArgs e)
        {
            // b_file_bstt is 1 only for the duration of the nhap_file call.
            b_file_bstt = 1;
            nhap_file();
            b_file_bstt = 0;
        }


        private void mau_in_ValueChanged(object sender, EventArgs e)
        {

        }


        private void dr_kh_Leave(object sender, EventArgs e)
        {


        }

        private void dr_kh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            if (dr_kh.SelectedRow == null) return;
            string ma = dr_kh.SelectedRow.Cells["ma"].Value.ToString();

        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {

            // The grid is copied into a DataTable, so the edits below change only the copy that is
            // sent and not the grid.
            DataTable kt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            kt.TableName = "bp";

            for (int j = 0; j < kt.Rows.Count; j++)
            {
                // Thousands separators are stripped, so "1,250" becomes "1250" before the value is
                // sent.
                kt.Rows[j]["kluong_qd"] = kt.Rows[j]["kluong_qd"].ToString().Replace(",", "");
                kt.Rows[j]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of length 3 or 4 stops the whole submission, and the message reports
                // the 1-based grid row. Rows before it have already been modified, but nothing is
                // sent.
                if (kt.Rows[j]["ma_tinh"].ToString().Length == 3 || kt.Rows[j]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (j + 1).ToString() + ":loi");
                    return;
                }
            }



            string ma = Cthuvien.bang.bang_xml(kt);

            object[] pp = new object[] { ma };
            // CPN_BSTT is sent the grid as XML, and the so_id_ctu from its first result row is
            // passed to KTRA_BILL_SDBS with "0".
            KTRA_BILL_SDBS(Cthuvien.dbsql.Fdt_LKE(pp, "CPN_BSTT").Rows[0]["so_id_ctu"].ToString(), "0");

        }

        private void giao_dich_Resize(object sender, EventArgs e)
        {
            int a = this.Height;


        }



        private void gr_lke_BeforePerformAction(object sender, Infragistics.Win.UltraWinGrid.BeforeUltraGridPerformActionEventArgs e)
        {
            // The cancel-edit action is suppressed, so the edit in the active cell is not thrown
            // away and the grid does not leave edit mode through it.
            if (e.UltraGridAction == Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditModeWithCancel)
            {
               
               e.Cancel = true;
            }
        }

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's disposal still runs when components is null.
            base.Dispose(disposing);
        }

        #endregion
    }
}
