/*
 * Turns the report key in m_ten_bao_cao into a finished report, shown in a viewer or written to an
 * Excel template. chon_bc sends each key to a builder method and passes on a print mode, where "E"
 * means Excel export. Each builder reads the filter controls, passes an ordered object array to
 * dbsql.Fdt_LKE and copies the result into a DataSet. It then adds a one-row header table and
 * hands the set either to BC_KT with a .rpt name or to c_excelmau.InputExcel with an .xml
 * template. All builders read the same form controls (ngay_d, ngay_c, ma_kh, loai_dt, ma_dt and
 * others) and the object returned by se.Fse_KTRA(), whose ma_dvi picks branches and whose ten_dvi
 * and dchi_dvi fill headers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using System.Management;
using Excel = Microsoft.Office.Interop.Excel;
using Cthuvien;
using System.Data.SqlClient;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao: fnhap
    {
        /// <summary>
        /// Dispatches on m_ten_bao_cao and passes b_kieu_in to every builder that takes a mode.
        /// Builders without a mode parameter ignore it, and some keys share one builder.
        /// </summary>
        void chon_bc(string b_kieu_in)
        {
            // Read once before the switch; only the bd3_tinh and bd3_doitac cases use its ma_dvi.
            se.se_nsd v_se = se.Fse_KTRA();
            // A key that matches no case does nothing: no query runs and no window opens.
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
                // "doanh_thu" and "doanh_thu_tct" reach the same call with the same argument, so
                // nothing passed here tells them apart.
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
                // "cong_no", "cong_no_ps" and "cong_no_treo" all end in the same
                // cong_no(b_kieu_in) call.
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
                case "bd3_tinh":
                    // ma_dvi "370" uses bd3_tinh_hk; "590" calls bd3_tinh with 1; every other
                    // value calls it with 2.
                    if (v_se.ma_dvi == "370")
                        bd3_tinh_hk(b_kieu_in);
                    else if (v_se.ma_dvi == "590")
                        bd3_tinh(b_kieu_in, 1);
                    else
                        bd3_tinh(b_kieu_in, 2);
                    break;
                case "bd3_tinh_th":

                    bd3_tinh_th(b_kieu_in,1);
                    break;
                case "bd3_kh":

                    bd3_kh(b_kieu_in);
                    break;
                case "bd3_doitac":
                    // The three conditions are tested in order, and the first match decides the
                    // mode. For example, ma_dvi "200" matches this list and gets mode 1. ma_dvi
                    // "230" with dr_mau.SelectedIndex 0 matches none of them and gets mode 2.
                    if (v_se.ma_dvi == "200" || v_se.ma_dvi == "210" || v_se.ma_dvi == "251" || v_se.ma_dvi == "250" || v_se.ma_dvi == "490" || v_se.ma_dvi == "610" || v_se.ma_dvi == "101" || v_se.ma_dvi == "102" || v_se.ma_dvi == "590" || v_se.ma_dvi == "640"
                        || v_se.ma_dvi == "530" || v_se.ma_dvi == "533" || v_se.ma_dvi == "534" || v_se.ma_dvi == "535" || v_se.ma_dvi == "160" || v_se.ma_dvi == "260" || v_se.ma_dvi == "261" || v_se.ma_dvi == "262" || v_se.ma_dvi == "540")
                        bd3_doitac(b_kieu_in, 1);
                    else if ((v_se.ma_dvi == "141" || v_se.ma_dvi == "230") && dr_mau.SelectedIndex == 1)
                        bd3_doitac(b_kieu_in, 1);

                    else if (v_se.ma_dvi == "560" || v_se.ma_dvi == "610" || v_se.ma_dvi == "590" || v_se.ma_dvi == "141" || v_se.ma_dvi == "148" || v_se.ma_dvi == "142")
                        bd3_doitac(b_kieu_in, 1);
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
                // Both keys call cod_ct with "E" and ignore b_kieu_in, so they always take the
                // Excel path.
                case "doanh_thu_cod":
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;
                case "cong_no_th_tinh":
                    cong_no_th_ttinh();
                    break;
                case "cong_no_nvgn_ct":
                    bao_cao_chung("CPN_BC_DT_NVGN_CT", "cong_no_nvgn_ct", ma_kh.Text);
                    break;
                case "tang_truong_dt_kh_th":
                    bao_cao_chung("CPN_BC_TANG_TRUONG_DT_KH_TH", "tang_truong_dt_kh_th", ma_kh.Text);
                    break;
                case "BKE_CP_CT":
                    bao_cao_chung("CPN_BC_CHI_PHI_CT", "BKE_CP_CT");
                    break;
                case "BKE_CP_TH":
                    bao_cao_chung("CPN_BC_CHI_PHI_TH", "BKE_CP_TH");
                    break;
                case "kqkd_th":
                    bao_cao_chung("CPN_KQKD_NGAY_TH", "kqkd_th");
                    break;
                case "BC_HD_QTOAN":
                    bao_cao_chung("CPN_BC_HD_QTOAN", "BC_HD_QTOAN", "K");
                    break;
                case "BC_HD_QTOAN_KH":
                    bao_cao_chung("CPN_BC_HD_QTOAN", "BC_HD_QTOAN_KH", "C");
                    break;
                case "BC_HD_TON":
                    bao_cao_chung("CPN_BC_HD_TON", "BC_HD_TON", "K");
                    break;
                case "BC_HD_TON_CT":
                    bao_cao_chung("CPN_BC_HD_TON", "BC_HD_TON_CT", "C");
                    break;
            }
        }
       
       
       
      
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Passes an empty mode. Builders that test for "E" therefore take their viewer branch
            // when started from this button.
            chon_bc("");
        }
      

        

       
      
        void BC_31()
        {
           
        }
        
        /// <summary>
        /// Builds a listing for one customer over the date range and opens it in BC_KT with
        /// r_cn_thop_noite_lke.rpt. It has no Excel path.
        /// </summary>
        private void cn_nb_th()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_dvi = new DataTable();
            DataTable dt_search = new DataTable();
            // Prefixes the typed code with "K", so ma_kh "123" becomes "K123".
            string v_ma_kh = "K" + ma_kh.Text;
            // The customer code comes first here, before the two dates. The other builders put the
            // dates first, so copy the order from the method being changed.
            object[] lke = new object[3] { v_ma_kh
                        ,chuyen.CNG_SO(ngay_d.Text)
                        ,chuyen.CNG_SO(ngay_c.Text)};
            dt = dbsql.Fdt_LKE(lke, "BC_CPN_CNKH_KH");
            se.se_nsd v_se = se.Fse_KTRA();
            dt_search = dt.Copy();
            ds.Tables.Add(dt_search);
            // The eight header columns are filled by index below, so a column inserted here shifts
            // every later index. Only nsd_ten_dvi, nsd_ten_dchi_dvi and loai_bc get values; the
            // rest stay as empty strings.
            dt_dvi.Columns.Add("nsd_ten_tct", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ten_dvi_ct", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ten_dvi", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ten_dchi_dvi", typeof(System.String));
            dt_dvi.Columns.Add("ten_nsd", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ktt", typeof(System.String));
            dt_dvi.Columns.Add("nsd_gd", typeof(System.String));
            dt_dvi.Columns.Add("loai_bc", typeof(System.String));
            // The header table always holds exactly one row, which the code addresses as Rows[0].
            dt_dvi.Rows.Add();
            dt_dvi.Rows[0][0] = "";
            dt_dvi.Rows[0][1] = "";
            dt_dvi.Rows[0][2] = v_se.ten_dvi;
            dt_dvi.Rows[0][3] = v_se.dchi_dvi;
            dt_dvi.Rows[0][4] = "";
            dt_dvi.Rows[0][5] = "";
            dt_dvi.Rows[0][6] = "";
            // The period line reuses the raw text of the date boxes, not the values sent to the
            // query.
            dt_dvi.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt_dvi.AcceptChanges();
            ds.Tables.Add(dt_dvi);
            BC_KT bc = new BC_KT(ds, "r_cn_thop_noite_lke.rpt", "");
            bc.Show();
        }

        /// <summary>
        /// Builds a summary for the party formed from loai_dt and ma_dt. The query and report file
        /// are chosen by one test that runs twice: once before the query and once before the report
        /// opens.
        /// </summary>
        private void cn_kh_th()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_dvi = new DataTable();
            DataTable dt_search = new DataTable();
            // The code is the type text followed by the code text, for example "C" and "371" give
            // "C371".
            string v_ma_kh = this.loai_dt.Text + this.ma_dt.Text;
            // The last query argument is "C" when chk_tt is ticked and "K" otherwise.
            string v_cch_thuc = "K";
            if (chk_tt.Checked)
                v_cch_thuc = "C";
            se.se_nsd v_se = se.Fse_KTRA();
            // This test is repeated before the report opens. Both copies must stay identical, or
            // the result of one query would be sent to the other query's report layout.
            if (v_se.ma_dvi == "370" && this.loai_dt.Text == "C")
            {
                // Leaves without a query or report when nsd is "HCM" and the combined code is not
                // exactly "D371".
                if (v_se.nsd == "HCM" & v_ma_kh != "D371") return;
                // Both branches send the same six values in the same order: start, end, code,
                // "VND", 0 and the "C"/"K" flag. Only the query name differs.
                object[] lke1 = new object[6] { 
                      chuyen.CNG_SO(ngay_d.Text)
                     ,chuyen.CNG_SO(ngay_c.Text)
                     , v_ma_kh
                     ,"VND"
                     , 0
                     , v_cch_thuc};
                dt = dbsql.Fdt_LKE(lke1, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] lke = new object[6] { 
                      chuyen.CNG_SO(ngay_d.Text)
                     ,chuyen.CNG_SO(ngay_c.Text)
                     , v_ma_kh
                     ,"VND"
                     , 0
                     , v_cch_thuc};
                dt = dbsql.Fdt_LKE(lke, "BCN_THOP_DK_PS_TON_1");
            }
            dt_search = dt.Copy();
            ds.Tables.Add(dt_search);
            dt_dvi.Columns.Add("nsd_ten_tct", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ten_dvi_ct", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ten_dvi", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ten_dchi_dvi", typeof(System.String));
            dt_dvi.Columns.Add("ten_nsd", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ktt", typeof(System.String));
            dt_dvi.Columns.Add("nsd_gd", typeof(System.String));
            dt_dvi.Columns.Add("loai_bc", typeof(System.String));
            dt_dvi.Rows.Add();
            dt_dvi.Rows[0][0] = "";
            dt_dvi.Rows[0][1] = "";
            dt_dvi.Rows[0][2] = v_se.ten_dvi;
            dt_dvi.Rows[0][3] = v_se.dchi_dvi;
            dt_dvi.Rows[0][4] = "";
            dt_dvi.Rows[0][5] = "";
            dt_dvi.Rows[0][6] = "";
            dt_dvi.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt_dvi.AcceptChanges();
            ds.Tables.Add(dt_dvi);
            // Same test as before the query, so the _370 layout only receives rows from
            // BCN_THOP_DK_PS_TON_KH.
            if (v_se.ma_dvi == "370" && this.loai_dt.Text == "C")
            {
                BC_KT bc = new BC_KT(ds, "r_cn_thop_noite_lke_370.rpt", "");
                bc.Show();
            }
            else
            {
                BC_KT bc = new BC_KT(ds, "r_cn_thop_noite_lke.rpt", "");
                bc.Show();
            }
        }
        /// <summary>
        /// Works like cn_kh_th, including the early return and the "C"/"K" flag, but its non-"370"
        /// path uses a different query and report file.
        /// </summary>
        private void cn_kh_th_tct()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_dvi = new DataTable();
            DataTable dt_search = new DataTable();
            string v_ma_kh = this.loai_dt.Text + this.ma_dt.Text;
            string v_cch_thuc = "K";
            if (chk_tt.Checked)
                v_cch_thuc = "C";
            se.se_nsd v_se = se.Fse_KTRA();
            if (v_se.ma_dvi == "370" && this.loai_dt.Text == "C")
            {
                if (v_se.nsd == "HCM" & v_ma_kh != "D371") return;
                object[] lke1 = new object[6] { 
                      chuyen.CNG_SO(ngay_d.Text)
                     ,chuyen.CNG_SO(ngay_c.Text)
                     , v_ma_kh
                     ,"VND"
                     , 0
                     , v_cch_thuc};
                dt = dbsql.Fdt_LKE(lke1, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] lke = new object[6] { 
                      chuyen.CNG_SO(ngay_d.Text)
                     ,chuyen.CNG_SO(ngay_c.Text)
                     , v_ma_kh
                     ,"VND"
                     , 0
                     , v_cch_thuc};
                // Only this query name and the report file below differ from cn_kh_th. The
                // arguments and the header table are the same.
                dt = dbsql.Fdt_LKE(lke, "BCN_THOP_DK_PS_TON_TCT");
            }
            dt_search = dt.Copy();
            ds.Tables.Add(dt_search);
            dt_dvi.Columns.Add("nsd_ten_tct", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ten_dvi_ct", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ten_dvi", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ten_dchi_dvi", typeof(System.String));
            dt_dvi.Columns.Add("ten_nsd", typeof(System.String));
            dt_dvi.Columns.Add("nsd_ktt", typeof(System.String));
            dt_dvi.Columns.Add("nsd_gd", typeof(System.String));
            dt_dvi.Columns.Add("loai_bc", typeof(System.String));
            dt_dvi.Rows.Add();
            dt_dvi.Rows[0][0] = "";
            dt_dvi.Rows[0][1] = "";
            dt_dvi.Rows[0][2] = v_se.ten_dvi;
            dt_dvi.Rows[0][3] = v_se.dchi_dvi;
            dt_dvi.Rows[0][4] = "";
            dt_dvi.Rows[0][5] = "";
            dt_dvi.Rows[0][6] = "";
            dt_dvi.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt_dvi.AcceptChanges();
            ds.Tables.Add(dt_dvi);
            if (v_se.ma_dvi == "370" && this.loai_dt.Text == "C")
            {
                BC_KT bc = new BC_KT(ds, "r_cn_thop_noite_lke_370.rpt", "");
                bc.Show();
            }
            else
            {
                // Paired with BCN_THOP_DK_PS_TON_TCT; the "370" path shares its query and report
                // with cn_kh_th.
                BC_KT bc = new BC_KT(ds, "r_cn_thop_noite_lke_tct.rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Builds the daily summary. It numbers the rows and reformats ngay_ht, then puts the
        /// detail and a header row of column totals in one DataSet. It exports to Excel when b_kieu
        /// is "E" and opens the viewer for any other value.
        /// </summary>
        private void tt_th_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_search = new DataTable();
            // These defaults reach the query whenever dich_vu is hidden or its value cannot be
            // read.
            String v_dvi_ptren = "-1";
            String v_ma_tinh = "";
            String v_cch_thuc = "";
            try
            {
                // All three filter values are read in one try block. If tinh.Value is null,
                // ToString throws: v_dvi_ptren keeps what was already read, while v_ma_tinh and
                // v_cch_thuc keep their defaults.
                if (dich_vu.Visible)
                {
                    v_dvi_ptren = dich_vu.Value.ToString();
                    v_ma_tinh = tinh.Value.ToString();
                    // Only these two text codes are replaced by numeric ones before querying; any
                    // other value passes through unchanged.
                    if (v_ma_tinh == "HCM") v_ma_tinh = "700000";
                    if (v_ma_tinh == "DNG") v_ma_tinh = "550000";
                    v_cch_thuc = giao_hang.Value.ToString();
                }
            }
            catch { }
            // Reads giao_hang again on its own, so v_cch_thuc is still set when the earlier block
            // stopped at tinh before reaching this value.
            try
            {
                if (dich_vu.Visible)
                {
                    v_cch_thuc = giao_hang.Value.ToString();
                }
            }
            catch { }
            // The query reads these eight values by position: start, end, ma_kh.Text, province
            // value, gio, service value, loai_bp and delivery value.
            object[] lke = new object[8] { 
                 chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text)
                ,ma_kh.Text
                ,v_ma_tinh, gio.Value, v_dvi_ptren, loai_bp.Value, v_cch_thuc};
            dt = dbsql.Fdt_LKE(lke, "CPN_BC_DT_TT_NGAY_TH");
            String v_ngayht = "";
            // Writes a 1-based stt into each row in the order the query returned them.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                v_ngayht = dt.Rows[i]["ngay_ht"].ToString();
                // Reorders an eight-character yyyyMMdd value into dd/MM/yyyy by taking characters
                // 6–7, then 4–5, then 0–3. Any ngay_ht shorter than eight characters makes
                // Substring throw, and no handler here catches it.
                dt.Rows[i]["ngay_ht"] = v_ngayht.Substring(6, 2) + "/" + v_ngayht.Substring(4, 2) + "/" + v_ngayht.Substring(0, 4);
            }
            dt_search = dt.Copy();
            // The detail goes into the DataSet as "BK" and the header row as "CH". Both the .rpt
            // and the .xml branch receive this same set.
            dt_search.TableName = "BK";
            ds.Tables.Add(dt_search);
            DataTable dt_dvi = new DataTable();
            dt_dvi.TableName = "CH";
            dt_dvi.Columns.Add("ngay_d", typeof(System.String));
            dt_dvi.Columns.Add("ngay_c", typeof(System.String));
            dt_dvi.Columns.Add("ten_cty", typeof(System.String));
            dt_dvi.Columns.Add("tong", typeof(System.String));
            dt_dvi.Columns.Add("cc_ppnl_vat", typeof(System.String));
            dt_dvi.Columns.Add("pp_vat", typeof(System.String));
            dt_dvi.Columns.Add("giao_nhan", typeof(System.String));
            dt_dvi.Columns.Add("gn_tt", typeof(System.String));
            dt_dvi.Columns.Add("gn_ton", typeof(System.String));
            dt_dvi.Columns.Add("chi_nhanh", typeof(System.String));
            dt_dvi.Columns.Add("cn_tt", typeof(System.String));
            dt_dvi.Columns.Add("cn_ton", typeof(System.String));
            dt_dvi.Columns.Add("khcn", typeof(System.String));
            dt_dvi.Columns.Add("kh_tt", typeof(System.String));
            dt_dvi.Columns.Add("kh_ton", typeof(System.String));
            dt_dvi.Columns.Add("gn_cl", typeof(System.String));
            dt_dvi.Columns.Add("cn_cl", typeof(System.String));
            // Every header cell is a formatted string, and cells are set by position: index 3 is
            // "tong", index 16 is "cn_cl", and so on. Keep Columns.Add order and the indices below
            // in step.
            dt_dvi.Rows.Add();
            se.se_nsd v_se = se.Fse_KTRA();
            dt_dvi.Rows[0][0] = ngay_d.Text;
            dt_dvi.Rows[0][1] = ngay_c.Text;
            dt_dvi.Rows[0][2] = v_se.ten_dvi;
            // Each total is the sum of one column of dt from bang.Fn_TIM_TONG, formatted by
            // chuyen.SO_CSO with 1. A total only works if dt has a column with exactly that name.
            dt_dvi.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt_dvi.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt_dvi.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt_dvi.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dt_dvi.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt_dvi.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dt_dvi.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt_dvi.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt_dvi.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dt_dvi.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt_dvi.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt_dvi.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dt_dvi.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            dt_dvi.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_cl"), 1);
            dt_dvi.AcceptChanges();
            ds.Tables.Add(dt_dvi);
            // The template name defaults to "TT_NGAY_TH" and is replaced by ten_bc from the first
            // row of the PBP_KIEU_BC lookup. If the lookup throws or returns no rows, the default
            // stays.
            String v_file = "TT_NGAY_TH";
            try
            {
                DataTable dtb = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                v_file = dtb.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            String v_file_ex = "";
            // Only the exact string "E" selects Excel; the button passes "", which opens the
            // viewer.
            if (b_kieu == "E")
            {
                try
                {
                    float db1 = 0;
                    float db0 = 0;
                    float ip = 0;
                    float port_db = 0;
                    // The three fields are parsed in order and a failure stops the rest. For
                    // example, if ten_db parses but ten_dbo does not, db1 keeps its value while
                    // db0 and ip stay 0. port_db is never assigned, so it stays 0.
                    try
                    {
                        db1 = float.Parse(v_se.ten_db);
                        db0 = float.Parse(v_se.ten_dbo);
                        ip = float.Parse(v_se.ip);

                    }
                    catch
                    { }
                    try
                    {
                        // Fills the .xml template from the DataSet under "output/". Any exception
                        // from this call is passed on to the outer catch, which shows its message.
                        c_excelmau.InputExcel(ds, v_file + ".xml", "output/", ref v_file_ex, v_se.ten_sv, db1, db0, ip, port_db);
                    }
                    catch { throw; }
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The viewer loads the same base name with .rpt, so the lookup must name a file
                // that exists in both forms.
                BC_KT bc = new BC_KT(ds, v_file + ".rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Builds the monthly summary with the same filters, header columns and output paths as
        /// tt_th_ngay. The difference is that it reformats ngay_ht as month/year in a copy of the
        /// query result.
        /// </summary>
        private void tt_th_thang(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_tg = new DataTable();
            String v_dvi_ptren = "-1";
            String v_ma_tinh = "";
            String v_cch_thuc = "";
            try
            {
                if (dich_vu.Visible)
                {
                    v_dvi_ptren = dich_vu.Value.ToString();
                    v_ma_tinh = tinh.Value.ToString();
                    if (v_ma_tinh == "HCM") v_ma_tinh = "700000";
                    if (v_ma_tinh == "DNG") v_ma_tinh = "550000";
                    v_cch_thuc = giao_hang.Value.ToString();
                }
            }
            catch { }
            try
            {
                if (dich_vu.Visible)
                {
                    v_cch_thuc = giao_hang.Value.ToString();
                }
            }
            catch { }
            object[] lke = new object[8] { 
                 chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text)
                ,ma_kh.Text
                ,v_ma_tinh, gio.Value, v_dvi_ptren, loai_bp.Value, v_cch_thuc};
            dt = dbsql.Fdt_LKE(lke, "CPN_BC_DT_TT_THANG_TH");
            // Clone copies only the columns, so dt_tg starts empty while dt keeps the original
            // rows and types.
            dt_tg = dt.Clone();
            // The column type is changed before any rows are added, because ADO.NET only allows a
            // column's DataType to change while the table holds no data. Once the column is a
            // string it can take the "MM/yyyy" text written below.
            dt_tg.Columns["ngay_ht"].DataType = typeof(String);
            // Fills dt_tg from dt. The renumbering and date loop that follows works only on these
            // copied rows.
            bang.P_CHEN_HANG(ref dt_tg, dt, 0);
            String v_ngayht = "";
            for (int i = 0; i < dt_tg.Rows.Count; i++)
            {
                dt_tg.Rows[i]["stt"] = i + 1;
                v_ngayht = dt_tg.Rows[i]["ngay_ht"].ToString();
                // Keeps characters 4–5 and 0–3, so a yyyyMM value becomes MM/yyyy. A value shorter
                // than six characters makes Substring throw.
                dt_tg.Rows[i]["ngay_ht"] = v_ngayht.Substring(4, 2) + "/" + v_ngayht.Substring(0, 4);
            }
            dt_tg.TableName = "BK";
            ds.Tables.Add(dt_tg);
            DataTable dt_dvi = new DataTable();
            dt_dvi.TableName = "CH";
            dt_dvi.Columns.Add("ngay_d", typeof(System.String));
            dt_dvi.Columns.Add("ngay_c", typeof(System.String));
            dt_dvi.Columns.Add("ten_cty", typeof(System.String));
            dt_dvi.Columns.Add("tong", typeof(System.String));
            dt_dvi.Columns.Add("cc_ppnl_vat", typeof(System.String));
            dt_dvi.Columns.Add("pp_vat", typeof(System.String));
            dt_dvi.Columns.Add("giao_nhan", typeof(System.String));
            dt_dvi.Columns.Add("gn_tt", typeof(System.String));
            dt_dvi.Columns.Add("gn_ton", typeof(System.String));
            dt_dvi.Columns.Add("chi_nhanh", typeof(System.String));
            dt_dvi.Columns.Add("cn_tt", typeof(System.String));
            dt_dvi.Columns.Add("cn_ton", typeof(System.String));
            dt_dvi.Columns.Add("khcn", typeof(System.String));
            dt_dvi.Columns.Add("kh_tt", typeof(System.String));
            dt_dvi.Columns.Add("kh_ton", typeof(System.String));
            dt_dvi.Columns.Add("gn_cl", typeof(System.String));
            dt_dvi.Columns.Add("cn_cl", typeof(System.String));
            dt_dvi.Rows.Add();
            se.se_nsd v_se = se.Fse_KTRA();
            dt_dvi.Rows[0][0] = ngay_d.Text;
            dt_dvi.Rows[0][1] = ngay_c.Text;
            dt_dvi.Rows[0][2] = v_se.ten_dvi;
            // Totals are summed from dt, not dt_tg. The copy differs only in the text of ngay_ht,
            // so the sums match the rows shown.
            dt_dvi.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt_dvi.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt_dvi.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt_dvi.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dt_dvi.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt_dvi.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dt_dvi.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt_dvi.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt_dvi.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dt_dvi.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt_dvi.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt_dvi.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dt_dvi.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            dt_dvi.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_cl"), 1);
            dt_dvi.AcceptChanges();
            ds.Tables.Add(dt_dvi);
            // Looks up and defaults to the same "TT_NGAY_TH" key as tt_th_ngay, so both methods
            // end up with the same template name.
            String v_file = "TT_NGAY_TH";
            try
            {
                DataTable dtb = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                v_file = dtb.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            String v_file_ex = "";
            if (b_kieu == "E")
            {
                try
                {
                    float db1 = 0;
                    float db0 = 0;
                    float ip = 0;
                    float port_db = 0;
                    try
                    {
                        db1 = float.Parse(v_se.ten_db);
                        db0 = float.Parse(v_se.ten_dbo);
                        ip = float.Parse(v_se.ip);

                    }
                    catch
                    { }
                    try
                    {
                        // Takes the same arguments as the daily export. A failure inside it is
                        // passed on to the outer catch, which shows its message.
                        c_excelmau.InputExcel(ds, v_file + ".xml", "output/", ref v_file_ex, v_se.ten_sv, db1, db0, ip, port_db);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT bc = new BC_KT(ds, v_file + ".rpt", "");
                bc.Show();
            }
        
        }
    }
}
