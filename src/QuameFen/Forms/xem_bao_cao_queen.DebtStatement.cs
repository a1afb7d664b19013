/*
 * Builds a customer statement for a date range from a detail query and renders it either as an
 * Excel file or in a report window. cong_no picks a query name and parameter set from the
 * signed-in user's unit code and fills dt_in. It reads column figures from that table and applies
 * unit-specific one-unit corrections to the first rows. It then puts a renumbered copy of the rows
 * ("BK") and a one-row header table ("CH") into a DataSet. The header is filled by column
 * position, so its column order and its values must stay in step. Finally the template name is
 * resolved and the DataSet goes either to c_excelmau or to BC_KT.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using QuameFen;
using QuameFen.Forms;
using transporter;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_queen : fnhap
    {
        /// <summary>
        /// b_kieu equal to "E" selects the Excel path, with a larger header schema, an .xml
        /// template and c_excelmau. Any other value selects the short header schema, an .rpt
        /// template and a BC_KT window.
        /// </summary>
        private void cong_no(string b_kieu)
        {
            // Every failure not caught by an inner try ends in the single "no data" message at the
            // bottom, whatever its real cause.
            try
            {
                DataSet dsdl = new DataSet();
                DataTable dt_in = new DataTable();
                DataTable dtct = new DataTable();
                // nsd is read once, and its ma_dvi drives every unit-specific branch below: the
                // query name, the rounding corrections, the header wording and the Excel call.
                se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                // The three checkboxes become one-character flags passed positionally to the
                // query: "0"/"1" for chk_tt and chk_khtong, and "K"/"C" for chk_tct.
                string b_loai = "0";
                if (chk_tt.Checked) b_loai = "1";

                string b_gia_dv = "0";
                if (chk_khtong.Checked) b_gia_dv = "1";

                string b_kieu_ctu = "K";
                if (chk_tct.Checked) b_kieu_ctu = "C";

                // Report names other than "cong_no_ps" and "cong_no_treo" keep the default "K".
                string b_kieu_bc = "K";
                if (m_ten_bao_cao == "cong_no_ps") b_kieu_bc = "C";
                if (m_ten_bao_cao == "cong_no_treo") b_kieu_bc = "T";

                // Parameter order must match what the query named in ma_th expects. Both dates go
                // through chuyen.CNG_SO before being sent.
                object[] b_thamso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,
                        b_loai, kvuc.Value.ToString(), b_gia_dv, b_kieu_ctu,b_kieu_bc};
                // Later assignments overwrite earlier ones, so the last matching unit test wins;
                // the unit code "230" is checked further down, after obj_3 is built.
                string ma_th = "CPN_BC_CONG_NO_CTIET";
                if(nsd.ma_dvi=="250") ma_th="CPN_BC_CONG_NO_CTIET_250";
                if(nsd.ma_dvi=="100") ma_th="CPN_BC_CONG_NO_CTIET_100";
                if  ( (nsd.ma_dvi=="530")  || (nsd.ma_dvi=="533") || (nsd.ma_dvi=="534") || (nsd.ma_dvi=="535") || (nsd.ma_dvi=="531") )
                    ma_th="CPN_BC_CONG_NO_CTIET_530_1";
                // Joins the "ma" cell of each checked grid row with a trailing slash: rows A and B
                // give "A/B/", and no checked rows give an empty string.
                string s_matt ="";
                foreach ( UltraGridRow rrow in ds_cn.CheckedRows )
                { 
                    s_matt=s_matt+rrow.Cells["ma"].Value.ToString()+"/";
                }
            
                // Same parameters as b_thamso plus s_matt. Only units 530, 531, 533, 534 and 535
                // send this longer list.
                object[] obj_3 = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,
                        b_loai, kvuc.Value.ToString(), b_gia_dv, b_kieu_ctu,b_kieu_bc,s_matt};
                if (nsd.ma_dvi == "230") ma_th="VTAI_BC_CONG_NO_CTIET";
                if ((nsd.ma_dvi == "530") || (nsd.ma_dvi == "533") || (nsd.ma_dvi == "534") || (nsd.ma_dvi == "535") || (nsd.ma_dvi == "531") )
                {
                    dt_in = dbsql.Fdt_LKE(obj_3, ma_th);
                }
                else {
                    dt_in = dbsql.Fdt_LKE(b_thamso, ma_th);
                }

                // All figures below are taken from dt_in before any per-row correction, so the
                // corrections change the detail rows but not these header figures.
                string s_do="";double sum_kluong=0; 
                double sum_cuoc=0; double sum_cuoc_tt=0;
                double sum_cuoc_hx=0; double sum_phu=0; double sum_tong=0; 
                double sum_ppnl=0; double sum_vat=0; double sum_phi=0; double sum_dthu=0;
                double sum_ppnl_tn = 0, sum_ppnl_qt = 0; 
                double sum_cuoc_qt=0, sum_phi_qt=0, sum_vat_qt=0, sum_dthu_qt=0, sum_tong_phi_qt=0;

                double sum_tphi = 0, tphi_vat = 0, tphi_vat_k = 0,sum_cod=0,sum_cc_bs=0;

                sum_kluong=bang.Fn_TIM_TONG(dt_in,"kluong");
                sum_cuoc=bang.Fn_TIM_TONG(dt_in,"cuoc_chinh");
                sum_cuoc_tt=bang.Fn_TIM_TONG(dt_in,"cuoc_chinh_tt");
                sum_cuoc_hx = bang.Fn_TIM_TONG(dt_in, "cuoc_hx");
                sum_phu=bang.Fn_TIM_TONG(dt_in,"phu_phi");
                sum_tong=bang.Fn_TIM_TONG(dt_in,"tong");
                sum_ppnl=bang.Fn_TIM_TONG(dt_in,"ppnl");
                sum_vat = bang.Fn_TIM_TONG(dt_in, "vat");
                // "phi" is rounded to a whole number with default banker's rounding, unlike the
                // other figures.
                sum_phi=Math.Round(bang.Fn_TIM_TONG(dt_in,"phi"));
                sum_dthu=bang.Fn_TIM_TONG(dt_in,"dthu");

                sum_ppnl_tn = bang.Fn_TIM_TONG(dt_in, "ppnl_tn");
                sum_ppnl_qt = bang.Fn_TIM_TONG(dt_in, "ppnl_qt");

                // sum_cuoc_thuc adds ppnl to the main charge and surcharge; sum_cuoc_pi leaves
                // ppnl out.
                double sum_cuoc_thuc = sum_cuoc + sum_ppnl + sum_phu;
                double sum_cuoc_pi = sum_cuoc + sum_phu;

                sum_cuoc_qt = bang.Fn_TIM_TONG(dt_in, "tong_cuoc_qt");
                sum_phi_qt = bang.Fn_TIM_TONG(dt_in, "p_phi_qt");
                sum_vat_qt = bang.Fn_TIM_TONG(dt_in, "vat_qt");
                sum_dthu_qt = bang.Fn_TIM_TONG(dt_in, "dthu_qt");
                sum_tong_phi_qt = bang.Fn_TIM_TONG(dt_in, "tong_phi_qt");

                sum_tphi=bang.Fn_TIM_TONG(dt_in,"tong_phi_qd");
                sum_cod = bang.Fn_TIM_TONG(dt_in, "cod");
                // tphi_vat is 10 percent of sum_tphi rounded to even: 125 gives 12.5, which rounds
                // to 12, and tphi_vat_k becomes 137.
                tphi_vat = System.Math.Round(sum_tphi * 0.1,0);
                tphi_vat_k = sum_tphi + tphi_vat;
                sum_cc_bs = bang.Fn_TIM_TONG(dt_in, "cc_bs");
                // One eleventh of sum_dthu, rounded half away from zero; 1,100,005 / 11 =
                // 100,000.45, giving 100,000, so sum_dt_lt = 1,000,005.
                double sum_vat_xl = Math.Round(sum_dthu / 11,0,System.MidpointRounding.AwayFromZero);
                double sum_dt_xl = sum_dthu;
                double sum_dt_lt= sum_dthu-sum_vat_xl;
                /// dieu chinh lam tron
                if (nsd.ma_dvi == "100")
                {
                    // For unit 100 the split uses the rounded vat figure instead of the
                    // one-eleventh value.
                    sum_vat_xl = Math.Round(sum_vat);
                    sum_dt_lt = sum_dthu - sum_vat_xl;
                }
                if (nsd.ma_dvi == "689")
                {
                    // Spreads a rounding gap over the first rows, one unit per row, and only when
                    // the gap is smaller than the row count. For example, sum_tong 999,997.6
                    // rounds to 999,998; against sum_dt_lt 1,000,000 the gap is 2, so rows 0 and 1
                    // each get tong and cuoc_chinh rounded and raised by 1.
                    if (sum_tong < sum_dt_lt)
                    {
                        int b_chenh = (int)System.Math.Round(sum_dt_lt - System.Math.Round(sum_tong));
                        if (b_chenh < dt_in.Rows.Count)
                        {
                            for (int n1 = 0; n1 < b_chenh; n1++)
                            {
                                if (n1 < dt_in.Rows.Count)
                                {
                                    // The value is rounded, printed and reparsed as int, so the
                                    // cell must hold text that double.Parse accepts; otherwise the
                                    // outer catch ends the whole report.
                                    dt_in.Rows[n1]["tong"] = int.Parse(System.Math.Round(double.Parse(dt_in.Rows[n1]["tong"].ToString())).ToString()) + 1;
                                    dt_in.Rows[n1]["cuoc_chinh"] = int.Parse(System.Math.Round(double.Parse(dt_in.Rows[n1]["cuoc_chinh"].ToString())).ToString()) + 1;
                                }
                                else n1 = b_chenh;
                            }
                        }
                    }
                    // Mirror case: the rounded gap is taken off the first rows one unit at a time.
                    if (sum_tong > sum_dt_lt)
                    {
                        int b_chenh = (int)System.Math.Round(System.Math.Round(sum_tong) - sum_dt_lt);
                        if (b_chenh < dt_in.Rows.Count)
                        {
                            for (int n1 = 0; n1 < b_chenh; n1++)
                            {
                                if (n1 < dt_in.Rows.Count)
                                {
                                    dt_in.Rows[n1]["tong"] = int.Parse(System.Math.Round(double.Parse(dt_in.Rows[n1]["tong"].ToString())).ToString()) - 1;
                                    dt_in.Rows[n1]["cuoc_chinh"] = int.Parse(System.Math.Round(double.Parse(dt_in.Rows[n1]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else n1 = b_chenh;
                            }
                        }
                    }
                }
                else if  ( (nsd.ma_dvi=="530")  || (nsd.ma_dvi=="531") || (nsd.ma_dvi==" 532") || (nsd.ma_dvi=="533") || (nsd.ma_dvi=="534") || (nsd.ma_dvi=="535") )
                {
                    if (sum_phi < sum_dt_lt)
                    {

                    }
                    if (sum_phi > sum_dt_lt)
                    {

                    }
                }
                else if ((nsd.ma_dvi == "170") || (nsd.ma_dvi == "171"))
                {
                    if (sum_tong < sum_dt_lt)
                    {

                    }
                    if (sum_tong > sum_dt_lt)
                    {

                    }
                }
                else if (nsd.ma_dvi == "141")
                {
                    // Moves single units between the "vat" and "ppnl" cells of the first rows, so
                    // each row's vat + ppnl stays unchanged. A gap of 3 with 10 rows changes rows
                    // 0–2.
                    if (sum_vat < sum_vat_xl)
                    {
                        int b_chenh = (int)System.Math.Round(sum_vat_xl - sum_vat);
                        if (b_chenh < dt_in.Rows.Count)
                        {
                            for (int n1 = 0; n1 < b_chenh; n1++)
                            {
                                if (n1 < dt_in.Rows.Count)
                                {
                                    // int.Parse is applied directly here, so a cell holding a
                                    // fractional value throws and the whole report stops with the
                                    // outer message.
                                    dt_in.Rows[n1]["vat"] = int.Parse(dt_in.Rows[n1]["vat"].ToString()) + 1;
                                    dt_in.Rows[n1]["ppnl"] = int.Parse(dt_in.Rows[n1]["ppnl"].ToString()) - 1;
                                }
                                else n1 = b_chenh;
                            }
                        }
                    }
                    if (sum_vat > sum_vat_xl)
                    {
                        int b_chenh = (int)System.Math.Round(sum_vat - sum_vat_xl);
                        if (b_chenh < dt_in.Rows.Count)
                        {
                            for (int n1 = 0; n1 < b_chenh; n1++)
                            {
                                if (n1 < dt_in.Rows.Count)
                                {
                                    dt_in.Rows[n1]["vat"] =int.Parse(dt_in.Rows[n1]["vat"].ToString())-1;
                                    dt_in.Rows[n1]["ppnl"] = int.Parse(dt_in.Rows[n1]["ppnl"].ToString()) + 1;
                                }
                                else n1 = b_chenh;
                            }
                        }
                    }
                }
                 
                // Unlike the figures above, cc_ppnl is read after the corrections.
                double sum_ppnl_pi=bang.Fn_TIM_TONG(dt_in,"cc_ppnl");
                for (int n1 = 0; n1 < dt_in.Rows.Count; n1++)
                {
                    // stt numbers the rows from 1 in table order.
                    dt_in.Rows[n1]["stt"] = n1 + 1;
                    s_do = dt_in.Rows[n1]["ngay_ht"].ToString();
                    // Expects an 8-character yyyyMMdd string and rewrites it as dd/MM/yyyy. A
                    // shorter value throws out of Substring and ends the report.
                    dt_in.Rows[n1]["ngay_ht"] = s_do.Substring(6, 2) + "/" + s_do.Substring(4, 2) + "/" + s_do.Substring(0,4);
                }
                /* them in bac ke */
                dtct = dt_in.Copy();
                // The copy is taken after the corrections and date rewriting, so the "BK" table
                // carries the adjusted rows.
                dtct.TableName = "BK";
                dsdl.Tables.Add(dtct);
                object[] obj_mst = new object[] { ma_kh.Text };
                DataTable dt_mst = new DataTable();
                DataTable dt_ch = new DataTable();

                try
                { 
                   // Customer details such as ten, dchi, mst, so_dt, lien_he, dchi_lh and ten_tat
                   // come from this lookup. If it fails, dt_mst stays empty and every later
                   // Rows[0] read throws.
                   dt_mst= dbsql.Fdt_LKE(obj_mst, "CPN_MA_KH_CT"); 
                }
                catch { }
                try
                {
                   // Columns 0–9 are shared by both layouts. The branch below appends the rest,
                   // starting at index 10, and later writes rely on these positions.
                   dt_ch.TableName = "CH";
                   dt_ch.Columns.Add("ngay_d", typeof(string));
                   dt_ch.Columns.Add("ngay_c", typeof(string));
                   dt_ch.Columns.Add("ma_kh", typeof(string));
                   dt_ch.Columns.Add("ten_kh", typeof(string));
                   dt_ch.Columns.Add("dchi", typeof(string));
                   dt_ch.Columns.Add("ngay_bc", typeof(string));

                   dt_ch.Columns.Add("ten_cty", typeof(string));
                   dt_ch.Columns.Add("dchi_cty", typeof(string));
                   dt_ch.Columns.Add("ngaybc", typeof(string));

                   dt_ch.Columns.Add("ten_tat", typeof(string));


                  
                }
                catch { }

                if (b_kieu == "E")
                {
                    // Adds the 37 Excel-only columns at indexes 10–46. Inserting or reordering one
                    // here shifts every numbered write below.
                    dt_ch.Columns.Add("kluong", typeof(string));
                    dt_ch.Columns.Add("cuoc_chinh", typeof(string));
                    dt_ch.Columns.Add("phu_phi", typeof(string));
                    dt_ch.Columns.Add("tong", typeof(string));
                    dt_ch.Columns.Add("ppnl", typeof(string));
                    dt_ch.Columns.Add("vat", typeof(string));
                    dt_ch.Columns.Add("dthu", typeof(string));
                    dt_ch.Columns.Add("mst", typeof(string));
                    dt_ch.Columns.Add("tong_phi", typeof(string));
                    dt_ch.Columns.Add("so_dt", typeof(string));
                    dt_ch.Columns.Add("tong_cc_pp", typeof(string));
                    dt_ch.Columns.Add("ppnl_tn", typeof(string));
                    dt_ch.Columns.Add("ppnl_qt", typeof(string));
                    dt_ch.Columns.Add("cuoc_chinh_tt", typeof(string));
                    dt_ch.Columns.Add("cuoc_hx", typeof(string));
                    dt_ch.Columns.Add("dthu_chu", typeof(string));
                    dt_ch.Columns.Add("tong_cuoc_qt", typeof(string));
                    dt_ch.Columns.Add("p_phi_qt", typeof(string));
                    dt_ch.Columns.Add("vat_qt", typeof(string));
                    dt_ch.Columns.Add("dthu_qt", typeof(string));
                    dt_ch.Columns.Add("tong_phi_qt", typeof(string));
                    dt_ch.Columns.Add("tong_phi_qd", typeof(string));
                    dt_ch.Columns.Add("tong_vat_xl", typeof(string));
                    dt_ch.Columns.Add("tong_dt_xl", typeof(string));
                    dt_ch.Columns.Add("tong_cc_bs", typeof(string));
                    dt_ch.Columns.Add("dt_lam_tron", typeof(string));
                    dt_ch.Columns.Add("phi_lam_tron", typeof(string));
                    dt_ch.Columns.Add("vat_lam_tron", typeof(string));
                    dt_ch.Columns.Add("dt_lam_tron_chu", typeof(string));
                    dt_ch.Columns.Add("tong_cc_ppnl", typeof(string));
                    dt_ch.Columns.Add("lien_he", typeof(string));
                    dt_ch.Columns.Add("cod", typeof(string));
                    dt_ch.Columns.Add("phi", typeof(string));
                    dt_ch.Columns.Add("dchi_lh", typeof(string));
                    dt_ch.Columns.Add("tong_dt_cod", typeof(string));
                    dt_ch.Columns.Add("tong_dt_cod_chu", typeof(string));
                    dt_ch.Columns.Add("tong_phi_chu", typeof(string));
                }
                else
                {
                    // The short layout adds six columns, indexes 10–15, which the non-Excel branch
                    // fills by position.
                    dt_ch.Columns.Add("mst", typeof(string));
                    dt_ch.Columns.Add("so_dt", typeof(string));
                    dt_ch.Columns.Add("lien_he", typeof(string));
                    dt_ch.Columns.Add("tong_vat_xl", typeof(string));
                    dt_ch.Columns.Add("tong_dt_xl", typeof(string));
                    dt_ch.Columns.Add("dthu_chu", typeof(string));


                }

                // Creates the single header row that all later writes address as Rows[0].
                dt_ch.Rows.Add();
                if (b_kieu == "E")
                {
                    try
                    {
                        // Indexes 10–16 receive the kluong through dthu figures, formatted by
                        // chuyen.SO_CSO with argument 1.
                        dt_ch.Rows[0][10] = chuyen.SO_CSO(sum_kluong, 1);
                        dt_ch.Rows[0][11] = chuyen.SO_CSO(sum_cuoc, 1);
                        dt_ch.Rows[0][12] = chuyen.SO_CSO(sum_phu, 1);
                        dt_ch.Rows[0][13] = chuyen.SO_CSO(sum_tong, 1);
                        dt_ch.Rows[0][14] = chuyen.SO_CSO(sum_ppnl, 1);
                        dt_ch.Rows[0][15] = chuyen.SO_CSO(sum_vat, 1);
                        dt_ch.Rows[0][16] = chuyen.SO_CSO(sum_dthu, 1);
                    }
                    catch { }
                    // Writes run in order, so a missing dt_mst row at index 17 still leaves 18 and
                    // 20–25 filled and skips only 17 and 19.
                    try
                    {
                        dt_ch.Rows[0][18] = chuyen.SO_CSO(sum_cuoc_thuc, 1);
                        dt_ch.Rows[0][20] = chuyen.SO_CSO(sum_cuoc_pi, 1);
                        dt_ch.Rows[0][21] = chuyen.SO_CSO(sum_ppnl_tn, 1);
                        dt_ch.Rows[0][22] = chuyen.SO_CSO(sum_ppnl_qt, 1);
                        dt_ch.Rows[0][23] = chuyen.SO_CSO(sum_cuoc_tt, 1);
                        dt_ch.Rows[0][24] = chuyen.SO_CSO(sum_cuoc_hx, 1);
                        dt_ch.Rows[0][25] = chuyen.Fs_SO_CHU("VND", sum_dthu.ToString(), "đồng");
                        dt_ch.Rows[0][17] = dt_mst.Rows[0]["mst"].ToString();
                        dt_ch.Rows[0][19] = dt_mst.Rows[0]["so_dt"].ToString();
                    }
                    catch { }
                    try
                    {
                        // The "_qt" figures use argument 2 with SO_CSO, while the others use 1.
                        dt_ch.Rows[0][26] = chuyen.SO_CSO(sum_cuoc_qt, 2);
                        dt_ch.Rows[0][27] = chuyen.SO_CSO(sum_phi_qt, 2);
                        dt_ch.Rows[0][28] = chuyen.SO_CSO(sum_vat_qt, 2);
                        dt_ch.Rows[0][29] = chuyen.SO_CSO(sum_dthu_qt, 2);
                        dt_ch.Rows[0][30] = chuyen.SO_CSO(sum_tong_phi_qt, 2);
                        dt_ch.Rows[0][31] = chuyen.SO_CSO(sum_tphi, 1);
                        dt_ch.Rows[0][32] = chuyen.SO_CSO(tphi_vat, 1);
                        dt_ch.Rows[0][33] = chuyen.SO_CSO(tphi_vat_k, 1);
                        dt_ch.Rows[0][34] = chuyen.SO_CSO(sum_cc_bs, 1);
                        // Index 35 is written here and may be rewritten below after sum_dt_xl is
                        // recomputed.
                        dt_ch.Rows[0][35] = chuyen.SO_CSO(sum_dt_xl, 1);
                        dt_ch.Rows[0][36] = chuyen.SO_CSO(sum_dt_lt, 1);
                        dt_ch.Rows[0][37] = chuyen.SO_CSO(sum_vat_xl, 1);
                        if ((nsd.ma_dvi == "680") || (nsd.ma_dvi == "682") || (nsd.ma_dvi == "170"))
                        {
                            // For these units the amount becomes sum_tong plus 10 percent rounded
                            // to even: 1,234,567 gives 123,456.7, which rounds to 123,457, for a
                            // total of 1,358,024.
                            sum_dt_xl = sum_tong + Math.Round(sum_tong * 0.1);
                        }
                        if ((nsd.ma_dvi == "530") || (nsd.ma_dvi == "531") || (nsd.ma_dvi == "532") || (nsd.ma_dvi == "533") || (nsd.ma_dvi == "534") || (nsd.ma_dvi == "535"))
                        {
                            sum_dt_xl = sum_tong + Math.Round(sum_tong * 0.1);
                        }
                        dt_ch.Rows[0][35] = chuyen.SO_CSO(sum_dt_xl, 1);
                        // The amount in words at index 38 follows the possibly recomputed
                        // sum_dt_xl, not sum_dthu.
                        dt_ch.Rows[0][38] = chuyen.Fs_SO_CHU("VND", sum_dt_xl.ToString(), "đồng");
                        dt_ch.Rows[0][39] = chuyen.SO_CSO(sum_ppnl_pi, 1);
                        

                        // cod and phi are stored as raw numbers rather than formatted strings.
                        dt_ch.Rows[0][41] = sum_cod;
                        dt_ch.Rows[0][42] = sum_phi;
                        dt_ch.Rows[0][40] = dt_mst.Rows[0]["lien_he"].ToString();
                    }
                    catch { }
                    try
                    {
                        // Indexes 44–45 hold dthu minus cod as a number and in words. Index 46
                        // holds, in words, sum_cuoc_thuc plus 10 percent, unrounded.
                        dt_ch.Rows[0][44] = chuyen.SO_CSO((sum_dthu - sum_cod),1);
                        dt_ch.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (sum_dthu - sum_cod).ToString(), "đồng");
                        dt_ch.Rows[0][46] = chuyen.Fs_SO_CHU("VND", (sum_cuoc_thuc + (sum_cuoc_thuc * 0.1)).ToString(), "đồng");
                        dt_ch.Rows[0][43] = dt_mst.Rows[0]["dchi_lh"].ToString();
                    }
                    catch { }
                }
                else
                {

                    // These reads have no local try, so an empty dt_mst sends control straight to
                    // the outer "no data" message.
                    dt_ch.Rows[0][10] = dt_mst.Rows[0]["mst"].ToString();
                    dt_ch.Rows[0][11] = dt_mst.Rows[0]["so_dt"].ToString();
                    dt_ch.Rows[0][12] = dt_mst.Rows[0]["lien_he"].ToString();
                    dt_ch.Rows[0][13] = chuyen.SO_CSO(tphi_vat, 1);
                    dt_ch.Rows[0][14] = chuyen.SO_CSO(tphi_vat_k, 1);
                    dt_ch.Rows[0][15] = chuyen.Fs_SO_CHU("VND", sum_dthu.ToString(), "đồng");

                }

                // The raw date texts go into the first columns. Some units overwrite "ngay_d"
                // below with a full sentence.
                dt_ch.Rows[0][0] = ngay_d.Text;
                dt_ch.Rows[0][1] = ngay_c.Text;
                dt_ch.Rows[0][2] = ma_kh.Text;
                try
                {
                    if ((nsd.ma_dvi == "740") || (nsd.ma_dvi == "741"))
                    {
                        // Units 740/741 and 760/761 get labelled name, address and tax-code lines.
                        // The "mst" column exists in both layouts, so writing it by name works
                        // either way.
                        dt_ch.Rows[0][3] = "Tên khách hàng (Customer's name): " + dt_mst.Rows[0]["ten"].ToString();
                        dt_ch.Rows[0][4] = "Địa chỉ (Address): " + dt_mst.Rows[0]["dchi"].ToString();
                        dt_ch.Rows[0]["mst"] = "Mã số thuế /Tax code: " + dt_mst.Rows[0]["mst"].ToString();
                        dt_ch.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

                    }
                    else if ((nsd.ma_dvi == "760") || (nsd.ma_dvi == "761"))
                    {
                        dt_ch.Rows[0][3] = "Kính gửi:" + dt_mst.Rows[0]["ten"].ToString();
                        dt_ch.Rows[0][4] = "Địa chỉ:" + dt_mst.Rows[0]["dchi"].ToString();
                        dt_ch.Rows[0]["mst"] = "MST:" + dt_mst.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        dt_ch.Rows[0][3] = dt_mst.Rows[0]["ten"].ToString();
                        dt_ch.Rows[0][4] = dt_mst.Rows[0]["dchi"].ToString();
                    }

                    if ((nsd.ma_dvi == "170") || (nsd.ma_dvi == "171"))
                    {
                        dt_ch.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if( (nsd.ma_dvi=="180") ||(nsd.ma_dvi=="181") ||(nsd.ma_dvi=="182"))
                    {
                        dt_ch.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if ((nsd.ma_dvi == "760") || (nsd.ma_dvi == "761"))
                    {
                        dt_ch.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }
                    // Report date in dd/MM/yyyy. If dt_mst is empty, this line is skipped because
                    // an earlier read throws.
                    dt_ch.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }
                if (nsd.ma_dvi == "320")
                {
                    // Outside the try, so unit 320 always gets the spelled-out day, month and year
                    // form.
                    dt_ch.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                try
                {
                    // Unit name and address come from the session. A missing ten_tat skips only
                    // index 9.
                    dt_ch.Rows[0][6] = nsd.ten_dvi;
                    dt_ch.Rows[0][7] = nsd.dchi_dvi;
                    dt_ch.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    dt_ch.Rows[0][9] = dt_mst.Rows[0]["ten_tat"].ToString();
                }
                catch { }
                // Marks the header row unchanged before the table joins the DataSet.
                dt_ch.AcceptChanges();
                dsdl.Tables.Add(dt_ch);

                string s_s="cong_no";
                try
                {

                    // The template base name comes from this lookup. If it fails, the default
                    // "cong_no" is kept.
                    DataTable dt_tt = dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    s_s = dt_tt.Rows[0]["ten_bc"].ToString(); 
                }
                catch { }
                try
                {
                    // Index 0 keeps the base name; index 2 turns "cong_no" into "cong_no_2".
                    string s_hinh = dr_mau.SelectedIndex.ToString();
                    if (s_hinh != "0")
                    {
                        s_s = s_s + "_" + s_hinh;
                    }
                }
                catch { }
                string s_tenf = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        float b_top = 0;
                        float b_left = 0;
                        float b_top_tren = 0;
                        float b_top_duoi = 0;
                        try
                        {

                            // Page offsets are parsed from session fields in order. The first
                            // failure leaves it and the remaining offsets at 0.
                            b_top = float.Parse(nsd.ten_db);
                            b_left = float.Parse(nsd.ten_dbo);
                            b_top_tren = float.Parse(nsd.ip);

                        }
                        catch { }
                        try
                        {
                            // The image name defaults to the session value and is replaced for two
                            // specific template names.
                            string b_image = nsd.ten_sv;
                            if (s_s == "DT_KH_CT_231_1") b_image = "az.png";
                            if (s_s == "DT_KH_CT_101_1") b_image = "TDT.png";

                            if  ( (nsd.ma_dvi=="530")  || (nsd.ma_dvi=="533") || (nsd.ma_dvi=="534") || (nsd.ma_dvi=="535") || (nsd.ma_dvi=="531") )
                            {
                                // Unit 531 gets this bottom offset too but uses InputExcel below,
                                // not InputExcel_goc.
                                b_top_duoi = 20;
                            }
                            // s_tenf is passed by ref so the call can return the output file name;
                            // the output folder is "output/".
                            if ((nsd.ma_dvi == "530") || (nsd.ma_dvi == "533") || (nsd.ma_dvi == "534") || (nsd.ma_dvi == "535"))
                                c_excelmau.InputExcel_goc(dsdl, s_s + ".xml", "output/", ref s_tenf, b_image, b_top, b_left, b_top_tren, b_top_duoi);
                            else
                                c_excelmau.InputExcel(dsdl, s_s + ".xml", "output/", ref s_tenf, b_image, b_top, b_left, b_top_tren, b_top_duoi);
                        }
                        catch (Exception Err)
                        {
                            MessageBox.Show(Err.Message);
                        }
                    }
                    catch (Exception Err)
                    {  MessageBox.Show (Err.Message);   }
                }
                else
                {
                    // The non-Excel path opens a viewer window over the same DataSet using the
                    // .rpt template of the same base name.
                    BC_KT fns = new BC_KT(dsdl, s_s + ".rpt", "");
                    fns.Show();
                }
            }
            catch (Exception)
            {
                // Reports every uncaught failure, including a parse error or a missing column,
                // with the same message.
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }
    }
}
