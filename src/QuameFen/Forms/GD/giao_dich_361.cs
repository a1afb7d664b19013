/*
 * Event handlers for a transaction form built around the grid gr_lke. They check cell values,
 * delete rows, and export voucher details or spreadsheet analysis to Excel. They also send grid
 * rows to database procedures. Rows from the grid or from an opened workbook are loaded into
 * DataTables, turned into XML with Cthuvien.bang.bang_xml, and passed to procedures through dbsql.
 * The grid's own DeleteRows action is cancelled, so rows are removed only through the button
 * handlers. Those handlers set the shared field b_xoa_dong to "C" before calling Delete.
 */
using System; using System.Collections.Generic; using System.ComponentModel; using System.Data; using System.Drawing;  using System.Text; using System.Windows.Forms; using System.Reflection;
using Infragistics.Win.UltraWinGrid; using Infragistics.Win; using Infragistics.Win.UltraWinEditors; using Cthuvien; using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;
using Infragistics.Win.Misc;
using transporter;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_361 : giao_dich
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; base disposal runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // b_enter is cleared while the check runs and restored at the end, so ktra_dthu always
            // sees it as false, whatever its value on entry.
            bool b_enter_cu = this.b_enter;
            this.b_enter = false;
            string l_id_the = this.gr_lke.ActiveCell.Column.Key;
            // Leaving either the dthu or the dthu_qd column runs the same check on the "dthu"
            // column, and only when the currency box reads VND.
            if (l_id_the == "dthu" && this.ma_nt.Text == "VND")
            {
                ktra_dthu(this.gr_lke, "dthu");
            }
            if (l_id_the == "dthu_qd" && this.ma_nt.Text == "VND")
            {
                ktra_dthu(this.gr_lke, "dthu");
            }

            this.b_enter = b_enter_cu;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd k_sp = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable d_t = new DataTable();
            DataTable d_t1 = new DataTable();
            // The detail rows for the current voucher b_so_id_ctu are loaded once and used by both
            // export paths below.
            DataSet ds1 = P_CTU_CT(this.b_so_id_ctu, "0");
            DataTable dt1 = ds1.Tables[0];
            // For these three unit codes the raw table is exported directly and the template path
            // is skipped.
            if (k_sp.ma_dvi == "640" || k_sp.ma_dvi == "350" || k_sp.ma_dvi == "400")
            {
                Cthuvien.bang.Excel_FromDataTable(dt1);
                return;
            }
            // The template needs two named tables: "BK" holds a copy of the detail rows, and "CH"
            // holds a single header row with the posting date and the voucher name.
            d_t1 = dt1.Copy();
            d_t1.TableName = "BK";

            DataTable bk11 = new DataTable();
            bk11.TableName = "CH";
            bk11.Columns.Add("ngay_ht");
            bk11.Columns.Add("ten_bke");
            bk11.Rows.Add();
            bk11.Rows[0]["ngay_ht"] = ngay_nh.Text;
            bk11.Rows[0]["ten_bke"] = this.ten_ctu.Text;
            ds.Tables.Add(d_t1);
            ds.Tables.Add(bk11);

            string dbasei = "";
            string xrep = "BKE_CT_360";
            try
            {
                // Both values are always zero when passed to InputExcel, since the inner
                // assignment cannot throw.
                float kwc = 0, kwo = 0;
                try
                {
                    kwc = 0; kwo = 0;
                }
                catch { }
                // The template file is BKE_CT_360.xml, and output goes under "output/". Any
                // failure is shown in a message box instead of being rethrown.
                c_excelmau.InputExcel(ds, xrep + ".xml", "output/", ref dbasei, k_sp.ten_sv, kwc, kwo, 0f, 0f);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            DialogResult dlr = MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo);
            if (dlr == DialogResult.Yes)
            {
                try
                {
                    // If the grid has no active row, this throws, and the outer catch shows the
                    // message.
                    string id = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // A row with an so_id is deleted in the database first, and the grid row is
                    // removed only if CPN_BILL_XOA succeeds. A row with an empty so_id is only
                    // removed from the grid.
                    if (id != "")
                    {
                        object[] h_t = new object[] { id};
                        try
                        {
                            dbsql.P_GOIHAM(h_t, "CPN_BILL_XOA");
                            // b_xoa_dong is "C" only around the Delete call and goes back to "K"
                            // right after.
                            this.b_xoa_dong = "C";
                            this.gr_lke.ActiveRow.Delete();
                            this.b_xoa_dong = "K";
                            MessageBox.Show("Xóa bưu phẩm thành công");
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            MessageBox.Show("loi: " + ex.Message);
                            return;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("loi: " + ex.Message);
                            return;
                        }
                    }
                    else
                    {
                        this.b_xoa_dong = "C";
                        this.gr_lke.ActiveRow.Delete();
                        this.b_xoa_dong = "K";
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            // The quantity calculation reruns on every keystroke in tn_qt.
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // Deletes without confirmation and leaves b_xoa_dong at "C".
            this.b_xoa_dong = "C";
            this.gr_lke.ActiveRow.Delete();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd k_sp = Cthuvien.se.Fse_KTRA();
            string nameFile = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog()== DialogResult.OK)
                nameFile = openFileDialog.FileName;
            // Cancelling the dialog leaves nameFile empty and ends the handler.
            if (nameFile == string.Empty)
                return;

            try
            {
                OleDbConnection cn = new OleDbConnection();
                // The ACE provider is chosen for .xlsx files and Jet for every other file name;
                // IMEX=1 is set in both cases.
                if (nameFile.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                    cn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + nameFile + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                else
                    cn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + nameFile + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                OleDbDataAdapter da = new OleDbDataAdapter();
                // Only the sheet named Sheet1 is read; a workbook without it fails in Fill, and
                // the error is shown by the catch below.
                da = new OleDbDataAdapter("select * from  [Sheet1$]", cn);
                da.Fill(dt);

                // loại bỏ các bill bị trùng
                Cthuvien.bang.P_DON (ref dt,"so_bill");
                dt.TableName = "bp";
                string b_bang = Cthuvien.bang.bang_xml(dt);
                // The procedure returns rows with so_bill and ktra for the bills sent in the XML.
                DataTable  dtttin=Cthuvien.dbsql.Fdt_LKE(b_bang,"CPN_BP_EXCEL_PT");
                DataTable dt1 = dt.Copy();
                DataTable dt2 = dt.Copy();
                int bk = 0;
                // Each bill flagged ktra "1" is dropped from dt2, and every other returned bill is
                // dropped from dt1. Example: A with ktra 1 and B with ktra 0 leave dt1 = {A} and
                // dt2 = {B}. A bill missing from the result stays in both tables.
                for (int i = 0; i < dtttin.Rows.Count; i++)
                {
                    if (dtttin.Rows[i]["ktra"].ToString() == "1")
                    {
                        Cthuvien.bang.P_BO_HANG(ref dt2, "so_bill", dtttin.Rows[i]["so_bill"].ToString());
                      
                    }
                    else
                    {
                        Cthuvien.bang.P_BO_HANG(ref dt1, "so_bill", dtttin.Rows[i]["so_bill"].ToString());
                    }
  
                }
                // Only dt1 gets the tinh_trang column, which marks its rows as used.
                Cthuvien.bang.P_THEM_COL(ref dt1, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                this.Excel_FromDataTable(dt1);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                this.Excel_FromDataTable(dt2);
                MessageBox.Show("Phân tích excel thành công!");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the table into a new, visible Excel workbook without saving it. Column names go
        /// in row 1, and data row i goes in sheet row i + 2.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            int l_tsodong = dt.Rows.Count;
            double ksl = 0;
            int sodong = 0;
            ////Khai bao thu vien Excel
            Excel.ApplicationClass exApp = new Excel.ApplicationClass();
            exApp.Application.Workbooks.Add(true);
            int j = 0;
            foreach (DataColumn c in dt.Columns)
            {
                j++;
                exApp.Cells[1, j] = c.ColumnName;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sodong = sodong + 1;
                j = 0;
                // This inner loop runs exactly once per data row, with iyc equal to i + 1.
                for (int iyc = i + 1; iyc < i + 2; iyc++)
                {
                    j = 0;
                    foreach (DataColumn c in dt.Columns)
                    {
                        j++;
                        exApp.Cells[iyc + 1, j] = dt.Rows[i][c.ColumnName];
                    }
                }
                float loadw = (float)sodong * 100 / l_tsodong;
                ksl = Math.Floor(loadw);
            }
            object misValue = System.Reflection.Missing.Value;
            exApp.Visible = true;
            Excel.Worksheet worksheet = (Excel.Worksheet)exApp.ActiveSheet;
            worksheet.Activate();
            
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ctu_moi();
            // b_file_bstt is 1 only while nhap_file runs on the freshly created voucher, then goes
            // back to 0.
            this.b_file_bstt = 1;
            nhap_file();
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
            // Returns when nothing is selected; otherwise the selected row's ma value is read into
            // a local variable.
            if (dr_kh.SelectedRow == null) return;
            string s= dr_kh.SelectedRow.Cells["ma"].Value.ToString();
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            // Every grid row is sent in one XML batch named "bp" to CPN_BSTT_361.
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(this.gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Thousands separators are stripped before sending, so "1,250" becomes "1250".
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = this.tinh_gui.Text;
                // A ma_tinh of length 3 or 4 stops the whole batch before anything is sent. The
                // message gives the 1-based row number, so the third row reports 3.
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            string b_bang = Cthuvien.bang.bang_xml(dt);
            object[] m_dl = new object[]{b_bang};

            Cthuvien.dbsql.P_GOIHAM(m_dl, "CPN_BSTT_361");

        }

        private void giao_dich_Resize(object sender, EventArgs e)
        {
            int hmax = this.Height;
        }

        private void gr_lke_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            // Cancelling the grid's DeleteRows action blocks keyboard and built-in row deletes,
            // leaving deletion to btn_xoa_bill_Click and btnchon_Click.
            if (e.UltraGridAction == Infragistics.Win.UltraWinGrid.UltraGridAction.DeleteRows)
                e.Cancel = true;
        }





    }

}
