/*
 * Builds the detailed report views of the form. For each report code, a dispatcher sends an empty
 * mode to a _xem method and any other mode to an _excel method. Both halves read the same filter
 * controls (the date range, ma_dt, ma_kh, tt_phat and the check boxes), pass them by position to
 * dbsql.Fds_LKE with a named query, and usually renumber the first column of the result from 1. A
 * _xem method binds the table to its own grid. An _excel method copies the table into a DataSet as
 * BK, beside a one-row header table CH, and then either fills an Excel template through
 * c_excelmau.InputExcel when the mode is "E" or opens a BC_KT report form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using ExcelAutoFormat = Microsoft.Office.Interop.Excel.XlRangeAutoFormat;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using DChart = Cthuvien.DChart;
using Cthuvien;
using transporter;

namespace QuameFen.Forms
{
	/// <summary>
	/// Summary description for xem_bao_cao_khai_thac.
	/// </summary>
	public partial class xem_bao_cao_khai_thac : Cthuvien.fnhap
	{

		 /// <summary>
		 /// Fills gr_kt_den_ct with the den_ct detail rows for the current filters. The query
		 /// decides which rows appear; this method only renumbers and binds them.
		 /// </summary>
		 private void sl_khai_thac_den_ct_xem(string b_kieu_in)
        {
			DataSet ds_thc_hien = new DataSet();
			DataSet ds_hthi = new DataSet();
			
			DataTable dt_hthi = new DataTable();
			DataTable dt_data = new DataTable();

            se.se_nsd dang_nhap = se.Fse_KTRA();
          
            // Value is null when nothing is chosen, so ToString throws and the empty catch keeps
            // "". A blank filter therefore reaches the query as an empty string, not as null.
            string ma_dt_in = "";
            try
            {
                ma_dt_in = ma_dt.Value.ToString();
            }
            catch
            {
            }

			string ma_kh_in = "";
            try
            {
                ma_kh_in = ma_kh.Value.ToString();
            }
            catch
            {
            }

			string tt_phat_in = "";
            try
            {
                tt_phat_in = tt_phat.Value.ToString();
            }
            catch
            {
            }

			// The check box becomes the text "1" or "0". It is sent only in the branch for units
			// 530 to 539, as the sixth value.
			String tt_khtong = "0";
            if (chk_khtong.Checked)
                tt_khtong = "1";

			Object[] b_dulieu = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dt_in, ma_kh_in, tt_phat_in };


              // Sessions whose unit code is one of the ten values 530 to 539 use the _CT_530 query
              // with tt_khtong appended. Any other unit uses the _CT_1 query with five values.
              // Both arrays keep the same first five positions.
              if ((dang_nhap.ma_dvi == "530") ||
					(dang_nhap.ma_dvi == "531") ||
					(dang_nhap.ma_dvi == "532") ||
					(dang_nhap.ma_dvi == "533") ||
					(dang_nhap.ma_dvi == "534") ||
					(dang_nhap.ma_dvi == "535") ||
					(dang_nhap.ma_dvi == "536") ||
					(dang_nhap.ma_dvi == "537") ||
					(dang_nhap.ma_dvi == "538") ||
					(dang_nhap.ma_dvi == "539") 
					)
			{

				Object[] b_dulieu1 = {    chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),ma_dt_in, ma_kh_in, tt_phat_in,tt_khtong };
			ds_hthi = dbsql.Fds_LKE(b_dulieu1, "CPN_KTHAC_DEN_TDO_PHAT_CT_530");
			
			}
			else
			{
			ds_hthi = dbsql.Fds_LKE(b_dulieu, "CPN_KTHAC_DEN_TDO_PHAT_CT_1");
			}
			
			// Only the first table of the returned DataSet is used. Nothing in this method catches
			// a failed query or a result with no tables, so that exception reaches the caller.
			dt_hthi = ds_hthi.Tables[0];


            // Column 0 of each row is overwritten with its 1-based position, so three rows read 1,
            // 2, 3 whatever the query put there. With no rows the loop does nothing.
            for (int i = 0; i < dt_hthi.Rows.Count; i++)
            {
                dt_hthi.Rows[i][0] = i + 1;
            }





			// dt_hthi is passed by ref together with the column list, so the grid binds whatever
			// table P_BO_COT leaves in the variable.
			bang.P_BO_COT(ref dt_hthi, "stt,ngay_ht,so_hieu,nguoi_nhan,ngay_nhan,gio_nhan,dchi,tinh,bill_dtac,ghi_chu,ma_kh,kluong,ngay_kt_di,dtac,ten_dvi,ten_bp,tt_phat,cod,huyen,dvu,phong",1);
				gr_kt_den_ct.DataSource = dt_hthi;

              
        }
		 /// <summary>
		 /// Runs the same unit test and query choice as sl_khai_thac_den_ct_xem, but hands the rows
		 /// to an Excel template or a report form instead of the grid.
		 /// </summary>
		 private void sl_khai_thac_den_ct_excel(string b_kieu_in){
			DataSet ds_thc_hien = new DataSet();
			DataSet ds_hthi = new DataSet();
			
			DataTable dt_hthi = new DataTable();
			DataTable dt_data = new DataTable();

              se.se_nsd dang_nhap = se.Fse_KTRA();
          
            string ma_dt_in = "";
            try
            {
                ma_dt_in = ma_dt.Value.ToString();
            }
            catch
            {
            }

			string ma_kh_in = "";
            try
            {
                ma_kh_in = ma_kh.Value.ToString();
            }
            catch
            {
            }

			string tt_phat_in = "";
            try
            {
                tt_phat_in = tt_phat.Value.ToString();
            }
            catch
            {
            }
		 String tt_khtong = "0";
            if (chk_khtong.Checked)
                tt_khtong = "1";


			Object[] b_dulieu = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dt_in, ma_kh_in, tt_phat_in };

			  if ((dang_nhap.ma_dvi == "530") ||
					(dang_nhap.ma_dvi == "531") ||
					(dang_nhap.ma_dvi == "532") ||
					(dang_nhap.ma_dvi == "533") ||
					(dang_nhap.ma_dvi == "534") ||
					(dang_nhap.ma_dvi == "535") ||
					(dang_nhap.ma_dvi == "536") ||
					(dang_nhap.ma_dvi == "537") ||
					(dang_nhap.ma_dvi == "538") ||
					(dang_nhap.ma_dvi == "539") 
					)
			{
				  Object[] b_dulieu1 = {    chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),ma_dt_in, ma_kh_in, tt_phat_in,tt_khtong };
			ds_hthi = dbsql.Fds_LKE(b_dulieu1, "CPN_KTHAC_DEN_TDO_PHAT_CT_530");
			
			}
			else
			{
			ds_hthi = dbsql.Fds_LKE(b_dulieu, "CPN_KTHAC_DEN_TDO_PHAT_CT_1");
			}
			
			
			dt_hthi = ds_hthi.Tables[0];

            // The table is copied because dt_hthi already belongs to ds_hthi, and a DataTable can
            // sit in only one DataSet; adding it directly would throw. The copy is renamed BK and
            // renumbered from 1.
            dt_data = dt_hthi.Copy();
            dt_data.TableName = "BK";
            for (int j = 1; j <= dt_data.Rows.Count; j++)
            {
                dt_data.Rows[j - 1][0] = j;
            }            


            DataTable dt_chung;
            ds_thc_hien.Tables.Add(dt_data);
            // CH holds one row of header values: the two date texts as typed, the ma_dt filter,
            // the session's unit name and the customer's short name.
            dt_chung = new DataTable();
            dt_chung.Columns.Add("ngay_d", typeof(string));
            dt_chung.Columns.Add("ngay_c", typeof(string));
            dt_chung.Columns.Add("buu_dien", typeof(string));
            dt_chung.Columns.Add("ten_cty", typeof(string));
            dt_chung.Columns.Add("ten_kh", typeof(string));

            dt_chung.Rows.Add();
            dt_chung.Rows[0][0] = ngay_d.Text;
            dt_chung.Rows[0][1] = ngay_c.Text;
            dt_chung.Rows[0][2] = ma_dt_in;
            dt_chung.Rows[0][3] = dang_nhap.ten_dvi;
            String ma_kh1 = "";
            // ten_tat is read from the selected row of ma_kh. When no row is selected the lookup
            // throws, and the header keeps an empty customer name.
            try
            {
                ma_kh1 = ma_kh.SelectedRow.Cells["ten_tat"].Value.ToString();
            }
            catch
            { }
            dt_chung.Rows[0][4] = ma_kh1;
            dt_chung.AcceptChanges();
            dt_chung.TableName = "CH";
            ds_thc_hien.Tables.Add(dt_chung);


            // This is the default template name. The first row's ten_bc from the PBP_KIEU_BC
            // lookup replaces it; if the lookup throws, including when it returns no rows, the
            // default stays.
            string tt_ten_bc = "TKE_KTHAC_DEN_CT";

            try
            {
                DataTable dt_kieu = dbsql.Fdt_LKE("TKE_KTHAC_DEN_CT", "PBP_KIEU_BC");
                tt_ten_bc = dt_kieu.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }
            

            // A non-empty dr_mau value picks a variant of the template. For example, ten_bc
            // TKE_KTHAC_DEN_CT with value A gives TKE_KTHAC_DEN_CT_A.xml. A null value throws in
            // ToString and leaves the name unchanged.
            try
            {
                String kieu_mau = dr_mau.Value.ToString();
                if (kieu_mau != "")
                {
                    tt_ten_bc = tt_ten_bc + "_" + kieu_mau;
                }
            }
            catch
            { }


            String tt_duongdan = "";
            // Only mode "E" produces the Excel file; any other non-empty mode opens the report
            // form. Exceptions from the export are shown in a message box and do not propagate.
            if (b_kieu_in == "E")
            {
                try
                 {
                     // Both numbers start at 0 and are parsed in order inside one try. If ten_db
                     // fails, neither is set. If only ten_dbo fails, ten_db keeps its parsed
                     // value.
                     float tt_ten_db = 0;
					 float tt_ten_dbo = 0;
					 try
            {
					tt_ten_db = float.Parse(dang_nhap.ten_db);
					tt_ten_dbo = float.Parse(dang_nhap.ten_dbo);
            }
            catch
            { }
                     // The template name gets .xml, the output goes under output/, and tt_duongdan
                     // is passed by ref so InputExcel can write a path back into it.
                     c_excelmau.InputExcel(ds_thc_hien, tt_ten_bc + ".xml", "output/", ref tt_duongdan, dang_nhap.ten_sv,tt_ten_db,tt_ten_dbo, 0f, 0f);

                 }
                 catch (Exception ex1)
                 {
                     MessageBox.Show(ex1.Message);
                 }
            }
            else
            {
                // The print path uses the fixed file tien_do_bao_phat_dtac.rpt. The template
                // lookup and the dr_mau suffix above therefore affect only the Excel output.
                BC_KT frm_in = new BC_KT(ds_thc_hien, "tien_do_bao_phat_dtac.rpt","");
                    frm_in.Show();
				
			
            }




        }

        /// <summary>
        /// Sends an empty mode to the grid view and any other mode to the report method, which in
        /// turn splits "E" (Excel) from the report form.
        /// </summary>
        private void sl_khai_thac_di_den_ct(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_di_den_ct_xem("");
            }
            else
                sl_khai_thac_di_den_ct_excel(b_kieu);
	}
		 /// <summary>
		 /// Fills gr_den_di_ct. The only filters are the date range, ma_dt and a mode letter, which
		 /// is "C" when chk_cnhanh is checked and "K" otherwise.
		 /// </summary>
		 private void sl_khai_thac_di_den_ct_xem(string b_kieu_in)
		 {
			DataSet ds_thc_hien = new DataSet();
			DataSet ds_hthi = new DataSet();
			
			DataTable dt_hthi = new DataTable();
			DataTable dt_data = new DataTable();

           
          
            string ma_dt_in = "";
            try
            {
                ma_dt_in = ma_dt.Value.ToString();
            }
            catch
            {
            }
            String kieu = "K";
			 if (chk_cnhanh.Checked)
					 {
						 kieu="C";
					 }


			// kieu is the fourth of four positional values. This report neither reads ma_kh or
			// tt_phat nor tests the session unit.
			Object[] b_dulieu = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dt_in,kieu };
			
			
			// One query serves every unit here, unlike the den_ct report.
			ds_hthi = dbsql.Fds_LKE(b_dulieu, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT");
			
			dt_hthi = ds_hthi.Tables[0];
			
			


            for (int i = 0; i < dt_hthi.Rows.Count; i++)
            {
                dt_hthi.Rows[i][0] = i + 1;
            }





			// As in the other views, the grid binds the table that P_BO_COT leaves in dt_hthi
			// after the call by ref.
			bang.P_BO_COT(ref dt_hthi, "stt,ngay_ht,so_hieu,dtac,ten_bp,ma_kh,kluong,tinh,ngay_kt_di,ngay_dk_den,ngay_den,gio_den,nsd_nhan,ghi_chu,gio_nh,gio_kt_di,ngay_bphat,gio_bphat,bill_dtac,ten_nnhan,dchi,ghi_chu_kt,tt_phat",1);
				gr_den_di_ct.DataSource = dt_hthi;

              
        }
		 /// <summary>
		 /// Report version of sl_khai_thac_di_den_ct_xem. Its header CH has no customer column, and
		 /// both the Excel and print paths use the looked-up template name.
		 /// </summary>
		 private void sl_khai_thac_di_den_ct_excel(string b_kieu_in){
			DataSet ds_thc_hien = new DataSet();
			DataSet ds_hthi = new DataSet();
			
			DataTable dt_hthi = new DataTable();
			DataTable dt_data = new DataTable();

          
          
            string ma_dt_in = "";
            try
            {
                ma_dt_in = ma_dt.Value.ToString();
            }
            catch
            {
            }
			String kieu = "K";
			 if (chk_cnhanh.Checked)
					 {
						 kieu="C";
					 }


			Object[] b_dulieu = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dt_in,kieu};
			
			
			ds_hthi = dbsql.Fds_LKE(b_dulieu, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT");
			
			dt_hthi = ds_hthi.Tables[0];
			
			

            dt_data = dt_hthi.Copy();
            dt_data.TableName = "BK";
            for (int j = 1; j <= dt_data.Rows.Count; j++)
            {
                dt_data.Rows[j - 1][0] = j;
            }            


            DataTable dt_chung;
            ds_thc_hien.Tables.Add(dt_data);
            dt_chung = new DataTable();
            dt_chung.Columns.Add("ngay_d", typeof(string));
            dt_chung.Columns.Add("ngay_c", typeof(string));
            dt_chung.Columns.Add("buu_dien", typeof(string));
            dt_chung.Columns.Add("ten_cty", typeof(string));

            dt_chung.Rows.Add();

			 // The session is read only here, after the header row exists, for the unit name and
			 // for the numbers passed to the Excel export.
			 se.se_nsd dang_nhap = se.Fse_KTRA();

            dt_chung.Rows[0][0] = ngay_d.Text;
            dt_chung.Rows[0][1] = ngay_c.Text;
            dt_chung.Rows[0][2] = ma_dt_in;
            dt_chung.Rows[0][3] = dang_nhap.ten_dvi;
            dt_chung.AcceptChanges();
            dt_chung.TableName = "CH";
            ds_thc_hien.Tables.Add(dt_chung);


            // The lookup key tke_kthac_di_den_ct is also the default name. Its first ten_bc
            // replaces the default when the lookup succeeds, and the same name plus .rpt is used
            // for printing.
            string tt_ten_bc = "tke_kthac_di_den_ct";

            try
            {
                DataTable dt_kieu = dbsql.Fdt_LKE("tke_kthac_di_den_ct", "PBP_KIEU_BC");
                tt_ten_bc = dt_kieu.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }
            
            String tt_duongdan = "";
            if (b_kieu_in == "E")
            {
                try
                 {
					 float tt_ten_db = 0;
					 float tt_ten_dbo = 0;
					 try
            {
					tt_ten_db = float.Parse(dang_nhap.ten_db);
					tt_ten_dbo = float.Parse(dang_nhap.ten_dbo);
            }
            catch
            { }
                     c_excelmau.InputExcel(ds_thc_hien, tt_ten_bc + ".xml", "output/", ref tt_duongdan, dang_nhap.ten_sv,tt_ten_db,tt_ten_dbo, 0f, 0f);

                 }
                 catch (Exception ex1)
                 {
                     MessageBox.Show(ex1.Message);
                 }
            }
            else
            {
                BC_KT frm_in = new BC_KT(ds_thc_hien, tt_ten_bc+".rpt","");
                    frm_in.Show();
				
			
            }




        }

        /// <summary>
        /// Sends the den_di_ct_2 report code from chon_bc the same way: an empty mode to the grid,
        /// anything else to the report method.
        /// </summary>
        private void sl_khai_thac_den_d_ct_2(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_den_d_ct_2_xem("");
            }
            else
                sl_khai_thac_den_d_ct_2_excel(b_kieu);
	}
		 /// <summary>
		 /// Fills gr_sl_xn_den_ct from the CPN_KTHAC_DEN_DI_TDO_PHAT_CT_CN_1 query with five
		 /// positional values.
		 /// </summary>
		 private void sl_khai_thac_den_d_ct_2_xem(string b_kieu_in)
		 {
			DataSet ds_thc_hien = new DataSet();
			DataSet ds_hthi = new DataSet();
			
			DataTable dt_hthi = new DataTable();
			DataTable dt_data = new DataTable();

           
          
            string ma_dt_in = "";
            try
            {
                ma_dt_in = ma_dt.Value.ToString();
            }
            catch
            {
            }
            String kieu = "K";
			 if (chk_cnhanh.Checked)
					 {
						 kieu="C";
					 }
			
			kieu="C";

			// Unlike the other reports, tt_phat is sent as the text of its selected position, not
			// its value. With the first item chosen, as set on load, the query receives "0".
			string tt_ins = tt_phat.SelectedIndex.ToString();
			Object[] b_dulieu = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dt_in,kieu,tt_ins };
			
			
			ds_hthi = dbsql.Fds_LKE(b_dulieu, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT_CN_1");
			
			dt_hthi = ds_hthi.Tables[0];
			
			


            for (int i = 0; i < dt_hthi.Rows.Count; i++)
            {
                dt_hthi.Rows[i][0] = i + 1;
            }





			bang.P_BO_COT(ref dt_hthi, "stt,ngay_ht,so_hieu,dtac,ten_bp,ma_kh,kluong,tinh,ngay_kt_di,trang_thai,ghi_chu,gio_nh,gio_kt_di,ngay_bphat,gio_bphat,dvi_kt_di,ngay_cn_kt_di,gio_kt_di_cn,ngay_dk_den_cn,dntt",1);
				gr_sl_xn_den_ct.DataSource = dt_hthi;

              
        }
		 /// <summary>
		 /// Report version of sl_khai_thac_den_d_ct_2_xem. There is no template lookup: both the
		 /// Excel template and the .rpt file are named tke_kthac_di_den_dvi_ct.
		 /// </summary>
		 private void sl_khai_thac_den_d_ct_2_excel(string b_kieu_in){
			DataSet ds_thc_hien = new DataSet();
			DataSet ds_hthi = new DataSet();
			
			DataTable dt_hthi = new DataTable();
			DataTable dt_data = new DataTable();

          
          
            string ma_dt_in = "";
            try
            {
                ma_dt_in = ma_dt.Value.ToString();
            }
            catch
            {
            }
			String kieu = "K";
			 if (chk_cnhanh.Checked)
					 {
						 kieu="C";
					 }
			kieu="C";

			string tt_ins = tt_phat.SelectedIndex.ToString();

			Object[] b_dulieu = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dt_in,kieu,tt_ins};
			
			
			ds_hthi = dbsql.Fds_LKE(b_dulieu, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT_CN_1");
			
			dt_hthi = ds_hthi.Tables[0];
			
			

            // A copy is needed because dt_hthi already belongs to ds_hthi; the copy is renumbered
            // 1, 2, 3 and so on before being added as BK.
            dt_data = dt_hthi.Copy();
            dt_data.TableName = "BK";
            for (int j = 1; j <= dt_data.Rows.Count; j++)
            {
                dt_data.Rows[j - 1][0] = j;
            }            


            DataTable dt_chung;
            ds_thc_hien.Tables.Add(dt_data);
            dt_chung = new DataTable();
            dt_chung.Columns.Add("ngay_d", typeof(string));
            dt_chung.Columns.Add("ngay_c", typeof(string));
            dt_chung.Columns.Add("buu_dien", typeof(string));
            dt_chung.Columns.Add("ten_cty", typeof(string));

            dt_chung.Rows.Add();

			 se.se_nsd dang_nhap = se.Fse_KTRA();

            dt_chung.Rows[0][0] = ngay_d.Text;
            dt_chung.Rows[0][1] = ngay_c.Text;
            dt_chung.Rows[0][2] = ma_dt_in;
            dt_chung.Rows[0][3] = dang_nhap.ten_dvi;
            dt_chung.AcceptChanges();
            dt_chung.TableName = "CH";
            ds_thc_hien.Tables.Add(dt_chung);


            string tt_ten_bc = "tke_kthac_di_den_dvi_ct";

            
            
            String tt_duongdan = "";
            if (b_kieu_in == "E")
            {
                try
                 {
					 float tt_ten_db = 0;
					 float tt_ten_dbo = 0;
					 try
            {
					tt_ten_db = float.Parse(dang_nhap.ten_db);
					tt_ten_dbo = float.Parse(dang_nhap.ten_dbo);
            }
            catch
            { }
                     c_excelmau.InputExcel(ds_thc_hien, tt_ten_bc + ".xml", "output/", ref tt_duongdan, dang_nhap.ten_sv,tt_ten_db,tt_ten_dbo, 0f, 0f);

                 }
                 catch (Exception ex1)
                 {
                     MessageBox.Show(ex1.Message);
                 }
            }
            else
            {
                BC_KT frm_in = new BC_KT(ds_thc_hien, "tke_kthac_di_den_dvi_ct.rpt","");
                    frm_in.Show();
				
			
            }




        }

		  /// <summary>
		  /// Sends the sl_hoan_ct code the same way: an empty mode to the grid, anything else to
		  /// the report method.
		  /// </summary>
		  private void sl_hoan_ct(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_hoan_ct_xem("");
            }
            else
                sl_hoan_ct_excel(b_kieu);
	}
		 /// <summary>
		 /// Fills gr_bke_hoan from CPN_BK_HOAN_CT and stops early when there is no data or the
		 /// query fails.
		 /// </summary>
		 private void sl_hoan_ct_xem(string b_kieu_in)
		 {
			 se.se_nsd dang_nhap = se.Fse_KTRA();


			DataSet ds_thc_hien = new DataSet();
			DataSet ds_hthi = new DataSet();
			
			DataTable dt_hthi = new DataTable();
			DataTable dt_data = new DataTable();

			
			// This report sends the typed Text of ma_kh and ma_dt, not their Value, so whatever
			// the user typed goes to the query even if it matches no row.
			string ma_kh_in = "";
            try
            {
                ma_kh_in = ma_kh.Text;
            }
            catch
            {
            }
			string ma_dt_in = "";
            try
            {
                ma_dt_in = ma_dt.Text;
            }
            catch
            {
            }

			int ngay_d_in = chuyen.CNG_SO(ngay_d.Text);
			int ngay_c_in = chuyen.CNG_SO(ngay_c.Text);

			// Starts at "0" rather than "". If tt_phat has a null value, ToString throws and "0"
			// is still sent.
			string tt_phat_in = "0";
            try
            {
                tt_phat_in = tt_phat.Value.ToString();
            }
            catch
            {
            }

			
			

			   // The order differs from the other queries: customer, ma_dt, the two dates already
			   // converted to int by CNG_SO, then tt_phat.
			   Object[] b_dulieu = {ma_kh_in,ma_dt_in,ngay_d_in,ngay_c_in, tt_phat_in};

				
              
					// A query failure or an empty result shows a message and returns before
					// binding, so gr_bke_hoan keeps whatever it showed before. This view does not
					// renumber the rows.
					try
            {
                ds_hthi = dbsql.Fds_LKE(b_dulieu, "CPN_BK_HOAN_CT");
                dt_data = ds_hthi.Tables[0];

                if (dt_data.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }


            }
            catch (Exception e10)
            {
                MessageBox.Show("Lỗi: " + e10.Message);
                return;
            }
				
			
			// The grid binds the table that P_BO_COT leaves in dt_data.
			bang.P_BO_COT(ref dt_data, "stt,so_hieu,kluong,tinh,ly_do,ma_kh,ngay_ht,dchi_ct,ten_nhan,dthoai_nhan",1);
				gr_bke_hoan.DataSource = dt_data;
		}
		
		/// <summary>
		/// Report version of sl_hoan_ct_xem, with the same query, parameter order and early
		/// returns.
		/// </summary>
		private void sl_hoan_ct_excel(string b_kieu_in)
		{
			se.se_nsd dang_nhap = se.Fse_KTRA();
        
			DataSet ds_thc_hien = new DataSet();
			DataSet ds_hthi = new DataSet();
			
			DataTable dt_hthi = new DataTable();
			DataTable dt_data = new DataTable();


			
			string ma_kh_in = "";
            try
            {
                ma_kh_in = ma_kh.Text;
            }
            catch
            {
            }
			string ma_dt_in = "";
            try
            {
                ma_dt_in = ma_dt.Text;
            }
            catch
            {
            }

			int ngay_d_in = chuyen.CNG_SO(ngay_d.Text);
			int ngay_c_in = chuyen.CNG_SO(ngay_c.Text);

			string tt_phat_in = "0";
            try
            {
                tt_phat_in = tt_phat.Value.ToString();
            }
            catch
            {
            }

			

		   Object[] b_dulieu = {ma_kh_in,ma_dt_in,ngay_d_in,ngay_c_in, tt_phat_in};
			

                    
            try
            {
                ds_hthi = dbsql.Fds_LKE(b_dulieu, "CPN_BK_HOAN_CT");
                dt_data = ds_hthi.Tables[0];

                if (dt_data.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }


            }
            catch (Exception e10)
            {
                MessageBox.Show("Lỗi: " + e10.Message);
                return;
            }
				
			 
            // dt_data still belongs to ds_hthi, so a copy becomes BK. Its rows keep the order and
            // numbering the query returned.
            DataTable dt_data1 = dt_data.Copy();
            dt_data1.TableName = "BK";
            ds_thc_hien.Tables.Add(dt_data1);

            // In this report the header CH has only so_bke and ten_bke, and both are set to empty
            // strings.
            DataTable dt_chung;
            dt_chung = new DataTable();
            dt_chung.TableName = "CH";
           
            dt_chung.Columns.Add("so_bke", typeof(string));
            dt_chung.Columns.Add("ten_bke", typeof(string));
            

            dt_chung.Rows.Add();

            

            dt_chung.Rows[0]["so_bke"] = "";
            dt_chung.Rows[0]["ten_bke"] = "";

            ds_thc_hien.Tables.Add(dt_chung);


			// The default bd3_hoan is replaced by the first ten_bc that PBP_KIEU_BC returns for
			// BD3_HOAN. The resulting name is used for both the .xml and the .rpt file.
			string tt_ten_bc = "bd3_hoan";

            try
            {
                System.Data.DataTable dt_kieu = dbsql.Fdt_LKE("BD3_HOAN", "PBP_KIEU_BC");
				
                tt_ten_bc = dt_kieu.Rows[0]["ten_bc"].ToString();
				 
            }
            catch
            { }
            
            String tt_duongdan = "";
            if (b_kieu_in == "E")
            {
                try
                 {
					 float tt_ten_db =0;
					 float tt_ten_dbo=0;
            try{
					tt_ten_db = float.Parse(dang_nhap.ten_db);
					tt_ten_dbo = float.Parse(dang_nhap.ten_dbo);
            }
            catch
            { }
                     c_excelmau.InputExcel(ds_thc_hien, tt_ten_bc + ".xml", "output/", ref tt_duongdan, dang_nhap.ten_sv,tt_ten_db,tt_ten_dbo, 0f, 0f);

                 }
                 catch (Exception ex1)
                 {
                     MessageBox.Show(ex1.Message);
                 }
            }
            else
            {
                BC_KT frm_in = new BC_KT(ds_thc_hien, tt_ten_bc+".rpt","");
                    frm_in.Show();
				
			
            }
			

        }
		 
		 
		/// <summary>
		/// Parses b_bien as an int and returns 0 for anything int.Parse rejects. For example, "42"
		/// gives 42, while "", "4.2", null or a value beyond the int range give 0.
		/// </summary>
		int chuyen_int( string b_bien)
        {
            int i;
            try
            {
                i = int.Parse(b_bien);
            }
            catch
            {
                i = 0;
            
            }
            return i;
        }

			

        private void lbl1_Click(object sender, System.EventArgs e)
        {
		
	
        }

        private void tt_ct_Click(object sender, System.EventArgs e)
        {
            Xem_tt_ct();

		}

        private void Xem_tt_ct()
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends mode "E" to chon_bc, so the current report goes to its Excel template.
        /// </summary>
        private void btn_excel_Click(object sender, System.EventArgs e)
        {
            chon_bc("E");
        }

 

        /// <summary>
        /// When ma_dt is left with non-blank text, the text is replaced by the ma cell of the
        /// selected row. With no selected row the access throws, and the typed text stays.
        /// </summary>
        private void ma_dt_Leave(object sender, System.EventArgs e)
        {
            if (ma_dt.Text.Trim() != "")
            {
                try
                {
                    ma_dt.Text = ma_dt.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Does the same replacement for ma_kh but without the blank check. With no selected row
        /// the exception is swallowed and the text is left as it is.
        /// </summary>
        private void ma_kh_Leave(object sender, System.EventArgs e)
        {
            try
            {
                ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
        }

        private void dr_mau_ValueChanged(object sender, System.EventArgs e)
        {

        }

		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true; base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		
	}
}
