/*
 * Builds customer and partner debt statements for the date range in ngay_d and ngay_c.
 * cong_no_2020 runs a stored procedure chosen by the session's unit code (ma_dvi) and totals its
 * columns. For some units it then shifts row values by one so the row totals meet a rounded
 * target. It packs the detail rows as table "BK" and one header row as table "CH" into a DataSet.
 * cong_no_dtac follows the same path for a partner code with a smaller header. Both look up a
 * template name, then either pass the DataSet to c_excelmau with a .xml template (kind "E") or
 * open a BC_KT form on a .rpt file of that name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using transporter;


namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the customer statement. b_kieu "E" selects the wide header layout and the
        /// c_excelmau output; any other value selects the short header and the BC_KT viewer. Header
        /// cells are written by column position, so the order of the Columns.Add calls below must
        /// match every index used in the writes.
        /// </summary>
        private void cong_no_2020(string b_kieu)
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable dt_tam_c = new DataTable();
                DataTable dt_tam_g = new DataTable();

             
                // The session's ma_dvi picks the procedure, the rounding rule, the header labels
                // and the output call. Its ten_dvi, dchi_dvi, ten_db, ten_dbo, ip and ten_sv
                // fields feed the header and the output call.
                se.se_nsd se = Cthuvien.se.Fse_KTRA();
                // Checkbox states are passed to the procedure as text flags: "0"/"1" for chk_tt
                // and chk_khtong, "K"/"C" for chk_tct.
                string ss_tt = "0", ss_kh_tong = "0", ss_tinh_tien = "K";
                if (chk_tt.Checked == true)
                    ss_tt = "1";
                if (chk_khtong.Checked == true)
                    ss_kh_tong = "1";
                if (chk_tct.Checked == true)
                    ss_tinh_tien = "C";

                // Report mode comes from m_ten_bao_cao: "C" for cong_no_ps, "T" for cong_no_treo,
                // and "K" for any other name.
                string ss_kieu_dai = "K";
                if (m_ten_bao_cao == "cong_no_ps")
                    ss_kieu_dai = "C";
                if (m_ten_bao_cao == "cong_no_treo")
                    ss_kieu_dai = "T";
                // Parameters are positional, so the procedure receives them in exactly this order.
                // Both dates go through chuyen.CNG_SO first.
                object[] pas = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ss_tt, kvuc.Value.ToString(), ss_kh_tong, ss_tinh_tien, ss_kieu_dai };
                // The default procedure name is replaced for units 250, 100 and the
                // 530/531/533/534/535 group. Unit 230 is set further down. No code belongs to more
                // than one of these lists, so at most one override applies.
                string ten_pro = "CPN_BC_CONG_NO_CTIET";

                if (se.ma_dvi == "250")
                    ten_pro = "CPN_BC_CONG_NO_CTIET_250";
                if (se.ma_dvi == "100")
                    ten_pro = "CPN_BC_CONG_NO_CTIET_100";
                if (se.ma_dvi == "530" || se.ma_dvi == "533" || se.ma_dvi == "534" || se.ma_dvi == "535" || se.ma_dvi == "531")
                    ten_pro = "CPN_BC_CONG_NO_CTIET_530_1";
                    


                // Joins the "ma" cell of each checked row in ds_cn, each followed by "/". For
                // checked codes A1 and B2 this gives "A1/B2/". With nothing checked it stays
                // empty.
                string sk_kh = "";
                foreach (UltraGridRow row in ds_cn.CheckedRows)
                {
                    sk_kh += row.Cells["ma"].Value.ToString() + "/";


                }
                // Same parameters as pas with the checked-code list added at the end. Only the
                // 530/531/533/534/535 group calls with this longer list.
                object[] pas22 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ss_tt, kvuc.Value.ToString(), ss_kh_tong, ss_tinh_tien, ss_kieu_dai, sk_kh };
                if (se.ma_dvi == "230")
                    ten_pro = "VTAI_BC_CONG_NO_CTIET";
                if (se.ma_dvi == "530" || se.ma_dvi == "533" || se.ma_dvi == "534" || se.ma_dvi == "535" || se.ma_dvi == "531")
                    dt_tam_c = dbsql.Fdt_LKE(pas22, ten_pro);
                else
                    dt_tam_c = dbsql.Fdt_LKE(pas, ten_pro);

                string ngay_tam = "";
                // Running totals. Most are read once from the procedure result and later formatted
                // into header cells.
                double
                    dk_kluong = 0, dk_cuoc_chinh = 0, dk_cuoc_chinh_tt = 0, dk_cuoc_hx = 0, dk_phu_phi = 0, dk_tong = 0, dk_ppnl = 0, dk_phi = 0, dk_vat = 0, dk_dthu = 0,
                    du_tong_phi = 0, du_tong_cc_pp = 0, dk_ppnl_tn = 0, dk_ppnl_qt = 0,
                    ng_tong_cuoc_qt = 0, ng_p_phi_qt = 0, ng_vat_qt = 0, ng_dthu_qt = 0, ng_tong_phi_qt = 0, ng_tong_phi_qd = 0,
                    du_vat = 0, du_dthu = 0, du_tong_dt = 0, du_tong_cc_bs = 0, du_dt_thuc = 0, du_vat_lam_tron = 0, ng_tong_cc_ppnl = 0, dt_cod = 0;

                // Each total is read from dt_tam_c before the per-row adjustments below. These
                // values therefore describe the rows as returned, while ng_tong_cc_ppnl is read
                // after the adjustments.
                dk_kluong = bang.Fn_TIM_TONG(dt_tam_c, "kluong");
                dk_cuoc_chinh = bang.Fn_TIM_TONG(dt_tam_c, "cuoc_chinh");
                dk_cuoc_chinh_tt = bang.Fn_TIM_TONG(dt_tam_c, "cuoc_chinh_tt");
                dk_cuoc_hx = bang.Fn_TIM_TONG(dt_tam_c, "cuoc_hx");
                dk_phu_phi = bang.Fn_TIM_TONG(dt_tam_c, "phu_phi");
                dk_tong = bang.Fn_TIM_TONG(dt_tam_c, "tong");
                dk_ppnl = bang.Fn_TIM_TONG(dt_tam_c, "ppnl");
                dk_vat = bang.Fn_TIM_TONG(dt_tam_c, "vat");
                // Only the phi total is rounded at this point, using Math.Round's default midpoint
                // rule.
                dk_phi = Math.Round(bang.Fn_TIM_TONG(dt_tam_c, "phi"));
                dk_dthu = bang.Fn_TIM_TONG(dt_tam_c, "dthu");

                dk_ppnl_tn = bang.Fn_TIM_TONG(dt_tam_c, "ppnl_tn");
                dk_ppnl_qt = bang.Fn_TIM_TONG(dt_tam_c, "ppnl_qt");
                // For example cuoc_chinh 100, ppnl 5 and phu_phi 10 give du_tong_phi 115 and
                // du_tong_cc_pp 110.
                du_tong_phi = dk_cuoc_chinh + dk_ppnl + dk_phu_phi;
                du_tong_cc_pp = dk_cuoc_chinh + dk_phu_phi;
                ng_tong_cuoc_qt = bang.Fn_TIM_TONG(dt_tam_c, "tong_cuoc_qt");
                ng_p_phi_qt = bang.Fn_TIM_TONG(dt_tam_c, "p_phi_qt");
                ng_vat_qt = bang.Fn_TIM_TONG(dt_tam_c, "vat_qt");
                ng_dthu_qt = bang.Fn_TIM_TONG(dt_tam_c, "dthu_qt");
                ng_tong_phi_qt = bang.Fn_TIM_TONG(dt_tam_c, "tong_phi_qt");
                ng_tong_phi_qd = bang.Fn_TIM_TONG(dt_tam_c, "tong_phi_qd");
                dt_cod = bang.Fn_TIM_TONG(dt_tam_c, "cod");
                // Example: tong_phi_qd 12,345 gives 1,234.5, which the default to-even rounding
                // makes du_vat 1,234. du_dthu is then 13,579.
                du_vat = Math.Round(ng_tong_phi_qd * 0.1, 0);
                du_dthu = ng_tong_phi_qd + du_vat;
                du_tong_cc_bs = bang.Fn_TIM_TONG(dt_tam_c, "cc_bs");

                // Splits the dthu total into a rounded part and a remainder. 1,100,000 / 11 =
                // 100,000, leaving du_dt_thuc 1,000,000. 1,000,005 / 11 = 90,909.545… rounds away
                // from zero to 90,910.
                du_vat_lam_tron = Math.Round(dk_dthu / 11, 0, MidpointRounding.AwayFromZero);
                du_tong_dt = dk_dthu;
                du_dt_thuc = dk_dthu - du_vat_lam_tron;
                
                // Unit 100 takes the rounded part from the summed vat column instead, so
                // du_dt_thuc becomes dthu minus that sum.
                if (se.ma_dvi == "100")
                {
                    du_vat_lam_tron = Math.Round(dk_vat);
                    du_dt_thuc = dk_dthu - du_vat_lam_tron;
                }
                
               

                // For unit 689, spreads the gap between the tong total and du_dt_thuc over the
                // first rows, one unit per row, changing tong and cuoc_chinh together. Example:
                // tong 999,997 against 1,000,000 gives so = 3, so rows 0–2 each gain 1. This only
                // runs when the gap is smaller than the row count. Each touched cell is rounded to
                // a whole number before the step.
                if(se.ma_dvi == "689")
                {
                    if (dk_tong < du_dt_thuc)
                    {
                        int so = (int)Math.Round(du_dt_thuc - Math.Round(dk_tong));
                        if (so < dt_tam_c.Rows.Count)
                        {
                            for (int i = 0; i < so; i++)
                            {
                                if (i < dt_tam_c.Rows.Count)
                                {
                                    dt_tam_c.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(dt_tam_c.Rows[i]["tong"].ToString())).ToString()) + 1;
                                    dt_tam_c.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt_tam_c.Rows[i]["cuoc_chinh"].ToString())).ToString()) + 1;
                                }
                                else
                                {
                                    i = so;
                                }
                            }
                        }
                    }
                    // Mirror case: when the tong total exceeds du_dt_thuc, the first `so` rows
                    // each lose 1 from tong and cuoc_chinh.
                    if (dk_tong > du_dt_thuc)
                    {
                        int so = (int)Math.Round(Math.Round(dk_tong) - du_dt_thuc);
                        if (so < dt_tam_c.Rows.Count)
                        {
                            for (int i = 0; i < so; i++)
                            {
                                if (i < dt_tam_c.Rows.Count)
                                {
                                    dt_tam_c.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(dt_tam_c.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    dt_tam_c.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt_tam_c.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else
                                {
                                    i = so;
                                }
                            }
                        }
                    }
                }
                else if (se.ma_dvi == "530" || se.ma_dvi == "531" || se.ma_dvi == " 532" || se.ma_dvi == "533" || se.ma_dvi == "534" || se.ma_dvi == "535")
                {
                    
                   
                    if (dk_phi < du_dt_thuc)
                    {
                      
                    }
                    if (dk_phi > du_dt_thuc)
                    {
                     
                    }

                }
                else if (se.ma_dvi == "170" || se.ma_dvi == "171")
                {
                    if (dk_tong < du_dt_thuc)
                    {

                    }
                    if (dk_tong > du_dt_thuc)
                    {

                    }

                }
                else if (se.ma_dvi == "141")
                {
                    // For unit 141, moves one unit from ppnl to vat on each of the first `so` rows
                    // until the vat total meets du_vat_lam_tron. The sum vat+ppnl on each row
                    // stays the same. Example: vat 99,998 against 100,000 gives so = 2. The cells
                    // must hold whole-number text, because int.Parse reads them as they are.
                    if (dk_vat < du_vat_lam_tron)
                    {

                        int so = (int)Math.Round(du_vat_lam_tron - dk_vat);
                        if (so < dt_tam_c.Rows.Count)
                        {
                            for (int i = 0; i < so; i++)
                            {
                                if (i < dt_tam_c.Rows.Count)
                                {
                                    dt_tam_c.Rows[i]["vat"] = int.Parse(dt_tam_c.Rows[i]["vat"].ToString()) + 1;
                                    dt_tam_c.Rows[i]["ppnl"] = int.Parse(dt_tam_c.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = so;
                                }
                            }
                        }
                    }
                    // Mirror case: each of the first `so` rows moves one unit from vat back to
                    // ppnl.
                    if (dk_vat > du_vat_lam_tron)
                    {
                        int so = (int)Math.Round(dk_vat - du_vat_lam_tron);
                        if (so < dt_tam_c.Rows.Count)
                        {
                            for (int i = 0; i < so; i++)
                            {
                                if (i < dt_tam_c.Rows.Count)
                                {
                                    dt_tam_c.Rows[i]["vat"] = int.Parse(dt_tam_c.Rows[i]["vat"].ToString()) - 1;
                                    dt_tam_c.Rows[i]["ppnl"] = int.Parse(dt_tam_c.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = so;
                                }
                            }
                        }
                    }

                }

                // Read after the adjustments, so it reflects the changed rows.
                ng_tong_cc_ppnl = bang.Fn_TIM_TONG(dt_tam_c, "cc_ppnl");
                // Numbers the rows from 1 and rewrites ngay_ht from yyyyMMdd text to dd/MM/yyyy,
                // e.g. "20200315" becomes "15/03/2020". A value shorter than 8 characters throws
                // inside Substring and ends in the outer catch.
                for (int i = 0; i < dt_tam_c.Rows.Count; i++)
                {
                    dt_tam_c.Rows[i]["stt"] = i + 1;
                    ngay_tam = dt_tam_c.Rows[i]["ngay_ht"].ToString();
                    dt_tam_c.Rows[i]["ngay_ht"] = ngay_tam.Substring(6, 2) + "/" + ngay_tam.Substring(4, 2) + "/" + ngay_tam.Substring(0, 4);

                }
                // The detail rows reach the template as table "BK". A copy is added because a
                // DataTable can belong to only one DataSet.
                dt_tam_g = dt_tam_c.Copy();
                dt_tam_g.TableName = "BK";
                ds.Tables.Add(dt_tam_g);
                object[] pas2 = { ma_kh.Text };
                DataTable dt_s1 = new DataTable();
                DataTable dt_s2 = new DataTable();

                try
                {
                    // Customer details come from CPN_MA_KH_CT. If the call fails, dt_s1 stays
                    // empty and every later read of Rows[0] throws inside its own try block.
                    dt_s1 = dbsql.Fdt_LKE(pas2, "CPN_MA_KH_CT");
                }
                catch { }
                try
                {
                    // Header columns 0–9 are shared by both layouts.
                    dt_s2.TableName = "CH";
                    dt_s2.Columns.Add("ngay_d", typeof(string));
                    dt_s2.Columns.Add("ngay_c", typeof(string));
                    dt_s2.Columns.Add("ma_kh", typeof(string));
                    dt_s2.Columns.Add("ten_kh", typeof(string));
                    dt_s2.Columns.Add("dchi", typeof(string));
                    dt_s2.Columns.Add("ngay_bc", typeof(string));
                    dt_s2.Columns.Add("ten_cty", typeof(string));
                    dt_s2.Columns.Add("dchi_cty", typeof(string));
                    dt_s2.Columns.Add("ngaybc", typeof(string));
                    dt_s2.Columns.Add("ten_tat", typeof(string));
                }
                catch { }
                // The wide layout adds columns 10–46 in this order, from kluong at 10 to
                // tong_phi_chu at 46. The index writes below depend on these positions.
                if (b_kieu == "E")
                {
                    dt_s2.Columns.Add("kluong", typeof(string));
                    dt_s2.Columns.Add("cuoc_chinh", typeof(string));
                    dt_s2.Columns.Add("phu_phi", typeof(string));
                    dt_s2.Columns.Add("tong", typeof(string));
                    dt_s2.Columns.Add("ppnl", typeof(string));
                    dt_s2.Columns.Add("vat", typeof(string));

                    dt_s2.Columns.Add("dthu", typeof(string));
                    dt_s2.Columns.Add("mst", typeof(string));
                    dt_s2.Columns.Add("tong_phi", typeof(string));
                    dt_s2.Columns.Add("so_dt", typeof(string));
                    dt_s2.Columns.Add("tong_cc_pp", typeof(string));
                    dt_s2.Columns.Add("ppnl_tn", typeof(string));
                    dt_s2.Columns.Add("ppnl_qt", typeof(string));
                    dt_s2.Columns.Add("cuoc_chinh_tt", typeof(string));

                    dt_s2.Columns.Add("cuoc_hx", typeof(string));
                    dt_s2.Columns.Add("dthu_chu", typeof(string));
                    dt_s2.Columns.Add("tong_cuoc_qt", typeof(string));
                    dt_s2.Columns.Add("p_phi_qt", typeof(string));
                    dt_s2.Columns.Add("vat_qt", typeof(string));

                    dt_s2.Columns.Add("dthu_qt", typeof(string));
                    dt_s2.Columns.Add("tong_phi_qt", typeof(string));
                    dt_s2.Columns.Add("tong_phi_qd", typeof(string));
                    dt_s2.Columns.Add("tong_vat_xl", typeof(string));
                    dt_s2.Columns.Add("tong_dt_xl", typeof(string));
                    dt_s2.Columns.Add("tong_cc_bs", typeof(string));
                    dt_s2.Columns.Add("dt_lam_tron", typeof(string));
                    dt_s2.Columns.Add("phi_lam_tron", typeof(string));
                    dt_s2.Columns.Add("vat_lam_tron", typeof(string));
                    dt_s2.Columns.Add("dt_lam_tron_chu", typeof(string));
                    dt_s2.Columns.Add("tong_cc_ppnl", typeof(string));
                    dt_s2.Columns.Add("lien_he", typeof(string));
                    dt_s2.Columns.Add("cod", typeof(string));
                    dt_s2.Columns.Add("phi", typeof(string));
                    dt_s2.Columns.Add("dchi_lh", typeof(string));
                    dt_s2.Columns.Add("tong_dt_cod", typeof(string));
                    dt_s2.Columns.Add("tong_dt_cod_chu", typeof(string));
                    dt_s2.Columns.Add("tong_phi_chu", typeof(string));
                }
                else
                {
                    // The short layout adds columns 10–15: mst, so_dt, lien_he, tong_vat_xl,
                    // tong_dt_xl, dthu_chu.
                    dt_s2.Columns.Add("mst", typeof(string));
                    dt_s2.Columns.Add("so_dt", typeof(string));
                    dt_s2.Columns.Add("lien_he", typeof(string));
                    dt_s2.Columns.Add("tong_vat_xl", typeof(string));
                    dt_s2.Columns.Add("tong_dt_xl", typeof(string));
                    dt_s2.Columns.Add("dthu_chu", typeof(string));
                    
                }
                // The header table always holds exactly one row, and every write below targets row
                // 0.
                dt_s2.Rows.Add();
                if (b_kieu == "E")
                {
                    // The writes are split into separate try blocks so that one failure, such as a
                    // missing customer row, only skips the rest of its own block. The numeric
                    // cells are written before the customer fields in each block, so they survive
                    // that failure.
                    try
                    {
                        dt_s2.Rows[0][10] = chuyen.SO_CSO(dk_kluong, 1);
                        dt_s2.Rows[0][11] = chuyen.SO_CSO(dk_cuoc_chinh, 1);
                        dt_s2.Rows[0][12] = chuyen.SO_CSO(dk_phu_phi, 1);
                        dt_s2.Rows[0][13] = chuyen.SO_CSO(dk_tong, 1);
                        dt_s2.Rows[0][14] = chuyen.SO_CSO(dk_ppnl, 1);
                        dt_s2.Rows[0][15] = chuyen.SO_CSO(dk_vat, 1);

                        dt_s2.Rows[0][16] = chuyen.SO_CSO(dk_dthu, 1);
                    }
                    catch { }
                    try
                    {
                        dt_s2.Rows[0][18] = chuyen.SO_CSO(du_tong_phi, 1);
                        dt_s2.Rows[0][20] = chuyen.SO_CSO(du_tong_cc_pp, 1);
                        dt_s2.Rows[0][21] = chuyen.SO_CSO(dk_ppnl_tn, 1);
                        dt_s2.Rows[0][22] = chuyen.SO_CSO(dk_ppnl_qt, 1);
                        dt_s2.Rows[0][23] = chuyen.SO_CSO(dk_cuoc_chinh_tt, 1);


                        dt_s2.Rows[0][24] = chuyen.SO_CSO(dk_cuoc_hx, 1);
                        // Column 25 holds the dthu total in words.
                        dt_s2.Rows[0][25] = chuyen.Fs_SO_CHU("VND", dk_dthu.ToString(), "đồng");
                        dt_s2.Rows[0][17] = dt_s1.Rows[0]["mst"].ToString();
                        dt_s2.Rows[0][19] = dt_s1.Rows[0]["so_dt"].ToString(); //so dien thoai
                    }catch { }
                    try
                    {
                        // The qt columns pass 2 as SO_CSO's second argument, while the other
                        // columns pass 1.
                        dt_s2.Rows[0][26] = chuyen.SO_CSO(ng_tong_cuoc_qt, 2);
                        dt_s2.Rows[0][27] = chuyen.SO_CSO(ng_p_phi_qt, 2);
                        dt_s2.Rows[0][28] = chuyen.SO_CSO(ng_vat_qt, 2);

                        dt_s2.Rows[0][29] = chuyen.SO_CSO(ng_dthu_qt, 2);
                        dt_s2.Rows[0][30] = chuyen.SO_CSO(ng_tong_phi_qt, 2);
                        dt_s2.Rows[0][31] = chuyen.SO_CSO(ng_tong_phi_qd, 1);
                        dt_s2.Rows[0][32] = chuyen.SO_CSO(du_vat, 1);
                        dt_s2.Rows[0][33] = chuyen.SO_CSO(du_dthu, 1);
                        dt_s2.Rows[0][34] = chuyen.SO_CSO(du_tong_cc_bs, 1);
                        // Column 35 is written again at the end of this block. For units outside
                        // the two lists below it keeps the dthu total.
                        dt_s2.Rows[0][35] = chuyen.SO_CSO(du_tong_dt, 1);
                        dt_s2.Rows[0][36] = chuyen.SO_CSO(du_dt_thuc, 1);
                        dt_s2.Rows[0][37] = chuyen.SO_CSO(du_vat_lam_tron, 1);

                        // For units 680, 682, 170 and the 530 group, column 35 and its words
                        // instead use tong plus its rounded tenth. For example, 1,000,000 becomes
                        // 1,100,000.
                        if (se.ma_dvi == "680" || se.ma_dvi == "682" || se.ma_dvi == "170")
                        {
                            du_tong_dt = dk_tong + Math.Round(dk_tong * 0.1);

                        }
                        if (se.ma_dvi == "530" || se.ma_dvi == "531" || se.ma_dvi == "532" || se.ma_dvi == "533" || se.ma_dvi == "534" || se.ma_dvi == "535")
                        {
                            du_tong_dt = dk_tong + Math.Round(dk_tong * 0.1);

                        }

                        dt_s2.Rows[0][35] = chuyen.SO_CSO(du_tong_dt, 1);
                        dt_s2.Rows[0][38] = chuyen.Fs_SO_CHU("VND", du_tong_dt.ToString(), "đồng");
                        dt_s2.Rows[0][39] = chuyen.SO_CSO(ng_tong_cc_ppnl, 1);
                        // cod and phi are stored as raw doubles without SO_CSO formatting.
                        dt_s2.Rows[0][41] = dt_cod;
                        dt_s2.Rows[0][42] = dk_phi;
                        dt_s2.Rows[0][40] = dt_s1.Rows[0]["lien_he"].ToString();
                    }
                    catch { }
                    try
                    {
                        // Column 44 is dthu minus cod, e.g. 500,000 − 200,000 = 300,000, and
                        // column 45 is the same amount in words. Column 46 is du_tong_phi × 1.1,
                        // converted to words without rounding.
                        dt_s2.Rows[0][44] = chuyen.SO_CSO((dk_dthu) - dt_cod, 1);
                        dt_s2.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (dk_dthu - dt_cod).ToString(), "đồng");
                        dt_s2.Rows[0][46] = chuyen.Fs_SO_CHU("VND", (du_tong_phi + du_tong_phi * 0.1).ToString(), "đồng");
                        dt_s2.Rows[0][43] = dt_s1.Rows[0]["dchi_lh"].ToString();
                    }
                    catch { }
                }
                else
                {
                    // In the short layout these customer reads are outside any inner try. With no
                    // customer row, the exception reaches the outer catch and no report is
                    // produced.
                    dt_s2.Rows[0][11] =  dt_s1.Rows[0]["so_dt"].ToString();
                    dt_s2.Rows[0][10] =  dt_s1.Rows[0]["mst"].ToString();
                    dt_s2.Rows[0][12] =  dt_s1.Rows[0]["lien_he"].ToString();
                    dt_s2.Rows[0][13] = chuyen.SO_CSO(du_vat, 1);
                    dt_s2.Rows[0][14] = chuyen.SO_CSO(du_dthu, 1);
                    dt_s2.Rows[0][15] = chuyen.Fs_SO_CHU("VND", dk_dthu.ToString(), "đồng");
                    
                }
                // Columns 0–2 start as the raw date texts and customer code. Some units overwrite
                // column 0 below.
                dt_s2.Rows[0][0] = ngay_d.Text; dt_s2.Rows[0][1] = ngay_c.Text; dt_s2.Rows[0][2] = ma_kh.Text;

                try
                {
                    // Units 740/741 and 760/761 get prefixed labels. 740/741 also replace mst and
                    // put a sentence in ngay_d.
                    if (se.ma_dvi == "740" || se.ma_dvi == "741")
                    {
                        dt_s2.Rows[0][3] = "Tên khách hàng (Customer's name): " + dt_s1.Rows[0]["ten"].ToString();
                        dt_s2.Rows[0][4] = "Địa chỉ (Address): " + dt_s1.Rows[0]["dchi"].ToString();
                        dt_s2.Rows[0]["mst"] = "Mã số thuế /Tax code: " + dt_s1.Rows[0]["mst"].ToString();
                        dt_s2.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if (se.ma_dvi == "760" || se.ma_dvi == "761")
                    {
                        dt_s2.Rows[0][3] = "Kính gửi:" + dt_s1.Rows[0]["ten"].ToString();
                        dt_s2.Rows[0][4] = "Địa chỉ:" + dt_s1.Rows[0]["dchi"].ToString();

                        dt_s2.Rows[0]["mst"] = "MST:" + dt_s1.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        dt_s2.Rows[0][3] = dt_s1.Rows[0]["ten"].ToString();
                        dt_s2.Rows[0][4] = dt_s1.Rows[0]["dchi"].ToString();
                    }
                    // These checks run in sequence, so for 760/761 the ngay_d text set just below
                    // replaces anything set earlier.
                    if (se.ma_dvi == "170" || se.ma_dvi == "171")
                    {
                        dt_s2.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182")
                    {
                        dt_s2.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }

                    if (se.ma_dvi == "760" || se.ma_dvi == "761")
                    {
                        dt_s2.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text +" - "+ ngay_c.Text;
                    }


                    // The report date is set inside this try, so a failed customer read above
                    // leaves ngay_bc empty.
                    dt_s2.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }
                // Unit 320 replaces the report date with a spelled-out day, month and year. This
                // happens outside the try, so it applies even when the customer read failed.
                if (se.ma_dvi == "320")
                {
                    dt_s2.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy"); ;

                }
                try
                {
                    // ten_tat is read last, so a missing customer row only loses this cell.
                    dt_s2.Rows[0][6] = se.ten_dvi;
                    dt_s2.Rows[0][7] = se.dchi_dvi;
                    dt_s2.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    dt_s2.Rows[0][9] = dt_s1.Rows[0]["ten_tat"].ToString();
                }
                catch { }
               
                dt_s2.AcceptChanges();
                ds.Tables.Add(dt_s2);


                // The template name starts as "cong_no" and is replaced by the PBP_KIEU_BC lookup
                // for key DT_KH_CT when that succeeds. A nonzero dr_mau index is then appended,
                // e.g. "X" with index 2 becomes "X_2".
                string ts_ten = "cong_no";

                try
                {
                	DataTable dt_s3 = new DataTable();
                    dt_s3 = dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    ts_ten = dt_s3.Rows[0]["ten_bc"].ToString();
                }catch { }
                try
                {
                    string c_1;
                    c_1 = dr_mau.SelectedIndex.ToString();
                    if (c_1 != "0")
                    {
                        ts_ten = ts_ten + "_" + c_1;
                    }
                }catch { }
                string file_name = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        // Size and position are parsed in order from ten_db, ten_dbo and ip. A
                        // parse failure stops at that field, so later values stay 0 while earlier
                        // ones are kept.
                        float f_width=0;
                        float f_height =0;
                        float f_vitri=0;
                        float f_top = 0;
                        try
                        {
                                f_width = float.Parse(se.ten_db);
                            f_height = float.Parse(se.ten_dbo);
                            f_vitri = float.Parse(se.ip);
                        }
                        catch { }
                        try
                        {
                            string ts_ten_sv;
                            // The image name comes from the session's ten_sv, with fixed names for
                            // the two listed template names.
                            ts_ten_sv = se.ten_sv;
                            if (ts_ten == "DT_KH_CT_231_1")
                                ts_ten_sv = "az.png";
                            if (ts_ten == "DT_KH_CT_101_1")
                                ts_ten_sv = "TDT.png";
                            // The 530 group, including 531, gets f_top 20. Only 530/533/534/535 go
                            // through InputExcel_goc, so 531 uses InputExcel with that offset.
                            if (se.ma_dvi == "530" || se.ma_dvi == "533" || se.ma_dvi == "534" || se.ma_dvi == "535" || se.ma_dvi == "531")
                            {
                                f_top = 20;
                            }


                            if (se.ma_dvi == "530" || se.ma_dvi == "533" || se.ma_dvi == "534" || se.ma_dvi == "535")
                            {
                                c_excelmau.InputExcel_goc(ds, ts_ten + ".xml", "output/", ref file_name, ts_ten_sv, f_width, f_height, f_vitri, f_top);
                            }

                            else
                                c_excelmau.InputExcel(ds, ts_ten + ".xml", "output/", ref file_name, ts_ten_sv, f_width, f_height, f_vitri, f_top);
                            
                            
                        }
                        catch (Exception)
                        {
                            // Rethrown to the enclosing catch, which shows the exception message.
                            throw;
                        }

                    }
                    catch (Exception mloi)
                    {
                        MessageBox.Show(mloi.Message);
                    }

                }
                else
                {
                    // Non-"E" output opens the .rpt template of the same base name in a BC_KT
                    // form.
                    BC_KT f_bk = new BC_KT(ds, ts_ten + ".rpt", "");
                    f_bk.Show();
                }
            }
            catch (Exception)
            {
                // Any exception not handled inside the body ends here with one generic message,
                // and no output is produced.
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }

        /// <summary>
        /// Builds the partner statement from CPN_BC_CONG_NO_CTIET_DTAC_1 for the partner in ma_dtac
        /// and the service in dvu. It uses the same "BK"/"CH" DataSet shape as cong_no_2020 but a
        /// seven-column header, with no totals and no rounding steps.
        /// </summary>
        private void cong_no_dtac(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt_tam_c = new DataTable();
            DataTable dt_tam_g = new DataTable();
            // Parameters are positional: both dates through chuyen.CNG_SO, then the partner code
            // and the service text.
            object[] pas = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text, dvu.Text };
            string ngay_tam = "";


            string ten_pro = "CPN_BC_CONG_NO_CTIET_DTAC_1";
            try
            {
                // If the query fails, its message is shown and nothing is built.
                dt_tam_c = dbsql.Fdt_LKE(pas, ten_pro);
            }
            catch (Exception e_1)
            {
                MessageBox.Show(e_1.Message);
                return;
            }
            // Same numbering and yyyyMMdd to dd/MM/yyyy rewrite as the customer statement.
            for (int i = 0; i < dt_tam_c.Rows.Count; i++)
            {
                dt_tam_c.Rows[i]["stt"] = i + 1;

                ngay_tam = dt_tam_c.Rows[i]["ngay_ht"].ToString();
                dt_tam_c.Rows[i]["ngay_ht"] = ngay_tam.Substring(6, 2) + "/" + ngay_tam.Substring(4, 2) + "/" + ngay_tam.Substring(0, 4);


            }
            dt_tam_g = dt_tam_c.Copy();
            dt_tam_g.TableName = "BK";
            ds.Tables.Add(dt_tam_g);

            // The partner code is checked only after the query has run. An empty code shows a
            // prompt and produces no output.
            if (ma_dtac.Text == "")
            {
                MessageBox.Show("Nhập mã đối tác");
            }
            else
            {
                try
                {

                    object[] pas2 = { ma_dtac.Text };
                    DataTable dt_s1 = new DataTable();
                    // Partner details come from CPN_MA_KH_CTIET. A failure here goes to the catch
                    // at the end of this block and nothing is produced.
                    dt_s1 = dbsql.Fdt_LKE(pas2, "CPN_MA_KH_CTIET");

                    DataTable dt_s2 = new DataTable();
                    // The header has columns 0–6, filled by position below.
                    dt_s2.Columns.Add("ngay_d", typeof(string));
                    dt_s2.Columns.Add("ngay_c", typeof(string));
                    dt_s2.Columns.Add("ma_kh", typeof(string));
                    dt_s2.Columns.Add("ten_kh", typeof(string));
                    dt_s2.Columns.Add("dchi", typeof(string));
                    dt_s2.Columns.Add("ngay_bc", typeof(string));
                    dt_s2.Columns.Add("ten_cty", typeof(string));
                    dt_s2.Rows.Add();
                    dt_s2.Rows[0][0] = ngay_d.Text; dt_s2.Rows[0][1] = ngay_c.Text; dt_s2.Rows[0][2] = ma_dtac.Text;
                    // Name and address are optional. A missing partner row leaves them empty
                    // without stopping the report.
                    try
                    {
                        dt_s2.Rows[0][3] = dt_s1.Rows[0]["ten"].ToString();
                        dt_s2.Rows[0][4] = dt_s1.Rows[0]["dchi"].ToString();
                    }
                    catch { }
                    dt_s2.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                    se.se_nsd se = Cthuvien.se.Fse_KTRA();
                    dt_s2.Rows[0][6] = se.ten_dvi;
                    dt_s2.AcceptChanges();
                    dt_s2.TableName = "CH";
                    ds.Tables.Add(dt_s2);
                    // The template name defaults to "cong_no_dtac" and is replaced by the
                    // PBP_KIEU_BC lookup for key CONG_NO_DTAC. Unlike the customer statement, no
                    // template index is appended.
                    string ts_ten = "cong_no_dtac";
                    try
                    {
                        DataTable dt_s3 = new DataTable();
                        dt_s3 = dbsql.Fdt_LKE("CONG_NO_DTAC", "PBP_KIEU_BC");
                        ts_ten = dt_s3.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    string file_name = "";
                    if (b_kieu == "E")
                    {
                        try
                        {
                            // Only width and height are read from the session. Position and top
                            // offset are passed as 0.
                            float f_width = 0;
                            float f_height = 0;
                            try
                            {
                                f_width = float.Parse(se.ten_db);
                                f_height = float.Parse(se.ten_dbo);
                            }
                            catch { }
                            c_excelmau.InputExcel(ds, ts_ten + ".xml", "output/", ref file_name, se.ten_sv, f_width, f_height, 0, 0);
                        }
                        catch (Exception excep)
                        {
                            MessageBox.Show(excep.Message);
                        }

                    }
                    else
                    {
                        // Non-"E" output opens the .rpt template in a BC_KT form.
                        BC_KT f_bk = new BC_KT(ds, ts_ten + ".rpt", "");
                        f_bk.Show();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

    }

}
