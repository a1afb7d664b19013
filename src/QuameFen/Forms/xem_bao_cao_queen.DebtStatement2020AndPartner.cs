/*
 * Builds debt statement reports for the form and sends them either to an Excel template export or
 * to a report viewer window. cong_no_2020 fetches detail rows for a customer and date range
 * through a stored procedure. The procedure is chosen by the session's ma_dvi. The method sums the
 * columns and, for some ma_dvi values, shifts individual row values by one to match a rounded
 * total. It then pairs the detail table "BK" with a one-row header table "CH" in a DataSet.
 * cong_no_dtac follows the same path for a partner code with a smaller header. Both read their
 * inputs straight from form controls (ngay_d, ngay_c, ma_kh, ma_dtac and others). Both pick the
 * output with b_kieu: "E" exports to Excel and any other value opens BC_KT.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using excel = Microsoft.Office.Interop.Excel;
using System.Data.OracleClient;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_queen : Cthuvien.fnhap
	{
        /// <summary>
        /// Flow is fetch rows, sum totals, optionally adjust rows, reformat dates, build the
        /// header, resolve the template name, then output. The totals are summed before the row
        /// adjustments, so header figures come from the fetched values.
        /// </summary>
        private void cong_no_2020(string b_kieu)
        {
            // Any exception not caught by an inner try ends here and shows a fixed message. That
            // includes a failed fetch, an ngay_ht shorter than 8 characters, or a missing customer
            // row in viewer mode.
            try
            {
                DataSet data_cn = new DataSet();
                DataTable data_cc = new DataTable();
                DataTable data_cc_in = new DataTable();
                // pl_se.ma_dvi decides the procedure name, the parameter array, the rounding
                // branch, the header labels and the export call further down.
                se.se_nsd pl_se = se.Fse_KTRA();
 
                // The checkboxes and report name are passed to the procedure as short text flags
                // ("0"/"1", "K"/"C") rather than booleans.
                string int_chuyenphat = "0";
                if (chk_tt.Checked == true)
                    int_chuyenphat = "1";
                string int_khachtong = "0";
                if (chk_khtong.Checked == true)
                    int_khachtong = "1";
                string b_kieu_tct = "K";
                if (chk_tct.Checked == true)
                    b_kieu_tct = "C";
                // ngay_ht stays "K" unless m_ten_bao_cao is exactly "cong_no_ps" (giving "C") or
                // "cong_no_treo" (giving "T").
                string ngay_ht = "K";
                if (m_ten_bao_cao == "cong_no_ps")
                    ngay_ht = "C";
                if (m_ten_bao_cao == "cong_no_treo")
                    ngay_ht = "T";
 
                // Argument order has to match the stored procedure's parameter order. The date
                // texts are converted with chuyen.CNG_SO before being sent.
                object[] pa_cc = 
                    {
                        chuyen.CNG_SO(ngay_d.Text),
                        chuyen.CNG_SO(ngay_c.Text),
                        ma_kh.Text,
                        int_chuyenphat,
                        kvuc.Value.ToString(),
                        int_khachtong
                        , b_kieu_tct
                        , ngay_ht
                    };

                // The default procedure name is replaced for specific ma_dvi values. The "230"
                // override is set after pa_cc2 is built but still before the fetch, so it takes
                // effect.
                string tt_1 = "CPN_BC_CONG_NO_CTIET";
                if (pl_se.ma_dvi == "250")
                    tt_1 = "CPN_BC_CONG_NO_CTIET_250";
                if (pl_se.ma_dvi == "100")
                    tt_1 = "CPN_BC_CONG_NO_CTIET_100";
                if (pl_se.ma_dvi == "530" || pl_se.ma_dvi == "533" || pl_se.ma_dvi == "534" || pl_se.ma_dvi == "535" || pl_se.ma_dvi == "531")
                    tt_1 = "CPN_BC_CONG_NO_CTIET_530_1";

                string tt_new = "";
                // Joins the "ma" cell of each checked row in ds_cn, each followed by "/". Checked
                // rows A and B give "A/B/", and no checked rows give "". This string is only sent
                // through pa_cc2.
                foreach (UltraGridRow row in this.ds_cn.CheckedRows)
                {
                    tt_new = tt_new + row.Cells["ma"].Value.ToString() + "/";
                }
                object[] pa_cc2 = 
                    {
                        chuyen.CNG_SO(ngay_d.Text),
                        chuyen.CNG_SO(ngay_c.Text),
                        ma_kh.Text,
                        int_chuyenphat,
                        kvuc.Value.ToString(),
                        int_khachtong
                        , b_kieu_tct
                        , ngay_ht
                        , tt_new
                    };
                if (pl_se.ma_dvi == "230")
                    tt_1 = "VTAI_BC_CONG_NO_CTIET";

                // The codes in this list call the procedure with nine arguments, adding the
                // checked-code string. Every other code sends the eight in pa_cc.
                if (pl_se.ma_dvi == "530" || pl_se.ma_dvi == "533" || pl_se.ma_dvi == "534" || pl_se.ma_dvi == "535" || pl_se.ma_dvi == "531")
                {
                    data_cc = dbsql.Fdt_LKE(pa_cc2, tt_1);
                }
                else
                {
                    data_cc = dbsql.Fdt_LKE(pa_cc, tt_1);
                }


                string s_ngay;
                double d_kluong = 0, d_cuoc = 0, d_cuoc_chinh_tt = 0, d_cuoc_hx = 0, d_pphi = 0, d_tong = 0, d_ppnl = 0,
                    d_vat = 0, d_phi = 0, d_thu = 0
                    , ppnl_tn, ppnl_qt;

                double tong_cuoc_qt = 0, p_phi_qt = 0, vat_qt = 0, dthu_qt = 0,
                    tong_phi_qt = 0, tong_phi_qd = 0, vat_2 = 0, tong_phi_vat_2 = 0, tong_dt_db = 0,
                    cc_bs = 0, dthu_lamtron = 0, dthu_lamtron_chu = 0, cc_ppnl = 0;
                double tong_pphi_2 = 0, tong_cuoc_2 = 0;

                double tong_cod = 0;
                // Fn_TIM_TONG sums one named column over all rows of data_cc. Each name used here
                // has to exist in the procedure's result set.
                d_kluong = bang.Fn_TIM_TONG(data_cc, "kluong");
                d_cuoc = bang.Fn_TIM_TONG(data_cc, "cuoc_chinh");
                d_cuoc_chinh_tt = bang.Fn_TIM_TONG(data_cc, "cuoc_chinh_tt");
                d_cuoc_hx = bang.Fn_TIM_TONG(data_cc, "cuoc_hx");
                d_pphi = bang.Fn_TIM_TONG(data_cc, "phu_phi");
                d_tong = bang.Fn_TIM_TONG(data_cc, "tong");
                d_ppnl = bang.Fn_TIM_TONG(data_cc, "ppnl");
                d_vat = bang.Fn_TIM_TONG(data_cc, "vat");
                // The fee total is rounded to a whole number before it goes into the header.
                d_phi = Math.Round( bang.Fn_TIM_TONG(data_cc, "phi"));
                d_thu = bang.Fn_TIM_TONG(data_cc, "dthu");
                ppnl_tn = bang.Fn_TIM_TONG(data_cc, "ppnl_tn");
                ppnl_qt = bang.Fn_TIM_TONG(data_cc, "ppnl_qt");

                // tong_pphi_2 includes ppnl and tong_cuoc_2 does not. cuoc_chinh 1000, ppnl 50 and
                // phu_phi 200 give 1250 and 1200.
                tong_pphi_2 = d_cuoc + d_ppnl + d_pphi;
                tong_cuoc_2 = d_cuoc + d_pphi;
                tong_cuoc_qt = bang.Fn_TIM_TONG(data_cc, "tong_cuoc_qt");
                p_phi_qt = bang.Fn_TIM_TONG(data_cc, "p_phi_qt");
                vat_qt = bang.Fn_TIM_TONG(data_cc, "vat_qt");
                dthu_qt = bang.Fn_TIM_TONG(data_cc, "dthu_qt");
                tong_phi_qt = bang.Fn_TIM_TONG(data_cc, "tong_phi_qt");
                tong_phi_qd = bang.Fn_TIM_TONG(data_cc, "tong_phi_qd");

                tong_cod = bang.Fn_TIM_TONG(data_cc, "cod");
                // tinh vat rieng
                vat_2 =  Math.Round( tong_phi_qd * 0.1, 0);
                // vat_2 is tong_phi_qd times 0.1, rounded to a whole number with Math.Round's
                // default to-even rule. tong_phi_qd 12345 gives 1234.5, which rounds to 1234, so
                // tong_phi_vat_2 is 13579.
                tong_phi_vat_2 = tong_phi_qd + vat_2;

                cc_bs = bang.Fn_TIM_TONG(data_cc, "cc_bs");

                // lam tron tien 
                dthu_lamtron = Math.Round((double)(d_thu / 11), 0, MidpointRounding.AwayFromZero);
                // dthu_lamtron is d_thu divided by 11, rounded away from zero. dthu_lamtron_chu
                // starts as d_thu and may be recomputed later for some ma_dvi values. d_thu 11000
                // gives 1000.
                dthu_lamtron_chu = d_thu;
                // tong_dt_db is what remains of d_thu after dthu_lamtron. With d_thu 11000 it is
                // 10000, and the adjustment branches below compare against it.
                tong_dt_db = (d_thu - dthu_lamtron);

                // For "100" the split uses the rounded summed vat instead of the division by 11.
                if (pl_se.ma_dvi == "100")
                {
                    dthu_lamtron = Math.Round(d_vat);
                    tong_dt_db = (d_thu - dthu_lamtron);
                }

                // 689
                if (pl_se.ma_dvi == "689")
                {
                    // For "689" a shortfall of the summed tong against tong_dt_db is spread as +1
                    // on tong and cuoc_chinh of the first rows. d_tong 9997.4 against 10000 gives
                    // a gap of Math.Round(10000 - 9997) = 3, so rows 0 to 2 are raised. Nothing
                    // changes when the gap is not smaller than the row count.
                    if (d_tong < tong_dt_db)
                    {
                        int tt_count2 = (int)Math.Round(tong_dt_db - Math.Round(d_tong));
                        if (tt_count2 < data_cc.Rows.Count)
                        {
                            for (int i = 0; i < tt_count2; i++)
                            {
                                if (i < data_cc.Rows.Count)
                                {
                                    // Each cell is rounded to a whole number before the +1, so
                                    // touched rows lose their fraction. A value outside int range
                                    // makes int.Parse throw into the outer catch.
                                    data_cc.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(data_cc.Rows[i]["tong"].ToString())).ToString()) + 1;
                                    data_cc.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(data_cc.Rows[i]["cuoc_chinh"].ToString())).ToString()) + 1;
                                }
                                else
                                {
                                    i = tt_count2;
                                }

                            }
                        }
                    }

                    // Mirror of the shortfall case: an excess of d_tong over tong_dt_db lowers
                    // tong and cuoc_chinh by one on the first rows, one row per unit of the
                    // rounded gap.
                    if (d_tong > tong_dt_db)
                    {
                        int tt_count2 = (int)Math.Round(Math.Round(d_tong) - tong_dt_db);
                        if (tt_count2 < data_cc.Rows.Count)
                        {
                            for (int i = 0; i < tt_count2; i++)
                            {
                                if (i < data_cc.Rows.Count)
                                {
                                    data_cc.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(data_cc.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    data_cc.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(data_cc.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else
                                {
                                    i = tt_count2;
                                }

                            }
                        }
                    }
                }
                    // 530
                else if (pl_se.ma_dvi == "530" || pl_se.ma_dvi == "531" || pl_se.ma_dvi == " 532" || pl_se.ma_dvi == "533" || pl_se.ma_dvi == "534" || pl_se.ma_dvi == "535")
                {
                    if (d_phi < tong_dt_db)
                    {
                    }

                    if (d_phi > tong_dt_db)
                    {
                    }

                }
                else if (pl_se.ma_dvi == "170" || pl_se.ma_dvi == "171")
                {
                    if (d_tong < tong_dt_db)
                    {
                    }

                    if (d_tong > tong_dt_db)
                    {
                    }

                }
                else if (pl_se.ma_dvi == "141")
                {
                    // For "141" the gap between summed vat and dthu_lamtron is moved between vat
                    // and ppnl, one unit per row. Each touched row keeps the same vat + ppnl.
                    // d_vat 998 against 1000 raises vat and lowers ppnl on rows 0 and 1.
                    if (d_vat < dthu_lamtron)
                    {
                        int tt_count2 = (int)Math.Round(dthu_lamtron - d_vat);
                        if (tt_count2 < data_cc.Rows.Count)
                        {
                            for (int i = 0; i < tt_count2; i++)
                            {
                                if (i < data_cc.Rows.Count)
                                {
                                    // These cells are parsed directly as integers without rounding
                                    // first, so a fractional stored value throws into the outer
                                    // catch.
                                    data_cc.Rows[i]["vat"] = int.Parse(data_cc.Rows[i]["vat"].ToString()) + 1;
                                    data_cc.Rows[i]["ppnl"] = int.Parse(data_cc.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = tt_count2;
                                }

                            }
                        }
                    }

                    // Mirror case: when summed vat exceeds dthu_lamtron, vat is lowered and ppnl
                    // raised on the first rows by the rounded gap.
                    if (d_vat > dthu_lamtron)
                    {
                        int tt_count2 = (int)Math.Round(d_vat - dthu_lamtron);
                        if (tt_count2 < data_cc.Rows.Count)
                        {
                            for (int i = 0; i < tt_count2; i++)
                            {
                                if (i < data_cc.Rows.Count)
                                {
                                    data_cc.Rows[i]["vat"] = int.Parse(data_cc.Rows[i]["vat"].ToString()) - 1;
                                    data_cc.Rows[i]["ppnl"] = int.Parse(data_cc.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = tt_count2;
                                }

                            }
                        }
                    }
                }

                // Summed after the adjustment branches, unlike the totals above. The adjustments
                // do not touch this column.
                cc_ppnl = bang.Fn_TIM_TONG(data_cc, "cc_ppnl");

                // stt becomes a 1-based sequence. ngay_ht is turned from yyyyMMdd text into
                // dd/MM/yyyy by taking substrings at fixed offsets.
                for (int i = 0; i < data_cc.Rows.Count; i++)
                {
                    data_cc.Rows[i]["stt"] = i + 1;
                    s_ngay = data_cc.Rows[i]["ngay_ht"].ToString();
                    data_cc.Rows[i]["ngay_ht"] = s_ngay.Substring(6, 2) + "/" + s_ngay.Substring(4, 2) + "/" + s_ngay.Substring(0, 4);

                }
                // in 
                data_cc_in = data_cc.Copy();
                // The detail copy goes into the DataSet as "BK" before the header table "CH". The
                // output calls receive both tables by these names.
                data_cc_in.TableName = "BK";
                data_cn.Tables.Add(data_cc_in);

                //------------------------------------
                object[] pa_cc3 = { ma_kh.Text };
                // Header table built column by column. Its cells are later written by position, so
                // the order of the Columns.Add calls fixes which index means which field.
                DataTable data_cc2 = new DataTable();
                DataTable data_cc2_in = new DataTable();
                try
                {
                    // The first ten columns, positions 0 to 9, are common to both output modes.
                    data_cc2_in.TableName = "CH";
                    data_cc2_in.Columns.Add("ngay_d", typeof(string));
                    data_cc2_in.Columns.Add("ngay_c", typeof(string));
                    data_cc2_in.Columns.Add("ma_kh", typeof(string));
                    data_cc2_in.Columns.Add("ten_kh", typeof(string));
                    data_cc2_in.Columns.Add("dchi", typeof(string));
                    data_cc2_in.Columns.Add("ngay_bc", typeof(string));
                    data_cc2_in.Columns.Add("ten_cty", typeof(string));
                    data_cc2_in.Columns.Add("dchi_cty", typeof(string));
                    data_cc2_in.Columns.Add("ngaybc", typeof(string));
                    data_cc2_in.Columns.Add("ten_tat", typeof(string));
                    // If this customer lookup fails or returns no rows, each later read of
                    // data_cc2.Rows[0] throws. In Excel mode those throws are absorbed by the
                    // small try blocks, leaving some header cells empty.
                    data_cc2 = dbsql.Fdt_LKE(pa_cc3, "CPN_MA_KH_CT");
                }
                catch
                { }
                // chi tiet
                if (b_kieu == "E")
                {
                    // Excel mode adds 37 columns at positions 10 to 46. For example kluong is 10,
                    // mst 17, dthu_chu 25, tong_phi_qd 31, lien_he 40 and tong_phi_chu 46.
                    data_cc2_in.Columns.Add("kluong", typeof(string));
                    data_cc2_in.Columns.Add("cuoc_chinh", typeof(string));
                    data_cc2_in.Columns.Add("phu_phi", typeof(string));
                    data_cc2_in.Columns.Add("tong", typeof(string));
                    data_cc2_in.Columns.Add("ppnl", typeof(string));
                    data_cc2_in.Columns.Add("vat", typeof(string));
                    data_cc2_in.Columns.Add("dthu", typeof(string));
                    data_cc2_in.Columns.Add("mst", typeof(string));
                    data_cc2_in.Columns.Add("tong_phi", typeof(string));
                    data_cc2_in.Columns.Add("so_dt", typeof(string));
                    data_cc2_in.Columns.Add("tong_cc_pp", typeof(string));
                    data_cc2_in.Columns.Add("ppnl_tn", typeof(string));
                    data_cc2_in.Columns.Add("ppnl_qt", typeof(string));
                    data_cc2_in.Columns.Add("cuoc_chinh_tt", typeof(string));
                    data_cc2_in.Columns.Add("cuoc_hx", typeof(string));
                    data_cc2_in.Columns.Add("dthu_chu", typeof(string));
                    data_cc2_in.Columns.Add("tong_cuoc_qt", typeof(string));
                    data_cc2_in.Columns.Add("p_phi_qt", typeof(string));
                    data_cc2_in.Columns.Add("vat_qt", typeof(string));
                    data_cc2_in.Columns.Add("dthu_qt", typeof(string));
                    data_cc2_in.Columns.Add("tong_phi_qt", typeof(string));
                    data_cc2_in.Columns.Add("tong_phi_qd", typeof(string));
                    data_cc2_in.Columns.Add("tong_vat_xl", typeof(string));
                    data_cc2_in.Columns.Add("tong_dt_xl", typeof(string));
                    data_cc2_in.Columns.Add("tong_cc_bs", typeof(string));
                    data_cc2_in.Columns.Add("dt_lam_tron", typeof(string));
                    data_cc2_in.Columns.Add("phi_lam_tron", typeof(string));
                    data_cc2_in.Columns.Add("vat_lam_tron", typeof(string));
                    data_cc2_in.Columns.Add("dt_lam_tron_chu", typeof(string));
                    data_cc2_in.Columns.Add("tong_cc_ppnl", typeof(string));
                    data_cc2_in.Columns.Add("lien_he", typeof(string));
                    data_cc2_in.Columns.Add("cod", typeof(string));
                    data_cc2_in.Columns.Add("phi", typeof(string));
                    data_cc2_in.Columns.Add("dchi_lh", typeof(string));
                    data_cc2_in.Columns.Add("tong_dt_cod", typeof(string));
                    data_cc2_in.Columns.Add("tong_dt_cod_chu", typeof(string));
                    data_cc2_in.Columns.Add("tong_phi_chu", typeof(string));
                }
                else
                {
                    // Viewer mode adds only six columns at positions 10 to 15. The position writes
                    // in the else branch below depend on this order.
                    data_cc2_in.Columns.Add("mst", typeof(string));
                    data_cc2_in.Columns.Add("so_dt", typeof(string));
                    data_cc2_in.Columns.Add("lien_he", typeof(string));
                    data_cc2_in.Columns.Add("tong_vat_xl", typeof(string));
                    data_cc2_in.Columns.Add("tong_dt_xl", typeof(string));
                    data_cc2_in.Columns.Add("dthu_chu", typeof(string));
                    
                }
                // The header holds exactly one row, and every write below targets Rows[0].
                data_cc2_in.Rows.Add();
                if (b_kieu == "E")
                {
                    // The cell writes are split into several try blocks, so a failure stops only
                    // the rest of its own block. The SO_CSO calls pass 1 here and 2 for the _qt
                    // totals further down.
                    try
                    {
                        data_cc2_in.Rows[0][10] = chuyen.SO_CSO(d_kluong, 1);
                        data_cc2_in.Rows[0][11] = chuyen.SO_CSO(d_cuoc, 1);
                        data_cc2_in.Rows[0][12] = chuyen.SO_CSO(d_pphi, 1);
                        data_cc2_in.Rows[0][13] = chuyen.SO_CSO(d_tong, 1);
                        data_cc2_in.Rows[0][14] = chuyen.SO_CSO(d_ppnl, 1);
                        data_cc2_in.Rows[0][15] = chuyen.SO_CSO(d_vat, 1);
                        data_cc2_in.Rows[0][16] = chuyen.SO_CSO(d_thu, 1);

                    }
                    catch
                    { }

                    try
                    {
                        // Column 18 (tong_phi) receives tong_pphi_2 and column 20 (tong_cc_pp)
                        // receives tong_cuoc_2. The names differ from the variables, so go by
                        // position.
                        data_cc2_in.Rows[0][18] = chuyen.SO_CSO(tong_pphi_2, 1);
                        data_cc2_in.Rows[0][20] = chuyen.SO_CSO(tong_cuoc_2, 1);
                        data_cc2_in.Rows[0][21] = chuyen.SO_CSO(ppnl_tn, 1);
                        data_cc2_in.Rows[0][22] = chuyen.SO_CSO(ppnl_qt, 1);
                        data_cc2_in.Rows[0][23] = chuyen.SO_CSO(d_cuoc_chinh_tt, 1);
                        data_cc2_in.Rows[0][24] = chuyen.SO_CSO(d_cuoc_hx, 1);
                        // The amount is passed as d_thu.ToString(), so any fractional part of the
                        // sum is passed through as well.
                        data_cc2_in.Rows[0][25] = chuyen.Fs_SO_CHU("VND", d_thu.ToString(), "đồng");
                        // The customer fields come last in this block so that a missing customer
                        // row does not prevent the numeric cells above from being filled.
                        data_cc2_in.Rows[0][17] = data_cc2.Rows[0]["mst"].ToString();
                        data_cc2_in.Rows[0][19] = data_cc2.Rows[0]["so_dt"].ToString();
                    }
                    catch
                    { }
                    try
                    {
                        // Index 35 first gets d_thu, index 36 (phi_lam_tron) gets tong_dt_db and
                        // index 37 (vat_lam_tron) gets dthu_lamtron.
                        data_cc2_in.Rows[0][26] = chuyen.SO_CSO(tong_cuoc_qt, 2);
                        data_cc2_in.Rows[0][27] = chuyen.SO_CSO(p_phi_qt, 2);
                        data_cc2_in.Rows[0][28] = chuyen.SO_CSO(vat_qt, 2);
                        data_cc2_in.Rows[0][29] = chuyen.SO_CSO(dthu_qt, 2);
                        data_cc2_in.Rows[0][30] = chuyen.SO_CSO(tong_phi_qt, 2);
                        data_cc2_in.Rows[0][31] = chuyen.SO_CSO(tong_phi_qd, 1);
                        data_cc2_in.Rows[0][32] = chuyen.SO_CSO(vat_2, 1);
                        data_cc2_in.Rows[0][33] = chuyen.SO_CSO(tong_phi_vat_2, 1);
                        data_cc2_in.Rows[0][34] = chuyen.SO_CSO(cc_bs, 1);
                        data_cc2_in.Rows[0][35] = chuyen.SO_CSO(dthu_lamtron_chu, 1);
                        data_cc2_in.Rows[0][36] = chuyen.SO_CSO(tong_dt_db, 1);
                        data_cc2_in.Rows[0][37] = chuyen.SO_CSO(dthu_lamtron, 1);

                        //----Tinh vat
                        if (pl_se.ma_dvi == "680" || pl_se.ma_dvi == "682" || pl_se.ma_dvi == "170")
                        {
                            // For these ma_dvi values the figure becomes d_tong plus a rounded
                            // tenth of it. d_tong 12345 plus Math.Round(1234.5) = 1234 gives
                            // 13579.
                            dthu_lamtron_chu = d_tong + Math.Round(d_tong * .1);
                        }
                        if (pl_se.ma_dvi == "530" || pl_se.ma_dvi == "531" || pl_se.ma_dvi == "532" || pl_se.ma_dvi == "533" || pl_se.ma_dvi == "534" || pl_se.ma_dvi == "535")
                        {
                            dthu_lamtron_chu = d_tong + Math.Round(d_tong * .1);
                        }
                        //----
                        data_cc2_in.Rows[0][35] = chuyen.SO_CSO(dthu_lamtron_chu, 1);
                        data_cc2_in.Rows[0][38] = chuyen.Fs_SO_CHU("VND", (dthu_lamtron_chu).ToString(), "đồng");
                        data_cc2_in.Rows[0][39] = chuyen.SO_CSO(cc_ppnl, 1);
                        // cod and phi are stored as raw doubles into string columns. The DataTable
                        // converts them with default number formatting instead of SO_CSO.
                        data_cc2_in.Rows[0][41] = tong_cod;
                        data_cc2_in.Rows[0][42] = d_phi;
                        // lien_he is read last, so a missing customer row leaves only this cell
                        // empty in this block.
                        data_cc2_in.Rows[0][40] = data_cc2.Rows[0]["lien_he"].ToString();
                    }
                    catch
                    { }
                    try
                    {
                        // tong_dt_cod is revenue minus COD. d_thu 50000 and cod 20000 give 30000.
                        data_cc2_in.Rows[0][44] = chuyen.SO_CSO((d_thu - tong_cod), 1);
                        data_cc2_in.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (d_thu - tong_cod).ToString(), "đồng");
                        // tong_phi_chu uses tong_pphi_2 increased by a tenth, with no rounding
                        // before conversion.
                        data_cc2_in.Rows[0][46] = chuyen.Fs_SO_CHU("VND", (tong_pphi_2 + tong_pphi_2 * 0.1).ToString(), "đồng");
                        data_cc2_in.Rows[0][43] = data_cc2.Rows[0]["dchi_lh"].ToString();
                    }
                    catch
                    { }
                }
                else
                {
                    // This branch has no inner try. A missing customer row throws straight to the
                    // outer catch, and no report is shown.
                    data_cc2_in.Rows[0][10] = data_cc2.Rows[0]["mst"].ToString();
                    data_cc2_in.Rows[0][11] = data_cc2.Rows[0]["so_dt"].ToString();
                    data_cc2_in.Rows[0][12] = data_cc2.Rows[0]["lien_he"].ToString();              
                    // Positions 13 to 15 are tong_vat_xl, tong_dt_xl and dthu_chu.
                    data_cc2_in.Rows[0][13] = chuyen.SO_CSO(vat_2, 1);
                    data_cc2_in.Rows[0][14] = chuyen.SO_CSO(tong_phi_vat_2, 1);
                    data_cc2_in.Rows[0][15] = chuyen.Fs_SO_CHU("VND", (d_thu).ToString(), "đồng");
                }
                // The period and customer code are copied exactly as typed in the form.
                data_cc2_in.Rows[0][0] = ngay_d.Text;
                data_cc2_in.Rows[0][1] = ngay_c.Text;
                data_cc2_in.Rows[0][2] = ma_kh.Text;
                try
                {
                    // Selected ma_dvi values get prefixed labels. mst is addressed by name, and it
                    // exists in both column layouts.
                    if (pl_se.ma_dvi == "740" || pl_se.ma_dvi == "741")
                    {
                        data_cc2_in.Rows[0][3] = "Tên khách hàng (Customer's name): " + data_cc2.Rows[0]["ten"].ToString();
                        data_cc2_in.Rows[0][4] = "Địa chỉ (Address): " + data_cc2.Rows[0]["dchi"].ToString();
                        data_cc2_in.Rows[0]["mst"] = "Mã số thuế /Tax code: " + data_cc2.Rows[0]["mst"].ToString();
                        data_cc2_in.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if (pl_se.ma_dvi == "760" || pl_se.ma_dvi == "761")
                    {
                        // For "760"/"761" ngay_d is also replaced below with a sentence built from
                        // both dates.
                        data_cc2_in.Rows[0][3] ="Kính gửi:"+ data_cc2.Rows[0]["ten"].ToString();
                        data_cc2_in.Rows[0][4] = "Địa chỉ:" + data_cc2.Rows[0]["dchi"].ToString();
                        data_cc2_in.Rows[0]["mst"] = "MST:" + data_cc2.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        data_cc2_in.Rows[0][3] = data_cc2.Rows[0]["ten"].ToString();
                        data_cc2_in.Rows[0][4] = data_cc2.Rows[0]["dchi"].ToString();
                    }
                    if (pl_se.ma_dvi == "170" || pl_se.ma_dvi == "171" )
                    {
                        // For these ma_dvi values ngay_d holds a full sentence instead of the bare
                        // start date.
                        data_cc2_in.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (pl_se.ma_dvi == "180" || pl_se.ma_dvi == "181" || pl_se.ma_dvi == "182")
                    {
                        data_cc2_in.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (pl_se.ma_dvi == "760" || pl_se.ma_dvi == "761")
                    {
                        data_cc2_in.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text ;
                    }
                    // Set last inside the try, so a missing customer row leaves the report date
                    // empty. The "320" case below is the exception, since it is outside the try.
                    data_cc2_in.Rows[0][5] = System.DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch
                { }
              
                if (pl_se.ma_dvi == "320")
                {
                    // "320" gets the date as separate day, month and year parts, and it is written
                    // even when the customer lookup failed.
                    data_cc2_in.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                try
                {
                    // Company name and address come from the session. ten_tat is read last, so
                    // only it is lost when the customer row is missing.
                    data_cc2_in.Rows[0][6] = pl_se.ten_dvi;
                    data_cc2_in.Rows[0][7] = pl_se.dchi_dvi;
                    data_cc2_in.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    data_cc2_in.Rows[0][9] = data_cc2.Rows[0]["ten_tat"].ToString();
                }
                catch
                { }

                // AcceptChanges clears the row state before the header is added to the DataSet as
                // the second table.
                data_cc2_in.AcceptChanges();
                data_cn.Tables.Add(data_cc2_in);

                //----------- thiet lap ------------
                string tt_bc = "cong_no";
                try
                {
                    // The template base name comes from a lookup keyed by "DT_KH_CT". If the
                    // lookup throws or returns no rows, "cong_no" is used.
                    DataTable data_ten_bc = dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    tt_bc = data_ten_bc.Rows[0]["ten_bc"].ToString();
                }
                catch
                { }
                try
                {
                    // Any dr_mau index other than 0 is appended. Base X with index 2 gives "X_2",
                    // and an empty selection (-1) gives "X_-1".
                    string iNum = dr_mau.SelectedIndex.ToString();
                    if (iNum != "0")
                    {
                        tt_bc = tt_bc + "_" + iNum;
                    }
                }
                catch 
                { }
                //----------------
                string tt_file_name = "";
                // Excel mode uses the name plus ".xml" with output folder "output/". Viewer mode
                // uses the name plus ".rpt".
                if (b_kieu == "E")
                {
                    try
                    {
                        // The three session fields are parsed one after another in one try. If the
                        // first parse fails, all three stay 0.
                        float fPort = 0;
                        float fP_port = 0;
                        float fIp_port = 0;
                        float marl = 0;
                        try
                        {
                            fPort = float.Parse(pl_se.ten_db);
                            fP_port = float.Parse(pl_se.ten_dbo);
                            fIp_port = float.Parse(pl_se.ip);
                        }
                        catch
                        { }

                        try
                        {
                            // The image name defaults to the session's ten_sv and is replaced only
                            // for two exact template names.
                            string s_ten = pl_se.ten_sv;
                            if (tt_bc == "DT_KH_CT_231_1")
                                s_ten = "az.png";

                            if (tt_bc == "DT_KH_CT_101_1")
                                s_ten = "TDT.png";
                           
                            // marl is 20 for this ma_dvi group and 0 otherwise.
                            if (pl_se.ma_dvi == "530" || pl_se.ma_dvi == "533" || pl_se.ma_dvi == "534" || pl_se.ma_dvi == "535" || pl_se.ma_dvi == "531")
                            {
                                marl = 20;
                            }
                            // "531" gets marl 20 but goes through InputExcel. The other four codes
                            // use InputExcel_goc.
                            if (pl_se.ma_dvi == "530" || pl_se.ma_dvi == "533" || pl_se.ma_dvi == "534" || pl_se.ma_dvi == "535" )
                                c_excelmau.InputExcel_goc(data_cn, tt_bc + ".xml", "output/", ref tt_file_name, s_ten, fPort, fP_port, fIp_port, marl);
                            else
                                c_excelmau.InputExcel(data_cn, tt_bc + ".xml", "output/", ref tt_file_name, s_ten, fPort, fP_port, fIp_port, marl);
                        }
                        catch (Exception ex)
                        {
                            // Export errors are shown with their own message here, so they do not
                            // reach the generic "no data" message.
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
                    // The viewer opens non-modally with the assembled DataSet, and the method
                    // returns immediately.
                    BC_KT frm_bc = new BC_KT(data_cn, tt_bc + ".rpt", "");
                    frm_bc.Show();
                }
            }
            catch (Exception)
            {
                // The message is fixed and does not show the exception's own text.
                MessageBox.Show("Lỗi: Không có số liệu");
            }

        }

        /// <summary>
        /// Partner version. It fetches rows for ma_dtac and dvu, then builds a seven-column header
        /// and outputs through the same two paths.
        /// </summary>
        private void cong_no_dtac(string b_kieu)
        {
            DataSet data_cn = new DataSet();
            DataTable data_cc = new DataTable();
            DataTable data_cc_in = new DataTable();

            // Argument order matches the procedure: start date, end date, partner code, then the
            // dvu text.
            object[] pa_cc =  { chuyen.CNG_SO(ngay_d.Text),
                                     chuyen.CNG_SO(ngay_c.Text),
                                     ma_dtac.Text
                                     
                                    ,dvu.Text};
            string s_ngay = "";
            try
            {
                // A failed fetch shows the exception message and stops before anything is built.
                data_cc = dbsql.Fdt_LKE(pa_cc, "CPN_BC_CONG_NO_CTIET_DTAC_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Same yyyyMMdd to dd/MM/yyyy conversion. There is no try here, so a short ngay_ht
            // throws out of this method to its caller.
            for (int i = 0; i < data_cc.Rows.Count; i++)
            {
                data_cc.Rows[i]["stt"] = i + 1;
                s_ngay = data_cc.Rows[i]["ngay_ht"].ToString();
                data_cc.Rows[i]["ngay_ht"] = s_ngay.Substring(6, 2) + "/" + s_ngay.Substring(4, 2) + "/" + s_ngay.Substring(0, 4);

            }
            data_cc_in = data_cc.Copy();
            data_cc_in.TableName = "BK";
            data_cn.Tables.Add(data_cc_in);
            
            // The partner code is checked only after the fetch. An empty code shows a prompt, and
            // no report is produced.
            if (ma_dtac.Text == "")
            {
                MessageBox.Show("Nhập mã đối tác");
            }
            else
            {
                //------------------------------------
                try
                {
                    object[] pa_cc2 = { ma_dtac.Text };
                    DataTable data_cc2 = new DataTable();
                    // This uses a different lookup procedure from the customer header in
                    // cong_no_2020.
                    data_cc2 = dbsql.Fdt_LKE(pa_cc2, "CPN_MA_KH_CTIET");
                    DataTable data_cc2_in = new DataTable();
                    data_cc2_in.Columns.Add("ngay_d", typeof(string));
                    data_cc2_in.Columns.Add("ngay_c", typeof(string));
                    data_cc2_in.Columns.Add("ma_kh", typeof(string));
                    data_cc2_in.Columns.Add("ten_kh", typeof(string));
                    data_cc2_in.Columns.Add("dchi", typeof(string));
                    data_cc2_in.Columns.Add("ngay_bc", typeof(string));
                    data_cc2_in.Columns.Add("ten_cty", typeof(string));

                    data_cc2_in.Rows.Add();
                    data_cc2_in.Rows[0][0] = ngay_d.Text;
                    data_cc2_in.Rows[0][1] = ngay_c.Text;
                    data_cc2_in.Rows[0][2] = ma_dtac.Text;
                    // Name and address have their own try, so a missing partner row leaves them
                    // empty and the report still continues.
                    try
                    {
                        data_cc2_in.Rows[0][3] = data_cc2.Rows[0]["ten"].ToString();
                        data_cc2_in.Rows[0][4] = data_cc2.Rows[0]["dchi"].ToString();
                    }
                    catch
                    { }
                    data_cc2_in.Rows[0][5] = System.DateTime.Now.ToString("dd/MM/yyyy");

                    // The session is read here only for the company name and the export settings.
                    se.se_nsd pl_se = se.Fse_KTRA();
                    data_cc2_in.Rows[0][6] = pl_se.ten_dvi;

                    data_cc2_in.AcceptChanges();
                    // The table name is set after filling. It must be "CH" before the output call,
                    // which receives "BK" and "CH" by name.
                    data_cc2_in.TableName = "CH";
                    data_cn.Tables.Add(data_cc2_in);

                    //----------- thiet lap ------------
                    string tt_bc = "cong_no_dtac";
                    try
                    {
                        // Template name lookup keyed by "CONG_NO_DTAC", falling back to
                        // "cong_no_dtac". No dr_mau suffix is applied here.
                        DataTable data_ten_bc = dbsql.Fdt_LKE("CONG_NO_DTAC", "PBP_KIEU_BC");
                        tt_bc = data_ten_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    { }
                    //----------------
                    string tt_file_name = "";
                    if (b_kieu == "E")
                    {

                        try
                        {
                            // Only two session fields are parsed, and the last two export
                            // arguments are passed as 0.
                            float fPort = 0;
                            float fP_port = 0;
                            try
                            {
                                fPort = float.Parse(pl_se.ten_db);
                                fP_port = float.Parse(pl_se.ten_dbo);
                            }
                            catch
                            { }
                            c_excelmau.InputExcel(data_cn, tt_bc + ".xml", "output/", ref tt_file_name, pl_se.ten_sv, fPort, fP_port, 0, 0);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        // Viewer path with the ".rpt" template name. The window is shown
                        // non-modally.
                        BC_KT frm_bc = new BC_KT(data_cn, tt_bc + ".rpt", "");
                        frm_bc.Show();
                    }
                }
                catch (Exception ex)
                {
                    // Any error after the partner-code check, including an export setup failure
                    // outside the inner try, shows its message here.
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
