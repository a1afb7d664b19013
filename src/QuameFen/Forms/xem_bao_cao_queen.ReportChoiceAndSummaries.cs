/*
 * Builds and shows the screen's reports: chon_bc reads the report key in m_ten_bao_cao and hands
 * off to one builder method per report, and some keys pick a variant by the unit code in the
 * session from Cthuvien.se.Fse_KTRA. Each builder reads the date range and filter controls and
 * calls a stored procedure through Cthuvien.dbsql.Fdt_LKE. It then packs the rows into a DataSet
 * together with a one-row header table. That DataSet goes either to the BC_KT viewer with a .rpt
 * template or, when the print kind is "E", to c_excelmau.InputExcel with an .xml template. The
 * print button passes an empty kind, so builders that test for "E" take the viewer path from it.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.OracleClient;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using transporter;
namespace QuameFen.Forms
{
	public partial class xem_bao_cao_queen : Cthuvien.fnhap
	{
		/// <summary>
		/// Dispatches on m_ten_bao_cao and passes b_kieu_in on to builders that accept a print
		/// kind; a key that matches no case does nothing and shows no message.
		/// </summary>
		private void chon_bc(string b_kieu_in)
		{
			
			// The session is read once here because the bd3_tinh and bd3_doitac cases choose their
			// variant from nsd.ma_dvi.
			Cthuvien.se.se_nsd nsd=Cthuvien.se.Fse_KTRA();
			switch (m_ten_bao_cao)
			{
				case "BC31":
					BC_31();
					break;
				case "BC37":
					BC_37();
					break;
                case "BC28":
					BC_28();
					break;

				case "BC29":
					BC_29();
					break;

				case "BC29gui":
					BC_29_gui();
					break;

				case "BC30":
					BC_30();
					break;

                // doanh_thu and doanh_thu_tct run the same builder with the same arguments, as do
                // the three cong_no keys below.
                case "doanh_thu":
					doanh_thu(b_kieu_in);
					break;

                case "doanh_thu_tct":
					doanh_thu(b_kieu_in);
					break;

                case "kqkd_ct":
                    kqkd_ct(b_kieu_in);
                    break;

                case "cong_no":
					cong_no(b_kieu_in);
					break;

                case "cong_no_ps":
					cong_no(b_kieu_in);
					break;

                case "cong_no_treo":
					cong_no(b_kieu_in);
					break;

				case "cong_no_dtac":
					cong_no_dtac(b_kieu_in);
					break;

				case "doanh_thu_th":
					doanh_thu_th(b_kieu_in);
					break;

				case "doanh_thu_th_cd":
					doanh_thu_th_cd();
					break;

				case "cong_no_th":
					cong_no_th(b_kieu_in);
					break;

                // Unit "370" gets its own builder, "590" gets variant 1 and every other unit gets
                // variant 2.
                case "bd3_tinh":
                    if (nsd.ma_dvi == "370")
                    {
                        bd3_tinh_hk(b_kieu_in);
                    }
                    else if (nsd.ma_dvi == "590")
                    {
                        bd3_tinh(b_kieu_in, 1);
                    }
                    else
                        bd3_tinh(b_kieu_in, 2);
					break;

				case "bd3_tinh_th":
					bd3_tinh_th(b_kieu_in, 1);
					break;

				case "bd3_kh":
					bd3_kh(b_kieu_in);
					break;

				case "bd3_doitac":
                    // Any unit in this list gets variant 1; the later branches are reached only
                    // for units not listed here.
                    if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210" || nsd.ma_dvi == "251" || nsd.ma_dvi == "250" || nsd.ma_dvi == "490" || nsd.ma_dvi == "610" || nsd.ma_dvi == "101" || nsd.ma_dvi == "102" || nsd.ma_dvi == "590" || nsd.ma_dvi == "640" || nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "540")
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else if ((nsd.ma_dvi == "141" || nsd.ma_dvi == "230") && this.dr_mau.SelectedIndex == 1)
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else if (nsd.ma_dvi == "560" || nsd.ma_dvi == "610" || nsd.ma_dvi == "590" || nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "142")
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else
                        bd3_doitac(b_kieu_in, 2);
					break;

				case "bd3_gchu":
					bd3_ghichu(b_kieu_in);
					break;

				case "tien_do_bao_phat":
					tien_do_bao_phat(b_kieu_in);
					break;

				case "tien_do_tong_hop_tinh":
					tien_do_bao_phat_th();
					break;

				case "tien_do_tong_hop_kh":
					tien_do_bao_phat_kh();
					break;

				case "tien_do_tong_hop_dtac":
					tien_do_bao_phat_dtac();
					break;

				case "tien_do_bao_phat_khct":
					tien_do_bao_phat_khct(b_kieu_in);
					break;

				case "tien_do_bao_phat_dtac_ct":
					tien_do_bao_phat_dtac_ct(b_kieu_in);
					break;

				case "dt_nvkd":
					doanh_thu_nvkd_th(b_kieu_in);
					break;
				case "ck_kh_th":
					ck_kh_th(b_kieu_in);
					break;
				case "dt_nvkd_ct":
					doanh_thu_nvkd_ct(b_kieu_in);
					break;

				case "cn_kh_th":
					cn_kh_th();
					break;
                case "cn_kh_th_tct":
					cn_kh_th_tct();
					break;

				case "cn_kh_ct":
					cn_kh_ct(b_kieu_in);
					break;

				case "cn_nb_th":
					cn_nb_th();
					break;

				case "dt_nv_th":
					dt_nv_th();
					break;

				case "tt_ct_ngay":
					tt_ct_ngay(b_kieu_in);
					break;

				case "tt_th_ngay":
					tt_th_ngay(b_kieu_in);
					break;

				case "tt_th_thang":
					tt_th_thang(b_kieu_in);
					break;

				case "bk_cl_ngay":
					bk_cl_ngay(b_kieu_in);
					break;

				case "cn_th_bill":
					cn_th_bill(b_kieu_in);
					break;

				// Both COD keys call cod_ct with "E" whatever b_kieu_in holds.
				case "doanh_thu_cod":
					cod_ct("E");
					break;

                case "chi_phi_th":
                	cod_ct("E");
					break;
			}
			
			
		}

		/// <summary>
		/// Passes an empty print kind, so the "E" export branch of a builder is never taken from
		/// this button.
		/// </summary>
		private void ultraButton1_Click(object sender, System.EventArgs e)
		{
			chon_bc("");
		}
        private void BC_31()
        {

        }

        /// <summary>
        /// Shows the summary report for the account formed from the customer code. The procedure
        /// result is the first table, and a one-row header with unit name, address and period label
        /// is the second. Both go to r_cn_thop_noite_lke.rpt.
        /// </summary>
        private void cn_nb_th()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dset = new DataTable();

            // The account passed to BC_CPN_CNKH_KH is "K" followed by whatever is typed in ma_kh,
            // so an empty box yields just "K".
            string so_tk = "K" + ma_kh.Text;
            object[] p_api = { so_tk, 
                                 Cthuvien.chuyen.CNG_SO(ngay_d.Text), 
                                 Cthuvien.chuyen.CNG_SO(ngay_c.Text)
                             };
            dt = Cthuvien.dbsql.Fdt_LKE(p_api, "BC_CPN_CNKH_KH");

            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            // Copy gives a table that belongs to no DataSet, because DataTableCollection.Add
            // throws if the table already belongs to another one.
            dset = dt.Copy();
            ds.Tables.Add(dset);

            // This header layout is the same in cn_kh_th and cn_kh_th_tct, so a column added here
            // should be added to all three.
            dt1.Columns.Add("nsd_ten_tct", typeof(System.String));
            dt1.Columns.Add("nsd_ten_dvi_ct", typeof(System.String));
            dt1.Columns.Add("nsd_ten_dvi", typeof(System.String));
            dt1.Columns.Add("nsd_ten_dchi_dvi", typeof(System.String));
            dt1.Columns.Add("ten_nsd", typeof(System.String));
            dt1.Columns.Add("nsd_ktt", typeof(System.String));
            dt1.Columns.Add("nsd_gd", typeof(System.String));
            dt1.Columns.Add("loai_bc", typeof(System.String));


            dt1.Rows.Add();


            dt1.Rows[0]["nsd_ten_tct"] = "";
            dt1.Rows[0]["nsd_ten_dvi_ct"] = "";
            // Only the unit name and address come from the session; the other header fields are
            // left as empty strings.
            dt1.Rows[0]["nsd_ten_dvi"] = nsd.ten_dvi;
            dt1.Rows[0]["nsd_ten_dchi_dvi"] = nsd.dchi_dvi;
            dt1.Rows[0]["ten_nsd"] = "";
            dt1.Rows[0]["nsd_ktt"] = "";
            dt1.Rows[0]["nsd_gd"] = "";


            // The label uses the date boxes' raw text, while the procedure got the values
            // converted by CNG_SO.
            dt1.Rows[0]["loai_bc"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

            dt1.AcceptChanges();

            ds.Tables.Add(dt1);

            BC_KT frm = new BC_KT(ds, "r_cn_thop_noite_lke.rpt", "");
            frm.Show();
        }

        /// <summary>
        /// Shows the opening, movement and closing summary for one account, choosing the procedure
        /// and the template by the same test so that each data shape reaches its matching layout.
        /// </summary>
        private void cn_kh_th()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dset = new DataTable();

            // The account is the text of loai_dt (cast to kieu) followed by the code in ma_dt; for
            // example "C" and "123" give "C123".
            string so_tk = loai_dt.Text + ma_dt.Text;
            string b_kieu = "K";
            // The sixth procedure argument is "C" when chk_tt is ticked and "K" otherwise.
            if (chk_tt.Checked)
                b_kieu = "C";
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            // Unit "370" with type "C" uses BCN_THOP_DK_PS_TON_KH; the parameters are the same in
            // both branches, and only the procedure name differs.
            if (nsd.ma_dvi == "370" && loai_dt.Text == "C")
            {
                // Returns before any query or window when the session nsd is "HCM" and the account
                // is not "D371". The single & evaluates both comparisons, which has no side effect
                // here.
                if (nsd.nsd == "HCM" & so_tk != "D371") return;
                object[] p_api ={ 
                                 Cthuvien.chuyen.CNG_SO(ngay_d.Text), 
                                 Cthuvien.chuyen.CNG_SO(ngay_c.Text), 
                                 so_tk, "VND", 0, b_kieu
                             };
                dt = Cthuvien.dbsql.Fdt_LKE(p_api, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] p_api = { 
                                 Cthuvien.chuyen.CNG_SO(ngay_d.Text), 
                                 Cthuvien.chuyen.CNG_SO(ngay_c.Text), 
                                 so_tk, "VND", 0,b_kieu
                             };
                dt = Cthuvien.dbsql.Fdt_LKE(p_api, "BCN_THOP_DK_PS_TON_1");
            }

            dset = dt.Copy();
            ds.Tables.Add(dset);

            dt1.Columns.Add("nsd_ten_tct", typeof(System.String));
            dt1.Columns.Add("nsd_ten_dvi_ct", typeof(System.String));
            dt1.Columns.Add("nsd_ten_dvi", typeof(System.String));
            dt1.Columns.Add("nsd_ten_dchi_dvi", typeof(System.String));
            dt1.Columns.Add("ten_nsd", typeof(System.String));
            dt1.Columns.Add("nsd_ktt", typeof(System.String));
            dt1.Columns.Add("nsd_gd", typeof(System.String));
            dt1.Columns.Add("loai_bc", typeof(System.String));


            dt1.Rows.Add();


            dt1.Rows[0]["nsd_ten_tct"] = "";
            dt1.Rows[0]["nsd_ten_dvi_ct"] = "";
            dt1.Rows[0]["nsd_ten_dvi"] = nsd.ten_dvi;
            dt1.Rows[0]["nsd_ten_dchi_dvi"] = nsd.dchi_dvi;
            dt1.Rows[0]["ten_nsd"] = "";
            dt1.Rows[0]["nsd_ktt"] = "";
            dt1.Rows[0]["nsd_gd"] = "";


            dt1.Rows[0]["loai_bc"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

            dt1.AcceptChanges();

            ds.Tables.Add(dt1);
            // This repeats the test at the top, so the _370 template is used only with data from
            // BCN_THOP_DK_PS_TON_KH; change both places together.
            if (nsd.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT frm = new BC_KT(ds, "r_cn_thop_noite_lke_370.rpt", "");
                frm.Show();
            }
            else
            {
                BC_KT frm = new BC_KT(ds, "r_cn_thop_noite_lke.rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Same steps as cn_kh_th, except that the non-370 path calls BCN_THOP_DK_PS_TON_TCT and
        /// shows r_cn_thop_noite_lke_tct.rpt; the unit "370" path, including the "HCM" early
        /// return, is the same.
        /// </summary>
        private void cn_kh_th_tct()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dset = new DataTable();

            string so_tk = loai_dt.Text + ma_dt.Text;
            string b_kieu = "K";
            if (chk_tt.Checked)
                b_kieu = "C";
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            if (nsd.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (nsd.nsd == "HCM" & so_tk != "D371") return;
                object[] p_api ={ 
                                 Cthuvien.chuyen.CNG_SO(ngay_d.Text), 
                                 Cthuvien.chuyen.CNG_SO(ngay_c.Text), 
                                 so_tk, "VND", 0, b_kieu
                             };
                dt = Cthuvien.dbsql.Fdt_LKE(p_api, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] p_api = { 
                                 Cthuvien.chuyen.CNG_SO(ngay_d.Text), 
                                 Cthuvien.chuyen.CNG_SO(ngay_c.Text), 
                                 so_tk, "VND", 0,b_kieu
                             };
                dt = Cthuvien.dbsql.Fdt_LKE(p_api, "BCN_THOP_DK_PS_TON_TCT");
            }

            dset = dt.Copy();
            ds.Tables.Add(dset);

            dt1.Columns.Add("nsd_ten_tct", typeof(System.String));
            dt1.Columns.Add("nsd_ten_dvi_ct", typeof(System.String));
            dt1.Columns.Add("nsd_ten_dvi", typeof(System.String));
            dt1.Columns.Add("nsd_ten_dchi_dvi", typeof(System.String));
            dt1.Columns.Add("ten_nsd", typeof(System.String));
            dt1.Columns.Add("nsd_ktt", typeof(System.String));
            dt1.Columns.Add("nsd_gd", typeof(System.String));
            dt1.Columns.Add("loai_bc", typeof(System.String));


            dt1.Rows.Add();


            dt1.Rows[0]["nsd_ten_tct"] = "";
            dt1.Rows[0]["nsd_ten_dvi_ct"] = "";
            dt1.Rows[0]["nsd_ten_dvi"] = nsd.ten_dvi;
            dt1.Rows[0]["nsd_ten_dchi_dvi"] = nsd.dchi_dvi;
            dt1.Rows[0]["ten_nsd"] = "";
            dt1.Rows[0]["nsd_ktt"] = "";
            dt1.Rows[0]["nsd_gd"] = "";


            dt1.Rows[0]["loai_bc"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

            dt1.AcceptChanges();

            ds.Tables.Add(dt1);
            if (nsd.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT frm = new BC_KT(ds, "r_cn_thop_noite_lke_370.rpt", "");
                frm.Show();
            }
            else
            {
                BC_KT frm = new BC_KT(ds, "r_cn_thop_noite_lke_tct.rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Builds the daily payment summary. It gathers the filters, fetches rows from
        /// CPN_BC_DT_TT_NGAY_TH and numbers them, then reformats their dates. Those rows go in as
        /// table "BK" and a totals header as "CH", and the result is exported to Excel or shown in
        /// BC_KT.
        /// </summary>
        private void tt_th_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            // These defaults are what the procedure receives when the filter controls are hidden:
            // "-1" for the service and empty strings for the province and delivery scope.
            string b_dvu = "-1";
            string ma_tinh = "";
            string b_giao_hang = "";

            // If a control's Value is null, ToString throws and the catch keeps whatever was
            // assigned before that point, so a null province leaves b_dvu set but ma_tinh empty.
            try
            {
                if (this.dich_vu.Visible)
                {
                    b_dvu = this.dich_vu.Value.ToString();
                    ma_tinh = this.tinh.Value.ToString();
                    // Only the codes "HCM" and "DNG" are changed to numeric codes; any other
                    // province value is passed unchanged.
                    if (ma_tinh == "HCM")
                        ma_tinh = "700000";
                    if (ma_tinh == "DNG")
                        ma_tinh = "550000";
                    b_giao_hang = this.giao_hang.Value.ToString(); 
                }
            }
            catch { }
            // Reads giao_hang again on its own, so the delivery scope is still picked up when an
            // earlier read in the first block threw.
            try
            {
                if (this.dich_vu.Visible)
                {
                    b_giao_hang = this.giao_hang.Value.ToString(); 
                }
            }
            catch { }
            
 
            // Order matters to the procedure: from date, to date, customer code, province, gio,
            // service, loai_bp and delivery scope. gio and loai_bp are passed as raw Value
            // objects, without ToString.
            object[] p_api = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), 
                                 Cthuvien.chuyen.CNG_SO(ngay_c.Text), 
                                 ma_kh.Text, ma_tinh, 
                                 this.gio.Value, b_dvu, 
                                 this.loai_bp.Value,b_giao_hang
                             };

            dt = Cthuvien.dbsql.Fdt_LKE(p_api, "CPN_BC_DT_TT_NGAY_TH");


            string ngay_ht = "";
            // Rewrites the procedure's rows in place: stt becomes a running number from 1, and
            // ngay_ht is reformatted.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay_ht = dt.Rows[i]["ngay_ht"].ToString();
                // ngay_ht must hold at least 8 characters in the form YYYYMMDD, or Substring
                // throws. Characters 6–7 become the day, 4–5 the month and 0–3 the year, so
                // YYYYMMDD turns into DD/MM/YYYY.
                dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
            }

            // The template reads tables by the names "BK" and "CH", so these names must not
            // change.
            dt1 = dt.Copy();
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);
            System.Data.DataTable dt2 = new System.Data.DataTable();
            dt2.TableName = "CH";
            dt2.Columns.Add("ngay_d", typeof(System.String));
            dt2.Columns.Add("ngay_c", typeof(System.String));
            dt2.Columns.Add("ten_cty", typeof(System.String));
            dt2.Columns.Add("tong", typeof(System.String));
            dt2.Columns.Add("cc_ppnl_vat", typeof(System.String));
            dt2.Columns.Add("pp_vat", typeof(System.String));
            dt2.Columns.Add("giao_nhan", typeof(System.String));
            dt2.Columns.Add("gn_tt", typeof(System.String));
            dt2.Columns.Add("gn_ton", typeof(System.String));
            dt2.Columns.Add("chi_nhanh", typeof(System.String));
            dt2.Columns.Add("cn_tt", typeof(System.String));
            dt2.Columns.Add("cn_ton", typeof(System.String));
            dt2.Columns.Add("khcn", typeof(System.String));
            dt2.Columns.Add("kh_tt", typeof(System.String));
            dt2.Columns.Add("kh_ton", typeof(System.String));
            dt2.Columns.Add("gn_cl", typeof(System.String));
            dt2.Columns.Add("cn_cl", typeof(System.String));
            dt2.Rows.Add();
            se.se_nsd nsd = se.Fse_KTRA();
            dt2.Rows[0]["ngay_d"] = this.ngay_d.Text;
            dt2.Rows[0]["ngay_c"] = this.ngay_c.Text;
            dt2.Rows[0]["ten_cty"] = nsd.ten_dvi;
            // Each total is Fn_TIM_TONG over a numeric column of dt, formatted by SO_CSO and
            // stored as a string. The loop above changed only stt and ngay_ht, so the sums are
            // unaffected.
            dt2.Rows[0]["tong"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt2.Rows[0]["cc_ppnl_vat"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt2.Rows[0]["pp_vat"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt2.Rows[0]["giao_nhan"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dt2.Rows[0]["gn_tt"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt2.Rows[0]["gn_ton"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dt2.Rows[0]["chi_nhanh"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt2.Rows[0]["cn_tt"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt2.Rows[0]["cn_ton"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dt2.Rows[0]["khcn"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt2.Rows[0]["kh_tt"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt2.Rows[0]["kh_ton"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dt2.Rows[0]["gn_cl"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            dt2.Rows[0]["cn_cl"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cn_cl"), 1);
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);
            // The template name defaults to "TT_NGAY_TH" and is replaced by ten_bc from the first
            // row that PBP_KIEU_BC returns. If the lookup throws or returns no rows, Rows[0] fails
            // and the default is kept.
            string file_mau = "TT_NGAY_TH";
            try
            {
                DataTable dt_bc = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                file_mau = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string b_file = "";
            // "E" sends the DataSet to the .xml Excel template under output/; any other value,
            // including the button's empty string, opens the .rpt in BC_KT.
            if (b_kieu == "E")
            {
                try
                {
                    float p_db = 0;
                    float p_dbo = 0;
                    float p_ip = 0;
                    float p_port = 0;
                    // The values are parsed in order and parsing stops at the first failure, so
                    // every value from that one on stays 0; p_port is never assigned here.
                    try
                    {
                        p_db = float.Parse(nsd.ten_db);
                        p_dbo = float.Parse(nsd.ten_dbo);
                        p_ip = float.Parse(nsd.ip);
                    }
                    catch { }
                    // Errors from InputExcel are passed on here, so the outer MessageBox shows them.
                    try
                    {
                        c_excelmau.InputExcel(ds, file_mau + ".xml",
                               "output/", ref b_file, nsd.ten_sv, p_db, p_dbo, p_ip, p_port);
                    }
                    catch { throw; }

                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT frm = new BC_KT(ds, file_mau + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Same flow as tt_th_daily with CPN_BC_DT_TT_THANG_TH. ngay_ht is in month form, and the
        /// rows are copied into a string-typed table before it is reformatted.
        /// </summary>
        private void tt_th_thang(string b_kieu)
        {

            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            string b_dvu = "-1";
            string ma_tinh = "";
            string b_giao_hang = "";

            try
            {
                if (this.dich_vu.Visible)
                {
                    b_dvu = this.dich_vu.Value.ToString();
                    ma_tinh = this.tinh.Value.ToString();
                    if (ma_tinh == "HCM")
                        ma_tinh = "700000";
                    if (ma_tinh == "DNG")
                        ma_tinh = "550000";
                    b_giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch { }

            try
            {
                if (this.dich_vu.Visible)
                {
                    b_giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch { }

            object[] p_api = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), 
                                 Cthuvien.chuyen.CNG_SO(ngay_c.Text), 
                                 ma_kh.Text, ma_tinh, 
                                 this.gio.Value, b_dvu, 
                                 this.loai_bp.Value,b_giao_hang
                             };

            dt1 = Cthuvien.dbsql.Fdt_LKE(p_api, "CPN_BC_DT_TT_THANG_TH");
            // Clone copies only the schema. DataType can be changed only while a column holds no
            // data, so ngay_ht is made a string column before any rows are added.
            dt = dt1.Clone();
            dt.Columns["ngay_ht"].DataType = typeof(string);
            // The rows of dt1 are brought into the string-typed dt by Cthuvien.bang.P_CHEN_HANG,
            // so ngay_ht can then take the formatted text.
            Cthuvien.bang.P_CHEN_HANG(ref dt, dt1, 0);
            string ngay_ht = "";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay_ht = dt.Rows[i]["ngay_ht"].ToString();
                // ngay_ht must hold at least 6 characters in the form YYYYMM, or Substring throws;
                // characters 4–5 and 0–3 give MM/YYYY.
                dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
            }

            // dt is added directly without a copy because it was created here and belongs to no
            // DataSet yet.
            dt.TableName = "BK";
            ds.Tables.Add(dt);
            System.Data.DataTable dt2 = new System.Data.DataTable();
            dt2.TableName = "CH";
            dt2.Columns.Add("ngay_d", typeof(System.String));
            dt2.Columns.Add("ngay_c", typeof(System.String));
            dt2.Columns.Add("ten_cty", typeof(System.String));
            dt2.Columns.Add("tong", typeof(System.String));
            dt2.Columns.Add("cc_ppnl_vat", typeof(System.String));
            dt2.Columns.Add("pp_vat", typeof(System.String));
            dt2.Columns.Add("giao_nhan", typeof(System.String));
            dt2.Columns.Add("gn_tt", typeof(System.String));
            dt2.Columns.Add("gn_ton", typeof(System.String));
            dt2.Columns.Add("chi_nhanh", typeof(System.String));
            dt2.Columns.Add("cn_tt", typeof(System.String));
            dt2.Columns.Add("cn_ton", typeof(System.String));
            dt2.Columns.Add("khcn", typeof(System.String));
            dt2.Columns.Add("kh_tt", typeof(System.String));
            dt2.Columns.Add("kh_ton", typeof(System.String));
            dt2.Columns.Add("gn_cl", typeof(System.String));
            dt2.Columns.Add("cn_cl", typeof(System.String));
            dt2.Rows.Add();
            se.se_nsd nsd = se.Fse_KTRA();
            dt2.Rows[0]["ngay_d"] = this.ngay_d.Text;
            dt2.Rows[0]["ngay_c"] = this.ngay_c.Text;
            dt2.Rows[0]["ten_cty"] = nsd.ten_dvi;
            // The totals are summed from dt1, the original procedure result, not from the
            // reformatted dt.
            dt2.Rows[0]["tong"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "tong"), 1);
            dt2.Rows[0]["cc_ppnl_vat"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "cc_ppnl_vat"), 1);
            dt2.Rows[0]["pp_vat"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "pp_vat"), 1);
            dt2.Rows[0]["giao_nhan"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "giao_nhan"), 1);
            dt2.Rows[0]["gn_tt"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "gn_tt"), 1);
            dt2.Rows[0]["gn_ton"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "gn_ton"), 1);
            dt2.Rows[0]["chi_nhanh"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "chi_nhanh"), 1);
            dt2.Rows[0]["cn_tt"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "cn_tt"), 1);
            dt2.Rows[0]["cn_ton"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "cn_ton"), 1);
            dt2.Rows[0]["khcn"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "khcn"), 1);
            dt2.Rows[0]["kh_tt"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "kh_tt"), 1);
            dt2.Rows[0]["kh_ton"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "kh_ton"), 1);
            dt2.Rows[0]["gn_cl"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "gn_cl"), 1);
            dt2.Rows[0]["cn_cl"] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "cn_cl"), 1);
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);
            // Uses the same lookup key and default name as tt_th_ngay, so both reports resolve to
            // the same template name.
            string file_mau = "TT_NGAY_TH";
            try
            {
                DataTable dt_bc = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                file_mau = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string b_file = "";
            // The branch is the same as in tt_th_ngay: "E" exports through InputExcel with its
            // errors shown, and any other kind opens BC_KT.
            if (b_kieu == "E")
            {
                try
                {
                    float p_db = 0;
                    float p_dbo = 0;
                    float p_ip = 0;
                    float p_port = 0;
                    try
                    {
                        p_db = float.Parse(nsd.ten_db);
                        p_dbo = float.Parse(nsd.ten_dbo);
                        p_ip = float.Parse(nsd.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, file_mau + ".xml",
                               "output/", ref b_file, nsd.ten_sv, p_db, p_dbo, p_ip, p_port);
                    }
                    catch (Exception) { throw; }

                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT frm = new BC_KT(ds, file_mau + ".rpt", "");
                frm.Show();
            }
        }
	}
}
