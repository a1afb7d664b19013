/*
 * Builds the revenue and receivables summary reports of the xem_bao_cao form. Each report method
 * reads its filters from the form controls and passes them as an ordered parameter array, with a
 * routine name, to dbsql.Fdt_LKE or dbsql.Fds_LKE. It then numbers the result rows and packs a
 * copy into a DataSet. Beside that detail table it adds a one-row header table holding the date
 * range, unit data from the session returned by Cthuvien.se.Fse_KTRA and, in some reports, column
 * totals. Methods that take b_kieu send the DataSet to c_excelmau.InputExcel with an .xml template
 * when it is "E"; otherwise they open a BC_KT window with an .rpt of the same base name. The
 * methods share no state besides the form controls and the session.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using transporter.Classes;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : fnhap
    {
        // Doanh thu tong hop chi tiet ngay
        private void tt_ct_ngay(string b_kieu)
        {
            // Daily detail report built from CPN_BC_DT_TT_NGAY_CT. Its header row carries the
            // period, the unit name and formatted totals for twelve amount columns of the query
            // result.
            DataSet dts = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            // These defaults are sent as they are when the filter group is hidden: dvu stays "-1",
            // and ma_t and gh stay empty.
            string dvu = "-1";
            string ma_t = "";
            string gh = "";
            try
            {
                // The service, province and delivery filters are read only while dich_vu is
                // visible. A null Value makes ToString throw, and the empty catch keeps whatever
                // was assigned before the failing line. For example, dvu may already be set while
                // ma_t is still empty.
                if (dich_vu.Visible == true)
                {
                    dvu = dich_vu.Value.ToString();
                    ma_t = tinh.Value.ToString();
                    // Only the text codes HCM and DNG are swapped for numeric codes before
                    // sending. Any other province value passes through unchanged.
                    if (ma_t == "HCM")
                        ma_t = "700000";
                    if (ma_t == "DNG")
                        ma_t = "550000";
                    gh = giao_hang.Value.ToString();
                }
            }
            catch { }
            // gh is read again inside its own guard. A failure earlier in the block above, for
            // example a null tinh.Value, still lets the delivery filter be picked up here.
            try
            {
                if (dich_vu.Visible == true)
                {
                    gh = giao_hang.Value.ToString();
                }
            }
            catch { }

            // The array is positional, so its order must stay: start date, end date, customer
            // code, province, gio, dvu, loai_bp, delivery. Both date texts pass through
            // chuyen.CNG_SO first.
            object[] p_valkhs =
                {
                    chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_kh.Text,ma_t,gio.Value,dvu,loai_bp.Value,gh
                };
            // This call has no guard, so a failing query propagates out of the method and no
            // report is built.
            dt = dbsql.Fdt_LKE(p_valkhs, "CPN_BC_DT_TT_NGAY_CT");

            string ngay = "";
            // stt is overwritten with the 1-based row position. For example, the third returned
            // row gets 3 whatever the query put there.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay = dt.Rows[i]["ngay_ht"].ToString();
                // ngay_ht is treated as yyyyMMdd: characters 6-7, 4-5 and 0-3 are joined as
                // dd/MM/yyyy. A value shorter than eight characters makes Substring throw
                // ArgumentOutOfRangeException, and nothing here catches it.
                dt.Rows[i]["ngay_ht"] = ngay.Substring(6, 2) + "/" + ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4);
            }


            // The report receives a copy named BK, while dt itself stays in use below as the
            // source for the header totals.
            dt1 = dt.Copy();
            dt1.TableName = "BK";


            dts.Tables.Add(dt1);

            // CH is the one-row header table. Later assignments address it by column index, so
            // each index follows the order of these Columns.Add calls, from 0 for ngay_d to 14 for
            // kh_ton.
            DataTable dt2 = new DataTable();
            dt2.TableName = "CH";

            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));


            dt2.Columns.Add("tong", typeof(string));
            dt2.Columns.Add("cc_ppnl_vat", typeof(string));
            dt2.Columns.Add("pp_vat", typeof(string));

            dt2.Columns.Add("giao_nhan", typeof(string));
            dt2.Columns.Add("gn_tt", typeof(string));
            dt2.Columns.Add("gn_ton", typeof(string));

            dt2.Columns.Add("chi_nhanh", typeof(string));
            dt2.Columns.Add("cn_tt", typeof(string));
            dt2.Columns.Add("cn_ton", typeof(string));

            dt2.Columns.Add("khcn", typeof(string));
            dt2.Columns.Add("kh_tt", typeof(string));
            dt2.Columns.Add("kh_ton", typeof(string));
            dt2.Rows.Add();



            // The session object supplies the unit name for the header and the three strings
            // parsed for the Excel export below.
            se.se_nsd se = Cthuvien.se.Fse_KTRA();

            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;
            dt2.Rows[0][2] = se.ten_dvi;

            // Each total is what bang.Fn_TIM_TONG returns for that column of the query result,
            // turned into text by chuyen.SO_CSO with argument 1 to fit the string columns of CH.
            dt2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt2.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt2.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt2.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);

            dt2.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt2.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);

            dt2.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt2.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt2.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);

            dt2.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt2.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt2.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);

            dt2.AcceptChanges();

            dts.Tables.Add(dt2);

            // This is the default report name. The PBP_KIEU_BC lookup keyed by TT_NGAY_CT replaces
            // it with ten_bc from its first row; any failure, such as no row, keeps the default
            // silently.
            string ten_bc = "TT_NGAY_CT";
            try
            {
                DataTable dtbc = dbsql.Fdt_LKE("TT_NGAY_CT", "PBP_KIEU_BC");
                ten_bc = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string file_p = "";
            // Only "E" selects the Excel path. Every other value, including null, opens the .rpt
            // viewer.
            if (b_kieu == "E")
            {
                // Xuat 
                try
                {
                    float port = 0;
                    float line_l = 0;
                    float set_t = 0;
                    float letrai = 0f;
                    try
                    {
                        // All three session strings are parsed inside one try. The first one that
                        // fails leaves itself and every later value at 0, and letrai is always
                        // passed as 0.
                        port = float.Parse(se.ten_db);
                        line_l = float.Parse(se.ten_dbo);
                        set_t = float.Parse(se.ip);

                    }
                    catch { }

                    try
                    {
                        // An exception from the export is rethrown by the inner catch and then
                        // shown by the outer handler as a message box. file_p is passed by ref.
                        c_excelmau.InputExcel(dts, ten_bc + ".xml", "output/", ref file_p, se.ten_sv, port, line_l, set_t, letrai);
                    }
                    catch { throw; }

                }
                catch (Exception msg)
                {
                    MessageBox.Show(msg.Message);
                };
            }
            else
            {

                // The same DataSet opens in BC_KT with the .rpt of the same base name. Show is
                // non-modal, so the method returns while the window stays open.
                BC_KT lb_form = new BC_KT(dts, ten_bc + ".rpt", "");
                lb_form.Show();
            }
        }

        /// <summary>
        /// Daily detail report from CPN_BC_DT_CL_CT, built like tt_ct_ngay with the same eight
        /// filter parameters. Its header holds the period and totals of the so_kien, kluong and dt
        /// columns for the goc, cl and moi groups, but no unit name.
        /// </summary>
        private void bk_cl_ngay(string b_kieu)
        {
            DataSet dts = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            string dvu = "-1";
            string ma_t = "";
            string gh = "";

            try
            {
                if (dich_vu.Visible == true)
                {
                    dvu = dich_vu.Value.ToString();
                    ma_t = tinh.Value.ToString();
                    // Province codes are mapped the same way as in tt_ct_ngay, and the same
                    // partial-assignment behaviour applies when a control value is null.
                    if (ma_t == "HCM")
                        ma_t = "700000";
                    if (ma_t == "DNG")
                        ma_t = "550000";
                    gh = giao_hang.Value.ToString();
                }
            }
            catch { }
            try
            {
                if (dich_vu.Visible == true)
                {
                    gh = giao_hang.Value.ToString();
                }
            }
            catch { }

            // The parameter order must match tt_ct_ngay, since both routines receive the same
            // positional array.
            object[] p_valkhs =
                {
                    chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_kh.Text,ma_t,gio.Value,dvu,loai_bp.Value,gh
                };
            dt = dbsql.Fdt_LKE(p_valkhs, "CPN_BC_DT_CL_CT");

            string ngay = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay = dt.Rows[i]["ngay_ht"].ToString();
                // The same yyyyMMdd to dd/MM/yyyy slicing applies here, and a value shorter than
                // eight characters throws.
                dt.Rows[i]["ngay_ht"] = ngay.Substring(6, 2) + "/" + ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4);
            }


            dt1 = dt.Copy();
            dt1.TableName = "BK";


            dts.Tables.Add(dt1);

            DataTable dt2 = new DataTable();
            dt2.TableName = "CH";

            // Header indexes follow this Columns.Add order: 0-1 for the dates, 2-4 for goc, 5-7
            // for cl and 8-10 for moi.
            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));


            dt2.Columns.Add("so_kien_goc", typeof(string));
            dt2.Columns.Add("kluong_goc", typeof(string));
            dt2.Columns.Add("dt_goc", typeof(string));

            dt2.Columns.Add("so_kien_cl", typeof(string));
            dt2.Columns.Add("kluong_cl", typeof(string));
            dt2.Columns.Add("dt_cl", typeof(string));

            dt2.Columns.Add("so_kien_moi", typeof(string));
            dt2.Columns.Add("kluong_moi", typeof(string));
            dt2.Columns.Add("dt_moi", typeof(string));

            dt2.Rows.Add();

            // Here the session is used only for the Excel export settings; this header carries no
            // unit name or address.
            se.se_nsd se = Cthuvien.se.Fse_KTRA();

            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;

            // Each group contributes three totals in the same order as its columns, each formatted
            // by chuyen.SO_CSO with argument 1.
            dt2.Rows[0][2] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_goc"), 1);
            dt2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_goc"), 1);
            dt2.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_goc"), 1);
            dt2.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_cl"), 1);
            dt2.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_cl"), 1);
            dt2.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_cl"), 1);
            dt2.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_moi"), 1);
            dt2.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_moi"), 1);
            dt2.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_moi"), 1);

            dt2.AcceptChanges();

            dts.Tables.Add(dt2);

            // The lookup key and the default name are both DT_CL_CT, so a missing row gives
            // DT_CL_CT.xml or DT_CL_CT.rpt.
            string ten_bc = "DT_CL_CT";
            try
            {
                DataTable dtbc = dbsql.Fdt_LKE("DT_CL_CT", "PBP_KIEU_BC");
                ten_bc = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string file_p = "";
            if (b_kieu == "E")
            {
                // Xuat 
                try
                {
                    float port = 0;
                    float line_l = 0;
                    float set_t = 0;
                    float letrai = 0f;
                    try
                    {
                        // A parse failure on the first string leaves all three values at 0.
                        port = float.Parse(se.ten_db);
                        line_l = float.Parse(se.ten_dbo);
                        set_t = float.Parse(se.ip);

                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(dts, ten_bc + ".xml", "output/", ref file_p, se.ten_sv, port, line_l, set_t, letrai);
                    }
                    catch { throw; }

                }
                catch (Exception msg)
                {
                    MessageBox.Show(msg.Message);
                };
            }
            else
            {

                // The printed path opens the .rpt named by the lookup, non-modally.
                BC_KT lb_form = new BC_KT(dts, ten_bc + ".rpt", "");
                lb_form.Show();
            }
        }

        //DOANH THU TONG HOP
        private void doanh_thu_th(string b_kieu)
        {
            // Summary revenue report from CPN_BC_DOANH_THU_TH_1. Unlike the daily reports, a query
            // failure here is caught, shown and ends the method. The header holds only the period,
            // unit address and unit name, with no totals.
            DataSet dts = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            string noi_d = "";
            // The destination comes from tinh while dich_vu is visible, otherwise from the noi_den
            // text.
            try
            {
                if (dich_vu.Visible == true)
                {
                    noi_d = tinh.Value.ToString();
                }
                else
                {
                    noi_d = noi_den.Text;
                }
                // The chosen value is converted by TRAN_KT.ma_tinh_bchinh. If reading the control
                // throws, noi_d stays empty; if the conversion throws, it keeps the unconverted
                // text.
                noi_d = TRAN_KT.ma_tinh_bchinh(noi_d);
            }
            catch { }

            string cbao = "";
            try
            {
                // A null ma_cbo.Value makes ToString throw, and the staff filter falls back to an
                // empty string.
                cbao = ma_cbo.Value.ToString();
            }
            catch
            {
                cbao = "";
            }
            // loai_bc is sent as "0" when l_bc has no readable value.
            string loai_bc = "0";
            try
            {
                loai_bc = l_bc.Value.ToString();
            }
            catch { }
            // The flags are sent as text: ma_kh_moi is "1" or "0", and toan_quoc is "C" when
            // chk_tct is checked, otherwise "K".
            string ma_kh_moi = "0";
            if (chk_kh_moi.Checked == true)
                ma_kh_moi = "1";
            string toan_quoc = "K";
            if (chk_tct.Checked == true)
                toan_quoc = "C";
            // The order is positional: start date, end date, destination, ma_cbo, loai_bc,
            // ma_kh_moi, toan_quoc.
            object[] p_val =
                {
                    chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),noi_d,cbao,loai_bc,ma_kh_moi,toan_quoc
                };

            try
            {
                dt = dbsql.Fdt_LKE(p_val, "CPN_BC_DOANH_THU_TH_1");
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
                return;
            }
            // The running counter gives the same result as i + 1, so rows are numbered 1..Count in
            // query order.
            int stt = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                stt++;
                dt.Rows[i]["stt"] = stt;
            }

            dt1 = dt.Copy();
            dt1.TableName = "BK";


            dts.Tables.Add(dt1);

            DataTable dt2 = new DataTable();


            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));

            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));

            dt2.Rows.Add();

            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;
            se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.AcceptChanges();
            // The CH name is set after the values are filled; it only has to be in place before
            // the table joins dts.
            dt2.TableName = "CH";
            dts.Tables.Add(dt2);
            string file_p = "";
            string ten_bc = "doanh_thu_th";
            try
            {
                // The lookup key DT_NGAY_TH differs from the default name. Without a matching row,
                // the doanh_thu_th templates are used.
                DataTable dtbc = dbsql.Fdt_LKE("DT_NGAY_TH", "PBP_KIEU_BC");
                ten_bc = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            if (b_kieu == "E")
            {
                // Xuat 
                try
                {
                    float port = 0;
                    float line_l = 0;
                    float set_t = 0;
                    float letrai = 0f;
                    try
                    {
                        // Same all-or-rest parsing as the other exports: a failure on the first
                        // string leaves all three values at 0.
                        port = float.Parse(se.ten_db);
                        line_l = float.Parse(se.ten_dbo);
                        set_t = float.Parse(se.ip);

                    }
                    catch { }
                    try
                    {

                        // An export exception reaches the outer handler and is shown as a message
                        // box.
                        c_excelmau.InputExcel(dts, ten_bc + ".xml", "output/", ref file_p, se.ten_sv, port, line_l, set_t, letrai);

                    }
                    catch { throw; }

                }
                catch (Exception msg)
                {
                    MessageBox.Show(msg.Message);
                };
            }
            else
            {

                // The printed path opens the .rpt named by the lookup, non-modally.
                BC_KT lb_form = new BC_KT(dts, ten_bc + ".rpt", "");
                lb_form.Show();
            }
        }


        //DOANH THU TONG HOP CONG DON
        private void doanh_thu_th_cd()
        {
            // Cumulative summary report with no output choice: it always opens
            // doanh_thu_th_cd.rpt. The first table returned for CPN_BC_DOANH_THU_TH_CD is copied
            // without renumbering and without a table name.
            DataSet dts = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();


            string ma_kh1 = ma_kh.Text.Trim();

            string ma_cn = "";
            // Each checked row of ds_cn adds its ma cell followed by "/". For example, codes A and
            // B give "A/B/"; with nothing checked, the parameter is an empty string.
            foreach (UltraGridRow row in ds_cn.CheckedRows)
            {
                ma_cn += row.Cells["ma"].Value.ToString() + "/";
            }
            object[] p_val =
                {
                    chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_kh1,ma_cn
                };

            ds = dbsql.Fds_LKE(p_val, "CPN_BC_DOANH_THU_TH_CD");
            // Only the first table of the returned DataSet is used, and this access is unguarded
            // if the DataSet holds no table.
            dt = ds.Tables[0];
            string ngay = "";
            dt1 = dt.Copy();
            dts.Tables.Add(dt1);

            DataTable dt2 = new DataTable();


            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));

            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));

            dt2.Rows.Add();

            // The header has the same four columns as the other summaries: period, unit address
            // and unit name, filled by index.
            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;
            se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.AcceptChanges();

            dts.Tables.Add(dt2);
            BC_KT lb_form = new BC_KT(dts, "doanh_thu_th_cd.rpt", "");
            lb_form.Show();
        }
        //DOANH THU NHAN VIEN TONG HOP 
        private void dt_nv_th()
        {
            // Staff summary for the period only. CPN_BC_DT_NV_TH receives just the two dates, stt
            // is set to 1-based positions, and dt_nv_th.rpt always opens.
            DataSet dts = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            object[] p_val =
                {
                    chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text)
                };

            ds = dbsql.Fds_LKE(p_val, "CPN_BC_DT_NV_TH");
            dt = ds.Tables[0];
            string ngay = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Numbering follows the order in which the query returned the rows.
                dt.Rows[i]["stt"] = i + 1;
            }

            dt1 = dt.Copy();
            dts.Tables.Add(dt1);

            DataTable dt2 = new DataTable();


            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));

            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));

            dt2.Rows.Add();

            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;
            se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.AcceptChanges();

            dts.Tables.Add(dt2);
            BC_KT lb_form = new BC_KT(dts, "dt_nv_th.rpt", "");
            lb_form.Show();
        }

        /// <summary>
        /// Summary from CPN_BC_DT_NVKD_TH_1, filtered by the tui_so value and a C/K flag. Output
        /// uses the fixed name doanh_thu_nvkd_th with no PBP_KIEU_BC lookup.
        /// </summary>
        private void doanh_thu_nvkd_th(string b_kieu)
        {
            DataSet dts = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            int tui_so1 = 0;
            try
            {
                // tui_so is parsed as an int; a null value or non-numeric text leaves 0.
                tui_so1 = int.Parse(tui_so.Value.ToString());
            }
            catch { }
            // In this report the flag is driven by chk_kh_moi: "C" when checked, otherwise "K".
            string toan_quoc = "K";
            if (chk_kh_moi.Checked == true)
                toan_quoc = "C";
            // The order is positional: start date, end date, the int from tui_so, then the flag.
            object[] p_val =
                {
                    chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),tui_so1,toan_quoc
                };

            ds = dbsql.Fds_LKE(p_val, "CPN_BC_DT_NVKD_TH_1");
            dt = ds.Tables[0];
            string ngay = "";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }


            // The renumbered detail becomes BK, and the header built next becomes CH.
            dt1 = dt.Copy();
            dt1.TableName = "BK";


            dts.Tables.Add(dt1);
            DataTable dt2 = new DataTable();
            dt2.TableName = "CH";

            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));

            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));

            dt2.Rows.Add();

            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;
            se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.AcceptChanges();
            dts.Tables.Add(dt2);

            string file_p = "";
            string ten_bc = "doanh_thu_nvkd_th";
            if (b_kieu == "E")
            {
                // Xuat 
                try
                {
                    float port = 0;
                    float line_l = 0;
                    float set_t = 0;
                    float letrai = 0f;
                    try
                    {
                        // A parse failure on the first session string leaves all three values at
                        // 0.
                        port = float.Parse(se.ten_db);
                        line_l = float.Parse(se.ten_dbo);
                        set_t = float.Parse(se.ip);

                    }
                    catch { }
                    try
                    {
                        // An export exception reaches the outer handler and is shown as a message
                        // box.
                        c_excelmau.InputExcel(dts, ten_bc + ".xml", "output/", ref file_p, se.ten_sv, port, line_l, set_t, letrai);

                    }
                    catch { throw; }

                }
                catch (Exception msg)
                {
                    MessageBox.Show(msg.Message);
                };
            }
            else
            {

                // The printed path opens doanh_thu_nvkd_th.rpt, non-modally.
                BC_KT lb_form = new BC_KT(dts, ten_bc + ".rpt", "");
                lb_form.Show();
            }
        }

        // ck_kh_th
        private void ck_kh_th(string b_kieu)
        {
            // Report from BC_CK_KH_TH for one customer code over the period. Its two trailing
            // parameters are fixed at "K". Rows keep the query's own numbering, and output uses
            // the fixed name CKHAU_KH_TH.
            DataSet dts = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            int tui_so1 = 0;
            try
            {
                tui_so1 = int.Parse(tui_so.Value.ToString());
            }
            catch { }
            string toan_quoc = "K";
            string ma_kh1 = ma_kh.Text;
            if (chk_kh_moi.Checked == true)
                toan_quoc = "C";
            // The order is positional: start date, end date, customer code as typed, "K", "K".
            object[] p_val =
                {
                    chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_kh1,"K","K"
                };

            ds = dbsql.Fds_LKE(p_val, "BC_CK_KH_TH");
            // Only the first returned table is used, copied as BK without changes.
            dt = ds.Tables[0];

            dt1 = dt.Copy();
            dt1.TableName = "BK";


            dts.Tables.Add(dt1);
            DataTable dt2 = new DataTable();
            dt2.TableName = "CH";

            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));

            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));

            dt2.Rows.Add();

            // The header holds period, unit address and unit name, filled by column index.
            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;
            se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.AcceptChanges();
            dts.Tables.Add(dt2);

            string file_p = "";
            string ten_bc = "CKHAU_KH_TH";
            if (b_kieu == "E")
            {
                // Xuat 
                try
                {
                    float port = 0;
                    float line_l = 0;
                    float set_t = 0;
                    float letrai = 0f;
                    try
                    {
                        // A parse failure on the first session string leaves all three values at
                        // 0.
                        port = float.Parse(se.ten_db);
                        line_l = float.Parse(se.ten_dbo);
                        set_t = float.Parse(se.ip);

                    }
                    catch { }
                    try
                    {
                        // An export exception is rethrown to the outer handler and shown as a
                        // message box.
                        c_excelmau.InputExcel(dts, ten_bc + ".xml", "output/", ref file_p, se.ten_sv, port, line_l, set_t, letrai);

                    }
                    catch { throw; }

                }
                catch (Exception msg)
                {
                    MessageBox.Show(msg.Message);
                };
            }
            else
            {

                // The printed path opens CKHAU_KH_TH.rpt, non-modally.
                BC_KT lb_form = new BC_KT(dts, ten_bc + ".rpt", "");
                lb_form.Show();
            }
        }

        /// <summary>
        /// Detail report for one ma_cbo over the period, from CPN_BC_DT_NVKD_CT. Its header adds
        /// the ten member of ma_cbo and five column totals.
        /// </summary>
        private void doanh_thu_nvkd_ct(string b_kieu)
        {
            DataSet dts = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();


            object[] p_val =
                {
                    chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_cbo.Text
                };

            ds = dbsql.Fds_LKE(p_val, "CPN_BC_DT_NVKD_CT");
            dt = ds.Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // stt is overwritten with the 1-based position of each row.
                dt.Rows[i]["stt"] = i + 1;
            }


            dt1 = dt.Copy();
            dt1.TableName = "BK";


            dts.Tables.Add(dt1);
            DataTable dt2 = new DataTable();
            dt2.TableName = "CH";


            // Header indexes follow this order: 0-1 for the dates, 2-3 for the unit, 4 for ten_cbo
            // and 5-9 for the totals.
            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));

            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));
            dt2.Columns.Add("ten_cbo", typeof(string));

            dt2.Columns.Add("cuoc_chinh", typeof(string));
            dt2.Columns.Add("cuoc_bs", typeof(string));
            dt2.Columns.Add("ppnl", typeof(string));
            dt2.Columns.Add("vat", typeof(string));
            dt2.Columns.Add("tong", typeof(string));

            dt2.Rows.Add();

            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;
            se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.Rows[0][4] = ma_cbo.ten;

            // These totals are stored as bang.Fn_TIM_TONG returns them, without the chuyen.SO_CSO
            // formatting the daily reports apply, and they go into string columns.
            dt2.Rows[0][5] = bang.Fn_TIM_TONG(dt, "cuoc_chinh");
            dt2.Rows[0][6] = bang.Fn_TIM_TONG(dt, "cuoc_bs");
            dt2.Rows[0][7] = bang.Fn_TIM_TONG(dt, "ppnl");
            dt2.Rows[0][8] = bang.Fn_TIM_TONG(dt, "vat");
            dt2.Rows[0][9] = bang.Fn_TIM_TONG(dt, "tong");

            dt2.AcceptChanges();
            dts.Tables.Add(dt2);

            string ten_bc = "doanh_thu_nvkd_ct";
            string file_p = "";
            if (b_kieu == "E")
            {
                // Xuat 
                try
                {
                    float port = 0;
                    float line_l = 0;
                    float set_t = 0;
                    float letrai = 0f;
                    try
                    {
                        // A parse failure on the first session string leaves all three values at
                        // 0.
                        port = float.Parse(se.ten_db);
                        line_l = float.Parse(se.ten_dbo);
                        set_t = float.Parse(se.ip);

                    }
                    catch { }
                    try
                    {
                        // An export exception reaches the outer handler and is shown as a message
                        // box.
                        c_excelmau.InputExcel(dts, ten_bc + ".xml", "output/", ref file_p, se.ten_sv, port, line_l, set_t, letrai);

                    }
                    catch { throw; }

                }
                catch (Exception msg)
                {
                    MessageBox.Show(msg.Message);
                };
            }
            else
            {

                // The printed path opens doanh_thu_nvkd_ct.rpt, non-modally.
                BC_KT lb_form = new BC_KT(dts, ten_bc + ".rpt", "");
                lb_form.Show();
            }
        }

        /// <summary>
        /// Customer summary report from CPN_BC_TH_KH for the period, with header totals for amount,
        /// count and weight columns and a report name looked up under DT_KH_TH.
        /// </summary>
        private void cong_no_th(string b_kieu)
        {
            DataSet dts = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            // Here the flag is "1" when chk_kh_moi is checked and an empty string otherwise, where
            // doanh_thu_th sends "0".
            string ma_kh_moi = "";
            if (chk_kh_moi.Checked == true)
                ma_kh_moi = "1";

            object[] p_val =
                {
                    chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_kh_moi
                };

            ds = dbsql.Fds_LKE(p_val, "CPN_BC_TH_KH");
            dt = ds.Tables[0];
            string ngay = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // stt is overwritten with the 1-based position of each row.
                dt.Rows[i]["stt"] = i + 1;
            }


            dt1 = dt.Copy();
            dt1.TableName = "BK";


            dts.Tables.Add(dt1);

            DataTable dt2 = new DataTable();
            dt2.TableName = "CH";

            // Header indexes follow this order: 0-1 for the dates, 2-3 for the unit, then 4 tong,
            // 5 cuoc_tn, 6 cuoc_qt, 7 so_kien and 8 kluong.
            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));

            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));


            dt2.Columns.Add("tong", typeof(string));
            dt2.Columns.Add("cuoc_tn", typeof(string));
            dt2.Columns.Add("cuoc_qt", typeof(string));
            dt2.Columns.Add("so_kien", typeof(string));
            dt2.Columns.Add("kluong", typeof(string));

            dt2.Rows.Add();



            se.se_nsd se = Cthuvien.se.Fse_KTRA();

            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;

            // The totals for tong, so_kien and kluong sit outside any guard, so a failure there
            // ends the method. cuoc_tn and cuoc_qt share one guard: if the first throws, neither
            // is set and both stay null.
            dt2.Rows[0][4] = bang.Fn_TIM_TONG(dt, "tong");
            try
            {
                dt2.Rows[0][5] = bang.Fn_TIM_TONG(dt, "cuoc_tn");
                dt2.Rows[0][6] = bang.Fn_TIM_TONG(dt, "cuoc_qt");
            }
            catch
            {
            }
            dt2.Rows[0][7] = bang.Fn_TIM_TONG(dt, "so_kien");
            dt2.Rows[0][8] = bang.Fn_TIM_TONG(dt, "kluong");


            dt2.AcceptChanges();

            dts.Tables.Add(dt2);

            string ten_bc = "cong_no_th";

            try
            {
                // The lookup key is DT_KH_TH. Without a matching row, the cong_no_th templates are
                // used.
                DataTable dtbc = dbsql.Fdt_LKE("DT_KH_TH", "PBP_KIEU_BC");
                ten_bc = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string file_p = "";
            if (b_kieu == "E")
            {
                // Xuat 
                try
                {
                    float port = 0;
                    float line_l = 0;
                    float set_t = 0;
                    float letrai = 0f;
                    try
                    {
                        // A parse failure on the first session string leaves all three values at
                        // 0.
                        port = float.Parse(se.ten_db);
                        line_l = float.Parse(se.ten_dbo);
                        set_t = float.Parse(se.ip);

                    }
                    catch { }
                    try
                    {
                        // An export exception reaches the outer handler and is shown as a message
                        // box.
                        c_excelmau.InputExcel(dts, ten_bc + ".xml", "output/", ref file_p, se.ten_sv, port, line_l, set_t, letrai);

                    }
                    catch { throw; }

                }
                catch (Exception msg)
                {
                    MessageBox.Show(msg.Message);
                };
            }
            else
            {

                // The printed path opens the .rpt named by the lookup, non-modally.
                BC_KT lb_form = new BC_KT(dts, ten_bc + ".rpt", "");
                lb_form.Show();
            }
        }
    }
}
