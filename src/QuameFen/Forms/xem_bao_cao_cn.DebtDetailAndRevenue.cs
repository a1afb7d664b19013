/*
 * Builds the courier debt, handover, revenue, business-result and payment reports from the dates
 * in ngay_d and ngay_c plus other filter controls on the form. Each report method runs a stored
 * procedure through dbsql, copies the rows into a table named "BK", and builds a one-row header
 * table "CH" holding the dates, the session unit's name and address, and column totals. The report
 * file name comes from a PBP_KIEU_BC lookup keyed by a report code, and a hard-coded default is
 * kept when that lookup fails. The argument "E" fills an .xml Excel template through
 * c_excelmau.InputExcel; any other value opens a BC_KT window on an .rpt file.
 */
using System;
using System.Windows.Forms;
using System.Data;

using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;
using transporter.Classes;
using Infragistics.Win.UltraWinGrid;
using office = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using transporter;
#pragma warning disable 1591

namespace QuameFen.Forms
{
	public partial class xem_bao_cao_cn : Cthuvien.fnhap
	{
		/// <summary>
		/// Builds the debt detail for one customer or branch. The code is the loai_dt text followed
		/// by the ma_dt text, so "K" and "123" give "K123".
		/// </summary>
		private void cn_kh_ct(string b_kieu_in)
		{
			DataSet dset = new DataSet();
			DataSet ds = new DataSet();
			DataTable dt = new DataTable();			
			DataTable dt_k = new DataTable();
			
			DataTable dt_c = new DataTable();
			int n_ngay_d = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
			int n_ngay_c = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
			string makh = loai_dt.Text + ma_dt.Text;

            // When the session unit code is "370" and the user is "HCM", any code other than
            // "D371" returns at once with no report. The & evaluates both string comparisons,
            // which has no side effects here.
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (nsd.ma_dvi == "370")
            {
                if ((nsd.nsd == "HCM") & (makh != "D371")) return;
            }

			object[] arrr1 = new object[] { makh, n_ngay_d, n_ngay_c};
			// The returned DataSet has two tables: table 0 holds the detail rows, and the first
			// cell of table 1 is copied later into tien_ung. That read needs table 1 to have at
			// least one row.
			ds = dbsql.Fds_LKE(arrr1, "CPN_BP_CN_LKE");
			dt = ds.Tables[0].Copy();
            // The totals and the BK copy below read the column as "dthu", so this rename must come
            // before both.
            bang.P_DOI_TENCOL(ref dt, "phi", "dthu");
			// BK gets its own copy, and the totals are still summed from dt.
			dt_k = dt.Copy();
			dt_k.TableName = "BK";
			dset.Tables.Add(dt_k);
			
			// Every header column is a string, so the totals are stored as formatted text rather
			// than as numbers.
			dt_c.Columns.Add("ngay_d", typeof(string));
			dt_c.Columns.Add("ngay_c", typeof(string));
			dt_c.Columns.Add("ma_kh", typeof(string));
			dt_c.Columns.Add("ten_kh", typeof(string));
            dt_c.Columns.Add("ten_tat", typeof(string));
			dt_c.Columns.Add("dchi", typeof(string));
			dt_c.Columns.Add("ngay_bc", typeof(string));
			dt_c.Columns.Add("ten_cty", typeof(string));
			dt_c.Columns.Add("dchi_cty", typeof(string));
			dt_c.Columns.Add("kluong", typeof(string));
			dt_c.Columns.Add("dthu", typeof(string));
			dt_c.Columns.Add("ttoan", typeof(string));
			dt_c.Columns.Add("ton", typeof(string));
			dt_c.Columns.Add("tien_ung", typeof(string));
			
			// An empty value array adds one row with every column DBNull, and the fields are then
			// filled one by one.
			dt_c.Rows.Add(new object[] { });
			dt_c.Rows[0]["ngay_d"] = ngay_d.Text;
			dt_c.Rows[0]["ngay_c"] = ngay_c.Text;

			object[] arrr = new object[] { makh };
			DataTable dt_kh = new DataTable();
			dt_kh = dbsql.Fdt_LKE(arrr, "CPN_MA_CN_CT");


			dt_c.Rows[0]["ma_kh"] = makh;
			// If the customer lookup returns no rows, Rows[0] throws and the three name fields
			// fall back to empty strings, so an unknown code still produces a report.
			try
			{
                dt_c.Rows[0]["ten_kh"] = dt_kh.Rows[0]["ten"].ToString();
                dt_c.Rows[0]["ten_tat"] = dt_kh.Rows[0]["ten_tat"].ToString(); 
				dt_c.Rows[0]["dchi"] = dt_kh.Rows[0]["dchi"].ToString(); 
			}
			catch
			{
				dt_c.Rows[0]["ten_kh"] = "";
                dt_c.Rows[0]["ten_tat"] = "";
				dt_c.Rows[0]["dchi"] = "";
				
            }
			
			dt_c.Rows[0]["ngay_bc"] = System.DateTime.Now.ToString("dd/MM/yyyy");			
			dt_c.Rows[0]["ten_cty"] = nsd.ten_dvi;
			dt_c.Rows[0]["dchi_cty"] = nsd.dchi_dvi;			
			// Each total is summed over all detail rows, turned into text, passed through CH_CSO
			// with 1, and stored as a string.
			dt_c.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
			dt_c.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
			dt_c.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
			dt_c.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();
			dt_c.Rows[0]["tien_ung"] = ds.Tables[1].Rows[0][0].ToString();
			dt_c.AcceptChanges();
			dt_c.TableName = "CH";


			dset.Tables.Add(dt_c);
			if (b_kieu_in == "E")
			{
				string ten_bc = "cn_ct_ps_ton";
                try
                {
                    // If the lookup throws or returns no rows, the "_1" step is skipped as well,
                    // so the default name is used with no suffix. A code that does not start with
                    // "K", such as "D371", gets "_1" added to the looked-up name. An empty code
                    // makes Substring throw, which leaves the looked-up name without a suffix.
                    DataTable dtK = dbsql.Fdt_LKE(new object[] { "CN_CT_PS_TON" }, "PBP_KIEU_BC");
                    ten_bc = dtK.Rows[0]["ten_bc"].ToString();
                    if (makh.Substring(0, 1) != "K") ten_bc = ten_bc + "_1";
                }
                catch
                {
                }

				string b_file = "";
				try
				{
					// Parsing stops at the first session value that is not a number, so that value
					// and every later one keep 0. port is never assigned and is always passed as
					// 0.
					float db = 0;
					float dbo = 0;
					float ip = 0;
					float port = 0;
					try
					{
						db = float.Parse(nsd.ten_db);
						dbo = float.Parse(nsd.ten_dbo);
						ip = float.Parse(nsd.ip);
					}
					catch
					{
					}

					try
					{
						// Exceptions from filling the template are caught here and their message
						// is shown; the outer MessageBox only sees errors raised outside this call.
						c_excelmau.InputExcel(dset, ten_bc + ".xml", "output/", ref b_file, nsd.ten_sv, db, dbo, ip, port);
					}
					catch (Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message);
					}
				}
				catch (Exception er)
				{
					System.Windows.Forms.MessageBox.Show(er.Message);
				}
			}
			else
			{
				// This uses the same lookup code as the Excel path, but a different default name,
				// cong_no_ct.
				string ten_bc = "cong_no_ct";
				try
				{
					DataTable dtK = dbsql.Fdt_LKE(new object[] { "CN_CT_PS_TON" }, "PBP_KIEU_BC");
					ten_bc = dtK.Rows[0]["ten_bc"].ToString();
					if (makh.Substring(0, 1) != "K") ten_bc = ten_bc + "_1";
				}
				catch
				{
				}

				// Show is modeless, so the method returns while the report window stays open.
				BC_KT fbc = new BC_KT(dset, ten_bc + ".rpt", "");
				fbc.Show();
			}
		}

		/// <summary>
		/// Builds the debt summary for the code typed in ma_kh. This method has no session unit
		/// check.
		/// </summary>
		private void cn_th_bill(string b_kieu_in)
		{
			DataSet dset = new DataSet();
			DataTable dt = new DataTable();
			DataTable dt_c = new DataTable();
			DataTable dt_k = new DataTable();
			
			int n_ngay_d = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
			int n_ngay_c = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
			// The fourth procedure argument is "C" when chk_tt is checked and "K" otherwise.
			string c_ttoan = "K";
			if (chk_tt.Checked)
				c_ttoan = "C";

			string makh = ma_kh.Text;

			object[] arrr1 = new object[] { makh, n_ngay_d, n_ngay_c, c_ttoan };
			// Unlike the detail report, this summary has a single result table, so the header has
			// no tien_ung column.
			dt = dbsql.Fdt_LKE(arrr1, "CPN_BP_CN_TH_LKE");


            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            dt_k = dt.Copy();
			dt_k.TableName = "BK";
			dset.Tables.Add(dt_k);			
			dt_c.Columns.Add("ngay_d", typeof(string));
			dt_c.Columns.Add("ngay_c", typeof(string));
			dt_c.Columns.Add("ma_kh", typeof(string));
			dt_c.Columns.Add("ten_kh", typeof(string));
            dt_c.Columns.Add("ten_tat", typeof(string));
			dt_c.Columns.Add("dchi", typeof(string));
			dt_c.Columns.Add("ngay_bc", typeof(string));
			dt_c.Columns.Add("ten_cty", typeof(string));
			dt_c.Columns.Add("dchi_cty", typeof(string));
			dt_c.Columns.Add("kluong", typeof(string));
			dt_c.Columns.Add("dthu", typeof(string));
			dt_c.Columns.Add("ttoan", typeof(string));
			dt_c.Columns.Add("ton", typeof(string));
			
			dt_c.Rows.Add(new object[] { });
			dt_c.Rows[0]["ngay_d"] = ngay_d.Text;
			dt_c.Rows[0]["ngay_c"] = ngay_c.Text;

			object[] arrr = new object[] { ma_kh.Text};
			DataTable dt_kh = new DataTable();
			dt_kh = dbsql.Fdt_LKE(arrr, "CPN_MA_CN_CT");

			dt_c.Rows[0]["ma_kh"] = ma_kh.Text;
			try
			{
				dt_c.Rows[0]["ten_kh"] = dt_kh.Rows[0]["ten"].ToString(); 
                dt_c.Rows[0]["ten_tat"] = dt_kh.Rows[0]["ten_tat"].ToString();
				dt_c.Rows[0]["dchi"] = dt_kh.Rows[0]["dchi"].ToString(); 
			}
			catch
			{
				dt_c.Rows[0]["ten_kh"] = "";
                dt_c.Rows[0]["ten_tat"] = "";
				dt_c.Rows[0]["dchi"] = "";
				
            }
			
			dt_c.Rows[0]["ngay_bc"] = System.DateTime.Now.ToString("dd/MM/yyyy");			
			dt_c.Rows[0]["ten_cty"] = nsd.ten_dvi;
			dt_c.Rows[0]["dchi_cty"] = nsd.dchi_dvi;			
			
			dt_c.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
			dt_c.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
			dt_c.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
			dt_c.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();
			dt_c.AcceptChanges();
			dt_c.TableName = "CH";

			dset.Tables.Add(dt_c);
			// On the Excel path the CN_TH name never gets the "_1" suffix; only the .rpt path
			// below adds it for codes not starting with "K".
			if (b_kieu_in == "E")
			{
				string ten_bc = "CN_TH";
                try
                {
                    DataTable dtK = dbsql.Fdt_LKE(new object[] { "CN_TH" }, "PBP_KIEU_BC");
                    ten_bc = dtK.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }

				string b_file = "";
				try
				{
					float db = 0;
					float dbo = 0;
					float ip = 0;
					float port = 0;
					try
					{
						db = float.Parse(nsd.ten_db);
						dbo = float.Parse(nsd.ten_dbo);
						ip = float.Parse(nsd.ip);
					}
					catch
					{
					}

					try
					{
						c_excelmau.InputExcel(dset, ten_bc + ".xml", "output/", ref b_file, nsd.ten_sv, db, dbo, ip, port);
					}
					catch (Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message);
					}
				}
				catch (Exception er)
				{
					System.Windows.Forms.MessageBox.Show(er.Message);
				}
			}
			else
			{
				string ten_bc = "CN_TH";
				try
				{
					DataTable dtK = dbsql.Fdt_LKE(new object[] { "CN_TH" }, "PBP_KIEU_BC");
					ten_bc = dtK.Rows[0]["ten_bc"].ToString();
					if (makh.Substring(0, 1) != "K") ten_bc = ten_bc + "_1";					
				}
				catch
				{

				}

				BC_KT fbc = new BC_KT(dset, ten_bc + ".rpt", "");
				fbc.Show();
			}
		}

		/// <summary>
		/// Builds the bag-handover slip for the single date in ngay_d and the code in ma_kh.
		/// </summary>
		private void BC_37()
		{
			DataSet dset = new DataSet();
			DataTable dt = new DataTable();
			DataTable dt_c = new DataTable();
			int n_ngay_d = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
			object[] arrr = new object[] { n_ngay_d, ma_kh.Text};
			dt = dbsql.Fdt_LKE(arrr, "CPN_BC_THEO_DOI_CHUYEN_THU_GIAO");
			dt.TableName = "BK";
			
			int so_dong = dt.Rows.Count;

			DataTable dt_c0 = new DataTable();
			dt_c0.Columns.Add(new DataColumn("stt", typeof(string)));
			dt_c0.Columns.Add(new DataColumn("tinh", typeof(string)));
			dt_c0.Columns.Add(new DataColumn("ten_dvi", typeof(string)));
			dt_c0.Columns.Add(new DataColumn("ngay_ht", typeof(string)));
			dt_c0.Columns.Add(new DataColumn("chuyen_thu", typeof(string)));
			dt_c0.Columns.Add(new DataColumn("tui_so", typeof(string)));
			dt_c0.Columns.Add(new DataColumn("kluong", typeof(string)));
			dt_c0.Columns.Add(new DataColumn("tui_f", typeof(string)));
			dt_c0.Columns.Add(new DataColumn("ghi_chu", typeof(string)));

			// Padding rows are numbered after the last real row. With 7 query rows, the query's
			// own stt values are used for rows 1 to 7, and blank rows numbered 8 to 20 follow.
			int stt = so_dong+1;
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow dr4 = dt_c0.NewRow();
				dr4[0]= dt.Rows[i]["stt"];
				dr4[1] = dt.Rows[i]["tinh"];
				dr4[2] = dt.Rows[i]["ten_dvi"];
				dr4[3] = dt.Rows[i]["ngay_ht"];
				dr4[4] = dt.Rows[i]["chuyen_thu"];
				dr4[5] = dt.Rows[i]["tui_so"];
				dr4[6] = dt.Rows[i]["kluong"];
				dr4[7] = dt.Rows[i]["tui_f"];
				dr4[8] = dt.Rows[i]["ghi_chu"];
				dt_c0.Rows.Add(dr4);
			}
			// The loop pads the slip to 20 rows in all. A result of 20 rows or more adds no blank
			// rows.
			for (int i = so_dong; i < 20; i++)
			{
				DataRow dr4 = dt_c0.NewRow();
				dr4[0] = stt;
				dr4[1] = "";
				dr4[2] = "";
				dr4[3] = "";
				dr4[4] = "";
				dr4[5] = "";
				dr4[6] = "";
				dr4[7] = "";
				dr4[8] = "";
				dt_c0.Rows.Add(dr4);
				stt++;
			}
			DataSet ds_chuyen = new DataSet();
			// The copied table has no name, so the DataSet names it "Table1", and the report
			// receives it beside "TSO".
			ds_chuyen.Tables.Add(dt_c0.Copy());

			DataTable dtsotui = new DataTable("TSO");
			dtsotui.Columns.Add(new DataColumn("bc_nhan", typeof(string)));
			dtsotui.Columns.Add(new DataColumn("ngay_gui", typeof(string)));
			dtsotui.Columns.Add(new DataColumn("so_tui", typeof(string)));

			// The receiving unit is taken from the first row's ten_dvi, or left empty when there
			// are no rows. The bag count uses the query row count, not the padded count: 7 rows
			// give "7 túi".
			DataRow dr10 = dtsotui.NewRow();
			string nguoi_nhan = "";
			if (dt.Rows.Count > 0)
			{
				nguoi_nhan = dt.Rows[0]["ten_dvi"].ToString();
			}
			dr10[0] = nguoi_nhan;
			dr10[1] = ngay_d.Text;
			dr10[2] = so_dong.ToString() + " túi";
			dtsotui.Rows.Add(dr10);
			dtsotui.AcceptChanges();

			ds_chuyen.Tables.Add(dtsotui.Copy());

			BC_KT fbc = new BC_KT(ds_chuyen, "phieu_giao_tui_thu.rpt", "");
			fbc.Show();

		}
		
		/// <summary>
		/// Builds BC28 for the single date in ngay_d. Both tables are unnamed, so the DataSet names
		/// them "Table1" and "Table2".
		/// </summary>
		private void BC_28()
		{
			DataSet dset = new DataSet();
			DataTable dt = new DataTable();
			DataTable dt_c = new DataTable();
			int n_ngay_d = Cthuvien.chuyen.CNG_SO(ngay_d.Text);												
			dt = Classes.khaithac.BC_28(n_ngay_d);
			dt_c = dt.Copy();
			dset.Tables.Add(dt_c);

			DataTable ds = new DataTable();
			ds.Columns.Add(new DataColumn("ngay_ht", typeof(string)));
			ds.Rows.Add(new object[] { });
			ds.Rows[0][0] = ngay_d.Text;
			ds.AcceptChanges();

			dset.Tables.Add(ds);
			BC_KT fbc = new BC_KT(dset, "BC28.rpt", "");
			fbc.Show();
		}

		private void BC_29()
		{
		}

		private void BC_29_gui()
		{
		}

		private void BC_30()
		{
			
		}
		
		/// <summary>
		/// Builds the daily revenue detail. Its filters come from whichever controls are visible.
		/// </summary>
		private void doanh_thu(string b_kieu)
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();			

			DataSet dset=new DataSet();
			DataTable dt = new DataTable();
			DataTable dt_k = new DataTable();
			// An empty service box is sent as "-1".
			string b_dvu = dvu.Text.Trim();
			if (b_dvu == "")
				b_dvu = "-1";

			string b_tinh = "";
			string b_giao_hang = "";
			try
			{
				// When the service combo is visible, the service, destination and giao_hang values
				// come from combos, and "HCM" and "DNG" are replaced with the codes shown.
				// Otherwise the noi_den text is mapped through TRAN_KT.ma_tinh_bchinh. An
				// exception stops this block and keeps the values set so far.
				if (dich_vu.Visible)
				{
					b_dvu = dich_vu.Value.ToString();
					b_tinh = tinh.Value.ToString();
					if (b_tinh == "HCM") b_tinh = "700000";
					if (b_tinh == "DNG") b_tinh = "550000";
					b_giao_hang = giao_hang.Value.ToString();
				}
				else
				{
					b_tinh = this.noi_den.Text;
					b_tinh = TRAN_KT.ma_tinh_bchinh(b_tinh);
				}
			}
			catch
			{

			}
			// giao_hang is read again in a separate try, so it is still set when an earlier read
			// in the block above throws, for example on a null Value.
			try
			{
				if (dich_vu.Visible)
				{
					b_giao_hang = giao_hang.Value.ToString();
				}
			}
			catch
			{
			}			

			// The tui_so text is sent to the query as b_tui_so and also printed in the header's
			// nvgn column.
			string b_tui_so = "";
			try
			{
				b_tui_so = tui_so.Text;
			}
			catch
			{
			}

			// The flag is "C" when chk_tct is checked or the current report is "doanh_thu_tct",
			// and "K" otherwise.
			string c_ttoan = "K";
			if (chk_tct.Checked)
				c_ttoan = "C";
			if (m_ten_bao_cao == "doanh_thu_tct")
			{
				c_ttoan = "C";
			}
			// The area filter is read only while its control is visible; otherwise it is sent as
			// an empty string.
			string b_kvuc = "";
			if (kvuc.Visible)
			{
				try
				{
					b_kvuc = kvuc.Value.ToString();
				}
				catch
				{
				}
			}
			object[] arrr = new object[] {
			chuyen.CNG_SO(ngay_d.Text),
			chuyen.CNG_SO(ngay_c.Text),
			ma_kh.Text, 
			b_tinh, 
			gio.Value, b_dvu, 
			loai_bp.Value,
                b_giao_hang,
                b_tui_so, c_ttoan,
                b_kvuc
                };
            string ten_sp = "CPN_BC_DT_NGAY_CT_1";
            // The session unit "290" uses a different procedure with the same arguments.
            if (nsd.ma_dvi == "290")
            {
                ten_sp = "CPN_BC_DT_NGAY_DS_CT";
            }
            // A query error shows its message and returns before any report is built.
            try
            {
                dt = dbsql.Fdt_LKE(arrr, ten_sp);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

			string ngay_ht = "";
			// stt is renumbered 1..n in the order the rows are returned, replacing any value the
			// query gave. The result must have a stt column.
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				dt.Rows[i]["stt"] = i + 1;
			}
			dt_k = dt.Copy();
			dt_k.TableName = "BK";
			dset.Tables.Add(dt_k);
			DataTable dt_c = new DataTable();
			dt_c.TableName = "CH";
			dt_c.Columns.Add("ngay_d", typeof(string));
			dt_c.Columns.Add("ngay_c", typeof(string));
			dt_c.Columns.Add("ten_cty", typeof(string));
			dt_c.Columns.Add("tong", typeof(string));
			dt_c.Columns.Add("cc_ppnl_vat", typeof(string));
			dt_c.Columns.Add("pp_vat", typeof(string));
			dt_c.Columns.Add("nvgn", typeof(string));
			
			dt_c.Rows.Add(new object[] { });
			dt_c.Rows[0][0] = ngay_d.Text;
			dt_c.Rows[0][1] = ngay_c.Text;
			dt_c.Rows[0][2] = nsd.ten_dvi;
			// Unlike the debt reports, the numeric sum goes straight to SO_CSO.
			dt_c.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"),1);
			dt_c.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"),1);
			dt_c.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"),1);
			dt_c.Rows[0][6] = b_tui_so;
			dt_c.AcceptChanges();

			dset.Tables.Add(dt_c);
			string ten_bc = "DT_NGAY_CT";			
			try
			{
				DataTable dtK = dbsql.Fdt_LKE(new object[] { "DT_NGAY_CT" }, "PBP_KIEU_BC");
				ten_bc = dtK.Rows[0]["ten_bc"].ToString();
			}
			catch
			{
			}

			// A non-zero template choice in dr_mau adds a suffix, so index 2 with the default name
			// gives "DT_NGAY_CT_2". With nothing selected the index is -1, which gives "_-1".
			try
			{
				string b_mau = dr_mau.SelectedIndex.ToString();
				if (b_mau != "0")
				{
					ten_bc = ten_bc + "_" + b_mau;
				}
			}
			catch
			{
			}
			string b_file = "";

			if (b_kieu == "E")
			{

				try
				{
					float db = 0;
					float dbo = 0;
					float ip = 0;
					float port = 0;
					try
					{
						db = float.Parse(nsd.ten_db);
						dbo = float.Parse(nsd.ten_dbo);
						ip = float.Parse(nsd.ip);
					}
					catch
					{
					}

					try
					{
						c_excelmau.InputExcel(dset, ten_bc + ".xml", "output/", ref b_file, nsd.ten_sv, db, dbo, ip, port);
					}
					catch (Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message);
					}
				}
				catch (Exception er)
				{
					System.Windows.Forms.MessageBox.Show(er.Message);
				}
			}
			else
			{
				BC_KT fbc = new BC_KT(dset, ten_bc + ".rpt", "");
				fbc.Show();
			}
		}

		/// <summary>
		/// Builds the business-result detail. Its filters match the revenue report, except that the
		/// service starts at "-1" instead of reading dvu, and there is no payment flag or area
		/// filter.
		/// </summary>
		private void kqkd_ct(string b_kieu)
		{
			DataSet dset = new DataSet();
			DataTable dt = new DataTable();
			DataTable dt_k = new DataTable();
			string b_dvu = "-1";
			string b_tinh = "";
			string b_giao_hang = "";
			try
			{
				if (dich_vu.Visible)
				{
					b_dvu = dich_vu.Value.ToString();
					b_tinh = tinh.Value.ToString();
					if (b_tinh == "HCM") b_tinh = "700000";
					if (b_tinh == "DNG") b_tinh = "550000";
					b_giao_hang = giao_hang.Value.ToString();
				 
				}
				else
				{
					b_tinh = this.noi_den.Text;
                    b_tinh = TRAN_KT.ma_tinh_bchinh(b_tinh);
				}
			}
			catch
			{

			}
			// giao_hang is read again in its own try, so it is still set when the block above
			// stops early.
			try
			{
				if (dich_vu.Visible)
				{
					b_giao_hang = giao_hang.Value.ToString();
				}
			}
			catch
			{
			}

			string b_tui_so = "";
			try
			{
				b_tui_so = tui_so.Text;
			}
			catch
			{
			}
			object[] arrr = new object[] {
			chuyen.CNG_SO(ngay_d.Text),
			chuyen.CNG_SO(ngay_c.Text),
			ma_kh.Text, 
			b_tinh, 
			gio.Value, b_dvu, 
			loai_bp.Value,
			b_giao_hang,
			b_tui_so
            };
			try
			{
				// The procedure name is fixed here, with no switch on the unit code.
				dt = dbsql.Fdt_LKE(arrr, "CPN_KQKD_NGAY_CT_1");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}

			string ngay_ht = "";
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				dt.Rows[i]["stt"] = i + 1;
			}
			dt_k = dt.Copy();
			dt_k.TableName = "BK";
			dset.Tables.Add(dt_k);
			DataTable dt_c = new DataTable();
			dt_c.TableName = "CH";
			dt_c.Columns.Add("ngay_d", typeof(string));
			dt_c.Columns.Add("ngay_c", typeof(string));
			dt_c.Columns.Add("ten_cty", typeof(string));
			dt_c.Columns.Add("tong_thu", typeof(string));
			
			dt_c.Rows.Add(new object[] { });
			// The session is read here because both the header's unit name and the Excel
			// connection values need it.
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			dt_c.Rows[0][0] = ngay_d.Text;
			dt_c.Rows[0][1] = ngay_c.Text;
			dt_c.Rows[0][2] = nsd.ten_dvi;
			dt_c.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong_thu"),1);
			dt_c.AcceptChanges();

			dset.Tables.Add(dt_c);
			// Only the lookup code KQKD_CT is tried, and no dr_mau suffix is added.
			string ten_bc = "KQKD_CT_200";
			try
			{
				DataTable dtK = dbsql.Fdt_LKE(new object[] { "KQKD_CT" }, "PBP_KIEU_BC");
				ten_bc = dtK.Rows[0]["ten_bc"].ToString();
			}
			catch
			{
			}
			string b_file = "";
			if (b_kieu == "E")
			{

				try
				{
					float db = 0;
					float dbo = 0;
					float ip = 0;
					float port = 0;
					try
					{
						db = float.Parse(nsd.ten_db);
						dbo = float.Parse(nsd.ten_dbo);
						ip = float.Parse(nsd.ip);
					}
					catch
					{
					}

					try
					{
						c_excelmau.InputExcel(dset, ten_bc + ".xml", "output/", ref b_file, nsd.ten_sv, db, dbo, ip, port);
					}
					catch (Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message);
					}
				}
				catch (Exception er)
				{
					System.Windows.Forms.MessageBox.Show(er.Message);
				}
			}
			else
			{
				BC_KT fbc = new BC_KT(dset, ten_bc + ".rpt", "");
				fbc.Show();
			}
		}

		/// <summary>
		/// Builds the daily payment detail. When the service combo is hidden, the destination stays
		/// empty, because this method does not read the noi_den text box.
		/// </summary>
		private void tt_ct_ngay(string b_kieu)
		{
			DataSet dset = new DataSet();
			DataTable dt = new DataTable();
			DataTable dt_k = new DataTable();
			string b_dvu = "-1";
			string b_tinh = "";
			string b_giao_hang = "";
			try
			{
				if (dich_vu.Visible)
				{
					b_dvu = dich_vu.Value.ToString();
					b_tinh = tinh.Value.ToString();
					if (b_tinh == "HCM") b_tinh = "700000";
                    if (b_tinh == "DNG") b_tinh = "550000";
					b_giao_hang = giao_hang.Value.ToString();
				}
			}
			catch
			{
			}
			try
			{
				if (dich_vu.Visible)
				{
					b_giao_hang = giao_hang.Value.ToString();
				}
			}
			catch
			{
			}
			object[] arrr = new object[] {
			chuyen.CNG_SO(ngay_d.Text),
			chuyen.CNG_SO(ngay_c.Text),
			ma_kh.Text, 
			b_tinh, 
			gio.Value, b_dvu, 
			loai_bp.Value,
			b_giao_hang
            };
			dt = dbsql.Fdt_LKE(arrr, "CPN_BC_DT_TT_NGAY_CT");
			string ngay_ht = "";
			// ngay_ht is read as yyyyMMdd text and rewritten as dd/MM/yyyy: characters 6–7 give
			// the day, 4–5 the month and 0–3 the year. A value shorter than 8 characters makes
			// Substring throw.
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				dt.Rows[i]["stt"] = i + 1;
				ngay_ht = dt.Rows[i]["ngay_ht"].ToString();
				dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
			}
			dt_k = dt.Copy();
			dt_k.TableName = "BK";
			dset.Tables.Add(dt_k);
			DataTable dt_c = new DataTable();
			dt_c.TableName = "CH";
			dt_c.Columns.Add("ngay_d", typeof(string));
			dt_c.Columns.Add("ngay_c", typeof(string));
			dt_c.Columns.Add("ten_cty", typeof(string));
			dt_c.Columns.Add("tong", typeof(string));
			dt_c.Columns.Add("cc_ppnl_vat", typeof(string));
			dt_c.Columns.Add("pp_vat", typeof(string));
			dt_c.Columns.Add("giao_nhan", typeof(string));
			dt_c.Columns.Add("gn_tt", typeof(string));
			dt_c.Columns.Add("gn_ton", typeof(string));
			dt_c.Columns.Add("chi_nhanh", typeof(string));
			dt_c.Columns.Add("cn_tt", typeof(string));
			dt_c.Columns.Add("cn_ton", typeof(string));
			dt_c.Columns.Add("khcn", typeof(string));
			dt_c.Columns.Add("kh_tt", typeof(string));
			dt_c.Columns.Add("kh_ton", typeof(string));
			
			dt_c.Rows.Add(new object[] { });
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			// The header is filled by column index, so each index must follow the order in which
			// the columns were added above; for example, index 6 is giao_nhan and index 14 is
			// kh_ton.
			dt_c.Rows[0][0] = ngay_d.Text;
			dt_c.Rows[0][1] = ngay_c.Text;
			dt_c.Rows[0][2] = nsd.ten_dvi;
			dt_c.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"),1);
			dt_c.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"),1);
			dt_c.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"),1);
			dt_c.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"),1);
			dt_c.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"),1);
			dt_c.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"),1);
			dt_c.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"),1);
			dt_c.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"),1);
			dt_c.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"),1);
			dt_c.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"),1);
			dt_c.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"),1);
			dt_c.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"),1);
			dt_c.AcceptChanges();

			dset.Tables.Add(dt_c);
			string ten_bc = "TT_NGAY_CT";
			try
			{
				DataTable dtK = dbsql.Fdt_LKE(new object[] { "TT_NGAY_CT" }, "PBP_KIEU_BC");
				ten_bc = dtK.Rows[0]["ten_bc"].ToString();
			}
			catch
			{
			}
			string b_file = "";
			if (b_kieu == "E")
			{

				try
				{
					float db = 0;
					float dbo = 0;
					float ip = 0;
					float port = 0;
					try
					{
						db = float.Parse(nsd.ten_db);
						dbo = float.Parse(nsd.ten_dbo);
						ip = float.Parse(nsd.ip);
					}
					catch
					{
					}

					try
					{
						c_excelmau.InputExcel(dset, ten_bc + ".xml", "output/", ref b_file, nsd.ten_sv, db, dbo, ip, port);
					}
					catch (Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message);
					}
				}
				catch (Exception er)
				{
					System.Windows.Forms.MessageBox.Show(er.Message);
				}
			}
			else
			{
				BC_KT fbc = new BC_KT(dset, ten_bc + ".rpt", "");
				fbc.Show();
			}
		}
	 }
 }
