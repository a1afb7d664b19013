/*
 * Builds the revenue, discount and receivables summary reports. Each method converts the ngay_d
 * and ngay_c texts with chuyen.CNG_SO and adds its own filters to an object array. It runs a named
 * stored procedure through dbsql and usually renumbers the "stt" column from 1. The result is
 * paired with a one-row header table holding the dates and the session unit's address and name
 * from se.Fse_KTRA. Methods with a b_kieu parameter export to an Excel template when it is "E" and
 * otherwise open BC_KT. The others always open BC_KT with a fixed ".rpt" name.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Cthuvien;
using transporter;

namespace QuameFen.Forms {
	public partial class xem_bao_bke : fnhap {

		/// <summary>
		/// Produces the detailed report that compares original (_goc), difference (_cl) and new
		/// (_moi) pieces, weight and revenue per item over the date range.
		/// </summary>
		private void bk_cl_ngay(string b_kieu) {
			DataSet oDS = new DataSet();
			DataTable odas = new DataTable();
			DataTable oB = new DataTable();

			string l_dv = "-1";
			string l_dc_tinh = "";
			string l_cach_tinh = "";

			try {
				// The service, destination and delivery-method filters are read only while dich_vu
				// is visible. Otherwise the service stays "-1" and the other two stay empty.
				if(dich_vu.Visible) {
					l_dv = dich_vu.Value.ToString();
					l_dc_tinh = tinh.Value.ToString();
					if(l_dc_tinh == "HCM") l_dc_tinh = "700000";
					if(l_dc_tinh == "DNG") l_dc_tinh = "550000";
					l_cach_tinh = giao_hang.Value.ToString();
				}
			}
			catch { }

			// giao_hang is read a second time so that its value is still picked up when an earlier
			// read in the block above throws.
			try {
				if(dich_vu.Visible) {
					l_cach_tinh = giao_hang.Value.ToString();
				}
			}
			catch { }

			// gio.Value and loai_bp.Value are passed as the control values themselves, not
			// converted to strings as the other filters are.
			object[] oPs = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, l_dc_tinh, gio.Value,
										  l_dv, loai_bp.Value, l_cach_tinh };
			// This call has no try, so a database failure propagates to the caller.
			odas = dbsql.Fdt_LKE(oPs, "CPN_BC_DT_CL_CT");

			string l_ngay_ht = "";
			for(int i = 0; i < odas.Rows.Count; i++) {
				odas.Rows[i]["stt"] = i + 1;
				l_ngay_ht = odas.Rows[i]["ngay_ht"].ToString();
				// ngay_ht must hold at least eight characters in year-month-day order. Characters
				// 6 and 7 become the day, 4 and 5 the month, and 0 to 3 the year, producing
				// "dd/MM/yyyy".
				odas.Rows[i]["ngay_ht"] = l_ngay_ht.Substring(6, 2) + "/" + l_ngay_ht.Substring(4, 2) + "/" + l_ngay_ht.Substring(0, 4);//sua lai ngay thang
			}

			oB = odas.Copy();
			oB.TableName = "BK";
			oDS.Tables.Add(oB);

			DataTable ods1 = new DataTable();
			ods1.TableName = "CH";
			ods1.Columns.Add("ngay_d", typeof(string));
			ods1.Columns.Add("ngay_c", typeof(string));
			ods1.Columns.Add("so_kien_goc", typeof(string));
			ods1.Columns.Add("kluong_goc", typeof(string));
			ods1.Columns.Add("dt_goc", typeof(string));
			ods1.Columns.Add("so_kien_cl", typeof(string));
			ods1.Columns.Add("kluong_cl", typeof(string));
			ods1.Columns.Add("dt_cl", typeof(string));
			ods1.Columns.Add("so_kien_moi", typeof(string));
			ods1.Columns.Add("kluong_moi", typeof(string));
			ods1.Columns.Add("dt_moi", typeof(string));
			ods1.Rows.Add();

			se.se_nsd l_nsd = se.Fse_KTRA();

			ods1.Rows[0][0] = ngay_d.Text;
			ods1.Rows[0][1] = ngay_c.Text;
			// Each header total is summed over all result rows and formatted by chuyen.SO_CSO with
			// 1 as its second argument.
			ods1.Rows[0][2] = chuyen.SO_CSO(bang.Fn_TIM_TONG(odas, "so_kien_goc"), 1);
			ods1.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(odas, "kluong_goc"), 1);
			ods1.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(odas, "dt_goc"), 1);
			ods1.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(odas, "so_kien_cl"), 1);
			ods1.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(odas, "kluong_cl"), 1);
			ods1.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(odas, "dt_cl"), 1);
			ods1.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(odas, "so_kien_moi"), 1);
			ods1.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(odas, "kluong_moi"), 1);
			ods1.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(odas, "dt_moi"), 1);
			ods1.AcceptChanges();

			oDS.Tables.Add(ods1);

			// "DT_CL_CT" serves both as the lookup key and as the fallback template name.
			string l_bc_type = "DT_CL_CT";
			try {
				DataTable odt_kieu_bc = dbsql.Fdt_LKE("DT_CL_CT", "PBP_KIEU_BC");
				l_bc_type = odt_kieu_bc.Rows[0]["ten_bc"].ToString();
			} catch { }

			string l_xmlout = "";

			if(b_kieu == "E") {//excel
				try {
					// f_htoan is never assigned, so InputExcel always receives 0 for it. A failed
					// parse keeps the values parsed before the failure.
					float f_db = 0, f_dbo = 0, f_ip = 0, f_htoan = 0;

					try {
						f_db = float.Parse(l_nsd.ten_db);
						f_dbo = float.Parse(l_nsd.ten_dbo);
						f_ip = float.Parse(l_nsd.ip);
					}
					catch { }

					// The inner catch only rethrows, so any export error reaches the outer catch
					// and is shown as a message.
					try {

						c_excelmau.InputExcel(oDS, l_bc_type + ".xml", "output/", ref l_xmlout, l_nsd.ten_sv, f_db, f_dbo, f_ip, f_htoan);
					}
					catch { throw; }
				}
				catch(Exception l_loi) {
					System.Windows.Forms.MessageBox.Show(l_loi.Message);
				}

			}
			else {//report
				BC_KT ofr_bc = new BC_KT(oDS, l_bc_type + ".rpt", "");
				ofr_bc.Show();
			}
		}

		/// <summary>
		/// Produces the revenue summary over the date range, filtered by destination, the value
		/// typed in tui_so, report type, new-customer flag and partner flag.
		/// </summary>
		private void doanh_thu_th(string b_kieu) {
			DataSet ods_Tong = new DataSet();
			DataSet oDS = new DataSet();
			DataTable odas = new DataTable();
			DataTable oB = new DataTable();

			string l_dc_tinh = "";
			try {
				// The destination comes from tinh while dich_vu is visible and from the noi_den
				// text otherwise.
				if(dich_vu.Visible) {
					l_dc_tinh = tinh.Value.ToString();
				}
				else {
					l_dc_tinh = noi_den.Text;
				}

				// If ma_tinh_bchinh throws, l_dc_tinh keeps the raw control value it already
				// holds, and that raw value is sent.
				l_dc_tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(l_dc_tinh);
			}
			catch { }

			string l_dv = "";
			try {
				// The text of tui_so is sent as the service value for this procedure.
				l_dv = tui_so.Text;
			}
			catch {
				l_dv = "";
			}

			string l_loai_bc = "0";
			try {
				// When l_bc has no value, the report type stays "0".
				l_loai_bc = l_bc.Value.ToString();
			}
			catch { }

			string l_kh_moi = "0";
			// This procedure takes "1" or "0" for new customers, whereas doanh_thu_nvkd_th and
			// ck_kh_th use "C" and "K" for the same checkbox.
			if(chk_kh_moi.Checked)
				l_kh_moi = "1";

			string l_ctac = "K";
			// chk_tct maps to "C" when checked and "K" otherwise.
			if(chk_tct.Checked)
				l_ctac = "C";

			object[] oPs = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), l_dc_tinh, l_dv, l_loai_bc, l_kh_moi, l_ctac };
			// Unlike most methods in this file, a query failure here is shown and the method
			// returns before any table is built.
			try {
				odas = dbsql.Fdt_LKE(oPs, "CPN_BC_DOANH_THU_TH_1");
			}
			catch(Exception loi) {
				MessageBox.Show(loi.Message);
				return;
			}

			int lstt = 0;
			for(int i = 0; i < odas.Rows.Count; i++) {
				lstt++;
				odas.Rows[i]["stt"] = lstt;
			}


			oB = odas.Copy();
			oB.TableName = "BK";
			oDS.Tables.Add(oB);

			DataTable ods1 = new DataTable();
			ods1.Columns.Add("ngay_d", typeof(string));
			ods1.Columns.Add("ngay_c", typeof(string));
			ods1.Columns.Add("dchi", typeof(string));
			ods1.Columns.Add("ten_cty", typeof(string));

			ods1.Rows.Add();

			ods1.Rows[0][0] = ngay_d.Text;
			ods1.Rows[0][1] = ngay_c.Text;
			se.se_nsd l_nsd = se.Fse_KTRA();
			ods1.Rows[0][2] = l_nsd.dchi_dvi;
			ods1.Rows[0][3] = l_nsd.ten_dvi;

			ods1.AcceptChanges();
			ods1.TableName = "CH";

			oDS.Tables.Add(ods1);

			string l_xmlout = "";
			string l_bc_type = "doanh_thu_th";
			try {
				// The template key "DT_NGAY_TH" differs from the fallback name "doanh_thu_th".
				DataTable odt_kieu_bc = dbsql.Fdt_LKE("DT_NGAY_TH", "PBP_KIEU_BC");
				l_bc_type = odt_kieu_bc.Rows[0]["ten_bc"].ToString();
			}
			catch { }


			if(b_kieu == "E") {//excel
				try {
					float f_db = 0, f_dbo = 0, f_ip = 0, f_htoan = 0;

					try {
						f_db = float.Parse(l_nsd.ten_db);
						f_dbo = float.Parse(l_nsd.ten_dbo);
						f_ip = float.Parse(l_nsd.ip);
					}
					catch { }

					try {

						c_excelmau.InputExcel(oDS, l_bc_type + ".xml", "output/", ref l_xmlout, l_nsd.ten_sv, f_db, f_dbo, f_ip, f_htoan);
					}
					catch { throw; }
				}
				catch(Exception l_loi) {
					MessageBox.Show(l_loi.Message);
				}

			}
			else {//report

				BC_KT ofr_bc = new BC_KT(oDS, l_bc_type + ".rpt", "");
				ofr_bc.Show();

			}
		}

		/// <summary>
		/// Produces the revenue summary for one customer code and the branches checked in ds_cn,
		/// always in the doanh_thu_th_cd report viewer.
		/// </summary>
		private void doanh_thu_th_cd() {
			DataSet ods_Tong = new DataSet();
			DataSet oDS = new DataSet();
			DataTable odas = new DataTable();
			DataTable oB = new DataTable();

			string l_ma_kh = ma_kh.Text.Trim();
			string l_cn_lv = "";
			// Each checked branch code is followed by "/"; for checked codes A and B, l_cn_lv
			// becomes "A/B/". When no branch is checked, an empty string is sent.
			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow olv in ds_cn.CheckedRows) {
				l_cn_lv = l_cn_lv + olv.Cells["ma"].Value.ToString() + "/";
			}

			object[] oPs = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), l_ma_kh, l_cn_lv };

			// There is no empty-result check or error handling; a failure propagates, and an empty
			// result still opens the report.
			ods_Tong = dbsql.Fds_LKE(oPs, "CPN_BC_DOANH_THU_TH_CD");
			odas = ods_Tong.Tables[0];
			string l_ngay_ht = "";

			// Neither table is renamed to "BK" or "CH" here, and the header holds only dates,
			// address and unit name.
			oB = odas.Copy();
			oDS.Tables.Add(oB);

			DataTable ods1 = new DataTable();
			ods1.Columns.Add("ngay_d", typeof(string));
			ods1.Columns.Add("ngay_c", typeof(string));
			ods1.Columns.Add("dchi", typeof(string));
			ods1.Columns.Add("ten_cty", typeof(string));

			ods1.Rows.Add();

			ods1.Rows[0][0] = ngay_d.Text;
			ods1.Rows[0][1] = ngay_c.Text;
			se.se_nsd l_nsd = se.Fse_KTRA();
			ods1.Rows[0][2] = l_nsd.dchi_dvi;
			ods1.Rows[0][3] = l_nsd.ten_dvi;

			ods1.AcceptChanges();
			oDS.Tables.Add(ods1);
			BC_KT ofr_bc = new BC_KT(oDS, "doanh_thu_th_cd.rpt", "");
			ofr_bc.Show();
		}

		/// <summary>
		/// Produces the per-employee revenue summary for the date range, always shown through
		/// dt_nv_th.rpt.
		/// </summary>
		private void dt_nv_th() {
			DataSet ods_Tong = new DataSet();
			DataSet oDS = new DataSet();
			DataTable odas = new DataTable();
			DataTable oB = new DataTable();

			object[] oPs = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };

			ods_Tong = dbsql.Fds_LKE(oPs, "CPN_BC_DT_NV_TH");
			odas = ods_Tong.Tables[0];
			string l_ngay_ht = "";

			// stt is rewritten as 1, 2, 3, … in the order the procedure returned the rows.
			for(int i = 0; i < odas.Rows.Count; i++) {
				odas.Rows[i]["stt"] = i + 1;
			}

			oB = odas.Copy();
			oDS.Tables.Add(oB);

			DataTable ods1 = new DataTable();
			ods1.Columns.Add("ngay_d", typeof(string));
			ods1.Columns.Add("ngay_c", typeof(string));
			ods1.Columns.Add("dchi", typeof(string));
			ods1.Columns.Add("ten_cty", typeof(string));

			ods1.Rows.Add();

			ods1.Rows[0][0] = ngay_d.Text;
			ods1.Rows[0][1] = ngay_c.Text;
			se.se_nsd l_nsd = se.Fse_KTRA();
			ods1.Rows[0][2] = l_nsd.dchi_dvi;
			ods1.Rows[0][3] = l_nsd.ten_dvi;

			ods1.AcceptChanges();

			oDS.Tables.Add(ods1);
			BC_KT ofr_bc = new BC_KT(oDS, "dt_nv_th.rpt", "");
			ofr_bc.Show();
		}

		/// <summary>
		/// Produces the revenue summary per sales employee, filtered by service number and by new
		/// or existing customers.
		/// </summary>
		private void doanh_thu_nvkd_th(string b_kieu) {
			DataSet ods_Tong = new DataSet();
			DataSet oDS = new DataSet();
			DataTable odas = new DataTable();
			DataTable oB = new DataTable();

			int l_dv = 0;
			try {
				// A null or non-numeric tui_so value leaves the service filter at 0.
				l_dv = int.Parse(tui_so.Value.ToString());
			}
			catch { }

			string l_kh_moi = "K";//xem khach hang cu
			if(chk_kh_moi.Checked) l_kh_moi = "C";//khach moi

			object[] oPs = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), l_dv, l_kh_moi };

			ods_Tong = dbsql.Fds_LKE(oPs, "CPN_BC_DT_NVKD_TH_1");
			odas = ods_Tong.Tables[0];
			string l_ngay_ht = "";

			for(int i = 0; i < odas.Rows.Count; i++) {
				odas.Rows[i]["stt"] = i + 1;
			}

			oB = odas.Copy();
			oB.TableName = "BK";
			oDS.Tables.Add(oB);

			DataTable ods1 = new DataTable();
			ods1.TableName = "CH";
			ods1.Columns.Add("ngay_d", typeof(string));
			ods1.Columns.Add("ngay_c", typeof(string));
			ods1.Columns.Add("dchi", typeof(string));
			ods1.Columns.Add("ten_cty", typeof(string));

			ods1.Rows.Add();

			ods1.Rows[0][0] = ngay_d.Text;
			ods1.Rows[0][1] = ngay_c.Text;
			se.se_nsd l_nsd = se.Fse_KTRA();
			ods1.Rows[0][2] = l_nsd.dchi_dvi;
			ods1.Rows[0][3] = l_nsd.ten_dvi;

			ods1.AcceptChanges();
			oDS.Tables.Add(ods1);
			string l_xmlout = "";
			// The template name is fixed here; it is not looked up in PBP_KIEU_BC.
			string l_bc_type = "doanh_thu_nvkd_th";
			if(b_kieu == "E") {//excel
				try {
					float f_db = 0, f_dbo = 0, f_ip = 0, f_htoan = 0;

					try {
						f_db = float.Parse(l_nsd.ten_db);
						f_dbo = float.Parse(l_nsd.ten_dbo);
						f_ip = float.Parse(l_nsd.ip);
					}
					catch { }

					try {

						c_excelmau.InputExcel(oDS, l_bc_type + ".xml", "output/", ref l_xmlout, l_nsd.ten_sv, f_db, f_dbo, f_ip, f_htoan);
					}
					catch { throw; }
				}
				catch(Exception l_loi) {
					MessageBox.Show(l_loi.Message);
				}

			}
			else {//report
				BC_KT ofr_bc = new BC_KT(oDS, l_bc_type + ".rpt", "");
				ofr_bc.Show();
			}
		}


		/// <summary>
		/// Produces the customer discount summary for the date range and the customer code typed in
		/// ma_kh.
		/// </summary>
		private void ck_kh_th(string b_kieu) {
			DataSet ods_Tong = new DataSet();
			DataSet oDS = new DataSet();
			DataTable odas = new DataTable();
			DataTable oB = new DataTable();

			int l_dv = 0;
			try {
				l_dv = int.Parse(tui_so.Value.ToString());
			}
			catch { }

			string l_kh_moi = "K";//xem khach hang cu
			if(chk_kh_moi.Checked) l_kh_moi = "C";//khach moi

			string l_ma_kh = ma_kh.Text;

			// The procedure receives the two day numbers, the customer code and two fixed "K"
			// values.
			object[] oPs = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), l_ma_kh, "K", "K" };

			ods_Tong = dbsql.Fds_LKE(oPs, "BC_CK_KH_TH");
			odas = ods_Tong.Tables[0];

			// The procedure's own row order and columns are kept; stt is not renumbered here.
			oB = odas.Copy();
			oB.TableName = "BK";
			oDS.Tables.Add(oB);

			DataTable ods1 = new DataTable();
			ods1.TableName = "CH";
			ods1.Columns.Add("ngay_d", typeof(string));
			ods1.Columns.Add("ngay_c", typeof(string));
			ods1.Columns.Add("dchi", typeof(string));
			ods1.Columns.Add("ten_cty", typeof(string));

			ods1.Rows.Add();

			ods1.Rows[0][0] = ngay_d.Text;
			ods1.Rows[0][1] = ngay_c.Text;
			se.se_nsd l_nsd = se.Fse_KTRA();
			ods1.Rows[0][2] = l_nsd.dchi_dvi;
			ods1.Rows[0][3] = l_nsd.ten_dvi;

			ods1.AcceptChanges();
			oDS.Tables.Add(ods1);
			string l_xmlout = "";
			string l_bc_type = "CKHAU_KH_TH";
			if(b_kieu == "E") {//excel
				try {
					float f_db = 0, f_dbo = 0, f_ip = 0, f_htoan = 0;

					try {
						f_db = float.Parse(l_nsd.ten_db);
						f_dbo = float.Parse(l_nsd.ten_dbo);
						f_ip = float.Parse(l_nsd.ip);
					}
					catch { }

					try {

						c_excelmau.InputExcel(oDS, l_bc_type + ".xml", "output/", ref l_xmlout, l_nsd.ten_sv, f_db, f_dbo, f_ip, f_htoan);
					}
					catch { throw; }
				}
				catch(Exception l_loi) {
					MessageBox.Show(l_loi.Message);
				}

			}
			else {//report
				BC_KT ofr_bc = new BC_KT(oDS, l_bc_type + ".rpt", "");
				ofr_bc.Show();
			}
		}

		/// <summary>
		/// Produces the detailed revenue report for the one employee code typed in ma_cbo.
		/// </summary>
		private void doanh_thu_nvkd_ct(string b_kieu) {
			DataSet ods_Tong = new DataSet();
			DataSet oDS = new DataSet();
			DataTable odas = new DataTable();
			DataTable oB = new DataTable();

			object[] oPs = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_cbo.Text };

			ods_Tong = dbsql.Fds_LKE(oPs, "CPN_BC_DT_NVKD_CT");
			odas = ods_Tong.Tables[0];
			string l_ngay_ht = "";

			for(int i = 0; i < odas.Rows.Count; i++) {
				odas.Rows[i]["stt"] = i + 1;
			}

			oB = odas.Copy();
			oB.TableName = "BK";
			oDS.Tables.Add(oB);

			DataTable ods1 = new DataTable();
			ods1.TableName = "CH";
			ods1.Columns.Add("ngay_d", typeof(string));
			ods1.Columns.Add("ngay_c", typeof(string));
			ods1.Columns.Add("dchi", typeof(string));
			ods1.Columns.Add("ten_cty", typeof(string));

			ods1.Columns.Add("ten_cbo", typeof(string));

			ods1.Columns.Add("cuoc_chinh", typeof(string));
			ods1.Columns.Add("cuoc_bs", typeof(string));
			ods1.Columns.Add("ppnl", typeof(string));
			ods1.Columns.Add("vat", typeof(string));
			ods1.Columns.Add("tong", typeof(string));

			ods1.Rows.Add();

			ods1.Rows[0][0] = ngay_d.Text;
			ods1.Rows[0][1] = ngay_c.Text;
			se.se_nsd l_nsd = se.Fse_KTRA();
			ods1.Rows[0][2] = l_nsd.dchi_dvi;
			ods1.Rows[0][3] = l_nsd.ten_dvi;
			// The employee name shown in the header is taken from ma_cbo.ten, not from the query
			// result.
			ods1.Rows[0][4] = ma_cbo.ten;

			// These totals are stored unformatted; the string columns hold whatever text the sums
			// convert to.
			ods1.Rows[0][5] = bang.Fn_TIM_TONG(odas, "cuoc_chinh");
			ods1.Rows[0][6] = bang.Fn_TIM_TONG(odas, "cuoc_bs");
			ods1.Rows[0][7] = bang.Fn_TIM_TONG(odas, "ppnl");
			ods1.Rows[0][8] = bang.Fn_TIM_TONG(odas, "vat");
			ods1.Rows[0][9] = bang.Fn_TIM_TONG(odas, "tong");

			ods1.AcceptChanges();
			oDS.Tables.Add(ods1);

			string l_bc_type = "doanh_thu_nvkd_ct";
			string l_xmlout = "";
			if(b_kieu == "E") {//excel
				try {
					float f_db = 0, f_dbo = 0, f_ip = 0, f_htoan = 0;

					try {
						f_db = float.Parse(l_nsd.ten_db);
						f_dbo = float.Parse(l_nsd.ten_dbo);
						f_ip = float.Parse(l_nsd.ip);
					}
					catch { }

					try {

						c_excelmau.InputExcel(oDS, l_bc_type + ".xml", "output/", ref l_xmlout, l_nsd.ten_sv, f_db, f_dbo, f_ip, f_htoan);
					}
					catch { throw; }
				}
				catch(Exception l_loi) {
					MessageBox.Show(l_loi.Message);
				}

			}
			else {//report
				BC_KT ofr_bc = new BC_KT(oDS, l_bc_type + ".rpt", "");
				ofr_bc.Show();
			}
		}

		/// <summary>
		/// Produces the summary receivables report per customer, optionally limited to new
		/// customers.
		/// </summary>
		private void cong_no_th(string b_kieu) {
			DataSet ods_Tong = new DataSet();
			DataSet oDS = new DataSet();
			DataTable odas = new DataTable();
			DataTable oB = new DataTable();

			// The new-customer flag is "1" when checked and an empty string otherwise.
			string l_kh_moi = "";
			if(chk_kh_moi.Checked)
				l_kh_moi = "1";

			object[] oPs = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), l_kh_moi };

			ods_Tong = dbsql.Fds_LKE(oPs, "CPN_BC_TH_KH");
			odas = ods_Tong.Tables[0];
			string l_ngay_ht = "";

			for(int i = 0; i < odas.Rows.Count; i++) {
				odas.Rows[i]["stt"] = i + 1;
			}

			oB = odas.Copy();
			oB.TableName = "BK";
			oDS.Tables.Add(oB);

			DataTable ods1 = new DataTable();
			ods1.TableName = "CH";
			ods1.Columns.Add("ngay_d", typeof(string));
			ods1.Columns.Add("ngay_c", typeof(string));
			ods1.Columns.Add("dchi", typeof(string));
			ods1.Columns.Add("ten_cty", typeof(string));

			ods1.Columns.Add("tong", typeof(string));
			ods1.Columns.Add("cuoc_tn", typeof(string));
			ods1.Columns.Add("cuoc_qt", typeof(string));

			ods1.Columns.Add("so_kien", typeof(string));
			ods1.Columns.Add("kluong", typeof(string));

			ods1.Rows.Add();

			ods1.Rows[0][0] = ngay_d.Text;
			ods1.Rows[0][1] = ngay_c.Text;
			se.se_nsd l_nsd = se.Fse_KTRA();
			ods1.Rows[0][2] = l_nsd.dchi_dvi;
			ods1.Rows[0][3] = l_nsd.ten_dvi;

			ods1.Rows[0][4] = bang.Fn_TIM_TONG(odas, "tong");
			// Any exception while summing cuoc_tn or cuoc_qt is swallowed. If cuoc_tn sums but
			// cuoc_qt throws, only cuoc_tn is filled, and the report still continues.
			try {
				ods1.Rows[0][5] = bang.Fn_TIM_TONG(odas, "cuoc_tn");
				ods1.Rows[0][6] = bang.Fn_TIM_TONG(odas, "cuoc_qt");
			}
			catch {
			}
			ods1.Rows[0][7] = bang.Fn_TIM_TONG(odas, "so_kien");
			ods1.Rows[0][8] = bang.Fn_TIM_TONG(odas, "kluong");

			ods1.AcceptChanges();
			oDS.Tables.Add(ods1);
			string l_bc_type = "cong_no_th";
			try {
				// The lookup key "DT_KH_TH" selects the template; "cong_no_th" is used when no row
				// comes back.
				DataTable odt_kieu_bc = dbsql.Fdt_LKE("DT_KH_TH", "PBP_KIEU_BC");
				l_bc_type = odt_kieu_bc.Rows[0]["ten_bc"].ToString();
			}
			catch { }

			string l_xmlout = "";
			if(b_kieu == "E") {//excel
				try {
					float f_db = 0, f_dbo = 0, f_ip = 0, f_htoan = 0;

					try {
						f_db = float.Parse(l_nsd.ten_db);
						f_dbo = float.Parse(l_nsd.ten_dbo);
						f_ip = float.Parse(l_nsd.ip);
					}
					catch { }

					try {

						c_excelmau.InputExcel(oDS, l_bc_type + ".xml", "output/", ref l_xmlout, l_nsd.ten_sv, f_db, f_dbo, f_ip, f_htoan);
					}
					catch { throw; }
				}
				catch(Exception l_loi) {
					MessageBox.Show(l_loi.Message);
				}

			}
			else {//report
				BC_KT ofr_bc = new BC_KT(oDS, l_bc_type + ".rpt", "");
				ofr_bc.Show();
			}
		}

		/// <summary>
		/// Produces the receivables summary per partner for the date range through
		/// cong_no_th_dtac.rpt, with no Excel option and no error handling.
		/// </summary>
		private void cong_no_th_dtac() {
			DataSet ods_Tong = new DataSet();
			DataSet oDS = new DataSet();
			DataTable odas = new DataTable();
			DataTable oB = new DataTable();

			object[] oPs = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };

			ods_Tong = dbsql.Fds_LKE(oPs, "cpn_bc_th_doitac");
			odas = ods_Tong.Tables[0];
			string l_ngay_ht = "";

			for(int i = 0; i < odas.Rows.Count; i++) {
				odas.Rows[i]["stt"] = i + 1;
			}

			oB = odas.Copy();
			// As in doanh_thu_th_cd, the data and header tables are added without the "BK" and
			// "CH" names.
			oDS.Tables.Add(oB);

			DataTable ods1 = new DataTable();
			ods1.Columns.Add("ngay_d", typeof(string));
			ods1.Columns.Add("ngay_c", typeof(string));
			ods1.Columns.Add("dchi", typeof(string));
			ods1.Columns.Add("ten_cty", typeof(string));

			ods1.Rows.Add();
			se.se_nsd l_nsd = se.Fse_KTRA();

			ods1.Rows[0][0] = ngay_d.Text;
			ods1.Rows[0][1] = ngay_c.Text;
			ods1.Rows[0][2] = l_nsd.dchi_dvi;
			ods1.Rows[0][3] = l_nsd.ten_dvi;

			ods1.AcceptChanges();
			oDS.Tables.Add(ods1);
			BC_KT ofr_bc = new BC_KT(oDS, "cong_no_th_dtac.rpt", "");
			ofr_bc.Show();
		}
	}
}
