/*
 * Builds a customer debt statement and a partner debt statement from stored-procedure results,
 * then sends them to an Excel template exporter or a report viewer form. cong_no_2020 reads the
 * filter controls and picks a procedure by the signed-in unit code from se.Fse_KTRA. It then sums
 * the detail columns, applies unit-specific rounding corrections to the rows, and builds a DataSet
 * with a detail table "BK" and a one-row header table "CH". cong_no_dtac follows the same path
 * with a smaller header for a partner code. In both, b_kieu "E" selects c_excelmau export, and any
 * other value opens BC_KT with a .rpt layout of the same base name.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Cthuvien;

using Microsoft.Office;
using Microsoft.Office.Interop;
using Microsoft.Win32;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
        //=============================
        void cong_no_2020(string b_kieu)
        {
            // Any exception that no inner handler catches ends here with one fixed "no data"
            // message, so the real error text is not shown. This covers a failed procedure call,
            // an empty customer lookup in the non-Excel branch and a malformed date string.
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();

                DataTable dt2 = new DataTable();

                se.se_nsd nsd = se.Fse_KTRA();

                // Checkbox states become text flags: "0"/"1" for chu_y and cn_tong, and "K"/"C"
                // for b_tct. ba_kieu is "K" unless the report name is cong_no_ps ("C") or
                // cong_no_treo ("T").
                string chu_y = "0";
                if (chk_tt.Checked) chu_y = "1";
                string cn_tong = "0";
                if (chk_khtong.Checked) cn_tong = "1";
                string b_tct = "K";
                if (chk_tct.Checked) b_tct = "C";
                string ba_kieu = "K";
                if (m_ten_bao_cao == "cong_no_ps") ba_kieu = "C";
                if (m_ten_bao_cao == "cong_no_treo") ba_kieu = "T";

                // The parameter order must match the procedure's parameter list. Both dates go
                // through chuyen.CNG_SO, and the region is passed as the text of kvuc.Value.
                object[] para0 = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, chu_y, kvuc.Value.ToString(), cn_tong, b_tct, ba_kieu };

                // Later assignments win. Units 250 and 100 get their own procedures, units 530,
                // 531, 533, 534 and 535 share one, and unit 230 is switched further down, after
                // the parameter arrays are built.
                string store = "CPN_BC_CONG_NO_CTIET";
                if (nsd.ma_dvi == "250") store = "CPN_BC_CONG_NO_CTIET_250";
                if (nsd.ma_dvi == "100") store = "CPN_BC_CONG_NO_CTIET_100";
                if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "531") store = "CPN_BC_CONG_NO_CTIET_530_1";
                //===========================================================
                string ma_cn_tt = "";
                // Joins the "ma" cell of every checked row in ds_cn, each followed by a slash, so
                // checked codes A and B give "A/B/". With nothing checked the string stays empty.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ds_cn.CheckedRows)
                {
                    ma_cn_tt = ma_cn_tt + row.Cells["ma"].Value.ToString() + "/";
                }
                // Holds the same eight values as para0 plus the joined code list. Only the 530
                // group of units sends this longer array.
                object[] pata = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, chu_y, kvuc.Value.ToString(), cn_tong, b_tct, ba_kieu, ma_cn_tt};
                
                // This check comes after the 530 check, but unit 230 is not in that group, so it
                // is queried with para0.
                if (nsd.ma_dvi == "230") store = "VTAI_BC_CONG_NO_CTIET";
                if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "531") // Lấy bảng kê chi tiết có theo cn
                {
                    dt = dbsql.Fdt_LKE(pata, store);
                }
                else
                {
                    dt = dbsql.Fdt_LKE(para0, store);
                }
                //=============================================
                string ngay_ht = "";
                double dkluong = 0, dc_chinh = 0, dc_chinh_tt = 0, dc_hx = 0, dphu_phi = 0, dcuoc_chinh = 0, dppnl = 0, dvat = 0, dphi = 0, ddthu = 0, dppnl_tn = 0, dppnl_qt = 0;
                double dc_chinh2 = 0, dphu_phi2 = 0, dtong_qt = 0, dphi_qt = 0, dvat_qt = 0, ddthu_qt = 0, dphi_qt2 = 0, dphi_qd = 0, ddtngoai = 0, dphi_qd10, dphi_qd110, dcc_bs, dcod = 0, dppnl_t;
                // Column totals are taken from the rows as returned, before any per-row adjustment
                // below. The summary figures in the header therefore keep the unadjusted sums.
                dkluong = bang.Fn_TIM_TONG(dt, "kluong");

                dc_chinh = bang.Fn_TIM_TONG(dt, "cuoc_chinh");

                dc_chinh_tt = bang.Fn_TIM_TONG(dt, "cuoc_chinh_tt");

                dc_hx = bang.Fn_TIM_TONG(dt, "cuoc_hx");

                dphu_phi = bang.Fn_TIM_TONG(dt, "phu_phi");

                dcuoc_chinh = bang.Fn_TIM_TONG(dt, "tong");

                dppnl = bang.Fn_TIM_TONG(dt, "ppnl");
                dvat = bang.Fn_TIM_TONG(dt, "vat");

                // Only the fee total is rounded at this point; the other sums keep their
                // fractional parts.
                dphi = Math.Round(bang.Fn_TIM_TONG(dt, "phi"));

                ddthu = bang.Fn_TIM_TONG(dt, "dthu");
                dppnl_tn = bang.Fn_TIM_TONG(dt, "ppnl_tn");
                dppnl_qt = bang.Fn_TIM_TONG(dt, "ppnl_qt");

                // dc_chinh2 is main charge plus ppnl plus surcharge, and dphu_phi2 is main charge
                // plus surcharge. They fill the tong_phi and tong_cc_pp header columns.
                dc_chinh2 = dc_chinh + dppnl + dphu_phi;
                dphu_phi2 = dc_chinh + dphu_phi;

                dtong_qt = bang.Fn_TIM_TONG(dt, "tong_cuoc_qt");
                dphi_qt = bang.Fn_TIM_TONG(dt, "p_phi_qt");
                dvat_qt = bang.Fn_TIM_TONG(dt, "vat_qt");
                ddthu_qt = bang.Fn_TIM_TONG(dt, "dthu_qt");
                dphi_qt2 = bang.Fn_TIM_TONG(dt, "tong_phi_qt");
                dphi_qd = bang.Fn_TIM_TONG(dt, "tong_phi_qd");
                dcod = bang.Fn_TIM_TONG(dt, "cod");

                // Ten percent of the tong_phi_qd total is rounded to a whole number with the
                // default to-even rounding, then added back. For example, 12,340 gives 1,234 and
                // 13,574.
                dphi_qd10 = Math.Round(dphi_qd * 0.1, 0);
                dphi_qd110 = dphi_qd + dphi_qd10;
                //==============================================================================
                dcc_bs = bang.Fn_TIM_TONG(dt, "cc_bs");
                // Splits the revenue total as if it were a base plus ten percent: dividing by 11
                // gives the added part. For example, 1,100,000 yields dppnl_t 100,000 and ddt_tren
                // 1,000,000, while ddtngoai starts as the whole revenue.
                dppnl_t = Math.Round(ddthu / 11, 0, MidpointRounding.AwayFromZero);
                ddtngoai = ddthu;
                double ddt_tren = ddthu - dppnl_t;
                // Unit 100 takes the added part from the rounded VAT total instead of the division
                // by 11.
                if (nsd.ma_dvi == "100")
                {
                    dppnl_t = Math.Round(dvat);
                    ddt_tren = ddthu - dppnl_t;
                }
                // For unit 689, the summed "tong" column is brought to ddt_tren by moving one unit
                // per row in the first rows. Example: ddt_tren 1,000 and a sum of 997.6 (rounded
                // to 998) give bu 2, so rows 0 and 1 each get +1 on tong and cuoc_chinh. If bu is
                // not below the row count, no row changes.
                if (nsd.ma_dvi == "689")
                {
                    if (dcuoc_chinh < ddt_tren)
                    {
                        int bu = (int)Math.Round(ddt_tren - Math.Round(dcuoc_chinh));
                        if (bu < dt.Rows.Count)
                        {
                            for (int i = 0; i < bu; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    // Each cell is rounded to a whole number before the step, so
                                    // any fraction is also dropped; the cell text must parse as a
                                    // double.
                                    dt.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["tong"].ToString())).ToString()) + 1;
                                    dt.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["cuoc_chinh"].ToString())).ToString()) + 1;
                                }
                                else
                                {
                                    i = bu;
                                }
                            }
                        }
                    }
                    // Mirror case: when the sum exceeds ddt_tren, the first bu rows each lose one
                    // on tong and cuoc_chinh.
                    if (dcuoc_chinh > ddt_tren)
                    {
                        int bu = (int)Math.Round(Math.Round(dcuoc_chinh) - ddt_tren);
                        if (bu < dt.Rows.Count)
                        {
                            for (int i = 0; i < bu; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    dt.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    dt.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else
                                {
                                    i = bu;
                                }
                            }
                        }
                    }
                }
                else if (nsd.ma_dvi == "141")
                {
                    // For unit 141, one unit per row is shifted between vat and ppnl, so the rows'
                    // VAT total moves toward dppnl_t while each row's vat plus ppnl stays the
                    // same. For example, dppnl_t 100,000 and a VAT total of 99,998 give bu 2. The
                    // cells go through int.Parse, so whole-number text is required, or the outer
                    // handler fires.
                    if (dvat < dppnl_t)
                    {
                        int bu = (int)Math.Round(dppnl_t - dvat);
                        if (bu < dt.Rows.Count)
                        {
                            for (int i = 0; i < bu; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    dt.Rows[i]["vat"] = int.Parse(dt.Rows[i]["vat"].ToString()) + 1;
                                    dt.Rows[i]["ppnl"] = int.Parse(dt.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = bu;
                                }
                            }
                        }

                    }
                    // Opposite direction: when the VAT total is above dppnl_t, one unit per row
                    // moves from vat to ppnl.
                    if (dvat > dppnl_t)
                    {
                        int bu = (int)Math.Round(dvat - dppnl_t);
                        if (bu < dt.Rows.Count)
                        {
                            for (int i = 0; i < bu; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    dt.Rows[i]["vat"] = int.Parse(dt.Rows[i]["vat"].ToString()) - 1;
                                    dt.Rows[i]["ppnl"] = int.Parse(dt.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = bu;
                                }
                            }
                        }
                    }
                }
                // This sum is taken after the adjustments, which leave cc_ppnl untouched.
                double db = bang.Fn_TIM_TONG(dt, "cc_ppnl");
                //==============================================================================
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows are renumbered from 1 in returned order. ngay_ht is read as yyyyMMdd
                    // text and rewritten as dd/MM/yyyy, so 20200315 becomes 15/03/2020; a value
                    // shorter than eight characters throws.
                    dt.Rows[i]["stt"] = i + 1;
                    ngay_ht = dt.Rows[i]["ngay_ht"].ToString();
                    dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);                    
                }
                // The detail table is copied and named BK, so the dataset carries the adjusted and
                // reformatted rows under that name.
                dt2 = dt.Copy();
                dt2.TableName = "BK";
                ds.Tables.Add(dt2);

                object[] pata_kh = new object[] { ma_kh.Text };
                DataTable dta = new DataTable();
                DataTable dtc = new DataTable();
                try
                {
                    // Fetches customer details for the header. A failure here, or while adding the
                    // columns, shows the error text and leaves the method without output.
                    dta = dbsql.Fdt_LKE(pata_kh, "CPN_MA_KH_CT");

                    // Columns 0 to 9 are common to both output modes. Later cells are written by
                    // position, so the order in which columns are added decides which value lands
                    // in which field.
                    dtc.TableName = "CH";
                    dtc.Columns.Add("ngay_d", Type.GetType("System.String"));
                    dtc.Columns.Add("ngay_c", Type.GetType("System.String"));
                    dtc.Columns.Add("ma_kh", Type.GetType("System.String"));
                    dtc.Columns.Add("ten_kh", Type.GetType("System.String"));
                    dtc.Columns.Add("dchi", Type.GetType("System.String"));
                    dtc.Columns.Add("ngay_bc", Type.GetType("System.String"));
                    dtc.Columns.Add("ten_cty", Type.GetType("System.String"));
                    dtc.Columns.Add("dchi_cty", Type.GetType("System.String"));
                    dtc.Columns.Add("ngaybc", Type.GetType("System.String"));

                    dtc.Columns.Add("ten_tat", Type.GetType("System.String"));
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); return; }
                // For Excel output the header gains columns 10 to 46, in the order the positional
                // writes below expect: kluong at 10 through tong_phi_chu at 46.
                if (b_kieu == "E")
                {
                    dtc.Columns.Add("kluong", Type.GetType("System.String"));
                    dtc.Columns.Add("cuoc_chinh", Type.GetType("System.String"));
                    dtc.Columns.Add("phu_phi", Type.GetType("System.String"));
                    dtc.Columns.Add("tong", Type.GetType("System.String"));
                    dtc.Columns.Add("ppnl", Type.GetType("System.String"));
                    dtc.Columns.Add("vat", Type.GetType("System.String"));
                    dtc.Columns.Add("dthu", Type.GetType("System.String"));
                    dtc.Columns.Add("mst", Type.GetType("System.String"));
                    dtc.Columns.Add("tong_phi", Type.GetType("System.String"));
                    dtc.Columns.Add("so_dt", Type.GetType("System.String"));
                    dtc.Columns.Add("tong_cc_pp", Type.GetType("System.String"));
                    dtc.Columns.Add("ppnl_tn", Type.GetType("System.String"));
                    dtc.Columns.Add("ppnl_qt", Type.GetType("System.String"));

                    dtc.Columns.Add("cuoc_chinh_tt", Type.GetType("System.String"));
                    dtc.Columns.Add("cuoc_hx", Type.GetType("System.String"));
                    dtc.Columns.Add("dthu_chu", Type.GetType("System.String"));//Số thành chữ số liệu doanh thu
                    dtc.Columns.Add("tong_cuoc_qt", Type.GetType("System.String"));
                    dtc.Columns.Add("p_phi_qt", Type.GetType("System.String"));
                    dtc.Columns.Add("vat_qt", Type.GetType("System.String"));
                    dtc.Columns.Add("dthu_qt", Type.GetType("System.String"));
                    dtc.Columns.Add("tong_phi_qt", Type.GetType("System.String"));
                    dtc.Columns.Add("tong_phi_qd", Type.GetType("System.String"));
                    dtc.Columns.Add("tong_vat_xl", Type.GetType("System.String"));//Tổng phí quốc tế + 10%
                    dtc.Columns.Add("tong_dt_xl", Type.GetType("System.String"));//Doanh thu quốc tế + 10%
                    dtc.Columns.Add("tong_cc_bs", Type.GetType("System.String"));//Tổng cước bưu sinh	(Tổng cước quốc tế)
                    dtc.Columns.Add("dt_lam_tron", Type.GetType("System.String"));
                    dtc.Columns.Add("phi_lam_tron", Type.GetType("System.String"));
                    dtc.Columns.Add("vat_lam_tron", Type.GetType("System.String"));
                    dtc.Columns.Add("dt_lam_tron_chu", Type.GetType("System.String"));
                    dtc.Columns.Add("tong_cc_ppnl", Type.GetType("System.String"));

                    dtc.Columns.Add("lien_he", Type.GetType("System.String"));
                    dtc.Columns.Add("cod", Type.GetType("System.String"));
                    dtc.Columns.Add("phi", Type.GetType("System.String"));
                    dtc.Columns.Add("dchi_lh", Type.GetType("System.String"));
                    dtc.Columns.Add("tong_dt_cod", Type.GetType("System.String"));//Tong doanh thu không cod
                    dtc.Columns.Add("tong_dt_cod_chu", Type.GetType("System.String"));//Doanh thu thanh chu khong cod
                    dtc.Columns.Add("tong_phi_chu", Type.GetType("System.String"));
                }
                else
                {
                    // The report-viewer header needs only six extra columns, at positions 10 to
                    // 15.
                    dtc.Columns.Add("mst", Type.GetType("System.String"));
                    dtc.Columns.Add("so_dt", Type.GetType("System.String"));
                    dtc.Columns.Add("lien_he", Type.GetType("System.String"));
                    dtc.Columns.Add("tong_vat_xl", Type.GetType("System.String"));
                    dtc.Columns.Add("tong_dt_xl", Type.GetType("System.String"));
                    dtc.Columns.Add("dthu_chu", Type.GetType("System.String"));
                }

                // The header table holds exactly one row, which every write below targets.
                dtc.Rows.Add();
                if (b_kieu == "E")
                {
                    // The writes are grouped in separate try blocks with empty handlers. A failure
                    // inside one group leaves the rest of that group's cells empty, but later
                    // groups still run.
                    try
                    {
                        dtc.Rows[0][10] = chuyen.SO_CSO(dkluong, 1);
                        dtc.Rows[0][11] = chuyen.SO_CSO(dc_chinh, 1);
                        dtc.Rows[0][12] = chuyen.SO_CSO(dphu_phi, 1);
                        dtc.Rows[0][13] = chuyen.SO_CSO(dcuoc_chinh, 1);
                        dtc.Rows[0][14] = chuyen.SO_CSO(dppnl, 1);
                        dtc.Rows[0][15] = chuyen.SO_CSO(dvat, 1);
                        dtc.Rows[0][16] = chuyen.SO_CSO(ddthu, 1);
                    }
                    catch { }
                    try
                    {
                        // Customer fields fall back to empty text when CPN_MA_KH_CT returned no
                        // row.
                        dtc.Rows[0][17] = dta.Rows.Count > 0 ? dta.Rows[0]["mst"].ToString() : "";
                        dtc.Rows[0][18] = chuyen.SO_CSO(dc_chinh2, 1);
                        dtc.Rows[0][19] = dta.Rows.Count > 0 ? dta.Rows[0]["so_dt"].ToString() : "";
                        dtc.Rows[0][20] = chuyen.SO_CSO(dphu_phi2, 1);
                        dtc.Rows[0][21] = chuyen.SO_CSO(dppnl_tn, 1);
                        dtc.Rows[0][22] = chuyen.SO_CSO(dppnl_qt, 1);

                        dtc.Rows[0][23] = chuyen.SO_CSO(dc_chinh_tt, 1);
                        dtc.Rows[0][24] = chuyen.SO_CSO(dc_hx, 1);
                        // The revenue total is also written out in words through chuyen.Fs_SO_CHU,
                        // with "VND" and "đồng".
                        dtc.Rows[0][25] = chuyen.Fs_SO_CHU("VND", ddthu.ToString(), "đồng");
                    }
                    catch { }
                    try
                    {
                        // The international totals pass 2 as the second SO_CSO argument, where the
                        // other figures pass 1.
                        dtc.Rows[0][26] = chuyen.SO_CSO(dtong_qt, 2);
                        dtc.Rows[0][27] = chuyen.SO_CSO(dphi_qt, 2);
                        dtc.Rows[0][28] = chuyen.SO_CSO(dvat_qt, 2);
                        dtc.Rows[0][29] = chuyen.SO_CSO(ddthu_qt, 2);
                        dtc.Rows[0][30] = chuyen.SO_CSO(dphi_qt2, 2);
                        dtc.Rows[0][31] = chuyen.SO_CSO(dphi_qd, 1);
                        dtc.Rows[0][32] = chuyen.SO_CSO(dphi_qd10, 1);
                        dtc.Rows[0][33] = chuyen.SO_CSO(dphi_qd110, 1);
                        dtc.Rows[0][34] = chuyen.SO_CSO(dcc_bs, 1);
                        // Columns 35 to 37 hold ddtngoai, ddt_tren and dppnl_t from the split
                        // above. Column 35 is written again below after a possible override.
                        dtc.Rows[0][35] = chuyen.SO_CSO(ddtngoai, 1);
                        dtc.Rows[0][36] = chuyen.SO_CSO(ddt_tren, 1);
                        dtc.Rows[0][37] = chuyen.SO_CSO(dppnl_t, 1);
                        // For units 680, 682, 170 and 530 to 535, ddtngoai is rebuilt as the main
                        // charge total plus its rounded ten percent, so 1,000,000 becomes
                        // 1,100,000. The amount in words at column 38 follows the new figure.
                        if (nsd.ma_dvi == "680" || nsd.ma_dvi == "682" || nsd.ma_dvi == "170")
                        {
                            ddtngoai = dcuoc_chinh + Math.Round(dcuoc_chinh * 0.1);
                        }
                        if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535")
                        {
                            ddtngoai = dcuoc_chinh + Math.Round(dcuoc_chinh * 0.1);
                        }
                        
                        dtc.Rows[0][35] = chuyen.SO_CSO(ddtngoai, 1);
                        dtc.Rows[0][38] = chuyen.Fs_SO_CHU("VND", ddtngoai.ToString(), "đồng");
                        dtc.Rows[0][39] = chuyen.SO_CSO(db, 1);
                        dtc.Rows[0][40] = dta.Rows.Count > 0 ? dta.Rows[0]["lien_he"].ToString() : "";
                        // The COD and fee totals are stored as raw numbers, which the string
                        // columns hold in their default text form.
                        dtc.Rows[0][41] = dcod;
                        dtc.Rows[0][42] = dphi;
                    }
                    catch { }
                    try
                    {
                        dtc.Rows[0][43] = dta.Rows.Count > 0 ? dta.Rows[0]["dchi_lh"].ToString() : "";
                        // Revenue minus COD, written as a number and in words. For example,
                        // 5,000,000 revenue with 1,200,000 COD gives 3,800,000.
                        dtc.Rows[0][44] = chuyen.SO_CSO(ddthu - dcod, 1);
                        dtc.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (ddthu - dcod).ToString(), "đồng");
                        // Writes dc_chinh2 plus ten percent in words, without rounding.
                        dtc.Rows[0][46] = chuyen.Fs_SO_CHU("VND", (dc_chinh2 + dc_chinh2 * 0.1).ToString(), "đồng");
                    }
                    catch { }
                }
                else //ecxel không sử dụng 
                {
                    // These lines sit outside any inner try. If no customer row came back, they
                    // throw and the outer handler's message is shown.
                    dtc.Rows[0][10] = dta.Rows[0]["mst"].ToString();
                    dtc.Rows[0][11] = dta.Rows[0]["so_dt"].ToString();
                    dtc.Rows[0][12] = dta.Rows[0]["lien_he"].ToString();

                    dtc.Rows[0][13] = chuyen.SO_CSO(dphi_qd10, 1);
                    dtc.Rows[0][14] = chuyen.SO_CSO(dphi_qd110, 1);
                    dtc.Rows[0][15] = chuyen.Fs_SO_CHU("VND", ddthu.ToString(), "đồng");
                }
                // Columns 0 to 2 are filled in both modes, after the mode-specific part.
                dtc.Rows[0][0] = ngay_d.Text;
                dtc.Rows[0][1] = ngay_c.Text;
                dtc.Rows[0][2] = ma_kh.Text;
                try
                {
                    // Units 740/741 and 760/761 get labelled name, address and tax-code lines;
                    // other units get the bare name and address. The unit branches below also
                    // replace the ngay_d cell with a period sentence, overwriting the start date
                    // written to column 0.
                    if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741")
                    {
                        dtc.Rows[0][3] = "Tên khách hàng (Customer's name): " + dta.Rows[0]["ten"].ToString();

                        dtc.Rows[0][4] = "Địa chỉ (Address): " + dta.Rows[0]["dchi"].ToString();

                        dtc.Rows[0]["mst"] = "Mã số thuế /Tax code: " + dta.Rows[0]["mst"].ToString();

                        dtc.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if (nsd.ma_dvi == "760" || nsd.ma_dvi == "761")
                    {
                        dtc.Rows[0][3] = "Kính gửi:" + dta.Rows[0]["ten"].ToString();
                        dtc.Rows[0][4] = "Địa chỉ:" + dta.Rows[0]["dchi"].ToString();
                        dtc.Rows[0]["mst"] = "MST:" + dta.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        dtc.Rows[0][3] = dta.Rows[0]["ten"].ToString();
                        dtc.Rows[0][4] = dta.Rows[0]["dchi"].ToString();
                    }
                    if (nsd.ma_dvi == "170" || nsd.ma_dvi == "171")
                    {
                        dtc.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182")
                    {
                        dtc.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (nsd.ma_dvi == "760" || nsd.ma_dvi == "761")
                    {
                        dtc.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }
                        // Writes today's date. It is skipped when the customer row is missing,
                        // because every branch above reads that row and throws first.
                        dtc.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }
                // Unit 320 replaces the report date with a spelled-out day, month and year phrase.
                if (nsd.ma_dvi == "320")
                {
                    dtc.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                try
                {
                    // Company name and address come from the session. Column 9 takes the
                    // customer's short name and stays empty when no customer row exists.
                    dtc.Rows[0][6] = nsd.ten_dvi;
                    dtc.Rows[0][7] = nsd.dchi_dvi;
                    dtc.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    dtc.Rows[0][9] = dta.Rows[0]["ten_tat"].ToString();
                }
                catch { }
                dtc.AcceptChanges();
                ds.Tables.Add(dtc);

                string st_bc = "cong_no";
                try
                {
                    // The layout name is looked up through PBP_KIEU_BC with the key "DT_KH_CT". On
                    // any failure it stays "cong_no".
                    DataTable dta_tendv = dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    st_bc = dta_tendv.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                try
                {
                    //xu ly them mẫu
                    string truong_hop = dr_mau.SelectedIndex.ToString();
                    // A non-zero template choice in dr_mau appends "_" and its index, so index 2
                    // turns "cong_no" into "cong_no_2". The same base name picks both the .xml and
                    // the .rpt file.
                    if (truong_hop != "0")
                    {
                        st_bc = st_bc + "_" + truong_hop;
                    }
                }
                catch { }

                //================================================================================
                string fileName = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        float paper_width = 0, top_margin = 0, left_margin = 0, crs_rows = 0;

                        try
                        {
                            // Page width, top margin and left margin are read from session fields
                            // in this order. The first field that fails to parse, and every one
                            // after it, stays 0.
                            paper_width = float.Parse(nsd.ten_db);
                            top_margin = float.Parse(nsd.ten_dbo);
                            left_margin = float.Parse(nsd.ip);
                        }
                        catch
                        {

                        }
                        try
                        {
                            // The logo file name comes from the session, except for two layout
                            // names that use fixed images.
                            string ten_logo = nsd.ten_sv; 
                            //------------------------------------------------------
                            if (st_bc == "DT_KH_CT_231_1") ten_logo = "az.png";
                            if (st_bc == "DT_KH_CT_101_1") ten_logo = "TDT.png";
                            //------------------------------------------------------
                            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "531")
                            {
                                // Units 530, 531, 533, 534 and 535 pass 20 for crs_rows; all
                                // others pass 0.
                                crs_rows = 20;
                            }
                            // Unit 531 gets crs_rows 20 but goes through InputExcel, while 530,
                            // 533, 534 and 535 use InputExcel_goc. Both are given "output/" and
                            // return the file name through fileName.
                            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535")
                                c_excelmau.InputExcel_goc(ds, st_bc + ".xml", "output/", ref fileName, ten_logo, paper_width, top_margin, left_margin, crs_rows);
                            else
                                c_excelmau.InputExcel(ds, st_bc + ".xml", "output/", ref fileName, ten_logo, paper_width, top_margin, left_margin, crs_rows);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Non-Excel output opens a BC_KT form over the same dataset with the .rpt
                    // layout.
                    BC_KT fPort = new BC_KT(ds, st_bc + ".rpt", "");
                    fPort.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }

        /// <summary>
        /// Partner version of the statement: it queries CPN_BC_CONG_NO_CTIET_DTAC_1 with the date
        /// range, partner code and dvu, and numbers and reformats the rows as cong_no_2020 does. It
        /// then builds a seven-column header and exports or shows the result. No totals or rounding
        /// corrections are computed here.
        /// </summary>
        void cong_no_dtac(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();

            object[] pata = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text, dvu.Text };

            string ngay_ht = "";
            try
            {
                // A failed query shows the error text and returns before any output.
                dt = dbsql.Fdt_LKE(pata, "CPN_BC_CONG_NO_CTIET_DTAC_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // ghi lại ngày xuất file
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Applies the same yyyyMMdd to dd/MM/yyyy rewrite. This loop has no surrounding
                // handler in this method, so an exception from a short date value leaves the
                // method.
                dt.Rows[i]["stt"] = i + 1;
                ngay_ht = dt.Rows[i]["ngay_ht"].ToString();
                dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);

            }
            dt2 = dt.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            //=============================================
            if (ma_dtac.Text == "")
            {
                // The partner code is checked only after the query has run. With an empty code the
                // message is shown and nothing is exported.
                MessageBox.Show("Nhập mã đối tác");
            }
            else
            {

                try
                {
                    object[] pata_dtac = new object[] { ma_dtac.Text };
                    DataTable dta = new DataTable();
                    // Partner details come from CPN_MA_KH_CTIET. If no row returns, the name and
                    // address cells stay empty through the inner handler.
                    dta = dbsql.Fdt_LKE(pata_dtac, "CPN_MA_KH_CTIET");
                    DataTable dtc = new DataTable();

                    dtc.Columns.Add("ngay_d", Type.GetType("System.String"));
                    dtc.Columns.Add("ngay_c", Type.GetType("System.String"));
                    dtc.Columns.Add("ma_kh", Type.GetType("System.String"));
                    dtc.Columns.Add("ten_kh", Type.GetType("System.String"));
                    dtc.Columns.Add("dchi", Type.GetType("System.String"));
                    dtc.Columns.Add("ngay_bc", Type.GetType("System.String"));
                    dtc.Columns.Add("ten_cty", Type.GetType("System.String"));
                    dtc.Rows.Add();
                    dtc.Rows[0][0] = ngay_d.Text;
                    dtc.Rows[0][1] = ngay_c.Text;
                    dtc.Rows[0][2] = ma_dtac.Text;
                    try
                    {
                        dtc.Rows[0][3] = dta.Rows[0]["ten"].ToString();
                        dtc.Rows[0][4] = dta.Rows[0]["dchi"].ToString();
                    }
                    catch { }
                    // Header cells 5 and 6 hold today's date and the unit name from the session.
                    dtc.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");

                    se.se_nsd nsd = se.Fse_KTRA();
                    dtc.Rows[0][6] = nsd.ten_dvi;

                    dtc.AcceptChanges();
                    // The table is named CH after it is filled, the same header name cong_no_2020
                    // uses.
                    dtc.TableName = "CH";
                    ds.Tables.Add(dtc);

                    string st_bc = "cong_no_dtac";
                    try
                    {
                        // The layout name is looked up with the key "CONG_NO_DTAC", falling back
                        // to "cong_no_dtac". Unlike cong_no_2020, no template index is appended.
                        DataTable dta_tendv = dbsql.Fdt_LKE("CONG_NO_DTAC", "PBP_KIEU_BC");
                        st_bc = dta_tendv.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {
                    }
                    //================================================================================
                    string fileName = "";
                    if (b_kieu == "E")
                    {
                        try
                        {
                            float paper_width = 0, top_margin = 0;

                            try
                            {
                                // Only width and top margin are read here; left margin and
                                // crs_rows are passed as 0.
                                paper_width = float.Parse(nsd.ten_db);
                                top_margin = float.Parse(nsd.ten_dbo);
                            }
                            catch
                            {

                            }
                            c_excelmau.InputExcel(ds, st_bc + ".xml", "output/", ref fileName, nsd.ten_sv, paper_width, top_margin, 0, 0);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        BC_KT fPort = new BC_KT(ds, st_bc + ".rpt", "");
                        fPort.Show();
                    }


                }
                catch (Exception ex)
                {
                    // Any error while building or exporting the header shows its message text.
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
