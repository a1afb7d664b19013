/*
 * Builds the reports for a chosen report name and shows each one either in the BC_KT viewer or as
 * an Excel file from a template. chon_bc reads the field m_ten_bao_cao and sends control to one
 * report method, passing on an output kind where the method takes one. Each report method reads
 * the date range and filters from the form controls and queries through dbsql.Fdt_LKE. It then
 * puts the query result and a one-row header table into a new DataSet and hands that DataSet to
 * the viewer or to c_excelmau.InputExcel. Nothing is shared between calls except the control
 * values and the object returned by se.Fse_KTRA().
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
using transporter;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
        /// <summary>
        /// Picks the report method for the current m_ten_bao_cao; b_kieu_in is passed on, and "E"
        /// makes the methods that check it export to Excel instead of opening the viewer. A name
        /// that matches no case does nothing.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            // Read once for every report, but only the bd3_tinh and bd3_doitac branches look at
            // its ma_dvi.
            se.se_nsd nsd = se.Fse_KTRA();            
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
                case "doanh_thu":
                    doanh_thu(b_kieu_in);
                    break;
                // Shares doanh_thu with the plain "doanh_thu" name, so the two names give the same
                // output for the same inputs.
                case "doanh_thu_tct":
                    doanh_thu(b_kieu_in);
                    break;
                case "kqkd_ct":
                    kqkd_ct(b_kieu_in);
                    break;
                case "cong_no":
                    cong_no(b_kieu_in);
                    break;
                // "cong_no_ps" and "cong_no_treo" both run the same cong_no method as "cong_no".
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
                // The variant depends on the user's unit code: unit 370 gets bd3_tinh_hk, unit 590
                // gets mode 1 and every other unit gets mode 2.
                case "bd3_tinh":
                    if (nsd.ma_dvi == "370")
                    {
                        bd3_tinh_hk(b_kieu_in);
                    }
                    else
                    {
                        if (nsd.ma_dvi == "590")
                        {
                            bd3_tinh(b_kieu_in, 1);
                        }
                        else
                            bd3_tinh(b_kieu_in, 2);
                    }
                    break;
                case "bd3_tinh_th":
                    bd3_tinh_th(b_kieu_in,1);
                    break;
                case "bd3_kh":
                    bd3_kh(b_kieu_in);
                    break;
                case "bd3_doitac":
                    // Works as a cascade that ends in mode 1 or 2. Any unit not in the first list
                    // of 18 codes gets mode 1 right away. For example, unit "200" is in that list
                    // and matches no later test, so it gets mode 2. Unit "610" is also in the list
                    // but passes the third test, so it gets mode 1. Unit "260" falls through to
                    // mode 2.
                    if ((nsd.ma_dvi != "200" && nsd.ma_dvi != "210" && nsd.ma_dvi != "251" &&
                        nsd.ma_dvi != "250" && nsd.ma_dvi != "490" && nsd.ma_dvi != "610" &&
                         nsd.ma_dvi != "101" && nsd.ma_dvi != "102" && nsd.ma_dvi != "590" && nsd.ma_dvi != "640" &&
                         nsd.ma_dvi != "530" && nsd.ma_dvi != "533" && nsd.ma_dvi != "534" && nsd.ma_dvi != "535" && nsd.ma_dvi != "160" && nsd.ma_dvi != "260" &&
                         nsd.ma_dvi != "261" && nsd.ma_dvi != "262") || nsd.ma_dvi == "540")
                    { bd3_doitac(b_kieu_in, 1); }
                    else if((nsd.ma_dvi == "141" || nsd.ma_dvi == "230") & dr_mau.SelectedIndex == 1)
                    { bd3_doitac(b_kieu_in, 1); }
                    else if (nsd.ma_dvi == "560" || nsd.ma_dvi == "610" || 
                         nsd.ma_dvi == "590" || nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "142")
                    { bd3_doitac(b_kieu_in, 1); }
                    else
                    { bd3_doitac(b_kieu_in, 2); }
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
                // Both names call cod_ct with "E" no matter what b_kieu_in holds, so they always
                // take that method's Excel argument.
                case "doanh_thu_cod":
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;
            }
        }
        /// <summary>
        /// Passes an empty output kind, so methods that test for "E" open the BC_KT viewer rather
        /// than exporting.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            chon_bc("");
        }
        private void BC_31()
        {
        }
        /// <summary>
        /// Lists the debt of one customer over the date range and shows it with the
        /// r_cn_thop_noite_lke.rpt layout.
        /// </summary>
        private void cn_nb_th()
        {
            DataSet mds = new DataSet();
            DataTable dt = new DataTable();
            DataTable mydt = new DataTable();
            DataTable dt1 = new DataTable();
            // The code typed into ma_kh gets a "K" prefix before it is sent, so "123" is sent as
            // "K123".
            string lma_kh = "K" + ma_kh.Text;                    
            // Parameter order is the prefixed customer code, then the from-date and to-date as
            // converted by chuyen.CNG_SO.
            object[] b_thamso = new object[] { lma_kh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            dt = dbsql.Fdt_LKE(b_thamso, "BC_CPN_CNKH_KH");
            se.se_nsd nsd1 = se.Fse_KTRA();
            // A DataTable can belong to only one DataSet, so the result is copied before it is
            // added to mds.
            dt1 = dt.Copy();
            mds.Tables.Add(dt1);

            // Header table for the report: its columns are added in this order so that the numeric
            // indexes 0 to 7 used below line up with them.
            mydt.Columns.Add("nsd_ten_tct", typeof(string));
            mydt.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            mydt.Columns.Add("nsd_ten_dvi", typeof(string));
            mydt.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            mydt.Columns.Add("ten_nsd", typeof(string));
            mydt.Columns.Add("nsd_ktt", typeof(string));
            mydt.Columns.Add("nsd_gd", typeof(string));
            mydt.Columns.Add("loai_bc", typeof(string));
            // A row must exist before Rows[0] can be indexed; Rows.Add() with no arguments adds
            // one empty row.
            mydt.Rows.Add(); // chen them dong the 1
            mydt.Rows[0][0] = "";
            mydt.Rows[0][1] = "";
            mydt.Rows[0][2] = nsd1.ten_dvi;
            mydt.Rows[0][3] = nsd1.dchi_dvi;
            mydt.Rows[0][4] = "";
            mydt.Rows[0][5] = "";
            mydt.Rows[0][6] = "";
            // The loai_bc column carries the date-range caption built from the two date boxes as
            // typed, not from the converted numbers.
            mydt.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            mydt.AcceptChanges();
            mds.Tables.Add(mydt);
            // The DataSet holds the query table first and the header table second.
            BC_KT frm = new BC_KT(mds, "r_cn_thop_noite_lke.rpt", "");
            frm.Show();
        }
        /// <summary>
        /// Summary of customer debt with opening balance, movement and closing balance. The query
        /// and the report layout are chosen by unit code and by loai_dt.
        /// </summary>
        private void cn_kh_th()
        {
            DataSet mds = new DataSet();
            DataTable dt = new DataTable();
            DataTable mydt = new DataTable();
            DataTable dt1 = new DataTable();

            // Joins the type letter and the code into one filter, so loai_dt "D" and ma_dt "371"
            // give "D371".
            string b_ma_kh = loai_dt.Text + ma_dt.Text;
            // Sent as the last query parameter: "K" by default and "C" when chk_tt is ticked.
            string b_tt = "K";
            if (chk_tt.Checked)
                b_tt = "C";
            se.se_nsd nsd1 = se.Fse_KTRA();
            // Unit 370 with type "C" uses the BCN_THOP_DK_PS_TON_KH query and the _370 layout.
            // Every other case uses BCN_THOP_DK_PS_TON_1 and the plain layout. The same test is
            // repeated below so that the layout matches the query.
            if (nsd1.ma_dvi == "370" && loai_dt.Text == "C")
            {
                // A user whose nsd is "HCM" gets no report in this branch unless b_ma_kh is
                // exactly "D371". The method returns before querying, so no window opens.
                if (nsd1.nsd == "HCM" & b_ma_kh != "D371") return;                
                // Parameters in order: from-date, to-date, the filter, the currency "VND", 0, and
                // the "K"/"C" flag.
                object[] b_thamso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), b_ma_kh, "VND", 0, b_tt };
                dt = dbsql.Fdt_LKE(b_thamso, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] b_thamso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), b_ma_kh, "VND", 0, b_tt };
                dt = dbsql.Fdt_LKE(b_thamso, "BCN_THOP_DK_PS_TON_1");
            }           
            dt1 = dt.Copy();
            mds.Tables.Add(dt1);

            mydt.Columns.Add("nsd_ten_tct", typeof(string));
            mydt.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            mydt.Columns.Add("nsd_ten_dvi", typeof(string));
            mydt.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            mydt.Columns.Add("ten_nsd", typeof(string));
            mydt.Columns.Add("nsd_ktt", typeof(string));
            mydt.Columns.Add("nsd_gd", typeof(string));
            mydt.Columns.Add("loai_bc", typeof(string));
            mydt.Rows.Add(); // chen them dong the 1
            mydt.Rows[0][0] = "";
            mydt.Rows[0][1] = "";
            mydt.Rows[0][2] = nsd1.ten_dvi;
            mydt.Rows[0][3] = nsd1.dchi_dvi;
            mydt.Rows[0][4] = "";
            mydt.Rows[0][5] = "";
            mydt.Rows[0][6] = "";
            mydt.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            mydt.AcceptChanges();
            mds.Tables.Add(mydt);
            // Must stay in step with the test at the top; otherwise the _370 layout would get the
            // result of the other query.
            if (nsd1.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT frm = new BC_KT(mds, "r_cn_thop_noite_lke_370.rpt", "");
                frm.Show();
            }
            else
            {
                BC_KT frm = new BC_KT(mds, "r_cn_thop_noite_lke.rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Same flow as cn_kh_th, but outside the unit-370 type-"C" case it queries
        /// BCN_THOP_DK_PS_TON_TCT and shows r_cn_thop_noite_lke_tct.rpt.
        /// </summary>
        private void cn_kh_th_tct()
        {
            DataSet mds = new DataSet();
            DataTable dt = new DataTable();
            DataTable mydt = new DataTable();
            DataTable dt1 = new DataTable();

            string b_ma_kh = loai_dt.Text + ma_dt.Text;
            string b_tt = "K";
            if (chk_tt.Checked)
                b_tt = "C";            
            se.se_nsd nsd1 = se.Fse_KTRA();
            if (nsd1.ma_dvi == "370" && loai_dt.Text == "C")
            {
                // Same rule as in cn_kh_th: for an "HCM" user the method returns with no report
                // unless the filter is "D371".
                if (nsd1.nsd == "HCM" & b_ma_kh != "D371") return;
                
                object[] b_thamso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), b_ma_kh, "VND", 0, b_tt };
                dt = dbsql.Fdt_LKE(b_thamso, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] b_thamso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), b_ma_kh, "VND", 0, b_tt };
                dt = dbsql.Fdt_LKE(b_thamso, "BCN_THOP_DK_PS_TON_TCT");
            }
            dt1 = dt.Copy();
            mds.Tables.Add(dt1);

            mydt.Columns.Add("nsd_ten_tct", typeof(string));
            mydt.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            mydt.Columns.Add("nsd_ten_dvi", typeof(string));
            mydt.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            mydt.Columns.Add("ten_nsd", typeof(string));
            mydt.Columns.Add("nsd_ktt", typeof(string));
            mydt.Columns.Add("nsd_gd", typeof(string));
            mydt.Columns.Add("loai_bc", typeof(string));
            mydt.Rows.Add(); // chen them dong the 1
            mydt.Rows[0][0] = "";
            mydt.Rows[0][1] = "";
            mydt.Rows[0][2] = nsd1.ten_dvi;
            mydt.Rows[0][3] = nsd1.dchi_dvi;
            mydt.Rows[0][4] = "";
            mydt.Rows[0][5] = "";
            mydt.Rows[0][6] = "";
            mydt.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            mydt.AcceptChanges();
            mds.Tables.Add(mydt);
            if (nsd1.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT frm = new BC_KT(mds, "r_cn_thop_noite_lke_370.rpt", "");
                frm.Show();
            }
            else
            {
                BC_KT frm = new BC_KT(mds, "r_cn_thop_noite_lke_tct.rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Daily payment summary. It queries CPN_BC_DT_TT_NGAY_TH, numbers the rows and reformats
        /// their dates. It then adds a header table "CH" with column totals and either exports it
        /// with an Excel template or shows it in the viewer.
        /// </summary>
        private void tt_th_ngay(string b_kieu)
        {
            DataSet mds = new DataSet();
            DataTable dt = new DataTable();
            DataTable mydt = new DataTable();
            // "-1" is what gets sent for the service when the service controls are hidden. The
            // province and delivery values stay empty in that case.
            string b_dvu = "-1";
            string b_tinh = "";
            string b_giao_hang = "";

            try
            {
                // The filter controls are only read when dich_vu is visible. An exception from a
                // missing Value is swallowed, which keeps whatever values were already set.
                if (dich_vu.Visible)
                {
                    b_dvu = dich_vu.Value.ToString();
                    b_tinh = tinh.Value.ToString();
                    // The province codes "HCM" and "DNG" are swapped for "700000" and "550000"
                    // before the query; any other value is sent as it is.
                    if (b_tinh == "HCM") b_tinh = "700000";
                    if (b_tinh == "DNG") b_tinh = "550000";
                    b_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch { }

            try
            {
                if (dich_vu.Visible)
                {
                    b_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch { }
            // The from-date and to-date come first, then customer, province, the raw gio value,
            // service, the raw loai_bp value and delivery.
            object[] b_thamso = new object[] { chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,
                b_tinh,gio.Value,b_dvu,loai_bp.Value,b_giao_hang };
            dt = dbsql.Fdt_LKE(b_thamso, "CPN_BC_DT_TT_NGAY_TH");
            string lngay_ht = "";

            // stt is filled with a 1-based running number, so the third row gets 3.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                lngay_ht = dt.Rows[i]["ngay_ht"].ToString();
                // Turns a yyyyMMdd value into dd/MM/yyyy by cutting out the day, month and year. A
                // value shorter than 8 characters makes Substring throw, which ends the method.
                dt.Rows[i]["ngay_ht"] = lngay_ht.Substring(6, 2) + "/" + lngay_ht.Substring(4, 2) + "/" + lngay_ht.Substring(0, 4);
            }

            // The report template finds this table by the name "BK" and the totals table by the
            // name "CH".
            mydt = dt.Copy();
            mydt.TableName = "BK";
            mds.Tables.Add(mydt);

            // A one-row table of string captions: the two dates, the unit name and the formatted
            // total of each money column.
            DataTable mydt_ch = new DataTable();
            mydt_ch.TableName = "CH";
            mydt_ch.Columns.Add("ngay_d", typeof(string));
            mydt_ch.Columns.Add("ngay_c", typeof(string));
            mydt_ch.Columns.Add("ten_cty", typeof(string));
            mydt_ch.Columns.Add("tong", typeof(string));            
            mydt_ch.Columns.Add("cc_ppnl_vat", typeof(string));
            mydt_ch.Columns.Add("pp_vat", typeof(string));
            mydt_ch.Columns.Add("giao_nhan", typeof(string));            
            mydt_ch.Columns.Add("gn_tt", typeof(string));
            mydt_ch.Columns.Add("gn_ton", typeof(string));
            mydt_ch.Columns.Add("chi_nhanh", typeof(string));
            mydt_ch.Columns.Add("cn_tt", typeof(string));
            mydt_ch.Columns.Add("cn_ton", typeof(string));
            mydt_ch.Columns.Add("khcn", typeof(string));            
            mydt_ch.Columns.Add("kh_tt", typeof(string));
            mydt_ch.Columns.Add("kh_ton", typeof(string));

            mydt_ch.Columns.Add("gn_cl", typeof(string));
            mydt_ch.Columns.Add("cn_cl", typeof(string));

            mydt_ch.Rows.Add(); // chen them dong the 1
            se.se_nsd nsd1 = se.Fse_KTRA();
            mydt_ch.Rows[0][0] =ngay_d.Text;           
            mydt_ch.Rows[0][1] = ngay_c.Text; 
            mydt_ch.Rows[0][2] = nsd1.ten_dvi; 
            // Each total is bang.Fn_TIM_TONG over one column of dt, formatted by chuyen.SO_CSO
            // with 1 as its second argument. All seventeen values in the row follow this pattern.
            mydt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);            
            mydt_ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            mydt_ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            mydt_ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);            
            mydt_ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            mydt_ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            mydt_ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            mydt_ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            mydt_ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            mydt_ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);            
            mydt_ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            mydt_ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);

            mydt_ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            mydt_ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_cl"), 1);

            mydt_ch.AcceptChanges();
            mds.Tables.Add(mydt_ch);

            // The template name starts as "TT_NGAY_TH" and is replaced by ten_bc from the first
            // row of the PBP_KIEU_BC lookup. If the lookup returns no row or fails in any other
            // way, the default is kept.
            string lten_file = "TT_NGAY_TH";
            try
            {
                DataTable dttemp = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                lten_file = dttemp.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string b_file = "";
            // Only "E" exports. Any other value, including the "" sent by the button, opens
            // lten_file + ".rpt" in BC_KT.
            if (b_kieu == "E")
            {
                try
                {
                    // Numbers passed to InputExcel after the server name. The parse of ten_db,
                    // ten_dbo and ip stops at the first failure, so the later values stay 0, and
                    // lP is always 0.
                    float lO = 0;
                    float lD = 0;
                    float lIP = 0;
                    float lP = 0;
                    try
                    {                    
                        lO = float.Parse(nsd1.ten_db);
                        lD = float.Parse(nsd1.ten_dbo);
                        lIP = float.Parse(nsd1.ip);
                    }
                    catch {}
                    try
                    {
                        // Uses the template lten_file + ".xml" and writes into "output/"; the
                        // produced file name comes back through b_file. An error inside InputExcel
                        // is caught by this inner catch and its message is shown to the user.
                        c_excelmau.InputExcel(mds, lten_file + ".xml", "output/", ref b_file, nsd1.ten_sv, lO, lD, lIP, lP);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT frm = new BC_KT(mds, lten_file + ".rpt", "");
                frm.Show();                
            }
            
        }
        /// <summary>
        /// Monthly payment summary with the same filters, header table and output paths as
        /// tt_th_ngay, but the query is CPN_BC_DT_TT_THANG_TH and the dates show month and year.
        /// </summary>
        private void tt_th_thang(string b_kieu)
        {            
            DataSet mds = new DataSet();
            DataTable dt = new DataTable();
            DataTable mydt = new DataTable();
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
            catch { }

            try
            {
                if (dich_vu.Visible)
                {
                    b_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch { }
            object[] b_thamso = new object[] { chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,
                b_tinh,gio.Value,b_dvu,loai_bp.Value,b_giao_hang };
            dt = dbsql.Fdt_LKE(b_thamso, "CPN_BC_DT_TT_THANG_TH");
            // Clone copies only the schema, so the table is still empty at this point. A column's
            // DataType can only be changed while the table has no data, which is why ngay_ht is
            // made a string before any rows arrive.
            mydt = dt.Clone();
            mydt.Columns["ngay_ht"].DataType = typeof(string);
            // bang.P_CHEN_HANG gets the empty string-typed table by ref together with dt. The loop
            // below then works on mydt's rows, so the date text is written into that string
            // column.
            bang.P_CHEN_HANG(ref mydt, dt, 0);
            
            string lngay_ht = "";
            for (int i = 0; i < mydt.Rows.Count; i++)
            {
                mydt.Rows[i]["stt"] = i + 1;
                lngay_ht = mydt.Rows[i]["ngay_ht"].ToString();
                // Turns a yyyyMM value into MM/yyyy. A value shorter than 6 characters makes
                // Substring throw.
                mydt.Rows[i]["ngay_ht"] = lngay_ht.Substring(4, 2) + "/" + lngay_ht.Substring(0, 4);
            }
            mydt.TableName = "BK";
            mds.Tables.Add(mydt);

            DataTable mydt_ch = new DataTable();
            mydt_ch.TableName = "CH";
            mydt_ch.Columns.Add("ngay_d", typeof(string));
            mydt_ch.Columns.Add("ngay_c", typeof(string));
            mydt_ch.Columns.Add("ten_cty", typeof(string));
            mydt_ch.Columns.Add("tong", typeof(string));
            mydt_ch.Columns.Add("cc_ppnl_vat", typeof(string));
            mydt_ch.Columns.Add("pp_vat", typeof(string));
            mydt_ch.Columns.Add("giao_nhan", typeof(string));
            mydt_ch.Columns.Add("gn_tt", typeof(string));
            mydt_ch.Columns.Add("gn_ton", typeof(string));
            mydt_ch.Columns.Add("chi_nhanh", typeof(string));
            mydt_ch.Columns.Add("cn_tt", typeof(string));
            mydt_ch.Columns.Add("cn_ton", typeof(string));
            mydt_ch.Columns.Add("khcn", typeof(string));
            mydt_ch.Columns.Add("kh_tt", typeof(string));
            mydt_ch.Columns.Add("kh_ton", typeof(string));
            mydt_ch.Columns.Add("gn_cl", typeof(string));
            mydt_ch.Columns.Add("cn_cl", typeof(string));

            mydt_ch.Rows.Add(); // chen them dong the 1
            se.se_nsd nsd1 = se.Fse_KTRA();
            mydt_ch.Rows[0][0] = ngay_d.Text;
            mydt_ch.Rows[0][1] = ngay_c.Text;
            mydt_ch.Rows[0][2] = nsd1.ten_dvi;
            // Totals are read from dt, not mydt. dt keeps the original column types and has the
            // same amounts, since only stt and ngay_ht are changed in mydt.
            mydt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            mydt_ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            mydt_ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            mydt_ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            mydt_ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            mydt_ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            mydt_ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            mydt_ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            mydt_ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            mydt_ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            mydt_ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            mydt_ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            mydt_ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            mydt_ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_cl"), 1);

            mydt_ch.AcceptChanges();
            mds.Tables.Add(mydt_ch);

            // The template name is looked up with the key "TT_NGAY_TH" here as well, so the
            // monthly and daily reports resolve to the same ten_bc and template.
            string lten_file = "TT_NGAY_TH";
            try
            {
                DataTable dttemp = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                lten_file = dttemp.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string b_file = "";
            // Export and viewer paths are the same as in tt_th_ngay: "E" exports through
            // InputExcel, with its errors shown in a message, and anything else opens the .rpt in BC_KT.
            if (b_kieu == "E")
            {
                try
                {
                    float lO = 0;
                    float lD = 0;
                    float lIP = 0;
                    float lP = 0;
                    try
                    {
                        lO = float.Parse(nsd1.ten_db);
                        lD = float.Parse(nsd1.ten_dbo);
                        lIP = float.Parse(nsd1.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(mds, lten_file + ".xml", "output/", ref b_file, nsd1.ten_sv, lO, lD, lIP, lP);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                catch (Exception e) { MessageBox.Show(e.Message); }
            }
            else
            {
                BC_KT frm = new BC_KT(mds, lten_file + ".rpt", "");
                frm.Show();
            }
        }
    }
}
