/*
 * Turns the filter controls on the xem_bao_cao_queen form into printable reports, one private
 * method per report. Each method reads the controls it needs and runs one named query through
 * Cthuvien.dbsql with an object array of filters. It then builds a DataSet from a copy of the
 * result rows, often numbered in stt, plus a one-row header table with the typed date range and
 * values from the object Cthuvien.se.Fse_KTRA returns. Methods that take b_kieu write an Excel
 * file through c_excelmau.InputExcel from a .xml template when b_kieu is "E", and otherwise open
 * BC_KT with a .rpt of the same base name. The methods without b_kieu always open BC_KT. The
 * methods share only the form's controls, so each call stands on its own and they can run in any
 * order.
 */
using System;



using System.Windows.Forms;



using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Microsoft.Office.Interop.Excel;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_queen
    {
        /// <summary>
        /// Runs CPN_BC_DT_CL_CT, numbers the rows and rewrites ngay_ht. It then adds a CH row of
        /// grand totals for the _goc, _cl and _moi column groups. Each total is Fn_TIM_TONG over
        /// dt1, passed through SO_CSO with 1. The template base name comes from PBP_KIEU_BC.
        /// </summary>
        private void bk_cl_ngay(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            // These are the values sent when dich_vu is hidden or a read below fails: "-1" for the
            // service value and empty strings for the other two.
            string dv_van = "-1";
            string tinh_den = "";
            string giao_hang = "";
            // If dich_vu.Value is null, ToString throws before dv_van is assigned. dv_van then
            // stays "-1", tinh_den and giao_hang stay empty, and the empty catch hides the error.
            try
            {
                if(dich_vu.Visible)
                {
                    dv_van = dich_vu.Value.ToString();
                    tinh_den = tinh.Value.ToString();
                    // Only these two codes are replaced by fixed values. Any other tinh value goes
                    // to the query unchanged.
                    if (tinh_den == "HCM") tinh_den = "700000";
                    if (tinh_den == "DNG") tinh_den = "550000";
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch { }
            // giao_hang is read again in its own try. It is still captured when an earlier read in
            // the block above, of dich_vu or tinh, threw before reaching it.
            try
            {
                if (dich_vu.Visible)
                {
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch { }
            // The array carries no names, so the position of each element is what links it to the
            // query. Keep the order when adding filters. gio and loai_bp pass their Value objects
            // as they are, not as strings.
            object[] obj = {
                Cthuvien.chuyen.CNG_SO(this.ngay_d.Text),
                Cthuvien.chuyen.CNG_SO(this.ngay_c.Text),
                this.ma_kh.Text,
                tinh_den,
                gio.Value,
                dv_van,
                loai_bp.Value,
                giao_hang
            };
            // Nothing in this method catches a failure here, so it propagates to the caller and no
            // report is produced.
            dt1 = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_BC_DT_CL_CT");
            //Getting ngay_ht
            string dd = "";
            // Numbers rows from 1 and rewrites ngay_ht in place. Characters 6-7, 4-5 and 0-3 are
            // joined with slashes, so "12345678" becomes "78/56/1234". A value shorter than eight
            // characters makes Substring throw ArgumentOutOfRangeException, which is not caught
            // here.
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                dt1.Rows[i]["stt"] = i+1;
                dd = dt1.Rows[i]["ngay_ht"].ToString();
                dt1.Rows[i]["ngay_ht"] = dd.Substring(6,2) + "/" + dd.Substring(4,2) + "/" + dd.Substring(0,4);
            }
           
            // BK receives a copy, and dt1 stays outside the DataSet as the source of the totals
            // computed below.
            dt2 = dt1.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
           
            // CH holds a single row with the dates as typed in ngay_d and ngay_c and the nine
            // formatted totals. Every column is a string.
            dt2 = new System.Data.DataTable();
            dt2.TableName = "CH";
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
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // Cells are set by index, so indexes 0 to 10 must follow the Columns.Add order above.
            // Inserting a column shifts every later index.
            dt2.Rows[0][0] = this.ngay_d.Text;
            dt2.Rows[0][1] = this.ngay_c.Text;
            dt2.Rows[0][2] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "so_kien_goc"),1);
            dt2.Rows[0][3] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "kluong_goc"),1);
            dt2.Rows[0][4] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "dt_goc"),1);
            dt2.Rows[0][5] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "so_kien_cl"),1);
            dt2.Rows[0][6] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "kluong_cl"),1);
            dt2.Rows[0][7] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "dt_cl"),1);
            dt2.Rows[0][8] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "so_kien_moi"),1);
            dt2.Rows[0][9] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "kluong_moi"),1);
            dt2.Rows[0][10] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt1, "dt_moi"),1);
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);
            // This is the default template base name. It is replaced by ten_bc from the first row
            // PBP_KIEU_BC returns for the key "DT_CL_CT". If the lookup throws or returns no rows
            // (Rows[0] then throws), the catch keeps the default.
            string mau = "DT_CL_CT";
            try
            {
                System.Data.DataTable dt = Cthuvien.dbsql.Fdt_LKE("DT_CL_CT", "PBP_KIEU_BC");
                mau = dt.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string file_name = "";
            // Only the exact uppercase "E" selects Excel output. Every other value, null included,
            // opens BC_KT with mau plus ".rpt".
            if (b_kieu == "E")
            {
                try
                {
                    float sv = 0;
                    float db = 0;
                    float dbo = 0;
                    float pt = 0;
                    // The three parses share one try. If se.ten_db does not parse, the other two
                    // are skipped and all three stay 0. pt is never assigned, so it is always
                    // passed as 0.
                    try
                    {
                        sv = float.Parse(se.ten_db);
                        db = float.Parse(se.ten_dbo);
                        dbo = float.Parse(se.ip);
                    }
                    catch { }
                    try
                    {
                        // The bare throw rethrows the original exception, so any InputExcel error
                        // reaches the outer catch and is shown in a message box. The output name
                        // comes back through file_name by ref.
                        c_excelmau.InputExcel(ds, mau + ".xml", "output/", ref file_name, se.ten_sv, sv, db, dbo, pt);
                    }
                    catch { throw; }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                BC_KT frm = new BC_KT(ds, mau + ".rpt","");
                frm.Show();
            }
        }
        /// <summary>
        /// Runs CPN_BC_DOANH_THU_TH_1 with a date range and five filters and numbers the rows. It
        /// adds a CH row with the dates plus se.dchi_dvi and se.ten_dvi. The template comes from
        /// PBP_KIEU_BC under "DT_NGAY_TH", with "doanh_thu_th" as the default.
        /// </summary>
        private void doanh_thu_th(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            object[] obj;
            int i;
           
            string tinh_den = "";
            try
            {
                // The tinh combo supplies the value when dich_vu is visible, otherwise the free
                // text of noi_den. The value is then converted by TRAN_KT.ma_tinh_bchinh. If that
                // call throws, tinh_den keeps the raw value already assigned rather than going
                // back to empty.
                if (dich_vu.Visible) 
                {
                    tinh_den = tinh.Value.ToString();
                }
                else
                {
                    tinh_den = noi_den.Text;
                }
                tinh_den = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh_den);
            }
            catch { }
            string tui_so = "";
            // Any error reading tui_so leaves it as an empty string.
            try {
                tui_so = this.tui_so.Text; }
            catch { tui_so = ""; }
            string ls = "0";
            // ls stays "0" when l_bc.Value is null, because ToString throws before the assignment.
            try { ls = l_bc.Value.ToString(); }
            catch { }
            // The flags are strings: kmoi is "0" or "1" from chk_kh_moi, and kt is "K" or "C" from
            // chk_tct.
            string kmoi = "0";
            if (chk_kh_moi.Checked) kmoi = "1";
            string kt = "K";
            if (chk_tct.Checked) kt = "C";
             obj = new object[] {
                Cthuvien.chuyen.CNG_SO(this.ngay_d.Text),
                Cthuvien.chuyen.CNG_SO(this.ngay_c.Text),
		        tinh_den,
                tui_so,
                ls,
                kmoi,
                kt
            };
             // Unlike the other queries in this file, a failure here is shown in a message box.
             // The method then returns without building any report.
             try
             {
                 dt1 = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_BC_DOANH_THU_TH_1");
             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message);
                 return;
             }
                // i runs one ahead of r, so each stt equals r + 1 and numbering starts at 1.
                i = 0;
            for (int r = 0; r < dt1.Rows.Count; r++)
            {
                i++;
                dt1.Rows[r]["stt"] = i;
            }
            dt2 = dt1.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            // dt1 is reused for the CH header. The detail rows are already held by the copied BK
            // table, so replacing dt1 does not affect them.
            dt1 = new System.Data.DataTable();
            dt1.Columns.Add("ngay_d", typeof(string));
            dt1.Columns.Add("ngay_c", typeof(string));
            dt1.Columns.Add("dchi", typeof(string));
            dt1.Columns.Add("ten_cty", typeof(string));
            dt1.Rows.Add();
            dt1.Rows[0][0] = this.ngay_d.Text;
            dt1.Rows[0][1] = this.ngay_c.Text;
            // The object from Fse_KTRA fills the header's address and name columns. For Excel
            // output it also supplies ten_sv and the three strings parsed below.
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt1.Rows[0][2] = se.dchi_dvi;
            dt1.Rows[0][3] = se.ten_dvi;
            dt1.AcceptChanges();
            dt1.TableName = "CH";
            ds.Tables.Add(dt1);
            string file_name = "";
            string mau = "doanh_thu_th";
            try
            {
                // This is the same lookup as in bk_cl_ngay, under the key "DT_NGAY_TH". A missing
                // row or any error keeps "doanh_thu_th".
                System.Data.DataTable dt = Cthuvien.dbsql.Fdt_LKE("DT_NGAY_TH", "PBP_KIEU_BC");
                mau = dt.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            if (b_kieu == "E")
            {
                try
                {
                    float sv = 0;
                    float db = 0;
                    float dbo = 0;
                    float pt = 0;
                    try
                    {
                        sv = float.Parse(se.ten_db);
                        db = float.Parse(se.ten_dbo);
                        dbo = float.Parse(se.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, mau + ".xml", "output/", ref file_name, se.ten_sv, sv, db, dbo, pt);
                    }
                    catch { throw; }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                BC_KT frm = new BC_KT(ds, mau + ".rpt","");
                frm.Show();
            }
        }
        /// <summary>
        /// Takes no output kind and always opens BC_KT with doanh_thu_th_cd.rpt. There is no stt
        /// numbering here, and no table names are set. The detail table keeps whatever name the
        /// copied result table had, and the header gets a name from the DataSet.
        /// </summary>
        private void doanh_thu_th_cd()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds_hai = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            object[] obj;
            string cn = "";
            // Joins the ma of every checked row in ds_cn, each followed by "/". Checked rows "A1"
            // and "B2" give "A1/B2/". With nothing checked, an empty string is sent.
            foreach (UltraGridRow dr in this.ds_cn.CheckedRows)
            {
                cn = cn + dr.Cells["ma"].Value.ToString() + "/";
            }
            // ma_kh is trimmed here, whereas bk_cl_ngay and ck_kh_th send ma_kh.Text exactly as
            // typed.
            string ma_kh = this.ma_kh.Text.Trim();
            obj = new object[] {
                Cthuvien.chuyen.CNG_SO(this.ngay_d.Text),
                Cthuvien.chuyen.CNG_SO(this.ngay_c.Text),
                //{0} = ngay_d
                //{1} = ngay_c
                ma_kh,
                //{2} = ma_kh
		        cn
                //{3} = ma chi nhanh
            };
            // Fds_LKE returns a whole DataSet, and only its first table is used. An empty result
            // set makes Tables[0] throw, which is not caught.
            ds_hai = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_DOANH_THU_TH_CD");
            dt1 = ds_hai.Tables[0];
            string file_name = "";
            // A DataTable can belong to only one DataSet. dt1 still belongs to ds_hai, so adding
            // it to ds directly would throw ArgumentException, and the copy avoids that.
            dt2 = dt1.Copy();
            ds.Tables.Add(dt2);
            dt2 = new System.Data.DataTable();
            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));
            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));
            dt2.Rows.Add();
            dt2.Rows[0][0] = this.ngay_d.Text;
            dt2.Rows[0][1] = this.ngay_c.Text;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);
            BC_KT frm = new BC_KT(ds, "doanh_thu_th_cd.rpt","");
            frm.Show();
        }

        /// <summary>
        /// Works like doanh_thu_th_cd, but the query takes only the two dates and the rows are
        /// numbered 1 to n in stt before copying. The output is always BC_KT with dt_nv_th.rpt.
        /// </summary>
        private void dt_nv_th()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds_hai = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            object[] obj;
            obj = new object[] {
                Cthuvien.chuyen.CNG_SO(this.ngay_d.Text),
                Cthuvien.chuyen.CNG_SO(this.ngay_c.Text)
            };
            ds_hai = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_DT_NV_TH");
            dt1 = ds_hai.Tables[0];
            string file_name = "";
            // stt must exist as a column in the result. Writing to a missing column throws and
            // ends the method.
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                dt1.Rows[i]["stt"] = i+1;
            }
            dt2 = dt1.Copy();
            ds.Tables.Add(dt2);
            dt2 = new System.Data.DataTable();
            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));
            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));
            dt2.Rows.Add();
            dt2.Rows[0][0] = this.ngay_d.Text;
            dt2.Rows[0][1] = this.ngay_c.Text;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);
            BC_KT frm = new BC_KT(ds, "dt_nv_th.rpt","");
            frm.Show();
        }
        /// <summary>
        /// Here file_name holds the fixed template base "doanh_thu_nvkd_th", and mau is the ref
        /// argument that receives the output name. This is the reverse of the roles in bk_cl_ngay.
        /// There is no PBP_KIEU_BC lookup, so the template never changes.
        /// </summary>
        private void doanh_thu_nvkd_th(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds_hai = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            object[] obj;
            int i;
            // tui_so is sent as an int. It is 0 when the control's value is null or its text is
            // not an integer, for example "abc".
            int tui_so = 0;
            try
            { 
                tui_so = int.Parse(this.tui_so.Value.ToString());
            }
            catch { }
            // Here chk_kh_moi sets kt ("C" when checked, else "K"). In doanh_thu_th the same box
            // sets a "0"/"1" value instead.
            string kt = "K";
            if (chk_kh_moi.Checked) kt = "C";
            obj = new object[] {
                Cthuvien.chuyen.CNG_SO(this.ngay_d.Text),
                Cthuvien.chuyen.CNG_SO(this.ngay_c.Text),
                tui_so,
                kt
            };
            ds_hai = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_DT_NVKD_TH_1");
            dt1 = ds_hai.Tables[0];
            string file_name = "";
            for (i = 0; i < dt1.Rows.Count; i++)
            {
                dt1.Rows[i]["stt"] = i+1;
            }
            dt2 = dt1.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            dt2 = new System.Data.DataTable();
            dt2.TableName = "CH";
            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));
            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));
            dt2.Rows.Add();
            dt2.Rows[0][0] = this.ngay_d.Text;
            dt2.Rows[0][1] = this.ngay_c.Text;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);
            string mau = "";
            file_name = "doanh_thu_nvkd_th";
            if (b_kieu == "E")
            {
                try
                {
                    float sv = 0;
                    float db = 0;
                    float dbo = 0;
                    float pt = 0;
                    try
                    {
                        sv = float.Parse(se.ten_db);
                        db = float.Parse(se.ten_dbo);
                        dbo = float.Parse(se.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, file_name + ".xml", "output/", ref mau, se.ten_sv, sv, db, dbo, pt);
                    }
                    catch { throw; }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                BC_KT frm = new BC_KT(ds, file_name + "" + ".rpt","");
                frm.Show();
            }
        }
        /// <summary>
        /// Runs BC_CK_KH_TH by date range and ma_kh and sends the first result table to BK without
        /// stt numbering. The output always uses the fixed base name CKHAU_KH_TH.
        /// </summary>
        private void ck_kh_th(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds_hai = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            int tui_so = 0;
            try
            {
                tui_so = int.Parse(this.tui_so.Value.ToString());
            }
            catch { }
            string kt = "K";
            string ma_kh = this.ma_kh.Text;
            if (chk_kh_moi.Checked) kt = "C";
            // The last two slots are always the literal "K", whatever the checkboxes show.
            object[] obj = new object[] {
                Cthuvien.chuyen.CNG_SO(this.ngay_d.Text),
                Cthuvien.chuyen.CNG_SO(this.ngay_c.Text),
                ma_kh,
                "K",
                "K"
            };
            ds_hai = Cthuvien.dbsql.Fds_LKE(obj, "BC_CK_KH_TH");
            dt1 = ds_hai.Tables[0];
            dt2 = dt1.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            dt2 = new System.Data.DataTable();
            dt2.TableName = "CH";
            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));
            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));
            dt2.Rows.Add();
            dt2.Rows[0][0] = this.ngay_d.Text;
            dt2.Rows[0][1] = this.ngay_c.Text;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);
            string mau = "";
            string file_name = "CKHAU_KH_TH";
            if (b_kieu == "E")
            {
                try
                {
                    float sv = 0;
                    float db = 0;
                    float dbo = 0;
                    float pt = 0;
                    try
                    {
                        sv = float.Parse(se.ten_db);
                        db = float.Parse(se.ten_dbo);
                        dbo = float.Parse(se.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, file_name + ".xml", "output/", ref mau, se.ten_sv, sv, db, dbo, pt);
                    }
                    catch { throw; }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                BC_KT frm = new BC_KT(ds, file_name + ".rpt","");
                frm.Show();
            }
        }
        /// <summary>
        /// Builds a report for the single ma_cbo entry: its Text filters the query and its ten
        /// fills ten_cbo in the header. CH also carries five column totals from Fn_TIM_TONG. They
        /// are stored without SO_CSO, so their text format differs from the totals in bk_cl_ngay.
        /// </summary>
        private void doanh_thu_nvkd_ct(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds_hai = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            object[] obj;
            int i;

            obj = new object[] {
                Cthuvien.chuyen.CNG_SO(this.ngay_d.Text),
                Cthuvien.chuyen.CNG_SO(this.ngay_c.Text),
                //{0} = ngay_d
                //{1} = ngay_c
               ma_cbo.Text
                //{2} = ma_cbo
            };
            ds_hai = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_DT_NVKD_CT");
            dt1 = ds_hai.Tables[0];
            string file_name = "";
            for (i = 0; i < dt1.Rows.Count; i++)
            {
                dt1.Rows[i]["stt"] = i+1;
            }
            dt2 = dt1.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            dt2 = new System.Data.DataTable();
            dt2.TableName = "CH";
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
            // The index assignments below follow the Columns.Add order: 0-3 are dates and unit, 4
            // is ten_cbo, 5-9 are totals. A column added in between shifts every later index.
            dt2.Rows.Add();
            dt2.Rows[0][0] = this.ngay_d.Text;
            dt2.Rows[0][1] = this.ngay_c.Text;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.Rows[0][4] = ma_cbo.ten;
            dt2.Rows[0][5] = Cthuvien.bang.Fn_TIM_TONG(dt1, "cuoc_chinh");
            dt2.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt1, "cuoc_bs");
            dt2.Rows[0][7] = Cthuvien.bang.Fn_TIM_TONG(dt1, "ppnl");
            dt2.Rows[0][8] = Cthuvien.bang.Fn_TIM_TONG(dt1, "vat");
            dt2.Rows[0][9] = Cthuvien.bang.Fn_TIM_TONG(dt1, "tong");
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);
            file_name = "doanh_thu_nvkd_ct";
            string mau = "";
            if (b_kieu == "E")
            {
                try
                {
                    float sv = 0;
                    float db = 0;
                    float dbo = 0;
                    float pt = 0;
                    try
                    {
                        sv = float.Parse(se.ten_db);
                        db = float.Parse(se.ten_dbo);
                        dbo = float.Parse(se.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, file_name + ".xml", "output/", ref mau, se.ten_sv, sv, db, dbo, pt);
                    }
                    catch { throw; }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                BC_KT frm = new BC_KT(ds, file_name + ".rpt","");
                frm.Show();
            }
        }
        /// <summary>
        /// Runs CPN_BC_TH_KH, numbers the rows and puts five column totals into CH. The template
        /// comes from PBP_KIEU_BC under "DT_KH_TH", with "cong_no_th" as the default.
        /// </summary>
        private void cong_no_th(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds_hai = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            object[] obj;
            int i;
           
            // kmoi is "1" when chk_kh_moi is checked and otherwise an empty string, not the "0"
            // that doanh_thu_th sends.
            string kmoi = "";
            if (chk_kh_moi.Checked) kmoi = "1";
            obj = new object[] {
                Cthuvien.chuyen.CNG_SO(this.ngay_d.Text),
                Cthuvien.chuyen.CNG_SO(this.ngay_c.Text),
                //{0} = ngay_d
                //{1} = ngay_c
                kmoi
                //{2} = Chi tinh khach moi
            };
            ds_hai = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_TH_KH");
            dt1 = ds_hai.Tables[0];
            string file_name = "";
            for (i = 0; i < dt1.Rows.Count; i++)
            {
                dt1.Rows[i]["stt"] = i+1;
            }
            dt2 = dt1.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            dt2 = new System.Data.DataTable();
            dt2.TableName = "CH";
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
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][0] = this.ngay_d.Text;
            dt2.Rows[0][1] = this.ngay_c.Text;
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            // The tong total has no try, so an exception from this call propagates. The two pairs
            // below are guarded separately. If the first total in a pair throws, the second is
            // skipped and both cells stay DBNull, while the other pair is still filled.
            dt2.Rows[0][4] = Cthuvien.bang.Fn_TIM_TONG(dt1, "tong");
            try
            {
                dt2.Rows[0][5] = Cthuvien.bang.Fn_TIM_TONG(dt1, "cuoc_tn");
                dt2.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt1, "cuoc_qt");
            }
            catch { }
            try
            {
                dt2.Rows[0][7] = Cthuvien.bang.Fn_TIM_TONG(dt1, "so_kien");
                dt2.Rows[0][8] = Cthuvien.bang.Fn_TIM_TONG(dt1, "kluong");
            }
            catch { }
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);
            string mau = "cong_no_th";
            try
            {
                // This is the same lookup pattern, under the key "DT_KH_TH". On failure or no rows
                // the template stays "cong_no_th".
                System.Data.DataTable dt = Cthuvien.dbsql.Fdt_LKE("DT_KH_TH", "PBP_KIEU_BC");
                mau = dt.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // file_name_x is a separate variable that receives the output name from InputExcel
            // through ref.
            string file_name_x = "";
            if (b_kieu == "E")
            {
                try
                {
                    float sv = 0;
                    float db = 0;
                    float dbo = 0;
                    float pt = 0;
                    try
                    {
                        sv = float.Parse(se.ten_db);
                        db = float.Parse(se.ten_dbo);
                        dbo = float.Parse(se.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, mau + ".xml", "output/", ref file_name_x, se.ten_sv, sv, db, dbo, pt);
                    }
                    catch { throw; }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                BC_KT frm = new BC_KT(ds, mau + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Runs cpn_bc_th_doitac on the date range alone and numbers the rows in stt. It always
        /// opens BC_KT with cong_no_th_dtac.rpt and sets no table names, like doanh_thu_th_cd.
        /// </summary>
        private void cong_no_th_dtac()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds_hai = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            object[] obj;
            int i;

            // The array has exactly two elements, the converted start and end dates.
            obj = new object[] {
                Cthuvien.chuyen.CNG_SO(this.ngay_d.Text),
                Cthuvien.chuyen.CNG_SO(this.ngay_c.Text),
                //{0} = ngay_d
                //{1} = ngay_c

            };
            ds_hai = Cthuvien.dbsql.Fds_LKE(obj, "cpn_bc_th_doitac");
            dt1 = ds_hai.Tables[0];
            string file_name = "";
            for (i = 0; i < dt1.Rows.Count; i++)
            {
                dt1.Rows[i]["stt"] = i + 1;
            }
            // The copy is required because dt1 still belongs to ds_hai, and a DataTable cannot be
            // added to a second DataSet.
            dt2 = dt1.Copy();
            ds.Tables.Add(dt2);
            dt2 = new System.Data.DataTable();
            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));
            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));
            dt2.Rows.Add();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            dt2.Rows[0][0] = this.ngay_d.Text;
            dt2.Rows[0][1] = this.ngay_c.Text;
            dt2.Rows[0][2] = se.dchi_dvi;
            dt2.Rows[0][3] = se.ten_dvi;
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);
            BC_KT frm = new BC_KT(ds, "cong_no_th_dtac.rpt", "");
            frm.Show();
        }
    }
}
