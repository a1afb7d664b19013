/*
 * Builds revenue and debt summary reports for a chosen date range from the form's filter controls.
 * Each method packs the filter values into an object array, runs one named query through dbsql,
 * and often numbers the returned rows in an stt column. It then puts a copy of those rows into a
 * DataSet together with a one-row header table holding the typed dates, the unit's address and
 * name, and sometimes column figures. Methods taking b_kieu pass that DataSet to
 * c_excelmau.InputExcel when b_kieu is "E" and open a BC_KT preview otherwise; the others always
 * preview. Some methods look up their report file name in PBP_KIEU_BC and fall back to a built-in
 * name.
 */
using System;using System.Collections.Generic;using System.ComponentModel;
using System.Drawing;using System.Drawing.Drawing2D;using System.IO;using System.Text;
using System.Windows.Forms;using System.Data;using System.Data.OleDb;
using System.Reflection;using System.Threading;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
//===THU VIEN CRYSTAL REPORT=== 
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
        /// <summary>
        /// Builds the detail report from CPN_BC_DT_CL_CT. BK holds the numbered rows with ngay_ht
        /// reformatted, and CH holds the date range plus eleven column figures, each formatted
        /// through chuyen.SO_CSO(..., 1). b_kieu "E" exports to Excel; any other value previews,
        /// and so does lowercase "e" or null, because the comparison is exact.
        /// </summary>
        void bk_cl_ngay(string b_kieu)
        {
            System.Data.DataSet my_ds = new DataSet();
            DataTable my_dt = new DataTable();
            DataTable my_dtB3 = new DataTable();
            
            // These defaults survive when dich_vu is hidden or a control read throws: dvu stays
            // "-1", and tinh and giao_hang stay empty.
            string dvu = "-1";
            string tinh = "";
            string giao_hang = "";
            
            if (dich_vu.Visible == true)
            {
                try
                {
                    dvu = dich_vu.Value.ToString();
                    // Only the codes HCM and DNG are rewritten, to "700000" and "550000"; any
                    // other value is passed unchanged. The assignments run in order, so if
                    // tinh.Value is null, dvu is already set while giao_hang is still empty at
                    // this point.
                    tinh = this.tinh.Value.ToString(); if (tinh == "HCM") tinh = "700000";if (tinh == "DNG") tinh = "550000";
                    giao_hang = this.giao_hang.Value.ToString();
                }
                catch { }
                
            }
            try
            {
                // giao_hang is read again in its own try, so it is still filled when the block
                // above threw at dvu or tinh before reaching it.
                if (dich_vu.Visible == true)
                {
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }catch { }
            
            // The values go by position in one array: start and end dates converted from the
            // masked text by chuyen.CNG_SO, then customer code, tinh, gio, dvu, loai_bp and
            // giao_hang.
            object[] obj = new object[] { 
                chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),
                this.ma_kh.Text,
                tinh,
                this.gio.Value,dvu,
                this.loai_bp.Value,
                giao_hang};
            // Here Fdt_LKE returns a DataTable directly, whereas most methods below call Fds_LKE
            // and take the first table of its DataSet.
            my_dt = dbsql.Fdt_LKE(obj, "CPN_BC_DT_CL_CT");
            //--------
            string ngay = "";
            for (int i = 0; i < my_dt.Rows.Count; i++)
            {
                // stt is rewritten as 1..n in the row order the query returned.
                my_dt.Rows[i]["stt"] = i + 1;
                ngay = my_dt.Rows[i]["ngay_ht"].ToString();
                // ngay_ht must be text of at least eight characters laid out year, month, day.
                // Characters 0-3 become the year, 4-5 the month and 6-7 the day, so YYYYMMDD turns
                // into DD/MM/YYYY. A shorter value makes Substring throw
                // ArgumentOutOfRangeException, which nothing in this method catches.
                my_dt.Rows[i]["ngay_ht"] = ngay.Substring(6, 2) + "/" + ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4);
			}
            //----
            my_dtB3 = my_dt.Copy();
            // BK receives a copy, and the CH figures below read my_dt, which by now already holds
            // the renumbered rows and reformatted dates.
            my_dtB3.TableName = "BK";
            my_ds.Tables.Add(my_dtB3);
            //------bang cham_hang
            my_dtB3 = new DataTable();
            // CH gets exactly one row, and every column is typed string, so the formatted results
            // of chuyen.SO_CSO are stored as text.
            my_dtB3.TableName = "CH";
            my_dtB3.Columns.Add("ngay_d", typeof(string));
            my_dtB3.Columns.Add("ngay_c", typeof(string));
            my_dtB3.Columns.Add("so_kien_goc", typeof(string));
            my_dtB3.Columns.Add("kluong_goc", typeof(string));
            my_dtB3.Columns.Add("dt_goc", typeof(string));
            my_dtB3.Columns.Add("so_kien_cl", typeof(string));
            my_dtB3.Columns.Add("kluong_cl", typeof(string));
            my_dtB3.Columns.Add("dt_cl", typeof(string));
            my_dtB3.Columns.Add("so_kien_moi", typeof(string));
            my_dtB3.Columns.Add("kluong_moi", typeof(string));
            my_dtB3.Columns.Add("dt_moi", typeof(string));
            // Rows.Add() with no arguments creates the single row that the indexed writes below
            // fill. Those indexes follow the column order above, so inserting a column in the
            // middle shifts every later index.
            my_dtB3.Rows.Add();
            //--
            se.se_nsd user = se.Fse_KTRA();
            //--
            my_dtB3.Rows[0][0] = ngay_d.Text;
            my_dtB3.Rows[0][1] = ngay_c.Text;
            // Each figure is bang.Fn_TIM_TONG over the named column of my_dt, formatted by
            // chuyen.SO_CSO with 1. Every one of these column names must exist in the query
            // result.
            my_dtB3.Rows[0][2] = chuyen.SO_CSO(bang.Fn_TIM_TONG(my_dt, "so_kien_goc"), 1);
            my_dtB3.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(my_dt, "kluong_goc"), 1);
            my_dtB3.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(my_dt, "dt_goc"), 1);
            my_dtB3.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(my_dt, "so_kien_cl"), 1);
            my_dtB3.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(my_dt, "kluong_cl"), 1);
            my_dtB3.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(my_dt, "dt_cl"), 1);
            my_dtB3.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(my_dt, "so_kien_moi"), 1);
            my_dtB3.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(my_dt, "kluong_moi"), 1);
            my_dtB3.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(my_dt, "dt_moi"), 1);
            // AcceptChanges marks the filled row as unchanged before the table joins the DataSet.
            my_dtB3.AcceptChanges();
            my_ds.Tables.Add(my_dtB3);
            //-----rpt
            string ten_bc = "DT_CL_CT";
            // The report name defaults to "DT_CL_CT" and is replaced by row 0's ten_bc from
            // PBP_KIEU_BC under the same key. An empty result or any error keeps the default.
            try
            {
                DataTable dt = dbsql.Fdt_LKE("DT_CL_CT", "PBP_KIEU_BC");
                ten_bc = dt.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string tep_tin = "";
            if (b_kieu == "E")
            {
                try
                {
                    float fport = 0, fPort = 0, fip_sv = 0, fip_kvuc = 0;
                    // The three parses run in turn inside one try. The first one that fails leaves
                    // itself and every later value at 0, while earlier ones keep their parsed
                    // values; fip_kvuc is always passed as 0.
                    try { fport = float.Parse(user.ten_db); fPort = float.Parse(user.ten_dbo); fip_sv = float.Parse(user.ip); } catch { }
                    // InputExcel receives the template ten_bc + ".xml", the folder "output/", the
                    // user's ten_sv and tep_tin by ref. Any exception it throws is shown in a
                    // message box instead of being passed on.
                    try { c_excelmau.InputExcel(my_ds, ten_bc + ".xml", "output/", ref tep_tin, user.ten_sv, fport, fPort, fip_sv, fip_kvuc); }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                // Show() opens the preview without waiting, so this method returns as soon as the
                // window is created.
                BC_KT frm_bc = new BC_KT(my_ds, ten_bc + ".rpt", "");
                frm_bc.Show();
            }
        }
        /// <summary>
        /// Builds the summary from CPN_BC_DOANH_THU_TH_1 using dates, tinh, tui_so, the l_bc value
        /// and two checkbox flags. If the query throws, its message is shown and the method ends
        /// before any table or report is built.
        /// </summary>
        void doanh_thu_th(string b_kieu)
        {
            System.Data.DataSet my_ds = new DataSet();
            System.Data.DataSet my_ds_tam = new DataSet();
            System.Data.DataTable my_dt = new DataTable();
            System.Data.DataTable my_dt_rpt = new DataTable();

            string tinh = "";
            // tinh comes from the tinh control when dich_vu is visible, otherwise from noi_den's
            // text, and then goes through TRAN_KT.ma_tinh_bchinh. If reading the control throws,
            // tinh stays empty. If only the mapping throws, the unmapped value is kept, because
            // the assignment never runs.
            try
            {
                if (this.dich_vu.Visible == true)
                {
                    tinh = this.tinh.Value.ToString();
                }
                else
                {
                    tinh = this.noi_den.Text;
                }
                tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh);
            }
            catch { }
            string tui_so = "";
            try
            {
                tui_so = this.tui_so.Text;
            }
            catch { tui_so = ""; }
            // chk stays "0" when l_bc has no value to read.
            string chk = "0";
            try
            {
                chk = this.l_bc.Value.ToString();
            }
            catch { }
            // Here chk_kh_moi is sent as "1" or "0" and chk_tct as "C" or "K"; cong_no_th sends
            // "1" or an empty string for the same checkbox.
            string chk_kh_moi = "0";
            if (this.chk_kh_moi.Checked == true) chk_kh_moi = "1";
            string chk_tct = "K";
            if (this.chk_tct.Checked == true) chk_tct = "C";
            object[] obj;
            obj = new object[] {
                chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), tinh,tui_so, chk,
                chk_kh_moi,chk_tct
            };
            try
            {
                my_dt = dbsql.Fdt_LKE(obj, "CPN_BC_DOANH_THU_TH_1");
            }
            catch (Exception hh) { MessageBox.Show(hh.Message); return; }
            //show stt
            int index = 0;
            // index simply counts up from 1, giving the same 1..n numbering the other methods
            // compute from i.
            for (int i = 0; i < my_dt.Rows.Count; i++)
            {
                index += 1;
                my_dt.Rows[i]["stt"] = index;
            }
            my_dt_rpt = my_dt.Copy();
            my_dt_rpt.TableName = "BK";
            my_ds.Tables.Add(my_dt_rpt);
            //--

            my_dt_rpt = new DataTable();
            // This CH carries only the dates as typed and the unit's address and name, taken from
            // the user object read below.
            my_dt_rpt.Columns.Add("ngay_d", typeof(string));
            my_dt_rpt.Columns.Add("ngay_c", typeof(string));
            my_dt_rpt.Columns.Add("dchi", typeof(string));
            my_dt_rpt.Columns.Add("ten_cty", typeof(string));
            my_dt_rpt.Rows.Add();
            my_dt_rpt.Rows[0][0] = ngay_d.Text;
            my_dt_rpt.Rows[0][1] = ngay_c.Text;
            se.se_nsd user = se.Fse_KTRA();
            my_dt_rpt.Rows[0][2] = user.dchi_dvi;
            my_dt_rpt.Rows[0][3] = user.ten_dvi;
            my_dt_rpt.AcceptChanges();
            my_dt_rpt.TableName = "CH";
            my_ds.Tables.Add(my_dt_rpt);
            string tep_tin = "";
            string ten_bc = "doanh_thu_th";
            // The lookup key is DT_NGAY_TH, and "doanh_thu_th" is kept when the lookup returns
            // nothing or fails.
            try
            {
                DataTable dt = dbsql.Fdt_LKE("DT_NGAY_TH", "PBP_KIEU_BC");
                ten_bc = dt.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            if (b_kieu == "E")
            {
                try
                {
                    float fport = 0, fPort = 0, fip_sv = 0, fip_kvuc = 0;
                    try { fport = float.Parse(user.ten_db); fPort = float.Parse(user.ten_dbo); fip_sv = float.Parse(user.ip); } catch { }
                    try { c_excelmau.InputExcel(my_ds, ten_bc + ".xml", "output/", ref tep_tin, user.ten_sv, fport, fPort, fip_sv, fip_kvuc); }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT frm_bc = new BC_KT(my_ds, ten_bc + ".rpt", "");
                frm_bc.Show();
            }
        }
        /// <summary>
        /// Summarises one customer and the rows ticked in ds_cn through CPN_BC_DOANH_THU_TH_CD. It
        /// always previews doanh_thu_th_cd.rpt, has no Excel path, does not renumber rows and sets
        /// no table names.
        /// </summary>
        void doanh_thu_th_cd()
        {
            System.Data.DataSet my_ds = new DataSet();
            System.Data.DataSet my_ds_tam = new DataSet();
            System.Data.DataTable my_dt = new DataTable();
            System.Data.DataTable my_dt_rpt = new DataTable();


            string v_ma_kh = ma_kh.Text.Trim();
            string chuoi = "";
            // Each checked row appends its "ma" cell followed by "/", so rows with ma A and B give
            // "A/B/", and no checked rows give an empty string. A null cell value throws at
            // ToString.
            foreach (UltraGridRow dr in ds_cn.CheckedRows)
			{
                chuoi = chuoi + dr.Cells["ma"].Value.ToString()+"/";
			}
            //-------------

            object[] obj;
            obj = new object[] {
                chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), 
                v_ma_kh,chuoi
            };
            my_ds_tam = dbsql.Fds_LKE(obj, "CPN_BC_DOANH_THU_TH_CD");
            // Only the first table of the returned DataSet is used; a result with no tables throws
            // here.
            my_dt = my_ds_tam.Tables[0];
            string tep_tin = "";
            //--
            my_dt_rpt = my_dt.Copy();
            // The detail table goes in first and the header second, each keeping whatever name it
            // already carries, unlike the BK/CH naming used by the methods that can export.
            my_ds.Tables.Add(my_dt_rpt);
            //--
            my_dt_rpt = new DataTable();
            my_dt_rpt.Columns.Add("ngay_d", typeof(string));
            my_dt_rpt.Columns.Add("ngay_c", typeof(string));
            my_dt_rpt.Columns.Add("dchi", typeof(string));
            my_dt_rpt.Columns.Add("ten_cty", typeof(string));
            my_dt_rpt.Rows.Add();
            my_dt_rpt.Rows[0][0] = ngay_d.Text;
            my_dt_rpt.Rows[0][1] = ngay_c.Text;
            se.se_nsd user = se.Fse_KTRA();
            my_dt_rpt.Rows[0][2] = user.dchi_dvi;
            my_dt_rpt.Rows[0][3] = user.ten_dvi;
            my_dt_rpt.AcceptChanges();
            my_ds.Tables.Add(my_dt_rpt);
            ////-----
            BC_KT frm_bc = new BC_KT(my_ds, "doanh_thu_th_cd.rpt", "");
            frm_bc.Show();
        }
        /// <summary>
        /// Builds the staff summary for the date range alone through CPN_BC_DT_NV_TH, numbers its
        /// rows 1..n and always previews dt_nv_th.rpt.
        /// </summary>
        void dt_nv_th()
        {
            System.Data.DataSet my_ds = new DataSet();
            System.Data.DataSet my_ds_tam = new DataSet();
            System.Data.DataTable my_dt = new DataTable();
            System.Data.DataTable my_dt_rpt = new DataTable();

            object[] obj;
            obj = new object[] {
                chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text)
            };
            my_ds_tam = dbsql.Fds_LKE(obj, "CPN_BC_DT_NV_TH");
            my_dt = my_ds_tam.Tables[0];
            //-show stt
            string tep_tin = "";
            //-------------
            for (int i = 0; i < my_dt.Rows.Count; i++)
            {
                my_dt.Rows[i]["stt"] = i + 1;
            }

            //--
            my_dt_rpt = my_dt.Copy();
            my_ds.Tables.Add(my_dt_rpt);
            //--
            my_dt_rpt = new DataTable();
            my_dt_rpt.Columns.Add("ngay_d", typeof(string));
            my_dt_rpt.Columns.Add("ngay_c", typeof(string));
            my_dt_rpt.Columns.Add("dchi", typeof(string));
            my_dt_rpt.Columns.Add("ten_cty", typeof(string));
            my_dt_rpt.Rows.Add();
            my_dt_rpt.Rows[0][0] = ngay_d.Text;
            my_dt_rpt.Rows[0][1] = ngay_c.Text;
            se.se_nsd user = se.Fse_KTRA();
            my_dt_rpt.Rows[0][2] = user.dchi_dvi;
            my_dt_rpt.Rows[0][3] = user.ten_dvi;
            my_dt_rpt.AcceptChanges();
            my_ds.Tables.Add(my_dt_rpt);
            ////-----
            BC_KT frm_bc = new BC_KT(my_ds, "dt_nv_th.rpt", "");
            frm_bc.Show();
        }
        /// <summary>
        /// Builds the summary from CPN_BC_DT_NVKD_TH_1 with dates, a numeric tui_so and a C/K flag,
        /// then exports or previews "doanh_thu_nvkd_th". This method does no PBP_KIEU_BC lookup, so
        /// the name is fixed.
        /// </summary>
        void doanh_thu_nvkd_th(string b_kieu)
        {
            System.Data.DataSet my_ds = new DataSet();
            System.Data.DataSet my_ds_tam = new DataSet();
            System.Data.DataTable my_dt = new DataTable();
            System.Data.DataTable my_dt_rpt = new DataTable();

            int tui_so = 0;
            try
            {
                // tui_so must parse as an int; an empty, null or non-numeric value leaves 0.
                tui_so = int.Parse(this.tui_so.Value.ToString());
            }
            catch { }
            string chk_tct = "K";
            // Here the C/K flag follows the chk_kh_moi checkbox.
            if (this.chk_kh_moi.Checked == true) chk_tct = "C";
          
            object[] obj;
            obj = new object[] {
                chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),
                tui_so,chk_tct
            };
            //----

            my_ds_tam = dbsql.Fds_LKE(obj, "CPN_BC_DT_NVKD_TH_1");
            //
            my_dt = my_ds_tam.Tables[0];
            string tep_tin = "";
            //-show stt
            for (int i = 0; i < my_dt.Rows.Count; i++)
            {
                my_dt.Rows[i]["stt"] = i + 1;
            }

            //--
            my_dt_rpt = my_dt.Copy();
            my_dt_rpt.TableName = "BK";
            my_ds.Tables.Add(my_dt_rpt);
            //--
            my_dt_rpt = new DataTable();
            my_dt_rpt.TableName = "CH";
            my_dt_rpt.Columns.Add("ngay_d", typeof(string));
            my_dt_rpt.Columns.Add("ngay_c", typeof(string));
            my_dt_rpt.Columns.Add("dchi", typeof(string));
            my_dt_rpt.Columns.Add("ten_cty", typeof(string));
            my_dt_rpt.Rows.Add();
            my_dt_rpt.Rows[0][0] = ngay_d.Text;
            my_dt_rpt.Rows[0][1] = ngay_c.Text;
            se.se_nsd user = se.Fse_KTRA();
            my_dt_rpt.Rows[0][2] = user.dchi_dvi;
            my_dt_rpt.Rows[0][3] = user.ten_dvi;
            
            my_dt_rpt.AcceptChanges();
            my_ds.Tables.Add(my_dt_rpt);
            ////-----
            tep_tin = "";
            string ten_bc = "doanh_thu_nvkd_th";
            if (b_kieu == "E")
            {
                try
                {
                    float fport = 0, fPort = 0, fip_sv = 0, fip_kvuc = 0;
                    try { fport = float.Parse(user.ten_db); fPort = float.Parse(user.ten_dbo); fip_sv = float.Parse(user.ip); } catch { }
                    try { c_excelmau.InputExcel(my_ds, ten_bc + ".xml", "output/", ref tep_tin, user.ten_sv, fport, fPort, fip_sv, fip_kvuc); }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT frm_bc = new BC_KT(my_ds, ten_bc + ".rpt", "");
                frm_bc.Show();
            }
        }
        /// <summary>
        /// Runs BC_CK_KH_TH with dates, the customer code exactly as typed (not trimmed) and two
        /// fixed "K" values, without renumbering rows. It then exports CKHAU_KH_TH.xml or previews
        /// CKHAU_KH_TH.rpt.
        /// </summary>
        void ck_kh_th(string b_kieu)
        {
            System.Data.DataSet my_ds = new DataSet();
            System.Data.DataSet my_ds_tam = new DataSet();
            System.Data.DataTable my_dt = new DataTable();
            System.Data.DataTable my_dt_rpt = new DataTable();

            int tui_so = 0;
            try
            {
                tui_so = int.Parse(this.tui_so.Value.ToString());
            }
            catch { }
            string chk_tct = "K";
            string v_ma_kh = ma_kh.Text;
            if (this.chk_kh_moi.Checked == true) chk_tct = "C";

            object[] obj;
            obj = new object[] {
                chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),
                v_ma_kh,"K","K"
            };
            //
            my_ds_tam = dbsql.Fds_LKE(obj, "BC_CK_KH_TH");
            my_dt = my_ds_tam.Tables[0];
            //--
            my_dt_rpt = my_dt.Copy();
            my_dt_rpt.TableName = "BK";
            my_ds.Tables.Add(my_dt_rpt);
            //--
            my_dt_rpt = new DataTable();
            my_dt_rpt.TableName = "CH";
            my_dt_rpt.Columns.Add("ngay_d", typeof(string));
            my_dt_rpt.Columns.Add("ngay_c", typeof(string));
            my_dt_rpt.Columns.Add("dchi", typeof(string));
            my_dt_rpt.Columns.Add("ten_cty", typeof(string));
            my_dt_rpt.Rows.Add();
            my_dt_rpt.Rows[0][0] = ngay_d.Text;
            my_dt_rpt.Rows[0][1] = ngay_c.Text;
            se.se_nsd user = se.Fse_KTRA();
            my_dt_rpt.Rows[0][2] = user.dchi_dvi;
            my_dt_rpt.Rows[0][3] = user.ten_dvi;
            
            my_dt_rpt.AcceptChanges();
            my_ds.Tables.Add(my_dt_rpt);
            ////-----
            string tep_tin = "";
            string ten_bc = "CKHAU_KH_TH";
            if (b_kieu == "E")
            {
                try
                {
                    float fport = 0, fPort = 0, fip_sv = 0, fip_kvuc = 0;
                    try { fport = float.Parse(user.ten_db); fPort = float.Parse(user.ten_dbo); fip_sv = float.Parse(user.ip); } catch { }
                    try { c_excelmau.InputExcel(my_ds, ten_bc + ".xml", "output/", ref tep_tin, user.ten_sv, fport, fPort, fip_sv, fip_kvuc); }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT frm_bc = new BC_KT(my_ds, ten_bc + ".rpt", "");
                frm_bc.Show();
            }
        }
        /// <summary>
        /// Builds the detail report for the staff code in ma_cbo through CPN_BC_DT_NVKD_CT. Its CH
        /// table adds ma_cbo.ten and five column figures to the usual date and unit fields.
        /// </summary>
        void doanh_thu_nvkd_ct(string b_kieu)
        {
            System.Data.DataSet my_ds = new DataSet();
            System.Data.DataSet my_ds_tam = new DataSet();
            System.Data.DataTable my_dt = new DataTable();
            System.Data.DataTable my_dt_rpt = new DataTable();
            //--
            //--in doanh thu, suu tra, tra thu theo ngay
            //--
            object[] obj;
            obj = new object[] {
                chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), this.ma_cbo.Text.ToString()
            };
            my_ds_tam = dbsql.Fds_LKE(obj, "CPN_BC_DT_NVKD_CT");
            //
            my_dt = my_ds_tam.Tables[0];
            ////
            string tep_tin = "";
            //-show stt
            for (int i = 0; i < my_dt.Rows.Count; i++)
            {
                my_dt.Rows[i]["stt"] = i + 1;
            }
            //----
            my_dt_rpt = my_dt.Copy();
            my_dt_rpt.TableName = "BK";
            my_ds.Tables.Add(my_dt_rpt);
            //
            my_dt_rpt = new DataTable();
            my_dt_rpt.TableName = "CH";
            my_dt_rpt.Columns.Add("ngay_d", typeof(string));
            my_dt_rpt.Columns.Add("ngay_c", typeof(string));
            my_dt_rpt.Columns.Add("dchi", typeof(string));
            my_dt_rpt.Columns.Add("ten_cty", typeof(string));
            my_dt_rpt.Columns.Add("ten_cbo", typeof(string));
            //---tong
            my_dt_rpt.Columns.Add("cuoc_chinh", typeof(string));
            my_dt_rpt.Columns.Add("cuoc_bs", typeof(string));
            my_dt_rpt.Columns.Add("ppnl", typeof(string));
            my_dt_rpt.Columns.Add("vat", typeof(string));
            my_dt_rpt.Columns.Add("tong", typeof(string));
            ////----
            my_dt_rpt.Rows.Add();
            my_dt_rpt.Rows[0][0] = ngay_d.Text;
            my_dt_rpt.Rows[0][1] = ngay_c.Text;
            se.se_nsd user = se.Fse_KTRA();
            my_dt_rpt.Rows[0][2] = user.dchi_dvi;
            my_dt_rpt.Rows[0][3] = user.ten_dvi;
            // ma_cbo.ten is written as it stands, next to the ma_cbo.Text value the query used.
            my_dt_rpt.Rows[0][4] = this.ma_cbo.ten;
            //////---tong
            my_dt_rpt.Rows[0][5] = bang.Fn_TIM_TONG(my_dt, "cuoc_chinh");
            my_dt_rpt.Rows[0][6] = bang.Fn_TIM_TONG(my_dt, "cuoc_bs");
            my_dt_rpt.Rows[0][7] = bang.Fn_TIM_TONG(my_dt, "ppnl");
            my_dt_rpt.Rows[0][8] = bang.Fn_TIM_TONG(my_dt, "vat");
            my_dt_rpt.Rows[0][9] = bang.Fn_TIM_TONG(my_dt, "tong");
            //------
            my_dt_rpt.AcceptChanges();
            my_ds.Tables.Add(my_dt_rpt);
            ////-----
            string ten_bc = "doanh_thu_nvkd_ct";
            tep_tin = "";
            if (b_kieu == "E")
            {
                try
                {
                    float fport = 0, fPort = 0, fip_sv = 0, fip_kvuc = 0;
                    try { fport = float.Parse(user.ten_db); fPort = float.Parse(user.ten_dbo); fip_sv = float.Parse(user.ip); } catch { }
                    try { c_excelmau.InputExcel(my_ds, ten_bc + ".xml", "output/", ref tep_tin, user.ten_sv, fport, fPort, fip_sv, fip_kvuc); }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT frm_bc = new BC_KT(my_ds, ten_bc + ".rpt", "");
                frm_bc.Show();
            }
        }
        /// <summary>
        /// Builds the customer summary through CPN_BC_TH_KH. Besides the dates, its only filter is
        /// chk_kh_moi, sent as "1" or an empty string.
        /// </summary>
        void cong_no_th(string b_kieu)
        {
            System.Data.DataSet my_ds = new DataSet();
            System.Data.DataSet my_ds_tam = new DataSet();
            System.Data.DataTable my_dt = new DataTable();
            System.Data.DataTable my_dt_rpt = new DataTable();

            string chk_kh_moi = "";
            if (this.chk_kh_moi.Checked == true) chk_kh_moi = "1";

            object[] obj;
            obj = new object[] {
                chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),
                chk_kh_moi
            };
            my_ds_tam = dbsql.Fds_LKE(obj, "CPN_BC_TH_KH");
            //
            my_dt = my_ds_tam.Tables[0];
            //-show stt
            string tep_tin = "";
            //-------------
            for (int i = 0; i < my_dt.Rows.Count; i++)
            {
                my_dt.Rows[i]["stt"] = i + 1;
            }

            //--
            my_dt_rpt = my_dt.Copy();
            my_dt_rpt.TableName = "BK";
            my_ds.Tables.Add(my_dt_rpt);
            //--
            my_dt_rpt = new DataTable();
            my_dt_rpt.TableName = "CH";
            my_dt_rpt.Columns.Add("ngay_d", typeof(string));
            my_dt_rpt.Columns.Add("ngay_c", typeof(string));
            my_dt_rpt.Columns.Add("dchi", typeof(string));
            my_dt_rpt.Columns.Add("ten_cty", typeof(string));
            my_dt_rpt.Columns.Add("tong", typeof(string));
            my_dt_rpt.Columns.Add("cuoc_tn", typeof(string));
            my_dt_rpt.Columns.Add("cuoc_qt", typeof(string));
            my_dt_rpt.Columns.Add("so_kien", typeof(string));
            my_dt_rpt.Columns.Add("kluong", typeof(string));
            my_dt_rpt.Rows.Add();
            se.se_nsd user = se.Fse_KTRA();
            my_dt_rpt.Rows[0][0] = ngay_d.Text;
            my_dt_rpt.Rows[0][1] = ngay_c.Text;
            my_dt_rpt.Rows[0][2] = user.dchi_dvi;
            my_dt_rpt.Rows[0][3] = user.ten_dvi;
            my_dt_rpt.Rows[0][4] = bang.Fn_TIM_TONG(my_dt, "tong");
            // cuoc_tn and cuoc_qt share one try. If the first throws, the second is skipped too,
            // and any cell left unset stays DBNull in the header row while the report still goes
            // out.
            try
            {
                my_dt_rpt.Rows[0][5] = bang.Fn_TIM_TONG(my_dt, "cuoc_tn");
                my_dt_rpt.Rows[0][6] = bang.Fn_TIM_TONG(my_dt, "cuoc_qt");
            }
            catch {
            }
            // These two figures are outside the try, so a failure here stops the method before any
            // report opens.
            my_dt_rpt.Rows[0][7] = bang.Fn_TIM_TONG(my_dt, "so_kien");
            my_dt_rpt.Rows[0][8] = bang.Fn_TIM_TONG(my_dt, "kluong");
            my_dt_rpt.AcceptChanges();
            my_ds.Tables.Add(my_dt_rpt);
            ////----------
            string ten_bc = "cong_no_th";
            try
            {
                // The lookup key is DT_KH_TH, and "cong_no_th" is kept when the lookup returns
                // nothing or fails.
                DataTable dt = dbsql.Fdt_LKE("DT_KH_TH", "PBP_KIEU_BC");
                ten_bc = dt.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            tep_tin = "";
            if (b_kieu == "E")
            {
                try
                {
                    float fport = 0, fPort = 0, fip_sv = 0, fip_kvuc = 0;
                    try { fport = float.Parse(user.ten_db); fPort = float.Parse(user.ten_dbo); fip_sv = float.Parse(user.ip); } catch { }
                    try { c_excelmau.InputExcel(my_ds, ten_bc + ".xml", "output/", ref tep_tin, user.ten_sv, fport, fPort, fip_sv, fip_kvuc); }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT frm_bc = new BC_KT(my_ds, ten_bc + ".rpt", "");
                frm_bc.Show();
            }
        }
        /// <summary>
        /// Builds the partner summary for the date range through cpn_bc_th_doitac, numbers its rows
        /// 1..n and always previews cong_no_th_dtac.rpt.
        /// </summary>
        void cong_no_th_dtac()
        {
            System.Data.DataSet my_ds = new DataSet();
            System.Data.DataSet my_ds_tam = new DataSet();
            System.Data.DataTable my_dt = new DataTable();
            System.Data.DataTable my_dt_rpt = new DataTable();

            object[] obj ;
                obj=new object[] {
                    chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text)
                };
            my_ds_tam = dbsql.Fds_LKE(obj, "cpn_bc_th_doitac");
            // As in the other Fds_LKE methods, only the first returned table is read, and a result
            // with no tables throws.
            my_dt = my_ds_tam.Tables[0];
            //-show stt
            string tep_tin = "";
            //-------------
            for (int i = 0; i < my_dt.Rows.Count; i++)
            {
                my_dt.Rows[i]["stt"] = i + 1;
            }

            //--
            my_dt_rpt = my_dt.Copy();
            my_ds.Tables.Add(my_dt_rpt);
            //--
            my_dt_rpt = new DataTable();
            my_dt_rpt.Columns.Add("ngay_d", typeof(string));
            my_dt_rpt.Columns.Add("ngay_c", typeof(string));
            my_dt_rpt.Columns.Add("dchi", typeof(string));
            my_dt_rpt.Columns.Add("ten_cty", typeof(string));
            my_dt_rpt.Rows.Add();
            se.se_nsd user = se.Fse_KTRA();
            my_dt_rpt.Rows[0][0] = ngay_d.Text;
            my_dt_rpt.Rows[0][1] = ngay_c.Text;
            my_dt_rpt.Rows[0][2] = user.dchi_dvi;
            my_dt_rpt.Rows[0][3] = user.ten_dvi;
            my_dt_rpt.AcceptChanges();
            my_ds.Tables.Add(my_dt_rpt);
            ////----------
            BC_KT frm_bc = new BC_KT(my_ds, "cong_no_th_dtac.rpt", "");
            frm_bc.Show();
        }
    }
}
