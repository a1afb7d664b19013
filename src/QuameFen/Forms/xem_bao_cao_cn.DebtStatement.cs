/*
 * Builds a debt statement for the customer in ma_kh over the dates in ngay_d and ngay_c. It then
 * either writes the statement to an Excel file from an XML template or shows it in a BC_KT form
 * with an .rpt template. cong_no picks a stored procedure from nsd.ma_dvi, loads the detail rows
 * and sums their columns with bang.Fn_TIM_TONG. For some ma_dvi values it also shifts row amounts
 * by one unit so the row sums meet a rounded target. The rows become table BK and a single header
 * row becomes table CH, both in one DataSet handed to the output step. b_kieu "E" selects both the
 * wider header layout and the Excel path.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : Cthuvien.fnhap
    {
         /// <summary>
         /// Most CH header cells are written by column index rather than name, so the order of the
         /// Columns.Add calls must stay in step with those indexes. Index 10 means kluong in the
         /// "E" layout and mst in the other layout.
         /// </summary>
         void cong_no(string b_kieu)
         {
             try
             {
                 DataSet ds = new DataSet();
                 DataTable ds_kcao = new DataTable();
                 se.se_nsd nsd = se.Fse_KTRA();
                 // The three checkboxes become positional procedure arguments. chk_tt and
                 // chk_khtong give "0" or "1", and chk_tct gives "K" or "C", so the order of the
                 // values in name_pro matters.
                 string b_tt = "0";
                 if (chk_tt.Checked)
                     b_tt = "1";
                 string b_khtong = "0";
                 if (chk_khtong.Checked)
                     b_khtong = "1";
                 string b_tct = "K";
                 if (chk_tct.Checked)
                     b_tct = "C";
                 // b_cong_no stays "K" unless m_ten_bao_cao is cong_no_ps ("C") or cong_no_treo
                 // ("T"); a name can match at most one of them.
                 string b_cong_no = "K";
                if (m_ten_bao_cao == "cong_no_ps") b_cong_no = "C";
                if (m_ten_bao_cao == "cong_no_treo") b_cong_no = "T";
                object[] name_pro = new object[] {chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),
                    ma_kh.Text,b_tt,kvuc.Value.ToString(),b_khtong,b_tct,b_cong_no};
                // Each later matching check overrides ten_sp, and the ma_dvi "230" check further
                // down overrides it last. For example, ma_dvi "531" gives
                // CPN_BC_CONG_NO_CTIET_530_1, and "680" changes the name only when dr_mau has
                // index 1 selected.
                string ten_sp = "CPN_BC_CONG_NO_CTIET";
                if (nsd.ma_dvi == "680")
                {
                    if (dr_mau.SelectedIndex.ToString() == "1")
                    {
                            ten_sp = "CPN_BC_CONG_NO_CTIET_680";
                    }
                }
                if (nsd.ma_dvi == "250")
                    ten_sp = "CPN_BC_CONG_NO_CTIET_250";
                if (nsd.ma_dvi == "100")
                        ten_sp = "CPN_BC_CONG_NO_CTIET_100";
                if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi=="531")
                    ten_sp = "CPN_BC_CONG_NO_CTIET_530_1";
              

                // Joins the ma cell of every checked ds_cn row, each followed by a slash, so
                // checked rows A and B give "A/B/". With nothing checked the value stays empty.
                string b_ma_cn = "";
                foreach (UltraGridRow dr_node in ds_cn.CheckedRows)
                {
                    b_ma_cn = b_ma_cn + dr_node.Cells["ma"].Value.ToString()+"/";
                }

                 // name_pro1 repeats name_pro and appends b_ma_cn as a ninth argument.
                 object[] name_pro1 = new object[] {chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),
                    ma_kh.Text,b_tt,kvuc.Value.ToString(),b_khtong,b_tct,b_cong_no,b_ma_cn};
                if (nsd.ma_dvi == "230")
                    ten_sp = "VTAI_BC_CONG_NO_CTIET";

                // Only the 530, 531, 533, 534 and 535 group calls its procedure with the
                // nine-argument list; every other ma_dvi sends the eight arguments in name_pro.
                if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi=="531")
                {
                    ds_kcao = dbsql.Fdt_LKE(name_pro1, ten_sp);
                }
                else
                {
                    ds_kcao = dbsql.Fdt_LKE(name_pro, ten_sp);
                }
                


                string sNgay = "";
                double tong_kluong = 0;
                double tong_cuoc = 0;
                double tong_cuoc_tt = 0;
                double tong_cuoc_chu = 0;
                double tong_phu_phi = 0;
                double tong_tien = 0;
                double tong_ppnl = 0;
                double tong_vat = 0,tongle = 0;
                double tong_dthu = 0;
                double tong_ppnl_tn = 0;
                double tong_ppnl_qt = 0;
                double tong_tien_inbt = 0;
                double tong_tienbt = 0;
                double tong_tienbttt = 0;
                double tong_ppbtt = 0;
                double tong_ppbt = 0;
                double tong_vatqt = 0;
                double tong_dthuqt = 0;
                double tong_pqd = 0;
                double tong_cod = 0;
                double vat_inbt=0;
                double cc_bs = 0;
                double dt_thutucoc = 0;
                double tong_vat_bs = 0;
                double phi_lam_tron = 0,tong_cuoc_sau_thue=0;

                // Every total except tong_tien_inbt, tong_tienbt, tong_vat_bs, tong_cuoc_sau_thue,
                // tongle and phi_lam_tron is a plain column sum of the returned table. Those six
                // are derived from the sums below.
                tong_kluong = bang.Fn_TIM_TONG(ds_kcao, "kluong");
                tong_cuoc = bang.Fn_TIM_TONG(ds_kcao, "cuoc_chinh");
                tong_cuoc_tt = bang.Fn_TIM_TONG(ds_kcao, "cuoc_chinh_tt");
                tong_cuoc_chu = bang.Fn_TIM_TONG(ds_kcao, "cuoc_hx");
                tong_phu_phi = bang.Fn_TIM_TONG(ds_kcao, "phu_phi");
                tong_tien = bang.Fn_TIM_TONG(ds_kcao, "tong");
                tong_ppnl = bang.Fn_TIM_TONG(ds_kcao, "ppnl");
                tong_vat = bang.Fn_TIM_TONG(ds_kcao, "vat");
                // vat_inbt is the sum of the phi column rounded to a whole number.
                vat_inbt = Math.Round(bang.Fn_TIM_TONG(ds_kcao, "phi"));
                tong_dthu = bang.Fn_TIM_TONG(ds_kcao, "dthu");
                tong_ppnl_tn = bang.Fn_TIM_TONG(ds_kcao, "ppnl_tn");
                tong_ppnl_qt = bang.Fn_TIM_TONG(ds_kcao, "ppnl_qt");
                // tong_tien_inbt adds ppnl to cuoc_chinh plus phu_phi, while tong_tienbt leaves
                // ppnl out.
                tong_tien_inbt = tong_cuoc + tong_ppnl + tong_phu_phi;
                tong_tienbt = tong_cuoc + tong_phu_phi;
                tong_tienbttt = bang.Fn_TIM_TONG(ds_kcao, "tong_cuoc_qt");
                tong_ppbtt = bang.Fn_TIM_TONG(ds_kcao, "p_phi_qt");
                tong_vatqt = bang.Fn_TIM_TONG(ds_kcao, "vat_qt");
                tong_dthuqt = bang.Fn_TIM_TONG(ds_kcao, "dthu_qt");
                tong_ppbt = bang.Fn_TIM_TONG(ds_kcao, "tong_phi_qt");
                tong_pqd = bang.Fn_TIM_TONG(ds_kcao, "tong_phi_qd");
              

                tong_cod = bang.Fn_TIM_TONG(ds_kcao, "cod");
                // Math.Round with zero digits rounds halves to even. For example, tong_pqd 12345
                // gives 1234.5, which rounds to 1234, so tong_cuoc_sau_thue becomes 13579.
                tong_vat_bs = Math.Round(tong_pqd * 0.1, 0);
                tong_cuoc_sau_thue = tong_pqd + tong_vat_bs;
                cc_bs = bang.Fn_TIM_TONG(ds_kcao, "cc_bs");
                // dt_thutucoc starts as the revenue sum and is replaced later for some ma_dvi
                // values before it is written out.
                dt_thutucoc = tong_dthu;
                // The revenue sum is split into tongle, which is one eleventh rounded with halves
                // away from zero, and phi_lam_tron, which is the remainder. For example, tong_dthu
                // 110005 gives 10000.45, so tongle is 10000 and phi_lam_tron is 100005.
                tongle = Math.Round(tong_dthu / 11, 0, MidpointRounding.AwayFromZero);
                phi_lam_tron = tong_dthu - tongle;

                // For ma_dvi "100", tongle is the rounded vat sum instead, and the remainder is
                // recomputed from it.
                if (nsd.ma_dvi == "100")
                {
                    tongle =  Math.Round(tong_vat);
                    phi_lam_tron = tong_dthu - tongle;
                }

                // For "689", the rounded gap between tong_tien and phi_lam_tron becomes a count
                // sl, and the first sl rows each move one unit toward closing it. Rows change only
                // when sl is below the row count. For example, tong_tien 99998 against
                // phi_lam_tron 100000 gives sl 2, so rows 0 and 1 get tong and cuoc_chinh raised
                // by 1.
                if (nsd.ma_dvi == "689" )
                {
                    if (tong_tien < phi_lam_tron)
                    {
                        int sl = (int)Math.Round(phi_lam_tron - Math.Round(tong_tien));

                        if (sl < ds_kcao.Rows.Count)
                        {
                            for (int i = 0; i < sl; i++)
                            {
                                if (i < ds_kcao.Rows.Count)
                                {
                                    // Each cell is first rounded to a whole number, converted
                                    // through its string form to int and then incremented, so
                                    // fractional parts are dropped before the adjustment.
                                    ds_kcao.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(ds_kcao.Rows[i]["tong"].ToString())).ToString()) + 1;
                                    ds_kcao.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(ds_kcao.Rows[i]["cuoc_chinh"].ToString())).ToString()) + 1;

                                }
                                else
                                {
                                    i = sl;
                                }
                            }
                        }
                    }
                    // This is the mirror case, where the first sl rows lose one unit each in tong
                    // and cuoc_chinh.
                    if (tong_tien > phi_lam_tron)
                    {
                        int sl = (int)Math.Round(Math.Round(tong_tien) - phi_lam_tron);
                        if (sl < ds_kcao.Rows.Count)
                        {
                            for (int i = 0; i < sl; i++)
                            {
                                if (i < ds_kcao.Rows.Count)
                                {
                                    ds_kcao.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(ds_kcao.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    ds_kcao.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(ds_kcao.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else
                                {
                                    i = sl;
                                }
                            }
                        }
                    }
                }
                else if (nsd.ma_dvi == "141" )
                {
                    if (tong_vat < tongle)
                    {
                        int sl = (int)Math.Round(tongle - tong_vat);

                        if (sl < ds_kcao.Rows.Count)
                        {
                            for (int i = 0; i < sl; i++)
                            {
                                if (i < ds_kcao.Rows.Count)
                                {
                                    ds_kcao.Rows[i]["vat"] = int.Parse(ds_kcao.Rows[i]["vat"].ToString()) + 1;
                                    ds_kcao.Rows[i]["ppnl"] = int.Parse(ds_kcao.Rows[i]["ppnl"].ToString()) - 1;

                                }
                                else
                                {
                                    i = sl;
                                }
                            }
                        }
                    }
                    // When the vat sum exceeds tongle, the first sl rows move one unit from vat
                    // back to ppnl.
                    if (tong_vat > tongle)
                    {
                        int sl = (int)Math.Round(tong_vat - tongle);
                        if (sl < ds_kcao.Rows.Count)
                        {
                            for (int i = 0; i < sl; i++)
                            {
                                if (i < ds_kcao.Rows.Count)
                                {
                                    ds_kcao.Rows[i]["vat"] = int.Parse(ds_kcao.Rows[i]["vat"].ToString()) - 1;
                                    ds_kcao.Rows[i]["ppnl"] = int.Parse(ds_kcao.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = sl;
                                }
                            }
                        }
                    }
                }
                // This is summed after the row adjustments, although neither adjustment touches
                // cc_ppnl. The totals summed earlier are not recomputed, so the header keeps the
                // figures from before the adjustments.
                double phi_ppnl_tong = bang.Fn_TIM_TONG(ds_kcao, "cc_ppnl");
                // Rows are numbered from 1. ngay_ht is read as yyyyMMdd and rewritten as
                // dd/MM/yyyy, so a value shorter than eight characters throws and ends in the
                // no-data message below.
                for (int i = 0; i < ds_kcao.Rows.Count; i++)
                {
                    ds_kcao.Rows[i]["stt"] = i + 1;
                    sNgay = ds_kcao.Rows[i]["ngay_ht"].ToString();

                    ds_kcao.Rows[i]["ngay_ht"] = sNgay.Substring(6, 2) + "/" + sNgay.Substring(4, 2) + "/" + sNgay.Substring(0, 4);
                }

                // BK is a copy taken after all row edits, so it carries the adjusted amounts and
                // reformatted dates.
                DataTable dtTong;
                dtTong = ds_kcao.Copy();
                dtTong.TableName = "BK";
                ds.Tables.Add(dtTong);

                // Customer details for the header come from CPN_MA_KH_CT. dt_kh may hold no rows,
                // and the "E" cells guard for that case.
                object[] name = new object[] { ma_kh.Text };
                DataTable dt_kh = new DataTable();
                DataTable dt_khcu = new DataTable();
                
                    try
                    {
                        dt_kh = dbsql.Fdt_LKE(name, "CPN_MA_KH_CT");
                       

                        // These ten columns occupy indexes 0 to 9 in both layouts: dates, customer
                        // code, name, address, report date, company name, company address, period
                        // text and ten_tat.
                        dt_khcu.TableName = "CH";
                        dt_khcu.Columns.Add("ngay_d", typeof(string));
                        dt_khcu.Columns.Add("ngay_c", typeof(string));
                        dt_khcu.Columns.Add("ma_kh", typeof(string));
                        dt_khcu.Columns.Add("ten_kh", typeof(string));
                        dt_khcu.Columns.Add("dchi", typeof(string));
                        dt_khcu.Columns.Add("ngay_bc", typeof(string));
                        dt_khcu.Columns.Add("ten_cty", typeof(string));
                        dt_khcu.Columns.Add("dchi_cty", typeof(string));
                        dt_khcu.Columns.Add("ngaybc", typeof(string));
                        
                dt_khcu.Columns.Add("ten_tat", typeof(string));
                    }
                    catch (Exception ex)
                    {
                        // If the customer lookup or the table setup fails, the report is abandoned
                        // after showing the exception message.
                        MessageBox.Show(ex.Message); return;
                    }
                    // The "E" layout adds 37 columns at indexes 10 to 46. Several cells hold
                    // values other than their names suggest: tong_phi gets tong_tien_inbt,
                    // tong_cc_pp gets tong_tienbt, tong_vat_xl gets tong_vat_bs, tong_dt_xl gets
                    // tong_cuoc_sau_thue and vat_lam_tron gets tongle.
                    if (b_kieu == "E")
                    {
                        dt_khcu.Columns.Add("kluong", typeof(string));
                        dt_khcu.Columns.Add("cuoc_chinh", typeof(string));
                        dt_khcu.Columns.Add("phu_phi", typeof(string));
                       dt_khcu.Columns.Add("tong", typeof(string)); 
                        dt_khcu.Columns.Add("ppnl", typeof(string));
                        dt_khcu.Columns.Add("vat", typeof(string));
                        dt_khcu.Columns.Add("dthu", typeof(string));
                        dt_khcu.Columns.Add("mst", typeof(string));
                        dt_khcu.Columns.Add("tong_phi", typeof(string));
                        dt_khcu.Columns.Add("so_dt", typeof(string));
                        dt_khcu.Columns.Add("tong_cc_pp", typeof(string));
                        dt_khcu.Columns.Add("ppnl_tn", typeof(string));
                        dt_khcu.Columns.Add("ppnl_qt", typeof(string));
                        dt_khcu.Columns.Add("cuoc_chinh_tt", typeof(string));
                        dt_khcu.Columns.Add("cuoc_hx", typeof(string));
                        dt_khcu.Columns.Add("dthu_chu", typeof(string));
                       dt_khcu.Columns.Add("tong_cuoc_qt", typeof(string));
                        dt_khcu.Columns.Add("p_phi_qt", typeof(string));
                        dt_khcu.Columns.Add("vat_qt", typeof(string));
                        dt_khcu.Columns.Add("dthu_qt", typeof(string));
                        dt_khcu.Columns.Add("tong_phi_qt", typeof(string));
                        dt_khcu.Columns.Add("tong_phi_qd", typeof(string));

                       dt_khcu.Columns.Add("tong_vat_xl", typeof(string));
                        dt_khcu.Columns.Add("tong_dt_xl", typeof(string));
                        dt_khcu.Columns.Add("tong_cc_bs", typeof(string));
                       dt_khcu.Columns.Add("dt_lam_tron", typeof(string));

                        dt_khcu.Columns.Add("phi_lam_tron", typeof(string));
                        dt_khcu.Columns.Add("vat_lam_tron", typeof(string));
                        dt_khcu.Columns.Add("dt_lam_tron_chu", typeof(string));                      
                        dt_khcu.Columns.Add("tong_cc_ppnl", typeof(string));

                       dt_khcu.Columns.Add("lien_he", typeof(string));
                        dt_khcu.Columns.Add("cod", typeof(string));
                        dt_khcu.Columns.Add("phi", typeof(string)); 
                        dt_khcu.Columns.Add("dchi_lh", typeof(string));
                        dt_khcu.Columns.Add("tong_dt_cod", typeof(string));

                       dt_khcu.Columns.Add("tong_dt_cod_chu", typeof(string));
                        dt_khcu.Columns.Add("tong_phi_chu", typeof(string));                        
                    }
                    else
                    {
                        dt_khcu.Columns.Add("mst", typeof(string));
                        dt_khcu.Columns.Add("so_dt", typeof(string));
                        dt_khcu.Columns.Add("lien_he", typeof(string));
                        dt_khcu.Columns.Add("tong_vat_xl", typeof(string));
                        dt_khcu.Columns.Add("tong_dt_xl", typeof(string));
                        dt_khcu.Columns.Add("dthu_chu", typeof(string));                      
                    }

                    // CH always holds exactly one row, which all later writes address as Rows[0].
                    dt_khcu.Rows.Add();
               
                    if (b_kieu == "E")
                    {
                        // Each try block fails on its own. An exception stops the rest of that
                        // block's assignments, leaving those cells empty, but the following blocks
                        // still run.
                        try
                        {
                            dt_khcu.Rows[0][10] = chuyen.SO_CSO(tong_kluong, 1);
                        dt_khcu.Rows[0][11] = chuyen.SO_CSO(tong_cuoc, 1);
                        dt_khcu.Rows[0][12] = chuyen.SO_CSO(tong_phu_phi, 1);
                        dt_khcu.Rows[0][13] = chuyen.SO_CSO(tong_tien, 1);
                        dt_khcu.Rows[0][14] = chuyen.SO_CSO(tong_ppnl, 1);
                        dt_khcu.Rows[0][15] = chuyen.SO_CSO(tong_vat, 1);
                        dt_khcu.Rows[0][16] = chuyen.SO_CSO(tong_dthu, 1);
                        }
                        catch
                        {
                        }

                        try
                        {
                        // mst, so_dt, lien_he and dchi_lh fall back to empty text when the
                        // customer lookup returned no rows.
                        dt_khcu.Rows[0][17] = dt_kh.Rows.Count > 0 ? dt_kh.Rows[0]["mst"].ToString() : "";
                        dt_khcu.Rows[0][18] = chuyen.SO_CSO(tong_tien_inbt, 1);
                        dt_khcu.Rows[0][19] = dt_kh.Rows.Count > 0 ? dt_kh.Rows[0]["so_dt"].ToString() : "";
                        dt_khcu.Rows[0][20] = chuyen.SO_CSO(tong_tienbt, 1);
                        dt_khcu.Rows[0][21] = chuyen.SO_CSO(tong_ppnl_tn, 1);
                        dt_khcu.Rows[0][22] = chuyen.SO_CSO(tong_ppnl_qt, 1);
                        dt_khcu.Rows[0][23] = chuyen.SO_CSO(tong_cuoc_tt, 1);
                        dt_khcu.Rows[0][24] = chuyen.SO_CSO(tong_cuoc_chu, 1);
                        // dthu_chu holds the chuyen.Fs_SO_CHU result for the unadjusted revenue
                        // sum.
                        dt_khcu.Rows[0][25] = chuyen.Fs_SO_CHU("VND", tong_dthu.ToString(), "đồng");
                        }
                        catch
                        {
                        }

                        try
                        {
                            // The _qt totals are formatted with precision 2, while the other
                            // amounts use 1.
                            dt_khcu.Rows[0][26] = chuyen.SO_CSO(tong_tienbttt, 2);
                            dt_khcu.Rows[0][27] = chuyen.SO_CSO(tong_ppbtt, 2);
                            dt_khcu.Rows[0][28] = chuyen.SO_CSO(tong_vatqt, 2);
                            dt_khcu.Rows[0][29] = chuyen.SO_CSO(tong_dthuqt, 2);
                            dt_khcu.Rows[0][30] = chuyen.SO_CSO(tong_ppbt, 2);
                            dt_khcu.Rows[0][31] = chuyen.SO_CSO(tong_pqd, 1);
                            dt_khcu.Rows[0][32] = chuyen.SO_CSO(tong_vat_bs, 1);
                            dt_khcu.Rows[0][33] = chuyen.SO_CSO(tong_cuoc_sau_thue, 1);
                            dt_khcu.Rows[0][34] = chuyen.SO_CSO(cc_bs, 1);
                            dt_khcu.Rows[0][35] = chuyen.SO_CSO(dt_thutucoc, 1);
                            dt_khcu.Rows[0][36] = chuyen.SO_CSO(phi_lam_tron, 1);
                            dt_khcu.Rows[0][37] = chuyen.SO_CSO(tongle, 1);
                            // For the listed ma_dvi values, dt_thutucoc becomes tong_tien plus a
                            // rounded tenth of it, and index 35 is overwritten with it. For
                            // example, tong_tien 12345 gives 1234.5, which rounds to 1234, for a
                            // total of 13579. Other units keep the revenue sum written just above.
                            if (nsd.ma_dvi == "680" || nsd.ma_dvi == "682" || nsd.ma_dvi=="170")
                            {
                                dt_thutucoc = tong_tien + Math.Round(tong_tien * 0.1);
                            }
                            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535")
                            {
                                dt_thutucoc = tong_tien + Math.Round(tong_tien * 0.1);
                            }

                            dt_khcu.Rows[0][35] = chuyen.SO_CSO(dt_thutucoc, 1);
                            dt_khcu.Rows[0][38] = chuyen.Fs_SO_CHU("VND", dt_thutucoc.ToString(), "đồng");

                            dt_khcu.Rows[0][39] = chuyen.SO_CSO(phi_ppnl_tong, 1);
                            dt_khcu.Rows[0][40] = dt_kh.Rows.Count > 0 ? dt_kh.Rows[0]["lien_he"].ToString() : "";
                            // cod and phi receive the raw double values rather than text formatted
                            // by chuyen.SO_CSO.
                            dt_khcu.Rows[0][41] = tong_cod;
                            dt_khcu.Rows[0][42] = vat_inbt;
                        }
                        catch
                        {
                        }



                        try
                        {
                            dt_khcu.Rows[0][43] = dt_kh.Rows.Count > 0 ? dt_kh.Rows[0]["dchi_lh"].ToString() : "";
                            // tong_dt_cod is revenue minus the cod sum, written both as a number
                            // and through Fs_SO_CHU. tong_phi_chu is tong_tien_inbt plus a tenth
                            // of it, without rounding.
                            dt_khcu.Rows[0][44] = chuyen.SO_CSO(tong_dthu - tong_cod, 1);
                            dt_khcu.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (tong_dthu - tong_cod).ToString(), "đồng");
                            dt_khcu.Rows[0][46] = chuyen.Fs_SO_CHU("VND", (tong_tien_inbt + tong_tien_inbt * 0.1).ToString(), "đồng");
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // The non-"E" layout reads dt_kh.Rows[0] with no row-count guard. A
                        // customer with no rows therefore throws here, which ends in the outer
                        // no-data message.
                        dt_khcu.Rows[0][10] = dt_kh.Rows[0]["mst"].ToString();
                        dt_khcu.Rows[0][11] = dt_kh.Rows[0]["so_dt"].ToString();
                        dt_khcu.Rows[0][12] = dt_kh.Rows[0]["lien_he"].ToString();
                        dt_khcu.Rows[0][13] = chuyen.SO_CSO(tong_vat_bs, 1);
                        dt_khcu.Rows[0][14] = chuyen.SO_CSO(tong_cuoc_sau_thue, 1);
                        dt_khcu.Rows[0][15] = chuyen.Fs_SO_CHU("VND", tong_dthu.ToString(), "đồng");
                    }

                   
                   
                    // Indexes 0 to 2 take the raw date and customer code text.
                    dt_khcu.Rows[0][0] = ngay_d.Text;
                    dt_khcu.Rows[0][1] = ngay_c.Text;
                    dt_khcu.Rows[0][2] = ma_kh.Text;
                    try
                    {
                        // The name and address prefixes depend on ma_dvi. mst exists in both
                        // layouts, so setting it by name works whatever b_kieu is. Some units
                        // replace ngay_d with a sentence that includes both dates.
                        if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741")
                        {
                            dt_khcu.Rows[0][3] = "Tên khách hàng (Customer's name): " + dt_kh.Rows[0]["ten"].ToString();
                            dt_khcu.Rows[0][4] = "Địa chỉ (Address): " + dt_kh.Rows[0]["dchi"].ToString();
                            dt_khcu.Rows[0]["mst"] = "Mã số thuế /Tax code: " + dt_kh.Rows[0]["mst"].ToString();
                            dt_khcu.Rows[0]["ngay_d"]="Cước phí từ ngày "+ngay_d.Text +" đến ngày "+ngay_c.Text;
                        }
                        else if (nsd.ma_dvi == "760" || nsd.ma_dvi == "761")
                        {
                            dt_khcu.Rows[0][3] = "Kính gửi:" + dt_kh.Rows[0]["ten"].ToString();
                            dt_khcu.Rows[0][4] = "Địa chỉ:" + dt_kh.Rows[0]["dchi"].ToString();
                            dt_khcu.Rows[0]["mst"] = "MST:" + dt_kh.Rows[0]["mst"].ToString();
                        }
                        else
                        {
                            dt_khcu.Rows[0][3] = dt_kh.Rows[0]["ten"].ToString();
                            dt_khcu.Rows[0][4] = dt_kh.Rows[0]["dchi"].ToString();
                        }

                        // These checks run after the block above. For 760 and 761, the last one
                        // replaces ngay_d with its own heading.
                        if (nsd.ma_dvi == "170" || nsd.ma_dvi == "171")
                        {
                            dt_khcu.Rows[0]["ngay_d"] = "Cước phí từ ngày "+ ngay_d.Text +" đến ngày "+ ngay_c.Text ;
                        }

                        if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182")
                        {
                            dt_khcu.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                        }
                          if (nsd.ma_dvi == "760" || nsd.ma_dvi == "761")
                        {
                            dt_khcu.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                        }
                            // ngay_bc is set inside this try, so a missing customer row that
                            // throws earlier in the block leaves it empty.
                            dt_khcu.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                    }
                    catch { }
                    // For ma_dvi "320", the report date is rewritten as spelled-out day, month and
                    // year text, and this runs even when the block above failed.
                    if (nsd.ma_dvi == "320")
                    {
                        dt_khcu.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                    }
                    try
                    {
                        // Company name and address come from nsd. ten_tat comes from the customer
                        // row and stays empty if that row is missing.
                        dt_khcu.Rows[0][6] = nsd.ten_dvi;
                        dt_khcu.Rows[0][7] = nsd.dchi_dvi;
                        dt_khcu.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                        dt_khcu.Rows[0][9] = dt_kh.Rows[0]["ten_tat"].ToString();
                    }
                    catch { }
                    dt_khcu.AcceptChanges();
                    ds.Tables.Add(dt_khcu);
                    // The template name defaults to cong_no and is replaced by the ten_bc value
                    // that PBP_KIEU_BC returns for "DT_KH_CT". If that lookup fails or returns no
                    // rows, the default stays.
                    string tenphieu_cu = "cong_no";
                
                    try
                    {
                        DataTable dtable = dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                        tenphieu_cu = dtable.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    { }
                   
                   

                    try
                    {
                        // Any dr_mau index other than 0 is appended, so ten_bc "X" with index 2
                        // gives "X_2". With nothing selected, SelectedIndex is -1 and gives
                        // "X_-1".
                        string kieu_bc = dr_mau.SelectedIndex.ToString();
                        if (kieu_bc != "0")
                        {
                            tenphieu_cu = tenphieu_cu + "_" + kieu_bc;
                        }
                    }
                    catch
                    { }
                    string path = "";
                    if (b_kieu == "E")
                    {
                        try
                        {
                            // The three numbers are parsed in order from nsd.ten_db, ten_dbo and
                            // ip. A failed parse leaves that value and any later ones at 0, while
                            // earlier ones keep their parsed values.
                            float sPortDb = 0;
                            float sPortDo = 0;
                            float sPortReport = 0;
                            float sPageBreak = 0;
                            try
                            {
                                sPortDb = float.Parse(nsd.ten_db);
                                sPortDo = float.Parse(nsd.ten_dbo);
                                sPortReport = float.Parse(nsd.ip);
                            }
                            catch { }
                          
                                try
                                {
                                    // The image name defaults to nsd.ten_sv and changes only for
                                    // the two template names tested here.
                                    string sSoret = nsd.ten_sv;
                                    if (tenphieu_cu == "DT_KH_CT_231_1")
                                        sSoret = "az.png";
                                    if (tenphieu_cu == "DT_KH_CT_101_1")
                                        sSoret = "TDT.png";
                                    // sPageBreak is 20 for the 530 group including 531, but 531
                                    // still goes through InputExcel rather than InputExcel_goc.
                                    if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi=="531")
                                    {
                                        sPageBreak = 20;                                        
                                    }
                                    // Both export calls read tenphieu_cu plus ".xml", write under
                                    // output/, and receive the resulting file path through the ref
                                    // argument.
                                    if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535")
                                        c_excelmau.InputExcel_goc(ds, tenphieu_cu + ".xml", @"output/", ref path, sSoret, sPortDb, sPortDo, sPortReport, sPageBreak);
                                    else
                                    {
                                        c_excelmau.InputExcel(ds, tenphieu_cu + ".xml", @"output/", ref path, sSoret, sPortDb, sPortDo, sPortReport, sPageBreak);
                                    }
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
                        // The non-"E" path hands the same DataSet to a BC_KT form with tenphieu_cu
                        // plus ".rpt" and shows it without waiting.
                        BC_KT frm = new BC_KT(ds, tenphieu_cu + ".rpt", "");
                        frm.Show();
                    }

                 }
            
            catch (Exception)
            {
                // Any exception not caught by an inner handler, such as a failed procedure call or
                // a malformed ngay_ht, ends here with a fixed no-data message instead of its
                // details.
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }
    }
}
