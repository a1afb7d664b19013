/*
 * Builds a set of summary reports from database results, filtered by the form's date range and
 * other controls. Each report method collects filter values from its controls into a positional
 * object array and fetches a table through dbsql under a fixed query name. Most methods then write
 * a running number into the "stt" column. They put a copy of the table into a DataSet next to a
 * one-row header table, which holds the date texts, unit details from se.Fse_KTRA and, in some
 * reports, column totals. Where b_kieu is a parameter, "E" sends the DataSet to
 * c_excelmau.InputExcel with an .xml template and any other value opens a BC_KT viewer with the
 * matching .rpt. cong_no is the exception: it routes to cong_no_xem, which binds its result to the
 * gr_xem grid, or to cong_no_excel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using transporter.Classes;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {
        /// <summary>
        /// Fetches CPN_BC_DT_CL_CT with eight filters and rewrites each ngay_ht for display. It
        /// builds a header row with nine column totals, each formatted by chuyen.SO_CSO, and then
        /// either exports to Excel or opens the viewer.
        /// </summary>
        private void bk_cl_ngay(string b_kieu)
        {
            DataSet v_ds = new DataSet();
            DataTable v_dt = new DataTable();
            DataTable v_dtM = new DataTable();
            // "-1" is the value passed as the sixth filter when dich_vu is hidden or reading it
            // fails.
            String v_tien_ich = "-1";
            string v_tinh = "";
            string v_giao = "";
            try
            {
                // These filters are read only while dich_vu is visible. If a read throws, the
                // values assigned before it stay and the rest keep their defaults. For example, a
                // failing tinh read leaves v_tien_ich set but v_tinh and v_giao empty.
                if (dich_vu.Visible)
                {
                    v_tien_ich = dich_vu.Value.ToString();
                    v_tinh = tinh.Value.ToString();
                    // Only the exact texts "HCM" and "DNG" are replaced with numeric codes; any
                    // other value goes to the query as read.
                    if (v_tinh == "HCM") v_tinh = "700000";
                    if (v_tinh == "DNG") v_tinh = "550000";
                    v_giao = giao_hang.Value.ToString();
                }
            }
            catch { }
            try
            {
                // Reading giao_hang a second time means v_giao is still filled when the block
                // above threw before reaching its last line.
                if (dich_vu.Visible)
                {
                    
                    v_giao = giao_hang.Value.ToString();
                }
            }
            catch { }

            // The array is positional, so the eight values must stay in this order. gio and
            // loai_bp go in as their raw Value objects rather than strings.
            Object[] p_a_value = new Object[8] 
                { 
                    chuyen.CNG_SO(this.ngay_d.Text) 
                    ,chuyen.CNG_SO(this.ngay_c.Text) 
                    ,ma_kh.Text                     
                    ,v_tinh
                    ,gio.Value
                    ,v_tien_ich
                    ,loai_bp.Value
                    ,v_giao
                };

            // No try surrounds this fetch, so a failure here leaves the method by exception before
            // any report is built.
            v_dt = dbsql.Fdt_LKE(p_a_value, "CPN_BC_DT_CL_CT");
            String ngay_ht = "";
            for (int i = 0; i < v_dt.Rows.Count; i++)
            {
                // Numbering starts at 1 and follows the returned row order, so the third row gets
                // 3.
                v_dt.Rows[i]["stt"] = (i + 1);
                ngay_ht = v_dt.Rows[i]["ngay_ht"].ToString();             
                // Rearranges an eight-character YYYYMMDD text into DD/MM/YYYY by slicing positions
                // 6–7, 4–5 and 0–3. A shorter value makes Substring throw
                // ArgumentOutOfRangeException.
                v_dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
            }
            // Copy takes both schema and rows, so the DataSet holds its own table named BK while
            // the totals below keep reading v_dt.
            v_dtM = v_dt.Copy();
            v_dtM.TableName = "BK"; 
            v_ds.Tables.Add(v_dtM);
            // CH has exactly one row whose cells are filled by index, so the order of these column
            // additions must match the indexes 0–10 used below.
            DataTable v_dtCH = new DataTable();
            v_dtCH.TableName = "CH";
            v_dtCH.Columns.Add("ngay_d", typeof(string));
            v_dtCH.Columns.Add("ngay_c", typeof(string));
            v_dtCH.Columns.Add("so_kien_goc", typeof(string));
            v_dtCH.Columns.Add("kluong_goc", typeof(string));
            v_dtCH.Columns.Add("dt_goc", typeof(string));
            v_dtCH.Columns.Add("so_kien_cl", typeof(string));
            v_dtCH.Columns.Add("kluong_cl", typeof(string));
            v_dtCH.Columns.Add("dt_cl", typeof(string));
            v_dtCH.Columns.Add("so_kien_moi", typeof(string));
            v_dtCH.Columns.Add("kluong_moi", typeof(string));
            v_dtCH.Columns.Add("dt_moi", typeof(string));

            // An empty value array adds a row whose cells all start as DBNull until assigned.
            v_dtCH.Rows.Add(new object[]{  });
            se.se_nsd p_se = se.Fse_KTRA();
            v_dtCH.Rows[0][0] = this.ngay_d.Text;
            v_dtCH.Rows[0][1] = this.ngay_c.Text;
            // Each total is what bang.Fn_TIM_TONG returns for that column of v_dt, passed through
            // chuyen.SO_CSO with 1 and stored as text.
            v_dtCH.Rows[0][2] = chuyen.SO_CSO(bang.Fn_TIM_TONG(v_dt, "so_kien_goc"), 1);
            v_dtCH.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(v_dt, "kluong_goc"),1);
            v_dtCH.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(v_dt, "dt_goc"), 1);
            v_dtCH.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(v_dt, "so_kien_cl"), 1);
            v_dtCH.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(v_dt, "kluong_cl"),1);
            v_dtCH.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(v_dt, "dt_cl"), 1);
            v_dtCH.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(v_dt, "so_kien_moi"), 1);
            v_dtCH.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(v_dt, "kluong_moi"),1);
            v_dtCH.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(v_dt, "dt_moi"), 1);

            // AcceptChanges puts the header row in the Unchanged state before the table joins the
            // DataSet.
            v_dtCH.AcceptChanges();
            v_ds.Tables.Add(v_dtCH);
            // This default survives when the PBP_KIEU_BC lookup throws or returns no rows, because
            // Rows[0] then throws and the catch keeps it.
            string v_ten_bao_cao = "DT_CL_CT";
            try
            {
                // The first row's ten_bc replaces the default and becomes the base name for both
                // the .xml template and the .rpt file.
                DataTable dt_bc = dbsql.Fdt_LKE("DT_CL_CT", "PBP_KIEU_BC");
                v_ten_bao_cao = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string v_paths = "";
            // Only the exact value "E" exports; any other value, including an empty string, falls
            // through to the viewer.
            if (b_kieu == "E")
            {
                try
                {

                    // The numeric arguments start at 0 so they still have values if parsing fails,
                    // and v_ichon is always passed as 0.
                    float v_db = 0;
                    float v_dbo = 0;
                    float v_ip = 0;
                    int v_ichon = 0;
                    try
                    {
                        // Parsing stops at the first failure, so later fields keep 0. For example,
                        // if ten_db parses but ten_dbo does not, both v_dbo and v_ip stay 0.
                        v_db = float.Parse(p_se.ten_db);
                        v_dbo = float.Parse(p_se.ten_dbo);
                        v_ip = float.Parse(p_se.ip);
                    }
                    catch { }

                    try
                    {
                        // v_paths is passed by ref. An error from the export appears in a message
                        // box instead of leaving the method.
                        c_excelmau.InputExcel(v_ds, v_ten_bao_cao + ".xml", "output/", ref v_paths, p_se.ten_sv, v_db, v_dbo, v_ip, v_ichon);
                    }
                    catch (Exception Err) { MessageBox.Show(Err.Message); }
                }
                catch (Exception Err) { MessageBox.Show(Err.Message); }
                // Returning here ensures an export never also opens the viewer.
                return; 
            }            
            // The viewer receives the same two-table DataSet and the resolved name with the .rpt
            // extension.
            BC_KT v_bcao = new BC_KT(v_ds, v_ten_bao_cao + ".rpt", "");
            v_bcao.Show();
        }



        /// <summary>
        /// Fetches CPN_BC_DOANH_THU_TH_1 with seven filters. Unlike bk_cl_ngay, a failed fetch is
        /// shown in a message box and the method returns without building a report.
        /// </summary>
        private void doanh_thu_th(string b_kieu)
        {
            DataSet v_ds = new DataSet();
            DataSet p_ds = new DataSet();
            DataTable v_dt = new DataTable();
            DataTable v_dtM = new DataTable();
            string v_tinh = "";
            // The province comes from tinh when dich_vu is visible, otherwise from the noi_den
            // text. It is then mapped by TRAN_KT.ma_tinh_bchinh, and if that call throws, v_tinh
            // keeps the unmapped text.
            try
            {
                if (dich_vu.Visible)
                    v_tinh = tinh.Value.ToString();
                else
                    v_tinh = noi_den.Text;
                v_tinh = TRAN_KT.ma_tinh_bchinh(v_tinh);
            }
            catch { }
            // An unreadable tui_so leaves the filter as an empty string.
            string v_mh = "";
            try
            {
                v_mh = tui_so.Text;
            }
            catch { v_mh = ""; }
            // Stays "0" when l_bc.Value cannot be read.
            string v_dm_int = "0";
            try
            {
                v_dm_int = l_bc.Value.ToString();
            }
            catch { }
            // Checkbox flags go to the query as text: "0"/"1" from chk_kh_moi and "K"/"C" from
            // chk_tct.
            string v_moi = "0";
            if (chk_kh_moi.Checked) v_moi = "1";
            string v_timco = "K";
            if (chk_tct.Checked) v_timco = "C";
            Object[] p_a_value;
            p_a_value = new Object[7] 
                { 
                    chuyen.CNG_SO(ngay_d.Text) 
                    ,chuyen.CNG_SO(ngay_c.Text) 
                    ,v_tinh
                    ,v_mh
                    ,v_dm_int
                    ,v_moi
                    ,v_timco
                };
            try
            {
                v_dt = dbsql.Fdt_LKE(p_a_value, "CPN_BC_DOANH_THU_TH_1");
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return;
            }
            // stt counts up from 1 in returned order, giving the same result as the index-based
            // loops elsewhere.
            int stt = 0;
            for (int i = 0; i < v_dt.Rows.Count; i++)
            {
                stt = stt + 1;
                v_dt.Rows[i]["stt"] = stt;
            }

            v_dtM = v_dt.Copy();
            v_dtM.TableName = "BK";
            v_ds.Tables.Add(v_dtM);
            // The header holds the two date texts plus the unit address and name from the session.
            // The name CH is assigned only just before the table is added to the DataSet.
            DataTable v_dtCH = new DataTable();
            v_dtCH.Columns.Add("ngay_d", typeof(string));
            v_dtCH.Columns.Add("ngay_c", typeof(string));
            v_dtCH.Columns.Add("dchi", typeof(string));
            v_dtCH.Columns.Add("ten_cty", typeof(string));
            v_dtCH.Rows.Add(new object[] { });

            v_dtCH.Rows[0][0] = this.ngay_d.Text;
            v_dtCH.Rows[0][1] = this.ngay_c.Text;
            // dchi and ten_cty are taken from the session's dchi_dvi and ten_dvi, so they reflect
            // the logged-in unit rather than the query.
            se.se_nsd p_se = se.Fse_KTRA();
            v_dtCH.Rows[0][2] = p_se.dchi_dvi;
            v_dtCH.Rows[0][3] = p_se.ten_dvi;

            v_dtCH.AcceptChanges();
            v_dtCH.TableName = "CH";
            v_ds.Tables.Add(v_dtCH);
            string v_paths = "";
            // Overridden by ten_bc from the DT_NGAY_TH lookup in PBP_KIEU_BC when that lookup
            // succeeds.
            string v_ten_bao_cao = "doanh_thu_th";
            try
            {
                DataTable dt_bc = dbsql.Fdt_LKE("DT_NGAY_TH", "PBP_KIEU_BC");
                v_ten_bao_cao = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // The export and viewer branches follow the same steps as in bk_cl_ngay, including the
            // return that keeps the viewer closed after an export.
            if (b_kieu == "E")
            {

                try
                {
                    float v_db = 0;
                    float v_dbo = 0;
                    float v_ip = 0;
                    int v_ichon = 0;
                    try
                    {
                        v_db = float.Parse(p_se.ten_db);
                        v_dbo = float.Parse(p_se.ten_dbo);
                        v_ip = float.Parse(p_se.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(v_ds, v_ten_bao_cao + ".xml", "output/", ref v_paths, p_se.ten_sv, v_db, v_dbo, v_ip, v_ichon);
                    }
                    catch (Exception Err) { MessageBox.Show(Err.Message); }
                }
                catch (Exception Err) { MessageBox.Show(Err.Message); }
                return;
            }            
            BC_KT v_bcao = new BC_KT(v_ds, v_ten_bao_cao + ".rpt", "");
            v_bcao.Show();
        }

        /// <summary>
        /// Always opens doanh_thu_th_cd.rpt. This method has no export branch and leaves stt
        /// exactly as the query returned it.
        /// </summary>
        private void doanh_thu_th_cd()
        {
            DataSet v_ds = new DataSet();
            DataSet p_ds = new DataSet();
            DataTable v_dt = new DataTable();
            DataTable v_dtM = new DataTable();
            // The partner code is trimmed here, unlike the untrimmed ma_kh.Text used in
            // bk_cl_ngay.
            string v_ctac = ma_kh.Text.Trim();
            string v_chuyen = "";
            // Joins the ma cell of each checked ds_cn row, each followed by "/". Checked codes A
            // and B give "A/B/", and with nothing checked the filter is an empty string.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ds_cn.CheckedRows)
            {
                v_chuyen = v_chuyen + row.Cells["ma"].Value.ToString() + "/";
            }
            Object[] p_a_value;
            p_a_value = new Object[4] 
                { 
                    chuyen.CNG_SO(this.ngay_d.Text) 
                    ,chuyen.CNG_SO(this.ngay_c.Text)
                    ,v_ctac
                    ,v_chuyen
                };
            // Fds_LKE returns a DataSet, and only its first table is used.
            p_ds = dbsql.Fds_LKE(p_a_value, "CPN_BC_DOANH_THU_TH_CD");
            v_dt = p_ds.Tables[0];
            String ngay_ht = "";
            // The copy is needed because v_dt still belongs to p_ds, and a DataTable already in
            // one DataSet cannot be added to another.
            v_dtM = v_dt.Copy();
            // Neither table gets a name in this method, unlike the BK/CH naming used by most of
            // the others.
            v_ds.Tables.Add(v_dtM);
            DataTable v_dtCH = new DataTable();
            v_dtCH.Columns.Add("ngay_d", typeof(string));
            v_dtCH.Columns.Add("ngay_c", typeof(string));
            v_dtCH.Columns.Add("dchi", typeof(string));
            v_dtCH.Columns.Add("ten_cty", typeof(string));
            v_dtCH.Rows.Add(new object[] { });
            v_dtCH.Rows[0][0] = this.ngay_d.Text;
            v_dtCH.Rows[0][1] = this.ngay_c.Text;
            se.se_nsd p_se = se.Fse_KTRA();
            v_dtCH.Rows[0][2] = p_se.dchi_dvi;
            v_dtCH.Rows[0][3] = p_se.ten_dvi;

            v_dtCH.AcceptChanges();
            v_ds.Tables.Add(v_dtCH);
            BC_KT v_bcao = new BC_KT(v_ds, "doanh_thu_th_cd.rpt", "");
            v_bcao.Show();
        }

        /// <summary>
        /// Filters only by the date range, numbers the rows, and always opens dt_nv_th.rpt with the
        /// standard four-column header.
        /// </summary>
        private void dt_nv_th()
        {
            DataSet v_ds = new DataSet();
            DataSet p_ds = new DataSet();
            DataTable v_dt = new DataTable();
            DataTable v_dtM = new DataTable();
            Object[] p_a_value;
            p_a_value = new Object[2] 
                { 
                    chuyen.CNG_SO(this.ngay_d.Text) 
                    ,chuyen.CNG_SO(this.ngay_c.Text) 
                };
            p_ds = dbsql.Fds_LKE(p_a_value, "CPN_BC_DT_NV_TH");
            v_dt = p_ds.Tables[0];
            String ngay_ht = "";
            for (int i = 0; i < v_dt.Rows.Count; i++)
            {
                v_dt.Rows[i]["stt"] = (i + 1);
            }
            // Copied for the same reason as in doanh_thu_th_cd: v_dt is still owned by p_ds.
            v_dtM = v_dt.Copy();
            v_ds.Tables.Add(v_dtM);
            DataTable v_dtCH = new DataTable();
            v_dtCH.Columns.Add("ngay_d", typeof(string));
            v_dtCH.Columns.Add("ngay_c", typeof(string));
            v_dtCH.Columns.Add("dchi", typeof(string));
            v_dtCH.Columns.Add("ten_cty", typeof(string));
            v_dtCH.Rows.Add(new object[] { });
            v_dtCH.Rows[0][0] = this.ngay_d.Text;
            v_dtCH.Rows[0][1] = this.ngay_c.Text;
            se.se_nsd p_se = se.Fse_KTRA();
            v_dtCH.Rows[0][2] = p_se.dchi_dvi;
            v_dtCH.Rows[0][3] = p_se.ten_dvi;

            v_dtCH.AcceptChanges();
            v_ds.Tables.Add(v_dtCH);
            BC_KT v_bcao = new BC_KT(v_ds, "dt_nv_th.rpt", "");
            v_bcao.Show();
        }
        /// <summary>
        /// Fetches CPN_BC_DT_NVKD_TH_1 with the date range, a numeric tui_so value and a K/C flag.
        /// The report name is fixed, with no PBP_KIEU_BC lookup.
        /// </summary>
        private void doanh_thu_nvkd_th(string b_kieu)
        {
            DataSet v_ds = new DataSet();
            DataSet p_ds = new DataSet();
            DataTable v_dt = new DataTable();
            DataTable v_dtM = new DataTable();
            int v_mh = 0;
            try
            {
                // tui_so.Value is parsed as an int; a null or non-numeric value leaves v_mh at 0.
                v_mh = int.Parse(this.tui_so.Value.ToString());
                
            }
            catch { }
            // Here the K/C flag comes from chk_kh_moi, not from chk_tct as in doanh_thu_th.
            string v_timco = "K";
            if (chk_kh_moi.Checked) v_timco = "C";
            Object[] p_a_value;
            p_a_value = new Object[4] 
                { 
                    chuyen.CNG_SO(this.ngay_d.Text) 
                    ,chuyen.CNG_SO(this.ngay_c.Text) 
                    ,v_mh
                    ,v_timco
                };
            p_ds = dbsql.Fds_LKE(p_a_value, "CPN_BC_DT_NVKD_TH_1");
            v_dt = p_ds.Tables[0];
            String ngay_ht = "";
            for (int i = 0; i < v_dt.Rows.Count; i++)
            {
                v_dt.Rows[i]["stt"] = (i + 1);
            }
            v_dtM = v_dt.Copy();
            v_dtM.TableName = "BK"; 
            v_ds.Tables.Add(v_dtM);
            DataTable v_dtCH = new DataTable();
            v_dtCH.TableName = "CH";
            v_dtCH.Columns.Add("ngay_d", typeof(string));
            v_dtCH.Columns.Add("ngay_c", typeof(string));
            v_dtCH.Columns.Add("dchi", typeof(string));
            v_dtCH.Columns.Add("ten_cty", typeof(string));
            v_dtCH.Rows.Add(new object[] { });
            v_dtCH.Rows[0][0] = this.ngay_d.Text;
            v_dtCH.Rows[0][1] = this.ngay_c.Text;
            se.se_nsd p_se = se.Fse_KTRA();
            v_dtCH.Rows[0][2] = p_se.dchi_dvi;
            v_dtCH.Rows[0][3] = p_se.ten_dvi;

            v_dtCH.AcceptChanges();
            v_ds.Tables.Add(v_dtCH);
            string v_paths = "";
            string v_ten_bao_cao = "doanh_thu_nvkd_th";
            if (b_kieu == "E")
            {

                try
                {
                    float v_db = 0;
                    float v_dbo = 0;
                    float v_ip = 0;
                    int v_ichon = 0;
                    try
                    {
                        v_db = float.Parse(p_se.ten_db);
                        v_dbo = float.Parse(p_se.ten_dbo);
                        v_ip = float.Parse(p_se.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(v_ds, v_ten_bao_cao + ".xml", "output/", ref v_paths, p_se.ten_sv, v_db, v_dbo, v_ip, v_ichon);
                    }
                    catch (Exception Err) { MessageBox.Show(Err.Message); }
                }
                catch (Exception Err) { MessageBox.Show(Err.Message); }
                return;
            }
            BC_KT v_bcao = new BC_KT(v_ds, v_ten_bao_cao + ".rpt", "");
            v_bcao.Show();
        }

        /// <summary>
        /// Fetches BC_CK_KH_TH and packages the rows as returned, without numbering stt. The result
        /// goes out under the fixed name CKHAU_KH_TH.
        /// </summary>
        private void ck_kh_th(string b_kieu)
        {
            DataSet v_ds = new DataSet();
            DataSet p_ds = new DataSet();
            DataTable v_dt = new DataTable();
            DataTable v_dtM = new DataTable();
            int v_mh = 0;
            try
            {
                v_mh = int.Parse(this.tui_so.Value.ToString());
            }
            catch { }
            string v_timco = "K";
            string v_tim_tat = ma_kh.Text;
            if (chk_kh_moi.Checked) v_timco = "C";
            Object[] p_a_value;
            // The third filter is ma_kh.Text untrimmed, and the fourth and fifth are always the
            // literal "K".
            p_a_value = new Object[5] 
                { 
                    chuyen.CNG_SO(this.ngay_d.Text) 
                    ,chuyen.CNG_SO(this.ngay_c.Text)
                    ,v_tim_tat
                    ,"K"
                    ,"K"
                };
            p_ds = dbsql.Fds_LKE(p_a_value, "BC_CK_KH_TH");
            v_dt = p_ds.Tables[0];
            v_dtM = v_dt.Copy();
            v_dtM.TableName = "BK";
            v_ds.Tables.Add(v_dtM);
            DataTable v_dtCH = new DataTable();
            v_dtCH.TableName = "CH";
            v_dtCH.Columns.Add("ngay_d", typeof(string));
            v_dtCH.Columns.Add("ngay_c", typeof(string));
            v_dtCH.Columns.Add("dchi", typeof(string));
            v_dtCH.Columns.Add("ten_cty", typeof(string));
            v_dtCH.Rows.Add(new object[] { });
            v_dtCH.Rows[0][0] = this.ngay_d.Text;
            v_dtCH.Rows[0][1] = this.ngay_c.Text;
            se.se_nsd p_se = se.Fse_KTRA();
            v_dtCH.Rows[0][2] = p_se.dchi_dvi;
            v_dtCH.Rows[0][3] = p_se.ten_dvi;

            v_dtCH.AcceptChanges();
            v_ds.Tables.Add(v_dtCH);
            string v_paths = "";
            string v_ten_bao_cao = "CKHAU_KH_TH";
            if (b_kieu == "E")
            {

                try
                {
                    float v_db = 0;
                    float v_dbo = 0;
                    float v_ip = 0;
                    int v_ichon = 0;
                    try
                    {
                        v_db = float.Parse(p_se.ten_db);
                        v_dbo = float.Parse(p_se.ten_dbo);
                        v_ip = float.Parse(p_se.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(v_ds, v_ten_bao_cao + ".xml", "output/", ref v_paths, p_se.ten_sv, v_db, v_dbo, v_ip, v_ichon);
                    }
                    catch (Exception Err) { MessageBox.Show(Err.Message); }
                }
                catch (Exception Err) { MessageBox.Show(Err.Message); }
                return;
            }
            BC_KT v_bcao = new BC_KT(v_ds, v_ten_bao_cao + ".rpt", "");
            v_bcao.Show();
        }
        /// <summary>
        /// Filters by the date range and the ma_cbo code. The header adds ma_cbo's ten value and
        /// five column totals.
        /// </summary>
        private void doanh_thu_nvkd_ct(string b_kieu)
        {
            DataSet v_ds = new DataSet();
            DataSet p_ds = new DataSet();
            DataTable v_dt = new DataTable();
            DataTable v_dtM = new DataTable();
            Object[] p_a_value;
            p_a_value = new Object[3] 
                { 
                    chuyen.CNG_SO(this.ngay_d.Text) 
                    ,chuyen.CNG_SO(this.ngay_c.Text) 
                    ,ma_cbo.Text
                };
            p_ds = dbsql.Fds_LKE(p_a_value, "CPN_BC_DT_NVKD_CT");
            v_dt = p_ds.Tables[0];
            String ngay_ht = "";
            for (int i = 0; i < v_dt.Rows.Count; i++)
            {
                v_dt.Rows[i]["stt"] = (i + 1);
            }
            v_dtM = v_dt.Copy();
            v_dtM.TableName = "BK"; 
            v_ds.Tables.Add(v_dtM);
            DataTable v_dtCH = new DataTable();
            v_dtCH.TableName = "CH";
            v_dtCH.Columns.Add("ngay_d", typeof(string));
            v_dtCH.Columns.Add("ngay_c", typeof(string));
            v_dtCH.Columns.Add("dchi", typeof(string));
            v_dtCH.Columns.Add("ten_cty", typeof(string));
            v_dtCH.Columns.Add("ten_cbo", typeof(string));
            v_dtCH.Columns.Add("cuoc_chinh", typeof(string));
            v_dtCH.Columns.Add("cuoc_bs", typeof(string));
            v_dtCH.Columns.Add("ppnl", typeof(string));
            v_dtCH.Columns.Add("vat", typeof(string));
            v_dtCH.Columns.Add("tong", typeof(string));

            v_dtCH.Rows.Add(new object[] { });
            v_dtCH.Rows[0][0] = this.ngay_d.Text;
            v_dtCH.Rows[0][1] = this.ngay_c.Text;
            se.se_nsd p_se = se.Fse_KTRA();
            v_dtCH.Rows[0][2] = p_se.dchi_dvi;
            v_dtCH.Rows[0][3] = p_se.ten_dvi;
            v_dtCH.Rows[0][4] = ma_cbo.ten;
            // These totals are stored as bang.Fn_TIM_TONG returns them, without the chuyen.SO_CSO
            // formatting used in bk_cl_ngay, into string-typed columns.
            v_dtCH.Rows[0][5] = bang.Fn_TIM_TONG(v_dt,"cuoc_chinh");
            v_dtCH.Rows[0][6] = bang.Fn_TIM_TONG(v_dt, "cuoc_bs");
            v_dtCH.Rows[0][7] = bang.Fn_TIM_TONG(v_dt, "ppnl");
            v_dtCH.Rows[0][8] = bang.Fn_TIM_TONG(v_dt, "vat");
            v_dtCH.Rows[0][9] = bang.Fn_TIM_TONG(v_dt, "tong");

            v_dtCH.AcceptChanges();
            v_ds.Tables.Add(v_dtCH);
            string v_ten_bao_cao = "doanh_thu_nvkd_ct";
            string v_paths = "";
            if (b_kieu == "E")
            {

                try
                {
                    float v_db = 0;
                    float v_dbo = 0;
                    float v_ip = 0;
                    int v_ichon = 0;
                    try
                    {
                        v_db = float.Parse(p_se.ten_db);
                        v_dbo = float.Parse(p_se.ten_dbo);
                        v_ip = float.Parse(p_se.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(v_ds, v_ten_bao_cao + ".xml", "output/", ref v_paths, p_se.ten_sv, v_db, v_dbo, v_ip, v_ichon);
                    }
                    catch (Exception Err) { MessageBox.Show(Err.Message); }
                }
                catch (Exception Err) { MessageBox.Show(Err.Message); }
                return;
            }
            BC_KT v_bcao = new BC_KT(v_ds, v_ten_bao_cao + ".rpt", "");
            v_bcao.Show();
        }

        /// <summary>
        /// Fetches CPN_BC_TH_KH by date range and a new-customer flag. The header carries five
        /// totals, and the report name can come from the DT_KH_TH lookup.
        /// </summary>
        private void cong_no_th(string b_kieu)
        {
            DataSet v_ds = new DataSet();
            DataSet p_ds = new DataSet();
            DataTable v_dt = new DataTable();
            DataTable v_dtM = new DataTable();
            // The flag is "1" when chk_kh_moi is checked and an empty string otherwise, not "0" as
            // in doanh_thu_th.
            string v_moi = "";
            if (chk_kh_moi.Checked) v_moi = "1";
            Object[] p_a_value;
            p_a_value = new Object[3] 
                { 
                    chuyen.CNG_SO(this.ngay_d.Text) 
                    ,chuyen.CNG_SO(this.ngay_c.Text) 
                    ,v_moi
                };
            p_ds = dbsql.Fds_LKE(p_a_value, "CPN_BC_TH_KH");
            v_dt = p_ds.Tables[0];
            String ngay_ht = "";
            for (int i = 0; i < v_dt.Rows.Count; i++)
            {
                v_dt.Rows[i]["stt"] = (i + 1);
            }
            v_dtM = v_dt.Copy();
            v_dtM.TableName = "BK"; 
            v_ds.Tables.Add(v_dtM);
            DataTable v_dtCH = new DataTable();
            v_dtCH.TableName = "CH";
            v_dtCH.Columns.Add("ngay_d", typeof(string));
            v_dtCH.Columns.Add("ngay_c", typeof(string));
            v_dtCH.Columns.Add("dchi", typeof(string));
            v_dtCH.Columns.Add("ten_cty", typeof(string));
            v_dtCH.Columns.Add("tong", typeof(string));
            v_dtCH.Columns.Add("cuoc_tn", typeof(string));
            v_dtCH.Columns.Add("cuoc_qt", typeof(string));
            v_dtCH.Columns.Add("so_kien", typeof(string));
            v_dtCH.Columns.Add("kluong", typeof(string));
            v_dtCH.Rows.Add(new object[] { });
            se.se_nsd p_se = se.Fse_KTRA();
            v_dtCH.Rows[0][0] = this.ngay_d.Text;
            v_dtCH.Rows[0][1] = this.ngay_c.Text;
            v_dtCH.Rows[0][2] = p_se.dchi_dvi;
            v_dtCH.Rows[0][3] = p_se.ten_dvi;
            v_dtCH.Rows[0][4] =bang.Fn_TIM_TONG(v_dt, "tong");
            // If either total here throws, the catch leaves the affected cells DBNull, so cuoc_tn
            // may be set while cuoc_qt is not. The remaining totals still run.
            try
            {
                v_dtCH.Rows[0][5] = bang.Fn_TIM_TONG(v_dt, "cuoc_tn");
                v_dtCH.Rows[0][6] = bang.Fn_TIM_TONG(v_dt, "cuoc_qt");
            }
            catch
            {
            }
            v_dtCH.Rows[0][7] = bang.Fn_TIM_TONG(v_dt, "so_kien");
            v_dtCH.Rows[0][8] = bang.Fn_TIM_TONG(v_dt, "kluong");

            v_dtCH.AcceptChanges();
            v_ds.Tables.Add(v_dtCH);
            string v_ten_bao_cao = "cong_no_th";
            try
            {
                // The report name lookup uses the key DT_KH_TH and falls back to cong_no_th on any
                // failure.
                DataTable dt_bc = dbsql.Fdt_LKE("DT_KH_TH", "PBP_KIEU_BC");
                v_ten_bao_cao = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string v_paths = "";
            if (b_kieu == "E")
            {

                try
                {
                    float v_db = 0;
                    float v_dbo = 0;
                    float v_ip = 0;
                    int v_ichon = 0;
                    try
                    {
                        v_db = float.Parse(p_se.ten_db);
                        v_dbo = float.Parse(p_se.ten_dbo);
                        v_ip = float.Parse(p_se.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(v_ds, v_ten_bao_cao + ".xml", "output/", ref v_paths, p_se.ten_sv, v_db, v_dbo, v_ip, v_ichon);
                    }
                    catch (Exception Err) { MessageBox.Show(Err.Message); }
                }
                catch (Exception Err) { MessageBox.Show(Err.Message); }
                return;
            }
            BC_KT v_bcao = new BC_KT(v_ds, v_ten_bao_cao + ".rpt", "");
            v_bcao.Show();
        }
        /// <summary>
        /// Filters only by the date range through cpn_bc_th_doitac, numbers the rows, and always
        /// opens cong_no_th_dtac.rpt.
        /// </summary>
        private void cong_no_th_dtac()
        {
            DataSet v_ds = new DataSet();
            DataSet p_ds = new DataSet();
            DataTable v_dt = new DataTable();
            DataTable v_dtM = new DataTable();
            Object[] p_a_value;
            p_a_value = new Object[2] 
                { 
                    chuyen.CNG_SO(this.ngay_d.Text) 
                    ,chuyen.CNG_SO(this.ngay_c.Text) 
                };
            p_ds = dbsql.Fds_LKE(p_a_value, "cpn_bc_th_doitac");
            v_dt = p_ds.Tables[0];
            String ngay_ht = "";
            for (int i = 0; i < v_dt.Rows.Count; i++)
            {
                v_dt.Rows[i]["stt"] = (i + 1);
            }
            // Copied because v_dt belongs to p_ds; neither table is given a name here.
            v_dtM = v_dt.Copy();
            v_ds.Tables.Add(v_dtM);
            DataTable v_dtCH = new DataTable();
            v_dtCH.Columns.Add("ngay_d", typeof(string));
            v_dtCH.Columns.Add("ngay_c", typeof(string));
            v_dtCH.Columns.Add("dchi", typeof(string));
            v_dtCH.Columns.Add("ten_cty", typeof(string));
            v_dtCH.Rows.Add(new object[] { });
            se.se_nsd p_se = se.Fse_KTRA();
            v_dtCH.Rows[0][0] = this.ngay_d.Text;
            v_dtCH.Rows[0][1] = this.ngay_c.Text;
            v_dtCH.Rows[0][2] = p_se.dchi_dvi;
            v_dtCH.Rows[0][3] = p_se.ten_dvi;
           
            v_dtCH.AcceptChanges();
            v_ds.Tables.Add(v_dtCH);
            BC_KT v_bcao = new BC_KT(v_ds, "cong_no_th_dtac.rpt", "");
            v_bcao.Show();
        }
        /// <summary>
        /// An empty b_kieu shows the result in the form's grid through cong_no_xem, while any other
        /// value, including "E", goes to cong_no_excel.
        /// </summary>
        private void cong_no(string b_kieu)
        {
            if (b_kieu == "")
            {
                cong_no_xem("");
            }
            else cong_no_excel(b_kieu);
        }
        /// <summary>
        /// Ignores its parameter. It picks a query name from the session's ma_dvi, fetches with an
        /// eight- or nine-value filter array, rewrites stt and ngay_ht, and binds the result to
        /// gr_xem.
        /// </summary>
        private void cong_no_xem(string b_kieu)
        {
            DataSet v_ds = new DataSet();
            DataTable v_dt = new DataTable();
            DataTable v_dtM = new DataTable();
           
            se.se_nsd p_se = se.Fse_KTRA();
            // tt and v_khkhong are "0"/"1" flags from chk_tt and chk_khtong, and v_timco is
            // "K"/"C" from chk_tct.
            String tt = "0";
            if (chk_tt.Checked == true) tt = "1";
            string v_khkhong = "0";
            if (chk_khtong.Checked) v_khkhong = "1";
            string v_timco = "K";
            if (this.chk_tct.Checked) v_timco = "C";
            // v_timbaotru is "C" for m_ten_bao_cao "cong_no_ps", "T" for "cong_no_treo", and "K"
            // for anything else.
            string v_timbaotru = "K";
            if (m_ten_bao_cao == "cong_no_ps") v_timbaotru = "C";
            if (m_ten_bao_cao == "cong_no_treo") v_timbaotru = "T";
            
            Object[] p_a_value;
            p_a_value = new Object[8] 
                { 
                    chuyen.CNG_SO(this.ngay_d.Text) 
                    ,chuyen.CNG_SO(this.ngay_c.Text) 
                    ,ma_kh.Text                    
                    ,tt
                    ,kvuc.Value.ToString()
                    ,v_khkhong
                    ,v_timco
                    ,v_timbaotru
                    
                    
                };
            // The unit code selects the query. "680" switches only when dr_mau's selected index is
            // 1, and "250" and "100" each have their own name. The five codes 530, 531, 533, 534
            // and 535 share the _530_1 name, and "230" is handled further down. Any other unit
            // keeps this default.
            string p_cdu = "CPN_BC_CONG_NO_CTIET";
            if (p_se.ma_dvi == "680")
            {
                if (dr_mau.SelectedIndex.ToString() == "1")
                {
                    p_cdu = "CPN_BC_CONG_NO_CTIET_680";
                }
            }
            if (p_se.ma_dvi == "250") p_cdu = "CPN_BC_CONG_NO_CTIET_250";
            if (p_se.ma_dvi == "100") p_cdu = "CPN_BC_CONG_NO_CTIET_100";
            if (p_se.ma_dvi == "530" || p_se.ma_dvi=="533"|| p_se.ma_dvi == "534" || p_se.ma_dvi == "535" || p_se.ma_dvi == "531") p_cdu = "CPN_BC_CONG_NO_CTIET_530_1";
            string v_chuyen = "";
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ds_cn.CheckedRows)
            {
                v_chuyen = v_chuyen + row.Cells["ma"].Value.ToString() + "/";
            }
            // This nine-value variant appends the checked ds_cn codes. Only the 530 group of units
            // receives it; every other unit gets the eight-value array.
            Object[] p_a_value5;
            p_a_value5 = new Object[9] 
                { 
                    chuyen.CNG_SO(this.ngay_d.Text) 
                    ,chuyen.CNG_SO(this.ngay_c.Text) 
                    ,ma_kh.Text                    
                    ,tt
                    ,kvuc.Value.ToString()
                    ,v_khkhong
                    ,v_timco
                    ,v_timbaotru
                    , v_chuyen
                };

            // Each of these tests checks different ma_dvi values, so at most one of them matches
            // and this late assignment cannot override another unit's choice.
            if (p_se.ma_dvi == "230") p_cdu = "VTAI_BC_CONG_NO_CTIET";
            if (p_se.ma_dvi == "530" || p_se.ma_dvi == "533" || p_se.ma_dvi == "534" || p_se.ma_dvi == "535" || p_se.ma_dvi == "531")
            {
                v_dt = dbsql.Fdt_LKE(p_a_value5, p_cdu);
            }
            else
            {
                v_dt = dbsql.Fdt_LKE(p_a_value, p_cdu);
            }
            
            // stt is written as text here. Each ngay_ht is replaced by what chuyen.CSO_CNG returns
            // for its current text.
            for (int i = 0; i < v_dt.Rows.Count; i++)
            {
                v_dt.Rows[i]["stt"] = (i + 1).ToString();
                v_dt.Rows[i]["ngay_ht"] = chuyen.CSO_CNG(v_dt.Rows[i]["ngay_ht"].ToString());
            }

            // v_dt goes to bang.P_BO_COT by ref with this column list and the flag 1, so the grid
            // shows whatever table the call leaves in v_dt.
            bang.P_BO_COT(ref v_dt, "stt,ngay_ht,so_hieu,ma_kh,phong,loai_bp,kluong,dv,cod,ten_nhan,dien_thoai,tinh,huyen,cuoc_chinh,cuoc_bs,ppnl,vat,dthu,dchi_ct,ghi_chu,pt_tt,doanh_thu", 1);
            
            // Binding to gr_xem is the only output of this path; no report is opened and nothing
            // is exported.
            gr_xem.DataSource = v_dt;
        }

        
    }
}
