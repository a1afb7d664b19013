/*
 * Builds the customer debt statement. It picks a stored procedure from the session unit code
 * (ma_dvi) and, for some units, from the selected template, then fetches the detail rows and sums
 * them into totals. For units 689 and 141 it shifts single units across the first rows so that
 * rounded column totals meet a target derived from revenue or from the one-eleventh split. The
 * detail becomes table BK, and a one-row table CH is filled by column position with formatted
 * totals, customer data from CPN_MA_KH_CT and unit-specific captions. The DataSet then goes to
 * c_excelmau when the mode is "E", or to BC_KT with a .rpt name otherwise. Both outputs use a
 * template name from PBP_KIEU_BC plus an optional dr_mau suffix.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu "E" exports to Excel and any other value opens the printed report; the same value
        /// also decides which header columns exist, and therefore what the positional writes below
        /// address.
        /// </summary>
        void cong_no_excel(string b_kieu)
        {
            // Any exception not caught further in lands in the final catch with one generic
            // no-data message, so a failed query, an empty customer lookup on the print path or an
            // unparsable amount all end the same way.
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable dt_bk = new DataTable();
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                // Each check box becomes a "0"/"1" or "K"/"C" flag, and the report name maps
                // cong_no_ps to "C", cong_no_treo to "T" and anything else to "K" for the last
                // procedure parameter.
                string m_tt = "0";
                if (chk_tt.Checked) m_tt = "1";
                string m_khton = "0";
                if (chk_khtong.Checked) m_khton = "1";
                string m_kieu = "K";
                if (chk_tct.Checked) m_kieu = "C";
                string m_cong_no = "K";
                if (m_ten_bao_cao == "cong_no_ps") m_cong_no = "C";
                if (m_ten_bao_cao == "cong_no_treo") m_cong_no = "T";
                // Dates are sent as numbers through CNG_SO; a null kvuc.Value throws on ToString
                // here and reaches the outer catch before any query runs.
                object[] b_thamso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, m_tt, kvuc.Value.ToString(), m_khton, m_kieu, m_cong_no };
                string m_ten_sp = "CPN_BC_CONG_NO_CTIET";
                // Later assignments win: units 250 and 100 and the 53x group override the default,
                // the 680 variant applies only when dr_mau index 1 is selected, and unit 230 is
                // set further down, after both parameter arrays exist.
                if (nsd.ma_dvi == "680")
                {
                    if (dr_mau.SelectedIndex.ToString()=="1")
                    {
                        m_ten_sp = "CPN_BC_CONG_NO_CTIET_680";
                    }

                }
                if (nsd.ma_dvi == "250") m_ten_sp = "CPN_BC_CONG_NO_CTIET_250";
                if (nsd.ma_dvi == "100") m_ten_sp = "CPN_BC_CONG_NO_CTIET_100";
                if ((nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535") || nsd.ma_dvi == "531") m_ten_sp = "CPN_BC_CONG_NO_CTIET_530_1";
                string m_ma_cn = "";
                // Checked ds_cn rows are joined as codes, each followed by a slash, so rows A and
                // B give "A/B/"; with nothing checked the string stays empty.
                foreach (UltraGridRow row in ds_cn.CheckedRows)
                {
                    m_ma_cn = m_ma_cn + row.Cells["ma"].Value.ToString() + "/";
                }
                object[] b_thamso_cn = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, m_tt, kvuc.Value.ToString(), m_khton, m_kieu, m_cong_no, m_ma_cn };
                if (nsd.ma_dvi == "230") m_ten_sp = "VTAI_BC_CONG_NO_CTIET";
                // Only units 530, 531, 533, 534 and 535 send the nine-parameter array with the
                // joined codes; every other unit sends the eight-parameter array.
                if ((nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535") || nsd.ma_dvi == "531")
                {
                    dt = dbsql.Fdt_LKE(b_thamso_cn, m_ten_sp);
                }
                else
                {
                    dt = dbsql.Fdt_LKE(b_thamso, m_ten_sp);    

                }
                string m_ngay_ht = "";
                double m_kluong = 0;
                double m_phi = 0;
                double m_tphi = 0;
                double m_ncc = 0;
                double m_ttoan = 0;
                double m_tong = 0;
                double m_ppnl = 0;
                double m_ppnl_tt = 0;
                double m_vat = 0;
                double m_dt = 0;
                double m_phu_phi = 0;
                double m_dtung = 0;
                double m_tcong = 0;
                double m_tongqt = 0;
                double m_pphi = 0;
                double m_vatqt = 0;
                double m_dtqt = 0;
                double m_tphi_qt = 0;
                double m_tphi_qt_qd = 0;
                double m_vatxl = 0;
                double m_tdtxl = 0;
                double m_cc_bs = 0;
                double m_tong_ck = 0;
                double m_cc_ppnl = 0;

                // Each total is read from the detail table by column name through Fn_TIM_TONG;
                // these sums are taken before the per-row adjustments below and are not recomputed
                // afterwards.
                m_kluong = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");
                m_phi = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_chinh");
                m_tong_ck = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_chinh_tt");
                m_ncc = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_hx");
                m_phu_phi = Cthuvien.bang.Fn_TIM_TONG(dt, "phu_phi");
                m_tong = Cthuvien.bang.Fn_TIM_TONG(dt, "tong");
                m_ppnl = Cthuvien.bang.Fn_TIM_TONG(dt, "ppnl");
                m_vat = Cthuvien.bang.Fn_TIM_TONG(dt, "vat");
                m_tphi = System.Math.Round(Cthuvien.bang.Fn_TIM_TONG(dt, "phi"));
                m_dt = Cthuvien.bang.Fn_TIM_TONG(dt, "dthu");
                m_ppnl_tt = Cthuvien.bang.Fn_TIM_TONG(dt, "ppnl_tn");

                double m_ppnl_qt = Cthuvien.bang.Fn_TIM_TONG(dt, "ppnl_qt");
                // With cuoc_chinh 1000, ppnl 50 and phu_phi 200, m_ttoan is 1250 and m_dtung is
                // 1200.
                m_ttoan = m_phi + m_ppnl + m_phu_phi;
                m_dtung = m_phi + m_phu_phi;

                 m_tongqt = Cthuvien.bang.Fn_TIM_TONG(dt, "tong_cuoc_qt");
                 m_pphi = Cthuvien.bang.Fn_TIM_TONG(dt, "p_phi_qt");
                 m_vatqt = Cthuvien.bang.Fn_TIM_TONG(dt, "vat_qt");
                 m_dtqt = Cthuvien.bang.Fn_TIM_TONG(dt, "dthu_qt");
                 m_tphi_qt = Cthuvien.bang.Fn_TIM_TONG(dt, "tong_phi_qt");
                 m_tphi_qt_qd = Cthuvien.bang.Fn_TIM_TONG(dt, "tong_phi_qd");
                 double m_tphi_qt_cod = Cthuvien.bang.Fn_TIM_TONG(dt, "cod");

                 // A 10 percent figure on tong_phi_qd, rounded to a whole number: 12340 gives
                 // 1234, and m_tdtxl becomes 13574.
                 m_vatxl = Math.Round(m_tphi_qt_qd * 0.1);
                 m_tdtxl = m_tphi_qt_qd + m_vatxl;
                 m_cc_bs = Cthuvien.bang.Fn_TIM_TONG(dt, "cc_bs");
                // Splits revenue into a one-eleventh part, rounding halves away from zero, and the
                // remainder: dthu 110000 gives m_vat_cc 10000 and m_vat_cc_mo 100000.
                double m_vat_cc = Math.Round(m_dt / 11, 0, MidpointRounding.AwayFromZero);
                m_tcong = m_dt;

                double m_vat_cc_mo = m_dt - m_vat_cc;
                // For unit 100 the split uses the summed vat column instead, rounded with the
                // default rule, and the remainder is recomputed from it.
                if (nsd.ma_dvi == "100")
                {
                    m_vat_cc = Math.Round(m_vat);
                    m_vat_cc_mo = m_dt - m_vat_cc;
                }

                // Unit 689 spreads the gap between the rounded tong total and m_vat_cc_mo over the
                // first rows, one unit per row. With m_vat_cc_mo 100000 and tong 99997, i is 3,
                // and rows 0 to 2 each get tong and cuoc_chinh raised by 1. The adjustment runs
                // only when the gap is smaller than the row count.
                if (nsd.ma_dvi == "689")
                {
                    if (m_tong < m_vat_cc_mo)
                    {
                        int i = (int)Math.Round(m_vat_cc_mo - (Math.Round(m_tong)));
                        if (i < dt.Rows.Count)
                        {
                            for (int k = 0; k < i; k =k+1)
                            {
                                if(k< dt.Rows.Count)
                                {

                                    // Each cell is rounded to a whole number before the step of 1;
                                    // empty or non-numeric text makes double.Parse throw, and the
                                    // method then ends in the outer catch.
                                    dt.Rows[k]["tong"] = int.Parse(Math.Round(double.Parse(dt.Rows[k]["tong"].ToString())).ToString()) + 1;
                                    dt.Rows[k]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt.Rows[k]["cuoc_chinh"].ToString())).ToString()) + 1;
                                }else
                                {
                                    k = i;
                                }

                            }
                        }
                    }
                    // The opposite case lowers tong and cuoc_chinh by 1 on the first rows; when
                    // the two figures are equal, neither branch runs.
                    if (m_tong > m_vat_cc_mo)
                    {
                        int i = (int)Math.Round((Math.Round(m_tong)) - m_vat_cc_mo);
                        if (i < dt.Rows.Count)
                        {
                            for (int k = 0; k < i; k = k + 1)
                            {
                                if (k < dt.Rows.Count)
                                {
                                    dt.Rows[k]["tong"] = int.Parse((Math.Round(double.Parse( dt.Rows[k]["tong"].ToString()))).ToString()) - 1;
                                    dt.Rows[k]["cuoc_chinh"] = int.Parse((Math.Round(double.Parse(dt.Rows[k]["cuoc_chinh"].ToString()))).ToString())-1;


                                }else
                                {
                                    k = i;
                                }

                            }
                        }
                    }
                }
                else if(nsd.ma_dvi=="141" )
                {
                    // Unit 141 moves units between vat and ppnl on the first rows so that vat sums
                    // to m_vat_cc. With m_vat 9998 and m_vat_cc 10000, rows 0 and 1 each gain 1 in
                    // vat and lose 1 in ppnl, so each row's sum stays the same. The cells must
                    // hold integer text, since int.Parse is applied without rounding.
                    if (m_vat < m_vat_cc)
                    {
                        int i= (int)Math.Round(m_vat_cc - m_vat);
                        if (i < dt.Rows.Count)
                        {
                            for (int k = 0; k < i; k =k+1)
                            {
                                if (k < dt.Rows.Count)
                                {
                                    dt.Rows[k]["vat"] =int.Parse( dt.Rows[k]["vat"].ToString())+1;
                                    dt.Rows[k]["ppnl"] =int.Parse( dt.Rows[k]["ppnl"].ToString())-1;

                                }else
                                {
                                    k = i;
                                }


                            }
                        }
                    }
                    // Mirror case: when vat is above the target, vat drops by 1 and ppnl rises by
                    // 1 on each of the first i rows.
                    if (m_vat > m_vat_cc)
                    {
                        int i = (int)Math.Round(m_vat-m_vat_cc);
                        if (i < dt.Rows.Count)
                        {
                            for (int k = 0; k < i; k =k+1)
                            {
                                if (k < dt.Rows.Count)
                                {
                                    dt.Rows[k]["vat"] =int.Parse(dt.Rows[k]["vat"].ToString())-1;
                                    dt.Rows[k]["ppnl"] =int.Parse( dt.Rows[k]["ppnl"].ToString())+1;

                                }else
                                {
                                    k = i;
                                }
                            } 
                        }

                    }
                }

                // Summed after the per-row adjustments above, unlike the earlier totals.
                m_cc_ppnl  = Cthuvien.bang.Fn_TIM_TONG(dt, "cc_ppnl");
                // Numbers the rows from 1 and rewrites ngay_ht from yyyyMMdd text to dd/MM/yyyy; a
                // value shorter than eight characters makes Substring throw, and the method ends
                // in the outer catch.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["stt"] = i + 1;
                    m_ngay_ht = dt.Rows[i]["ngay_ht"].ToString();
                    dt.Rows[i]["ngay_ht"] = m_ngay_ht.Substring(6, 2) + "/" + m_ngay_ht.Substring(4, 2) + "/" + m_ngay_ht.Substring(0, 4);
                }
                // The detail goes in as a copy named BK, and the header built below is named CH.
                dt_bk = dt.Copy();
                dt_bk.TableName = "BK";
                ds.Tables.Add(dt_bk);
                object[] a = new object[] { ma_kh.Text };
                DataTable dt_kh = new DataTable();
                DataTable dt_ch = new DataTable();
                // A failed customer lookup is ignored and leaves dt_kh empty, so every later read
                // of dt_kh.Rows[0] throws. On the Excel path those reads sit inside their own
                // catches; on the print path they do not.
                try { dt_kh = dbsql.Fdt_LKE(a, "CPN_MA_KH_CT"); } catch { }
                try
                {
                    dt_ch.TableName = "CH";
                    dt_ch.Columns.Add("ngay_d", typeof(String));
                    dt_ch.Columns.Add("ngay_c", typeof(String));
                    dt_ch.Columns.Add("ma_kh", typeof(String));
                    dt_ch.Columns.Add("ten_kh", typeof(String));
                    dt_ch.Columns.Add("dchi", typeof(String));
                    dt_ch.Columns.Add("ngay_bc", typeof(String));
                    dt_ch.Columns.Add("ten_cty", typeof(String));
                    dt_ch.Columns.Add("dchi_cty", typeof(String));
                    dt_ch.Columns.Add("ngaybc", typeof(String));
                    dt_ch.Columns.Add("ten_tat", typeof(String));

                }
                catch { }
                // Both layouts share columns 0 to 9. From column 10 on, the Excel layout adds 37
                // columns and the print layout 6, and the writes below address them by position in
                // exactly this order.
                if (b_kieu == "E")
                {
                    dt_ch.Columns.Add("kluong", typeof(String));
                    dt_ch.Columns.Add("cuoc_chinh", typeof(String));

                    dt_ch.Columns.Add("phu_phi", typeof(String));
                    dt_ch.Columns.Add("tong", typeof(String));
                    dt_ch.Columns.Add("ppnl", typeof(String));
                    dt_ch.Columns.Add("vat", typeof(String));
                    dt_ch.Columns.Add("dthu", typeof(String));
                    dt_ch.Columns.Add("mst", typeof(String));
                    dt_ch.Columns.Add("tong_phi", typeof(String));
                    dt_ch.Columns.Add("so_dt", typeof(String));
                    dt_ch.Columns.Add("tong_cc_pp", typeof(String));
                    dt_ch.Columns.Add("ppnl_tn", typeof(String));
                    dt_ch.Columns.Add("ppnl_qt", typeof(String));
                    dt_ch.Columns.Add("cuoc_chinh_tt", typeof(String));
                    dt_ch.Columns.Add("cuoc_hx", typeof(String));
                    dt_ch.Columns.Add("dthu_chu", typeof(String));

                    dt_ch.Columns.Add("tong_cuoc_qt", typeof(String));
                    dt_ch.Columns.Add("p_phi_qt", typeof(String));
                    dt_ch.Columns.Add("vat_qt", typeof(String));
                    dt_ch.Columns.Add("dthu_qt", typeof(String));
                    dt_ch.Columns.Add("tong_phi_qt", typeof(String));
                    dt_ch.Columns.Add("tong_phi_qd", typeof(String));
                    dt_ch.Columns.Add("tong_vat_xl", typeof(String));
                    dt_ch.Columns.Add("tong_dt_xl", typeof(String));
                    dt_ch.Columns.Add("tong_cc_bs", typeof(String));
                    dt_ch.Columns.Add("dt_lam_tron", typeof(String));
                    dt_ch.Columns.Add("phi_lam_tron", typeof(String));
                    dt_ch.Columns.Add("vat_lam_tron", typeof(String));
                    dt_ch.Columns.Add("dt_lam_tron_chu", typeof(String));
                    dt_ch.Columns.Add("tong_cc_ppnl", typeof(String));
                    dt_ch.Columns.Add("lien_he", typeof(String));
                    dt_ch.Columns.Add("cod", typeof(String));
                    dt_ch.Columns.Add("phi", typeof(String));
                    dt_ch.Columns.Add("dchi_lh", typeof(String));
                    dt_ch.Columns.Add("tong_dt_cod", typeof(String));
                    dt_ch.Columns.Add("tong_dt_cod_chu", typeof(String));
                    dt_ch.Columns.Add("tong_phi_chu", typeof(String));
                }
                else
                {
                    dt_ch.Columns.Add("mst", typeof(String));
                    dt_ch.Columns.Add("so_dt", typeof(String));
                    dt_ch.Columns.Add("lien_he", typeof(String));
                    dt_ch.Columns.Add("tong_vat_xl", typeof(String));
                    dt_ch.Columns.Add("tong_dt_xl", typeof(String));
                    dt_ch.Columns.Add("dthu_chu", typeof(String));
                }

                // A single empty row is added and then filled by index.
                dt_ch.Rows.Add();
                if (b_kieu == "E")
                {
                    // Each try block stops at its first failing write and skips only the rest of
                    // that block.
                    try
                    {
                        dt_ch.Rows[0][10] = Cthuvien.chuyen.SO_CSO(m_kluong, 1);
                        dt_ch.Rows[0][11] = Cthuvien.chuyen.SO_CSO(m_phi, 1);




                        dt_ch.Rows[0][12] = Cthuvien.chuyen.SO_CSO(m_phu_phi, 1);
                        dt_ch.Rows[0][13] = Cthuvien.chuyen.SO_CSO(m_tong, 1);

                        dt_ch.Rows[0][14] = Cthuvien.chuyen.SO_CSO(m_ppnl, 1);
                        dt_ch.Rows[0][15] = Cthuvien.chuyen.SO_CSO(m_vat, 1);
                        dt_ch.Rows[0][16] = Cthuvien.chuyen.SO_CSO(m_dt, 1);
                    }
                    catch { }
                    try
                    {
                        // mst and so_dt have their own catches, so a missing customer leaves only
                        // those two fields empty.
                        try { dt_ch.Rows[0][17] = dt_kh.Rows[0]["mst"].ToString(); } catch { }

                        // Column 18 (tong_phi) receives m_ttoan, and column 20 (tong_cc_pp)
                        // receives m_dtung.
                        dt_ch.Rows[0][18] = Cthuvien.chuyen.SO_CSO(m_ttoan, 1);
                        try { dt_ch.Rows[0][19] = dt_kh.Rows[0]["so_dt"].ToString(); } catch { }
                        dt_ch.Rows[0][20] = Cthuvien.chuyen.SO_CSO(m_dtung, 1);
                        dt_ch.Rows[0][21] = Cthuvien.chuyen.SO_CSO(m_ppnl_tt, 1);
                        dt_ch.Rows[0][22] = Cthuvien.chuyen.SO_CSO(m_ppnl_qt, 1);
                        dt_ch.Rows[0][23] = Cthuvien.chuyen.SO_CSO(m_tong_ck, 1);

                        dt_ch.Rows[0][24] = Cthuvien.chuyen.SO_CSO(m_ncc, 1);
                        // Revenue in words through Fs_SO_CHU, with the currency code and unit word
                        // passed as shown.
                        dt_ch.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", m_dt.ToString(), "đồng");
                    }
                    catch { }
                    try
                    {
                        // The international totals pass 2 to SO_CSO, where the other amounts pass
                        // 1.
                        dt_ch.Rows[0][26] = Cthuvien.chuyen.SO_CSO(m_tongqt,2);
                        dt_ch.Rows[0][27] = Cthuvien.chuyen.SO_CSO(m_pphi, 2);
                        dt_ch.Rows[0][28] = Cthuvien.chuyen.SO_CSO(m_vatqt, 2);
                        dt_ch.Rows[0][29] = Cthuvien.chuyen.SO_CSO(m_dtqt, 2);
                        dt_ch.Rows[0][30] = Cthuvien.chuyen.SO_CSO(m_tphi_qt, 2);
                        dt_ch.Rows[0][31] = Cthuvien.chuyen.SO_CSO(m_tphi_qt_qd, 1);
                        dt_ch.Rows[0][32] = Cthuvien.chuyen.SO_CSO(m_vatxl, 1);
                        dt_ch.Rows[0][33] = Cthuvien.chuyen.SO_CSO(m_tdtxl, 1);
                        dt_ch.Rows[0][34] = Cthuvien.chuyen.SO_CSO(m_cc_bs, 1);
                        // Columns 35 to 37 get revenue, the remainder and the one-eleventh part;
                        // column 35 is written again just below.
                        dt_ch.Rows[0][35] = Cthuvien.chuyen.SO_CSO(m_tcong, 1);
                        dt_ch.Rows[0][36] = Cthuvien.chuyen.SO_CSO(m_vat_cc_mo, 1);
                        dt_ch.Rows[0][37] = Cthuvien.chuyen.SO_CSO(m_vat_cc, 1);


                        // For units 680, 682 and 170 and the 53x group, m_tcong becomes tong plus
                        // a rounded 10 percent, so tong 100000 gives 110000. For other units it
                        // stays equal to dthu. Column 35 and its words in column 38 are then
                        // written from m_tcong.
                        if (nsd.ma_dvi == "680" || nsd.ma_dvi == "682" || nsd.ma_dvi == "170")
                        {
                            m_tcong = m_tong + Math.Round(m_tong * 0.1);
                        }
                        if ((nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535") || nsd.ma_dvi == "531")
                        {
                            m_tcong = m_tong + Math.Round(m_tong * 0.1);
                          
                        }
                        dt_ch.Rows[0][35] = Cthuvien.chuyen.SO_CSO(m_tcong, 1);
                        dt_ch.Rows[0][38] = Cthuvien.chuyen.Fs_SO_CHU("VND", m_tcong.ToString(), "đồng");

                        dt_ch.Rows[0][39] = Cthuvien.chuyen.SO_CSO(m_cc_ppnl, 1);
                        // The COD and fee totals are stored as plain numbers converted to the
                        // string column's text, without SO_CSO formatting.
                        dt_ch.Rows[0][41] = m_tphi_qt_cod;
                        dt_ch.Rows[0][42] = m_tphi;
                        // Written last in this block, so an empty customer lookup loses only
                        // lien_he here.
                        dt_ch.Rows[0][40] = dt_kh.Rows[0]["lien_he"].ToString();
                    }
                    catch { }
                    try
                    {
                        // Revenue less COD, as a number and in words; column 46 holds m_ttoan plus
                        // 10 percent, in words.
                        dt_ch.Rows[0][44] = Cthuvien.chuyen.SO_CSO((m_dt-m_tphi_qt_cod),1);
                        dt_ch.Rows[0][45] = Cthuvien.chuyen.Fs_SO_CHU("VND", (m_dt - m_tphi_qt_cod).ToString(), "đồng");
                        dt_ch.Rows[0][46] = Cthuvien.chuyen.Fs_SO_CHU("VND", (m_ttoan + m_ttoan * 0.1).ToString(), "đồng");
                        dt_ch.Rows[0][43] = dt_kh.Rows[0]["dchi_lh"].ToString();
                    }
                    catch { }
                }
                else
                {
                    // On the print layout these reads are not individually guarded, so an empty
                    // customer lookup ends the method with the generic message and no report
                    // opens.
                    dt_ch.Rows[0][10] = dt_kh.Rows[0]["mst"].ToString();
                    dt_ch.Rows[0][11] = dt_kh.Rows[0]["so_dt"].ToString();
                    dt_ch.Rows[0][12] = dt_kh.Rows[0]["lien_he"].ToString();
                    dt_ch.Rows[0][13] = Cthuvien.chuyen.SO_CSO(m_vatxl, 1);
                    dt_ch.Rows[0][14] = Cthuvien.chuyen.SO_CSO(m_tdtxl, 1);
                    dt_ch.Rows[0][15] = Cthuvien.chuyen.Fs_SO_CHU("VND", m_dt.ToString(), "đồng");
                }

                // Columns 0 to 2 are set for both layouts; column 0 may be replaced by a caption
                // below.
                dt_ch.Rows[0][0] = ngay_d.Text;
                dt_ch.Rows[0][1] = ngay_c.Text;
                dt_ch.Rows[0][2] = ma_kh.Text;
                try
                {
                    // Units 740/741 and 760/761 prefix name, address and tax code with labels, and
                    // several units replace ngay_d with a date-range sentence. mst is column 17 in
                    // the Excel layout and column 10 in the print layout, and writing it by name
                    // finds either one.
                    if ((nsd.ma_dvi == "740" || nsd.ma_dvi == "741") )
                    {
                        dt_ch.Rows[0][3] = "Tên khách hàng (Customer's name): " + dt_kh.Rows[0]["ten"].ToString();
                        dt_ch.Rows[0][4] = "Địa chỉ (Address): " + dt_kh.Rows[0]["dchi"].ToString();
                        dt_ch.Rows[0]["mst"] = "Mã số thuế /Tax code: " + dt_kh.Rows[0]["mst"].ToString();

                        dt_ch.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if ((nsd.ma_dvi == "760" || nsd.ma_dvi == "761"))
                    {
                        dt_ch.Rows[0][3] = "Kính gửi:" + dt_kh.Rows[0]["ten"].ToString();
                        dt_ch.Rows[0][4] = "Địa chỉ:" + dt_kh.Rows[0]["dchi"].ToString();
                        dt_ch.Rows[0]["mst"] = "MST:" + dt_kh.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        dt_ch.Rows[0][3] = dt_kh.Rows[0]["ten"].ToString();
                        dt_ch.Rows[0][4] = dt_kh.Rows[0]["dchi"].ToString();
                    }
                   
                    if (nsd.ma_dvi == "170" || nsd.ma_dvi == "171")
                    {
                        dt_ch.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if ((nsd.ma_dvi == "180" || nsd.ma_dvi == "181") || nsd.ma_dvi == "182")
                    {
                        dt_ch.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (nsd.ma_dvi == "760" || nsd.ma_dvi == "761")
                    {
                       
                        dt_ch.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }

                    // Today's date as dd/MM/yyyy. It follows the customer reads in the same try,
                    // so an empty lookup leaves ngay_bc blank except for unit 320, which sets it
                    // below.
                    dt_ch.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }
                if (nsd.ma_dvi == "320")
                {
                    // Unit 320 writes the date as a sentence with day, month and year labels,
                    // outside the try above.
                    dt_ch.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                try
                {
                   
                    // Unit name, address and period text come from the session and the form;
                    // ten_tat is read last, so a missing customer leaves only that field empty.
                    dt_ch.Rows[0][6] = nsd.ten_dvi;
                    dt_ch.Rows[0][7] = nsd.dchi_dvi;
                    dt_ch.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    dt_ch.Rows[0][9] = dt_kh.Rows[0]["ten_tat"].ToString();
                }
                catch
                {
                }
                dt_ch.AcceptChanges();
                ds.Tables.Add(dt_ch);

                // Default base name is cong_no, replaced by ten_bc from the first PBP_KIEU_BC row
                // for key DT_KH_CT when that lookup succeeds.
                string m_b = "cong_no";
                try
                {
                    DataTable dt1 = dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    m_b = dt1.Rows[0]["ten_bc"].ToString();
                }
                catch { }

                try
                {
                    // Any dr_mau selection other than index 0 appends its index, so base DT_KH_CT
                    // with index 1 becomes DT_KH_CT_1; unit 370 never gets the suffix.
                    string b_mau = dr_mau.SelectedIndex.ToString();
                    if (b_mau != "0" & nsd.ma_dvi != "370")
                    {
                        m_b = m_b + "_" + b_mau;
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
                        // The numeric InputExcel arguments come from session text fields. A parse
                        // failure keeps the values parsed before it and leaves the rest at 0, and
                        // o1_x is set to 20 for the 53x group.
                        float a_x = 0, a1_x = 0, d1_x = 0, o1_x = 0;
                        try
                        {
                            a_x = float.Parse(nsd.ten_db);
                            a1_x = float.Parse(nsd.ten_dbo);
                            d1_x = float.Parse(nsd.ip);
                        }
                        catch { }
                        try
                        {
                            string m_ten_sv = nsd.ten_sv;

                            // Two specific template names replace the session's ten_sv image name
                            // with a fixed file.
                            if (m_b == "DT_KH_CT_231_1") m_ten_sv = "az.png";
                            if (m_b == "DT_KH_CT_101_1") m_ten_sv = "TDT.png";
                            if ((nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535") || nsd.ma_dvi == "531")
                            {
                                o1_x = 20;
                            }

                            // Units 530, 533, 534 and 535 use InputExcel_goc; unit 531 shares the
                            // o1_x of 20 but goes through InputExcel.
                            if ((nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534")|| nsd.ma_dvi == "535")
                                c_excelmau.InputExcel_goc(ds, m_b + ".xml", "output/", ref b_file, m_ten_sv, a_x, a1_x, d1_x, o1_x);
                            else
                                c_excelmau.InputExcel(ds, m_b + ".xml", "output/", ref b_file, m_ten_sv, a_x, a1_x, d1_x, o1_x);

                        }
                        catch (System.Exception)
                        {
                            // Rethrown to the next catch, which shows the exception's own message
                            // instead of the generic no-data text.
                            throw;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                }
                else
                {

                    // The print path opens BC_KT with the same base name plus .rpt.
                    BC_KT f = new BC_KT(ds, m_b + ".rpt", "");
                    f.Show();
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Lỗi: Không có số liệu");

            }

        }
    }
}
