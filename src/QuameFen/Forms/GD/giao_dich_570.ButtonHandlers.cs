/*
 * Handles the buttons and grid events of the unit-570 batch screen. btn_excel_Click exports the
 * current voucher list, either as a raw workbook or through an XML template. button3_Click sends
 * bill numbers read from an uploaded sheet to the database and opens two new Excel workbooks built
 * from the result. P_LUU_BSTT sends every grid row back as XML. The delete handlers remove
 * gr_lke.ActiveRow and set b_xoa_dong to "C" before each Delete call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;
using transporter;
using Infragistics.Win.UltraWinGrid;



namespace QuameFen.Forms.GD
{
	public partial class giao_dich_570 : giao_dich
	{
		/// <summary>
		/// Loads the voucher detail with P_CTU_CT(b_so_id_ctu, "0") and uses its first table. Units
		/// 640, 350 and 400 stop early with a plain export of that table. Every other unit gets a
		/// two-table DataSet: BK holds the detail rows and CH holds one header row. That DataSet
		/// fills an Excel template.
		/// </summary>
		private void btn_excel_Click(object sender, System.EventArgs e)
		{
            Cthuvien.se.se_nsd k_tra =se.Fse_KTRA();
            DataSet ds =new DataSet();
            DataTable da_bke = new DataTable();
            DataTable da_ngang =new DataTable();
            DataTable da_dung = new DataTable();
            DataSet dt_bke = P_CTU_CT(b_so_id_ctu, "0");
            DataTable da_def = dt_bke.Tables[0];
                if (k_tra.ma_dvi == "640" || k_tra.ma_dvi == "350" || k_tra.ma_dvi == "400")
                {
                    Cthuvien.bang.Excel_FromDataTable(da_def);
                            return;
                }

            // A DataTable can belong to only one DataSet, so the copy lets BK be added to ds
            // without taking the table out of dt_bke and without renaming it there.
            da_ngang = da_def.Copy();
            da_ngang.TableName = "BK";

            // CH always has exactly one row, filled from the date box ngay_nh and the title box
            // ten_ctu, so the template can read a single header record.
            DataTable da_tinh_CH = new DataTable();
            da_tinh_CH.TableName = "CH";
            da_tinh_CH.Columns.Add("ngay_ht", typeof(string));
            da_tinh_CH.Columns.Add("ten_bke", typeof(string));
            da_tinh_CH.Rows.Add();
            da_tinh_CH.Rows[0]["ngay_ht"] = ngay_nh.Text;
            da_tinh_CH.Rows[0]["ten_bke"] = ten_ctu.Text;

            ds.Tables.Add(da_ngang);
            ds.Tables.Add(da_tinh_CH);

            string ten_or = "";
            // The template file is the list name plus ".xml": unit 360 uses BKE_CT_360.xml and
            // every other unit uses BKE_CT.xml.
            string ten_bk = "BKE_CT";
            if (k_tra.ma_dvi == "360")
            {
                ten_bk = "BKE_CT_360";
            }
            try
            {
                float le_trai = 0f;
                float le_tren = 0f;
                // Both margins are passed as zero. ten_or is passed by ref, so InputExcel can
                // write to it. Any exception from the template step is shown in a message box
                // rather than rethrown.
                c_excelmau.InputExcel(ds, ten_bk + ".xml", "output/", ref ten_or, k_tra.ten_sv, le_trai, le_tren, 0f, 0f);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
		}

		/// <summary>
		/// Runs only after the user answers Yes. A row whose so_id is blank or whitespace is
		/// removed from the grid with no database call. Otherwise CPN_BILL_XOA runs first, and the
		/// grid row is deleted only when that call returns without an exception.
		/// </summary>
		private void btn_xoa_bill_Click(object sender, System.EventArgs e)
		{
            
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				try
				{
					
                    // If no row is active, ActiveRow is null and this line throws. The outer catch
                    // shows that message.
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();

                    if (so_id == "")
                    {
                        // b_xoa_dong is "C" only while Delete runs and goes back to "K" right
                        // after, on both delete paths of this handler.
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    object[] cc = new object[] 
                    {
                       so_id
                            
                    };
                    // An exception from the procedure returns before Delete, so the grid keeps the
                    // row.
                    try
                    {
                        dbsql.P_GOIHAM(cc, "CPN_BILL_XOA");


                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");
                    }
                    catch (SqlException er)
                    {
                        MessageBox.Show("loi: " + er.Message);
                        return;
                    }

                    catch (Exception er)
                    {
						MessageBox.Show("loi: "+er.Message);
                        return;
                    }
				}
				catch (Exception er)
				{
					MessageBox.Show(er.Message);
				}
			}
		}

		/// <summary>
		/// Recomputes CT_QT on every change to the tn_qt text, including each keystroke.
		/// </summary>
		private void tn_qt_TextChanged(object sender, System.EventArgs e)
		{
			CT_QT();
		}

		/// <summary>
		/// Removes the active row from the grid only, with no database call. b_xoa_dong is set to
		/// "C" and stays "C" after the delete.
		/// </summary>
		private void btnchon_Click(object sender, System.EventArgs e)
		{
            b_xoa_dong="C";
			gr_lke.ActiveRow.Delete();
		}

		/// <summary>
		/// Lets the user pick an .xls or .xlsx file and reads Sheet1 into dt. The rows go to
		/// CPN_BP_EXCEL_PT as XML in a table named "bp". The result's ktra flag then decides which
		/// copy of the sheet each so_bill is passed to for P_BO_HANG. The two copies open as
		/// separate workbooks.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			Cthuvien.se.se_nsd se_k_tra=Cthuvien.se.Fse_KTRA();

			string path = string.Empty;

			DataTable dt=new DataTable();
            
			OpenFileDialog openfile=new OpenFileDialog();
			openfile.Filter="XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
			openfile.Title="Select a Excel file";
           
			if (openfile.ShowDialog()==DialogResult.OK)
				path=openfile.FileName;
			// Cancelling the dialog leaves path empty, so nothing is read.
			if (path==string.Empty)
				return;

			try
			{
                System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
				//Nếu đuôi Excel file là .xlsx thì dùng các lệnh sau
                if (path.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
				{ 
					// .xlsx uses the ACE 12.0 provider and any other extension uses Jet 4.0.
					// IMEX=1 makes columns with mixed types read as text.
					conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;"
						+ "Data Source=" + path + ";"
						+ "Extended Properties=\"Excel 12.0;IMEX=1\";"; 


				}
				else //đuôi Excel file là .xls
				{
					conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"
						+ "Data Source=" + path + ";"
						+ "Extended Properties=\"Excel 8.0;IMEX=1\";"; 
				}


                System.Data.OleDb.OleDbDataAdapter cmd = new System.Data.OleDb.OleDbDataAdapter();

				// Only the sheet named Sheet1 is read. A workbook without it throws, and the catch
				// shows the message.
				cmd = new System.Data.OleDb.OleDbDataAdapter("select * from " + " [" + "Sheet1" +"$"+ "]" ,conn);

				cmd.Fill(dt);
                


				bang.P_DON(ref dt, "so_bill");
				dt.TableName="bp";
				string ct=bang.bang_xml(dt);
				DataTable dt_sau= dbsql.Fdt_LKE(ct,"CPN_BP_EXCEL_PT");
				// da_tra and da_khong both start as full copies of the sheet. A result row with
				// ktra "1" sends its so_bill to P_BO_HANG on da_khong, and any other value sends
				// it to P_BO_HANG on da_tra.
				DataTable da_tra=dt.Copy();
				DataTable da_khong=dt.Copy();
				int so_loi=0;
				for (int i=0; i<dt_sau.Rows.Count; i++)
				{
					//Nếu ktra ==1: có đơn
					if (dt_sau.Rows[i]["ktra"].ToString()=="1")
					{
						bang.P_BO_HANG(ref da_khong, "so_bill", dt_sau.Rows[i]["so_bill"].ToString());
					}
					else
					{
						bang.P_BO_HANG(ref da_tra, "so_bill", dt_sau.Rows[i]["so_bill"].ToString());
					}

				}

                
				// Only da_tra is passed to P_THEM_COL with the column tinh_trang. Each workbook
				// opens after its message box is closed.
				bang.P_THEM_COL(ref da_tra, "tinh_trang", "Đã sử dụng");
				MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
				Excel_FromDataTable(da_tra);

				MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
				Excel_FromDataTable(da_khong);

				MessageBox.Show("Phân tích excel thành công!");
			}
			catch (Exception er)
			{
				MessageBox.Show(er.Message);
			}
		}

		/// <summary>
		/// Starts a new Excel instance through interop. Column names go in row 1, and each DataRow
		/// goes one row lower, cell by cell, with 1-based indexes. For example, 2 columns and 3
		/// rows fill A1:B4. The workbook is shown to the user and is not saved here.
		/// </summary>
		private void Excel_FromDataTable(DataTable dt)
		{
			int dtr= dt.Rows.Count;
			double phan_tram= 0;
			int tam = 0;

			Microsoft.Office.Interop.Excel.ApplicationClass excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
			Microsoft.Office.Interop.Excel.Workbook excelWorkbook = excelApp.Application.Workbooks.Add(true);

			int count = 0;
			foreach (System.Data.DataColumn col in dt.Columns)
			{
				count = count + 1;

				excelApp.Cells[1, count] = col.ColumnName;
			}


			int dong=0;
			foreach (System.Data.DataRow r in dt.Rows)
			{

				tam = tam + 1;
				dong = dong + 1;

				count = 0;
				foreach (DataColumn col in dt.Columns)
				{
					count = count + 1;
					excelApp.Cells[dong + 1, count] = r[col.ColumnName];
				}
				// Integer division happens before the assignment, so row 1 of 3 gives 100 / 3 =
				// 33. The loop body never runs on an empty table, so dtr is never zero here.
				phan_tram = (tam *100) / dtr;
				phan_tram =Math.Floor( phan_tram);
			}

			object missing = System.Reflection.Missing.Value;
			excelApp.Visible = true;

			//Get handle to the Active sheet
			Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveSheet;
			excelWorksheet.Activate();


		}


		/// <summary>
		/// b_file_bstt is 1 while ctu_moi and nhap_file run, in that order, and goes back to 0
		/// after they return.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
            this.b_file_bstt=1;
            this.ctu_moi();
            nhap_file();
            this.b_file_bstt=0;
           
        }
        
		private void mau_in_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void dr_kh_Leave(object sender, System.EventArgs e)
		{
			
		}

		private void dr_kh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
		{
            if (dr_kh.SelectedRow == null) return;
            string ma_kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
		}

		private void btn_bstt_Click(object sender, System.EventArgs e)
		{

            P_LUU_BSTT();
		}
        /// <summary>
        /// Turns gr_lke into a table named "bp". In each row it strips commas from kluong_qd (for
        /// example "1,250" becomes "1250") and sets ma_dvi_htai to tinh_gui.Text. Then it sends the
        /// table as XML to CPN_BSTT, or to CPN_BSTT_570_01 for units 570 and 571.
        /// </summary>
        private void P_LUU_BSTT()
        {

            DataTable da_ctu_tu_nhap = grid2.Fdt_GRID_BANG(gr_lke);
            da_ctu_tu_nhap.TableName = "bp";
            //Them ma tinh gui
            for (int k = 0; k < da_ctu_tu_nhap.Rows.Count; k++)
            {
                da_ctu_tu_nhap.Rows[k]["kluong_qd"] = da_ctu_tu_nhap.Rows[k]["kluong_qd"].ToString().Replace(",", "");
                da_ctu_tu_nhap.Rows[k]["ma_dvi_htai"] = tinh_gui.Text;
                // The first row whose ma_tinh is 3 or 4 characters long stops the save and reports
                // its 1-based row number. Rows before it are already changed in the local table,
                // but nothing is sent.
                if (da_ctu_tu_nhap.Rows[k]["ma_tinh"].ToString().Length == 3 || da_ctu_tu_nhap.Rows[k]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng "+(k+1).ToString()+":loi");
                    return;
                }
            }

            string chuoi_xml_dl = bang.bang_xml(da_ctu_tu_nhap);

            object[] c = new object[]
					{
						chuoi_xml_dl
					};
            string tenhamkt = "CPN_BSTT";
            Cthuvien.se.se_nsd se_k_tra = Cthuvien.se.Fse_KTRA();
            if (se_k_tra.ma_dvi == "570" || se_k_tra.ma_dvi == "571")
            {
                tenhamkt = "CPN_BSTT_570_01";
            }
            
            try
            {

                dbsql.P_GOIHAM(c, tenhamkt);



                MessageBox.Show("Bổ sung thông tin thành công");
            }
            catch (Exception er)
            {
                MessageBox.Show("lỗi:" + er.Message);
                return;

            }

        }

		private void giao_dich_Resize(object sender, System.EventArgs e)
		{
            int a1 = this.Height;
		}

        /// <summary>
        /// Cancels every ExitEditMode action on gr_lke, so that action never takes the grid out of
        /// edit mode.
        /// </summary>
        private void gr_lke_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            if (e.UltraGridAction == Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Disposes the components container only when disposing is true, then always lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
