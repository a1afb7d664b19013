/*
 * Builds the customer debt statement for the chosen date range and customer, and then either
 * exports it through an XML spreadsheet template or shows it in a BC_KT report window. cong_no
 * reads the filter controls and picks a stored procedure by the session's unit code. It sums the
 * returned lines and, for some units, shifts single units between rows so the line values meet a
 * rounded total. It then fills a one-row header table. The data set it hands on holds the detail
 * lines as "BK" and the header as "CH", and b_kieu "E" selects both the spreadsheet path and the
 * longer header layout.
 */
using System;
using System.Data ;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Cthuvien;
using transporter;
namespace QuameFen.Forms
{
    public partial class xem_bao_bke : Cthuvien.fnhap
    {
      
        /// <summary>
        /// b_kieu "E" exports to a spreadsheet; any other value builds the shorter header and opens
        /// the .rpt window. Header cells are written by column index, so the order in which columns
        /// are added below must stay in step with those writes.
        /// </summary>
        private void cong_no(string b_kieu)
        {
            try
            {
                DataSet ds ;
                DataTable dt, dt1;
                ds = new DataSet();
                dt = new DataTable();
                dt1 = new DataTable();
                // dlt is the session record; its ma_dvi unit code chooses the stored procedure,
                // the rounding rule and the header wording all through this method.
                se.se_nsd  dlt = se.Fse_KTRA();
                
                // Checkbox states go to the procedure as text flags: "0" or "1" for chk_tt and
                // chk_khtong, and "K" or "C" for chk_tct.
                string chk_tt1 = "0";
                if (chk_tt.Checked) { chk_tt1 = "1"; }

                string chk_tt_tong = "0";
                if (chk_khtong.Checked) { chk_tt_tong = "1"; }

                string loai_bc = "K";

                if (chk_tct.Checked) { loai_bc = "C"; }

                // loai_bk is "C" for cong_no_ps, "T" for cong_no_treo and "K" for any other
                // m_ten_bao_cao.
                string loai_bk = "K";
                if (m_ten_bao_cao == "cong_no_ps") loai_bk = "C";
                if (m_ten_bao_cao == "cong_no_treo") loai_bk = "T";
                object[] mang ;
                // The argument order is positional and must match the procedure: from and to dates
                // as numbers, customer code, the two flags, the kvuc value, chk_tct's flag and
                // loai_bk.
                mang = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, chk_tt1, kvuc.Value.ToString() ,chk_tt_tong,loai_bc,loai_bk };
                string storname = "CPN_BC_CONG_NO_CTIET";
                // Later assignments win. Unit 680 takes its own procedure only when the second
                // template (index 1) is picked in dr_mau. Units 250, 100, the 530 group and,
                // further down, 230 each replace the default.
                if (dlt.ma_dvi == "680")
                {
                    if(dr_mau.SelectedIndex.ToString()=="1"){
                       storname = "CPN_BC_CONG_NO_CTIET_680";
                    }
                   
                }

                if (dlt.ma_dvi == "250")
                    storname = "CPN_BC_CONG_NO_CTIET_250";

                if (dlt.ma_dvi == "100")
                    storname = "CPN_BC_CONG_NO_CTIET_100";
                if (dlt.ma_dvi == "530" || dlt.ma_dvi == "533" || dlt.ma_dvi == "534" || dlt.ma_dvi == "535" || dlt.ma_dvi == "531" )
                    storname = "CPN_BC_CONG_NO_CTIET_530_1";

                // ds_kh joins the ma codes of the rows checked in ds_cn, each followed by "/".
                // Checking rows with codes A and B gives "A/B/", and no checked rows give an empty
                // string.
                string ds_kh = "";


                foreach (UltraGridRow r in ds_cn.CheckedRows)
                {
                    ds_kh = ds_kh + r.Cells["ma"].Value.ToString() + "/";
                }

                // mang1 is mang plus ds_kh as a ninth argument; only the units 530, 531, 533, 534
                // and 535 send it.
                object[] mang1;
                mang1 = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, chk_tt1, kvuc.Value.ToString(), chk_tt_tong, loai_bc, loai_bk ,ds_kh };

                if (dlt.ma_dvi == "230")
                    storname = "VTAI_BC_CONG_NO_CTIET";

                if (dlt.ma_dvi == "530" || dlt.ma_dvi == "533" || dlt.ma_dvi == "534" || dlt.ma_dvi == "535" || dlt.ma_dvi == "531")
                {
                    dt = dbsql.Fdt_LKE(mang1, storname);
                }
                else
                {
                    dt = dbsql.Fdt_LKE(mang, storname);
                }

                string ngay_ht;
                double kluong, cuoc_chinh, phu_phi, tong, dthu, ppnl, vat, phi, tong_cuoc_qt, p_phi_qt, vat_qt, dthu_qt, ppnl_tn, ppnl_qt;
                double tong_phi_qt, tong_phi, tong_cc_pp, cuoc_chinh_tt, cuoc_hx, tong_phi_qd;
                double tong_vat_xl;
                double tong_dt_xl;
                double cc_bs, dthu_lam_tron, cc_pp_sum, cod;
                double phi_lam_tron;
                double vat_lam_tron;
                kluong = 0;
                cuoc_chinh = 0;
                cuoc_chinh_tt = 0;
                cuoc_hx = 0;
                phu_phi = 0;
                tong = 0;
                tong_phi = 0;
                tong_cc_pp = 0;
                tong_cuoc_qt = 0;
                p_phi_qt = 0;
                vat_qt = 0;
                dthu_qt = 0;
                tong_phi_qt = 0;
                tong_phi_qd = 0;
                tong_vat_xl = 0;
                tong_dt_xl = 0;
                dthu_lam_tron = 0;
                phi_lam_tron = 0;
                vat_lam_tron = 0;
                phi = 0;
                dthu = 0;
                ppnl = 0;
                vat = 0;
                ppnl_qt = 0;
                ppnl_tn = 0;
                cc_pp_sum = 0;
                cc_bs = 0;
                cod = 0;
                //tinh tong 
                kluong = bang.Fn_TIM_TONG(dt, "kluong");
                cuoc_chinh = bang.Fn_TIM_TONG(dt, "cuoc_chinh");
                cuoc_chinh_tt = bang.Fn_TIM_TONG(dt, "cuoc_chinh_tt");
                cuoc_hx = bang.Fn_TIM_TONG(dt, "cuoc_hx");
                phu_phi = bang.Fn_TIM_TONG(dt, "phu_phi");
                tong = bang.Fn_TIM_TONG(dt, "tong");
                ppnl = bang.Fn_TIM_TONG(dt, "ppnl");
                vat = bang.Fn_TIM_TONG(dt, "vat");
                phi =Math.Round( bang.Fn_TIM_TONG(dt, "phi"));
                dthu = bang.Fn_TIM_TONG(dt, "dthu");
                ppnl_tn = bang.Fn_TIM_TONG(dt, "ppnl_tn");
                ppnl_qt = bang.Fn_TIM_TONG(dt, "ppnl_qt");
                // tong_phi adds the main charge, ppnl and the surcharge; tong_cc_pp leaves ppnl
                // out.
                tong_phi = cuoc_chinh + ppnl + phu_phi;
                tong_cc_pp = cuoc_chinh + phu_phi;

                tong_cuoc_qt = bang.Fn_TIM_TONG(dt, "tong_cuoc_qt");
                p_phi_qt = bang.Fn_TIM_TONG(dt, "p_phi_qt");
                vat_qt = bang.Fn_TIM_TONG(dt, "vat_qt");
                dthu_qt = bang.Fn_TIM_TONG(dt, "dthu_qt");
                tong_phi_qt = bang.Fn_TIM_TONG(dt, "tong_phi_qt");
                tong_phi_qd = bang.Fn_TIM_TONG(dt, "tong_phi_qd");
                cod = bang.Fn_TIM_TONG(dt, "cod");




                // Math.Round with no mode rounds halves to even. tong_phi_qd 1235 gives 123.5,
                // which rounds to 124, and 1245 gives 124.5, which also rounds to 124, so
                // tong_dt_xl is 1359 or 1369.
                tong_vat_xl = Math.Round(tong_phi_qd * 0.1, 0);


                tong_dt_xl = tong_phi_qd + tong_vat_xl;


                cc_bs = bang.Fn_TIM_TONG(dt, "cc_bs");

                // phi_lam_tron is one eleventh of dthu, rounded with halves going away from zero,
                // and vat_lam_tron is the rest. For dthu 1160, 1160 / 11 = 105.45, so phi_lam_tron
                // is 105 and vat_lam_tron is 1055.
                phi_lam_tron = Math.Round(dthu / 11, 0, MidpointRounding.AwayFromZero);
                dthu_lam_tron = dthu;
                vat_lam_tron = dthu - phi_lam_tron;
                // Unit 100 takes phi_lam_tron from the summed vat instead, rounded halves to even,
                // and vat_lam_tron is again the remainder of dthu.
                if (dlt.ma_dvi == "100")
                {
                    phi_lam_tron = Math.Round(vat);
                    vat_lam_tron = dthu - phi_lam_tron;

                }



                // Unit 689 nudges lines so that their whole-number tong values meet vat_lam_tron.
                // The rounded gap sets how many leading rows gain or lose one unit in both tong
                // and cuoc_chinh, each cell first rounded to a whole number. With tong 998.4 and
                // vat_lam_tron 1000 the gap is 2, so rows 0 and 1 each gain 1. When the gap is not
                // smaller than the row count, no row changes. Only dt changes; the sums already
                // held in the variables stay as they were.
                if (dlt.ma_dvi == "689")
                {
                    if (tong < vat_lam_tron)
                    {
                        int sotk = (int)Math.Round(vat_lam_tron - Math.Round(tong));
                        if (sotk < dt.Rows.Count)
                        {
                            for (int i = 0; i < sotk; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    // A cell that does not parse as a number throws here, ends in
                                    // the outer catch and shows the no-data message.
                                    dt.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["tong"].ToString())).ToString()) + 1;
                                    dt.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["cuoc_chinh"].ToString())).ToString()) + 1;

                                }
                                else
                                {
                                    i = sotk;
                                }
                            }
                        }

                    }
                    // This is the mirror case: a surplus of 3 units over vat_lam_tron takes one
                    // unit off each of rows 0 to 2.
                    if (tong > vat_lam_tron)
                    {

                        int sotk = (int)Math.Round(Math.Round(tong) - vat_lam_tron);
                        if (sotk < dt.Rows.Count)
                        {
                            for (int i = 0; i < sotk; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    dt.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    dt.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else
                                {
                                    i = sotk;
                                }
                            }
                        }
                    }


                }




                else if (dlt.ma_dvi == "530" || dlt.ma_dvi == "531" || dlt.ma_dvi==" 532" || dlt.ma_dvi == "533" || dlt.ma_dvi == "534" || dlt.ma_dvi == "535")
                {
                    if (phi < vat_lam_tron)
                    {
                    }
                    if (phi > vat_lam_tron)
                    {
                    }
                }




                else if (dlt.ma_dvi == "170" || dlt.ma_dvi == "171")
                {
                    if (tong < vat_lam_tron)
                    {
                    }
                    if (tong > vat_lam_tron)
                    {
                    }
                }
                else if (dlt.ma_dvi == "141")
                {
                    // Unit 141 brings the summed vat to phi_lam_tron by moving one unit from ppnl
                    // to vat, or back, on each of the first rows. It moves as many rows as the
                    // rounded gap, so each row's vat plus ppnl is unchanged. For example, vat 500
                    // against phi_lam_tron 503 moves one unit on rows 0, 1 and 2.
                    if (vat < phi_lam_tron)
                    {
                        int sotk_ppnl = (int)Math.Round(phi_lam_tron - vat);
                        if (sotk_ppnl < dt.Rows.Count)
                        {

                            for (int i = 0; i < sotk_ppnl; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    // int.Parse reads the raw cell text, so a vat or ppnl value
                                    // with a fractional part throws and falls to the outer catch.
                                    dt.Rows[i]["vat"] = int.Parse(dt.Rows[i]["vat"].ToString()) + 1;
                                    dt.Rows[i]["ppnl"] = int.Parse(dt.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = sotk_ppnl;
                                }
                            }
                        }
                    }
                    if (vat > phi_lam_tron)
                    {
                        int sotk_ppnl = (int)Math.Round(vat - phi_lam_tron);
                        if (sotk_ppnl < dt.Rows.Count)
                        {

                            for (int i = 0; i < sotk_ppnl; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    dt.Rows[i]["vat"] = int.Parse(dt.Rows[i]["vat"].ToString()) - 1;
                                    dt.Rows[i]["ppnl"] = int.Parse(dt.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = sotk_ppnl;
                                }
                            }
                        }
                    }
                }
                // cc_ppnl is summed after the adjustments, so its total reflects any shifted rows.
                cc_pp_sum = bang.Fn_TIM_TONG(dt, "cc_ppnl");
                // Lines are numbered from 1, and ngay_ht is rewritten from yyyyMMdd text to
                // dd/MM/yyyy. A value shorter than eight characters makes Substring throw, which
                // lands in the outer catch.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["stt"] = i + 1;
                    ngay_ht = dt.Rows[i]["ngay_ht"].ToString();
                    dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
                }
                // A copy of the adjusted lines becomes the data set's "BK" table.
                dt1 = dt.Copy();
                dt1.TableName = "BK";
                ds.Tables.Add(dt1);



                object[] mang2;
                mang2 = new object[] { ma_kh.Text };
                DataTable dt2, dt3;
                dt2 = new DataTable();
                dt3 = new DataTable();
                try
                {
                    // Customer details come from CPN_MA_KH_CT by customer code; a failure here
                    // shows its message and ends the method with no report.
                    dt2 = dbsql.Fdt_LKE(mang2, "CPN_MA_KH_CT");


                    // The first ten columns, indices 0 to 9, are shared by both layouts, and the
                    // writes further down address them by index.
                    dt3.TableName = "CH";
                    dt3.Columns.Add("ngay_d", typeof(string));
                    dt3.Columns.Add("ngay_c", typeof(string));
                    dt3.Columns.Add("ma_kh", typeof(string));
                    dt3.Columns.Add("ten_kh", typeof(string));
                    dt3.Columns.Add("dchi", typeof(string));
                    dt3.Columns.Add("ngay_bc", typeof(string));
                    dt3.Columns.Add("ten_cty", typeof(string));
                    dt3.Columns.Add("dchi_cty", typeof(string));
                    dt3.Columns.Add("ngaybc", typeof(string));
                    dt3.Columns.Add("ten_tat", typeof(string));
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); return; }

                // The spreadsheet layout adds columns 10 to 46 in exactly this order, and every
                // index written below depends on it.
                if (b_kieu == "E")
                {

                    dt3.Columns.Add("kluong", typeof(string));
                    dt3.Columns.Add("cuoc_chinh", typeof(string));
                    dt3.Columns.Add("phu_phi", typeof(string));
                    dt3.Columns.Add("tong", typeof(string));
                    dt3.Columns.Add("ppnl", typeof(string));
                    dt3.Columns.Add("vat", typeof(string));
                    dt3.Columns.Add("dthu", typeof(string));
                    dt3.Columns.Add("mst", typeof(string));
                    dt3.Columns.Add("tong_phi", typeof(string));
                    dt3.Columns.Add("so_dt", typeof(string));
                    dt3.Columns.Add("tong_cc_pp", typeof(string));


                    dt3.Columns.Add("ppnl_tn", typeof(string));
                    dt3.Columns.Add("ppnl_qt", typeof(string));
                    dt3.Columns.Add("cuoc_chinh_tt", typeof(string));
                    dt3.Columns.Add("cuoc_hx", typeof(string));
                    dt3.Columns.Add("dthu_chu", typeof(string));
                    dt3.Columns.Add("tong_cuoc_qt", typeof(string));
                    dt3.Columns.Add("p_phi_qt", typeof(string));
                    dt3.Columns.Add("vat_qt", typeof(string));
                    dt3.Columns.Add("dthu_qt", typeof(string));
                    dt3.Columns.Add("tong_phi_qt", typeof(string));
                    dt3.Columns.Add("tong_phi_qd", typeof(string));
                    dt3.Columns.Add("tong_vat_xl", typeof(string));
                    dt3.Columns.Add("tong_dt_xl", typeof(string));
                    dt3.Columns.Add("tong_cc_bs", typeof(string));


                    dt3.Columns.Add("dt_lam_tron", typeof(string));
                    dt3.Columns.Add("phi_lam_tron", typeof(string));
                    dt3.Columns.Add("vat_lam_tron", typeof(string));
                    dt3.Columns.Add("dt_lam_tron_chu", typeof(string));
                    dt3.Columns.Add("tong_cc_ppnl", typeof(string));

                    dt3.Columns.Add("lien_he", typeof(string));
                    dt3.Columns.Add("cod", typeof(string));
                    dt3.Columns.Add("phi", typeof(string));
                    dt3.Columns.Add("dchi_lh", typeof(string));
                    dt3.Columns.Add("tong_dt_cod", typeof(string));
                    dt3.Columns.Add("tong_dt_cod_chu", typeof(string));
                    dt3.Columns.Add("tong_phi_chu", typeof(string));


                }
                else
                {
                    // The report layout adds only six columns, at indices 10 to 15.
                    dt3.Columns.Add("mst", typeof(string));
                    dt3.Columns.Add("so_dt", typeof(string));
                    dt3.Columns.Add("lien_he", typeof(string));

                    dt3.Columns.Add("tong_vat_xl", typeof(string));
                    dt3.Columns.Add("tong_dt_xl", typeof(string));
                    dt3.Columns.Add("dthu_chu", typeof(string));

                }

                // This adds one row with every cell empty; the header table always has exactly
                // this one row.
                dt3.Rows.Add(new Object[] { });

                if (b_kieu == "E")
                {
                    // Each try block below swallows its own errors. A failure leaves the rest of
                    // that block's cells empty, while the later blocks still run.
                    try
                    {
                        // SO_CSO formats each sum for display; the second argument is 1 here and 2
                        // for the five sums from tong_cuoc_qt to tong_phi_qt.
                        dt3.Rows[0][10] = chuyen.SO_CSO(kluong, 1);
                        dt3.Rows[0][11] = chuyen.SO_CSO(cuoc_chinh, 1);
                        dt3.Rows[0][12] = chuyen.SO_CSO(phu_phi, 1);
                        dt3.Rows[0][13] = chuyen.SO_CSO(tong, 1);
                        dt3.Rows[0][14] = chuyen.SO_CSO(ppnl, 1);
                        dt3.Rows[0][15] = chuyen.SO_CSO(vat, 1);
                        dt3.Rows[0][16] = chuyen.SO_CSO(dthu, 1);


                    }
                    catch { }
                    try
                    {
                        // Customer fields fall back to an empty string when CPN_MA_KH_CT returned
                        // no row.
                        dt3.Rows[0][17] = dt2.Rows.Count > 0 ? dt2.Rows[0]["mst"].ToString() : "";
                        dt3.Rows[0][18] = chuyen.SO_CSO(tong_phi, 1);
                        dt3.Rows[0][19] = dt2.Rows.Count > 0 ? dt2.Rows[0]["so_dt"].ToString() : "";
                        dt3.Rows[0][20] = chuyen.SO_CSO(tong_cc_pp, 1);
                        dt3.Rows[0][21] = chuyen.SO_CSO(ppnl_tn, 1);
                        dt3.Rows[0][22] = chuyen.SO_CSO(ppnl_qt, 1);
                        dt3.Rows[0][23] = chuyen.SO_CSO(cuoc_chinh_tt, 1);
                        dt3.Rows[0][24] = chuyen.SO_CSO(cuoc_hx, 1);
                        // Fs_SO_CHU writes the revenue out in words with the currency unit.
                        dt3.Rows[0][25] = chuyen.Fs_SO_CHU("VND", dthu.ToString(), "đồng");

                    }
                    catch { }
                    try
                    {
                        dt3.Rows[0][26] = chuyen.SO_CSO(tong_cuoc_qt, 2);
                        dt3.Rows[0][27] = chuyen.SO_CSO(p_phi_qt, 2);
                        dt3.Rows[0][28] = chuyen.SO_CSO(vat_qt, 2);
                        dt3.Rows[0][29] = chuyen.SO_CSO(dthu_qt, 2);
                        dt3.Rows[0][30] = chuyen.SO_CSO(tong_phi_qt, 2);
                        dt3.Rows[0][31] = chuyen.SO_CSO(tong_phi_qd, 1);
                        dt3.Rows[0][32] = chuyen.SO_CSO(tong_vat_xl, 1);
                        dt3.Rows[0][33] = chuyen.SO_CSO(tong_dt_xl, 1);
                        dt3.Rows[0][34] = chuyen.SO_CSO(cc_bs, 1);
                        // Writes go by position. Index 35 gets dthu_lam_tron, index 36 (the column
                        // named phi_lam_tron) gets vat_lam_tron, and index 37 (named vat_lam_tron)
                        // gets phi_lam_tron.
                        dt3.Rows[0][35] = chuyen.SO_CSO(dthu_lam_tron, 1);
                        dt3.Rows[0][36] = chuyen.SO_CSO(vat_lam_tron, 1);
                        dt3.Rows[0][37] = chuyen.SO_CSO(phi_lam_tron, 1);
                        // For units 680, 682, 170 and the 530 group, the rounded revenue is
                        // recomputed as tong plus its tenth rounded halves to even. It is written
                        // again over index 35, with its words in index 38. For tong 12345, the
                        // tenth is 1234.5, which rounds to 1234, giving 13579.
                        if (dlt.ma_dvi == "680" || dlt.ma_dvi == "682"||dlt.ma_dvi == "170")
                        {
                            dthu_lam_tron = tong+Math.Round(tong * 0.1);
                        }
                        if (dlt.ma_dvi == "530" || dlt.ma_dvi == "531" || dlt.ma_dvi == "532" || dlt.ma_dvi == "533" || dlt.ma_dvi == "534" || dlt.ma_dvi == "535")
                        {
                            dthu_lam_tron = tong + Math.Round(tong * 0.1);
                        }
                        dt3.Rows[0][35] = chuyen.SO_CSO(dthu_lam_tron, 1);
                        dt3.Rows[0][38] = chuyen.Fs_SO_CHU("VND", dthu_lam_tron.ToString(), "đồng");
                        dt3.Rows[0][39] = chuyen.SO_CSO(cc_pp_sum, 1);
                        dt3.Rows[0][40] = dt2.Rows.Count > 0 ? dt2.Rows[0]["lien_he"].ToString() : "";
                        // cod and phi go in unformatted, as the string column's conversion of the
                        // number.
                        dt3.Rows[0][41] = cod;
                        dt3.Rows[0][42] = phi;

                    }
                    catch { }

                    try
                    {
                        dt3.Rows[0][43] = dt2.Rows.Count > 0 ? dt2.Rows[0]["dchi_lh"].ToString() : "";
                        // These cells hold the revenue net of COD as a figure and in words, and
                        // tong_phi plus one tenth of it in words.
                        dt3.Rows[0][44] = chuyen.SO_CSO(dthu - cod, 1);
                        dt3.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (dthu - cod).ToString(), "đồng");

                        dt3.Rows[0][46] = chuyen.Fs_SO_CHU("VND", (tong_phi + tong_phi * 0.1).ToString(), "đồng");


                    }
                    catch { }
                    
                }
                else
                {
                    // The report layout reads dt2's first row without a count check. A customer
                    // with no details throws into the outer catch, and the no-data message
                    // appears.
                    dt3.Rows[0][10] = dt2.Rows[0]["mst"].ToString();
                    dt3.Rows[0][11] = dt2.Rows[0]["so_dt"].ToString();
                    dt3.Rows[0][12] = dt2.Rows[0]["lien_he"].ToString();
                    dt3.Rows[0][13] = chuyen.SO_CSO(tong_vat_xl, 1);
                    dt3.Rows[0][14] = chuyen.SO_CSO(tong_dt_xl, 1);
                    dt3.Rows[0][15] = chuyen.Fs_SO_CHU("VND", dthu.ToString(), "đồng");
                }
                // Columns 0 to 2 hold the typed from date, to date and customer code; some units
                // later replace column 0 with a sentence.
                dt3.Rows[0][0] = ngay_d.Text;
                dt3.Rows[0][1] = ngay_c.Text;
                dt3.Rows[0][2] = ma_kh.Text;
                try
                {
                    // Units 740/741 and 760/761 get labelled name, address and tax code lines, and
                    // every other unit gets the bare values. These reads have no count check, and
                    // any throw skips the rest of this try, including today's date in column 5.
                    if (dlt.ma_dvi == "740" || dlt.ma_dvi == "741")
                    {
                        dt3.Rows[0][3] = "Tên khách hàng (Customer's name): " + dt2.Rows[0]["ten"].ToString();
                        dt3.Rows[0][4] = "Địa chỉ (Address): " + dt2.Rows[0]["dchi"].ToString();
                        dt3.Rows[0]["mst"] = "Mã số thuế /Tax code: " + dt2.Rows[0]["mst"].ToString();
                        dt3.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

                    }
                    else if (dlt.ma_dvi == "760" || dlt.ma_dvi == "761")
                    {
                        dt3.Rows[0][3] = "Kính gửi:" + dt2.Rows[0]["ten"].ToString();
                        dt3.Rows[0][4] = "Địa chỉ:" + dt2.Rows[0]["dchi"].ToString();
                        dt3.Rows[0]["mst"] = "MST:" + dt2.Rows[0]["mst"].ToString();

                    }
                    else
                    {
                        dt3.Rows[0][3] = dt2.Rows[0]["ten"].ToString();
                        dt3.Rows[0][4] = dt2.Rows[0]["dchi"].ToString();
                    }
                    // The later ngay_d wording replaces the earlier one: 170/171 and 180 to 182
                    // each set their own sentence, and 760/761 set theirs last.
                    if (dlt.ma_dvi == "170" || dlt.ma_dvi == "171")
                    {
                        dt3.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

                    }
                    if (dlt.ma_dvi == "180" || dlt.ma_dvi == "181" || dlt.ma_dvi == "182")
                    {
                        dt3.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

                    }
                   
                    if(dlt.ma_dvi=="760" || dlt.ma_dvi=="761")
                    {
                        dt3.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }
                    
                    
                    dt3.Rows[0][5] = System.DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }

                // Unit 320 gets the date written out with day, month and year words. This sits
                // outside the try, so it is set even when the customer read failed.
                if (dlt.ma_dvi == "320")
                {
                    dt3.Rows[0][5] = " Ngày " + System.DateTime.Now.ToString("dd") + " tháng " + System.DateTime.Now.ToString("MM") + " năm " + System.DateTime.Now.ToString("yyyy"); 
                }
                try
                {
                    // The unit name and address come from the session. Column 9 is the customer's
                    // ten_tat and stays empty if dt2 has no row; columns 6 to 8 are already
                    // written by then.
                    dt3.Rows[0][6] = dlt.ten_dvi;
                    dt3.Rows[0][7] = dlt.dchi_dvi;
                    dt3.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    dt3.Rows[0][9] = dt2.Rows[0]["ten_tat"].ToString();
                }
                catch { }
                dt3.AcceptChanges();
                ds.Tables.Add(dt3);


                string ten_ham = "cong_no";

                try
                {
                    // The template name comes from PBP_KIEU_BC for the key DT_KH_CT; if that call
                    // fails or returns no row, "cong_no" is kept.
                    DataTable dtr = dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    ten_ham = dtr.Rows[0]["ten_bc"].ToString();


                }
                catch 
                { }


                try
                {
                    // Any template choice other than the first appends its index, so "cong_no"
                    // with index 2 becomes "cong_no_2". With nothing selected, SelectedIndex is
                    // -1, and that is appended too.
                    string chi_so_mau = dr_mau.SelectedIndex.ToString();
                    if (chi_so_mau != "0")
                    {
                       ten_ham =ten_ham+"_"+chi_so_mau;
                    }

                }
                catch { }
                
                
                string ket_qua = "";
               
                    if (b_kieu == "E")
                    {

                        try
                        {

                            // Layout numbers for the export are parsed from the session's ten_db,
                            // ten_dbo and ip values. Parsing stops at the first failure, which
                            // leaves that value and the ones after it at 0.
                            float chieu_x_max, chieu_y_max, chieu_x, chieu_h;
                            chieu_x_max = 0;
                            chieu_y_max = 0;
                            chieu_x = 0;
                            chieu_h = 0;
                            try
                            {
                                chieu_x_max = float.Parse(dlt.ten_db);
                                chieu_y_max = float.Parse(dlt.ten_dbo);
                                chieu_x = float.Parse(dlt.ip);

                            }
                            catch { }
                            try
                            {
                                // The logo path is the session's ten_sv, unless the template is
                                // one of the two named ones that use a fixed image file.
                                string duong_dan_logo = dlt.ten_sv;
                                if (ten_ham == "DT_KH_CT_231_1")
                                    duong_dan_logo = "az.png";//logo
                                if (ten_ham == "DT_KH_CT_101_1")
                                    duong_dan_logo = "TDT.png";//logo

                                // Units 530, 531, 533, 534 and 535 pass chieu_h 20. Of these, all
                                // but 531 go through InputExcel_goc, while 531 and all other units
                                // use InputExcel. Both calls fill the .xml template into output/.
                                if (dlt.ma_dvi == "530" || dlt.ma_dvi == "533" || dlt.ma_dvi == "534" || dlt.ma_dvi == "535"    || dlt.ma_dvi == "531")
                                {
                                    chieu_h = 20;
                                }

                            if (dlt.ma_dvi == "530" || dlt.ma_dvi == "533" || dlt.ma_dvi == "534" || dlt.ma_dvi == "535")
                                 c_excelmau.InputExcel_goc(ds, ten_ham + ".xml", "output/", ref ket_qua, duong_dan_logo, chieu_x_max, chieu_y_max, chieu_x, chieu_h);
                            else
                                c_excelmau.InputExcel(ds, ten_ham + ".xml", "output/", ref ket_qua, duong_dan_logo, chieu_x_max, chieu_y_max, chieu_x, chieu_h);



                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }

                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show(ee.Message);
                        }



                    }
                    else
                    {
                        // The .rpt report opens in a non-modal BC_KT window fed with the same data
                        // set.
                        BC_KT f5 = new BC_KT(ds, ten_ham + ".rpt", "");
                        f5.Show();

                    }
                


            }
            catch (Exception)
            {
                // Any error not handled above ends here with one generic no-data message, whatever
                // its cause.
                MessageBox.Show("Lỗi: Không có số liệu");
            }

        }
      
    }
}
