/*
 * Builds four printable dispatch lists (by province, a per-date-range summary, an air list, and a
 * partner list) and sends each either to an Excel export or to a report window. Each method
 * follows the same path: it reads filter values from the form's controls, checks the logged-in
 * user from se.Fse_KTRA() against fixed unit and user codes, and calls a stored query through
 * dbsql.Fds_LKE. It returns early with a message when there are no rows or the query fails. It
 * then builds a DataSet with a detail table named "BK" and a one-row header table named "CH". It
 * picks a report file name from the "PBP_KIEU_BC" lookup, falling back to a built-in default. The
 * shared form controls (ngay_d, ngay_c, gio, tui_so and others) are read at call time, so their
 * visibility and contents decide which filters reach the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using transporter;

namespace QuameFen.Forms
{
	public partial class xem_bao_cao : fnhap
	{
        /// <summary>
        /// Produces the province dispatch list headed "BẢN KÊ ĐI TỈNH". b_kieu "E" exports to Excel
        /// and any other value opens the report form. b_so_cot 2 folds the rows into a two-column
        /// layout, and any other value passes the query result through unchanged.
        /// </summary>
        private void bd3_tinh(string b_kieu, int b_so_cot)
        {
            DataSet ds = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_dl = new DataTable();
            DataTable tb_chung_1 = new DataTable();
            int k_tui_so = 0;
            try
            {
                // An empty or non-numeric bag number in tui_so leaves k_tui_so at 0 instead of
                // stopping the report.
                k_tui_so = Int32.Parse(this.tui_so.Text);
            }
            catch
            { }
	    
            // The province code taken from tinh_den is used twice: as the first query parameter
            // and for the province-name lookup in the header.
            string ma_tinh_hic = transporter.Classes.TRAN_KT.ma_tinh_bchinh(this.tinh_den.Text);

	        string gio = "";
            // A hidden time control sends "-1" to the query in place of a time value.
            if (this.gio.Visible)
                gio = this.gio.Value.ToString();
            else
                gio = "-1";
            se.se_nsd d_nsd = se.Fse_KTRA();
            // Users of unit "370" whose user name is "HCM" may only list province code "700000".
            // Any other province shows the message and ends the method before anything is queried.
            if (d_nsd.ma_dvi == "370")
            {
                if ((d_nsd.nsd == "HCM") & (ma_tinh_hic != "700000"))
                {
                    MessageBox.Show("Loi:khong vuot quyen:loi");
                    return;
                }
            }
         
            int k_ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int k_ngay_c;
            // When ngay_c is hidden, the end date equals the start date, so the query covers a
            // single day.
            k_ngay_c = k_ngay_d;
            if (this.ngay_c.Visible)
            {
                k_ngay_c = chuyen.CNG_SO(this.ngay_c.Text);

            }
            // The values are positional and must stay in this order for CPN_BK_TINH: province,
            // start date, end date, bag number, time, service and item-type values from the
            // dich_vu and loai_bp controls.
            object[] ar ={ ma_tinh_hic, k_ngay_d, k_ngay_c, k_tui_so, gio ,this.dich_vu.Value.ToString(),this.loai_bp.Value.ToString() };
            try
            {
                // Only the first table of the returned set is used. An empty result or any
                // exception ends the method here, so the later code can rely on dt_dl having at
                // least one row.
                ds_1 = dbsql.Fds_LKE(ar, "CPN_BK_TINH");
                dt_dl = ds_1.Tables[0];
                if (dt_dl.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            { MessageBox.Show("Lỗi: " + ex.Message); return; }

            DataTable dt=new DataTable();
            // The two-column layout puts the first half of the rows on the left (stt…ghi_chu) and
            // the second half on the right (stt_1…ghi_chu_1). Source columns 0–3 map to so_hieu,
            // ma_kh, kluong and ghi_chu in that order.
            if (b_so_cot == 2)
            {
                dt.Columns.Add("stt", typeof(string));
                dt.Columns.Add("so_hieu", typeof(string));
                dt.Columns.Add("ma_kh", typeof(string));

                dt.Columns.Add("kluong", typeof(string));
                dt.Columns.Add("ghi_chu", typeof(string));
                dt.Columns.Add("stt_1", typeof(string));
                dt.Columns.Add("so_hieu_1", typeof(string));
                dt.Columns.Add("ma_kh_1", typeof(string));
                dt.Columns.Add("kluong_1", typeof(string));
                dt.Columns.Add("ghi_chu_1", typeof(string));
                
                // For 7 source rows, d_tb is 3.5 and So_lan_1 is 3. Output rows 1–3 take source
                // rows 0–2 on the left and rows 3–5 on the right.
                double d_tb=(double)dt_dl.Rows.Count/2;
               
              
                int So_lan_1 = (int)Math.Floor(d_tb);
                for (int jj = 0; jj < So_lan_1; jj++)
                {
                    DataRow row1 = dt.NewRow();
                    row1[0] = jj+1;
                    row1[1] = dt_dl.Rows[jj][0].ToString();
                    row1[2] = dt_dl.Rows[jj][1].ToString();
                    row1[3] = dt_dl.Rows[jj][2].ToString();
                    row1[4] = dt_dl.Rows[jj][3].ToString();


                    // Numbers on the right continue from the left half. With So_lan_1 = 3, the
                    // first right-hand entry is numbered 5? No: jj 0 gives 0 + 3 + 1 = 4.
                    row1[5] = jj + So_lan_1 + 1;
                    row1[6] = dt_dl.Rows[jj + So_lan_1][0].ToString();
                    row1[7] = dt_dl.Rows[jj + So_lan_1][1].ToString();
                    row1[8] = dt_dl.Rows[jj + So_lan_1][2].ToString();
                    row1[9] = dt_dl.Rows[jj + So_lan_1][3].ToString();
                    dt.Rows.Add(row1);
                    dt.AcceptChanges();
  
                }
                // Only an odd row count makes Ceiling exceed Floor. For 7 rows, one more output
                // row carries source row 6 as entry 7 in the right-hand columns, and its left-hand
                // cells stay empty.
                if (So_lan_1 < System.Math.Ceiling(d_tb))
                {
                    DataRow row1 = dt.NewRow();

                    row1[5] = dt_dl.Rows.Count;
                    row1[6] = dt_dl.Rows[dt_dl.Rows.Count - 1][0].ToString();
                    row1[7] = dt_dl.Rows[dt_dl.Rows.Count - 1][1].ToString();
                    row1[8] = dt_dl.Rows[dt_dl.Rows.Count - 1][2].ToString(); ;
                    row1[9] = dt_dl.Rows[dt_dl.Rows.Count - 1][3].ToString(); ;
                    dt.Rows.Add(row1);
                    dt.AcceptChanges();
                }
                    
                tb_chung_1 = dt.Copy();
            }
            else
                tb_chung_1 = dt_dl.Copy();
            // Both output paths read the detail from the table named "BK" and the header from the
            // table named "CH" in this same DataSet.
            tb_chung_1.TableName = "BK";
            ds.Tables.Add(tb_chung_1);
         
            // The province name comes from the first cell of this lookup. An empty result falls
            // into the catch below, which leaves the name blank.
            DataTable dttt = dbsql.Fdt_LKE(ma_tinh_hic, "CPN_MA_TINH_TEN");

            DataTable dt1 = new DataTable();
            dt1.TableName = "CH";

            dt1.Columns.Add("tinh", typeof(string));
            dt1.Columns.Add("tong", typeof(string));
            dt1.Columns.Add("ngay_ht", typeof(string));
            dt1.Columns.Add("ten_dvi", typeof(string));
            dt1.Columns.Add("ten_bc", typeof(string));
            dt1.Columns.Add("tong_kl", typeof(string));
            dt1.Rows.Add();
            try
            {
                dt1.Rows[0][0] = dttt.Rows[0][0].ToString();
            }
            catch
            {
                dt1.Rows[0][0] = "";
            }
            // The total is the number of source rows, not layout rows. Seven records still show 7
            // even though the two-column BK table has 4 rows.
            dt1.Rows[0][1] = dt_dl.Rows.Count;
            dt1.Rows[0][2] = ngay_d.Text;
            dt1.Rows[0][3] = d_nsd.ten_dvi;
            dt1.Rows[0][4] = "BẢN KÊ ĐI TỈNH";
            // The weight total is summed over the "kluong" column of the original query result, so
            // it does not depend on the layout chosen.
            dt1.Rows[0][5] = bang.Fn_TIM_TONG(dt_dl, "kluong");

            ds.Tables.Add(dt1);

            // "bd3" is used unless the first row of the PBP_KIEU_BC lookup for "BD3_TINH" gives a
            // ten_bc value. Any failure in that lookup keeps the default.
            string File_bc = "bd3";
            try
            {
                DataTable tb_chung = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                File_bc = tb_chung.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }

            string dir="";
            
            if (b_kieu == "E")
            {

                try
                {
                    float gia_tri_1 = 0;
                    float gia_tri_2 = 0;
                    try
                    {
                        // If ten_db parses but ten_dbo does not, gia_tri_1 keeps its parsed value
                        // and gia_tri_2 stays 0. Both stay 0 if the first parse fails.
                        gia_tri_1 = float.Parse(d_nsd.ten_db);
                        gia_tri_2 = float.Parse(d_nsd.ten_dbo);
                    }
                    catch { }
                    // The Excel path uses the ".xml" template of the chosen name with the
                    // "output/" folder and fills dir by reference. Its errors are shown in a
                    // message box and not rethrown.
                    c_excelmau.InputExcel(ds, File_bc + ".xml", "output/", ref dir, d_nsd.ten_sv, gia_tri_1, gia_tri_2, 0, 0);
                }
                catch (Exception exx)
                {
                    MessageBox.Show(exx.Message);
                }

            }
            else
            {
                // Any b_kieu other than "E" opens the ".rpt" report of the same base name in a
                // BC_KT window.
                BC_KT newF = new BC_KT(ds, File_bc + ".rpt", "");

                newF.Show();
            }
           
        }
        /// <summary>
        /// Produces the summary list for a date range. Unlike bd3_tinh, it passes no province, bag,
        /// time or user-permission filter to the query, and b_so_cot is not used.
        /// </summary>
        private void bd3_tinh_th(string b_kieu, int b_so_cot)
		{
	        DataSet ds=new DataSet();
	        DataSet ds_1 = new DataSet();
	        DataTable dt_dl=new DataTable();
            DataTable tb_chung_1 = new DataTable();
           
            
	        string ma_tinh_hic = transporter.Classes.TRAN_KT.ma_tinh_bchinh(this.tinh_den.Text);
	        string gio = "";
            if (this.gio.Visible)
                gio = this.gio.Value.ToString();
            else
                gio = "-1";
            se.se_nsd d_nsd = se.Fse_KTRA();

            int k_ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int k_ngay_c;
            k_ngay_c = k_ngay_d;
            if (this.ngay_c.Visible)
            {
                k_ngay_c = chuyen.CNG_SO(this.ngay_c.Text);

            }
            // CPN_BK_TINH_TH receives only the start and end dates. The end date equals the start
            // date when ngay_c is hidden.
            object[] ar ={  k_ngay_d, k_ngay_c };
             
            try
            {
                ds_1 = dbsql.Fds_LKE(ar, "CPN_BK_TINH_TH");
                dt_dl = ds_1.Tables[0];
                if (dt_dl.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            { MessageBox.Show("Lỗi: " + ex.Message); return; }
            
            DataTable dt=new DataTable();
                // The detail table is a copy of the query result with no re-layout.
                dt=dt_dl.Copy();
                
            dt.TableName = "BK";
            ds.Tables.Add(dt);

	        // Here the province code from tinh_den only supplies the header's province name. It
	        // does not filter the data.
	        DataTable dttt=dbsql.Fdt_LKE(ma_tinh_hic,"CPN_MA_TINH_TEN");

            DataTable dt1=new DataTable();
            dt1.TableName = "CH";

            // The header for this report has a single "tinh" column; there are no totals or titles
            // as in the other lists.
            dt1.Columns.Add("tinh", typeof(string));
            dt1.Rows.Add();
            try
            {
                dt1.Rows[0][0] = dttt.Rows[0][0].ToString();
            }
            catch
            {
                dt1.Rows[0][0] = "";
            }

            ds.Tables.Add(dt1);

            // The default file name is "BD3_TINH_TH", replaced by the ten_bc value of the
            // "BD3_TINH_TH" lookup when one is found.
            string File_bc = "BD3_TINH_TH";
            try
            {
                DataTable tb_chung = dbsql.Fdt_LKE("BD3_TINH_TH", "PBP_KIEU_BC");
                File_bc = tb_chung.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }

            string dir = "";
            
            if (b_kieu == "E")
            {

                try
                {
                    float gia_tri_1 = 0;
                    float gia_tri_2 = 0;
                    try
                    {
                        gia_tri_1 = float.Parse(d_nsd.ten_db);
                        gia_tri_2 = float.Parse(d_nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, File_bc + ".xml", "output/", ref dir, d_nsd.ten_sv, gia_tri_1, gia_tri_2, 0, 0);
                }
                catch (Exception exx)
                {
                    MessageBox.Show(exx.Message);
                }

            }
            else
            {
                BC_KT newF = new BC_KT(ds, File_bc + ".rpt", "");

                newF.Show();
            }
           
         
        }

        /// <summary>
        /// Produces the air list headed "BẢNG KÊ HÀNG KHÔNG" for one day. b_kieu_in "E" exports to
        /// Excel and any other value opens the report window. The detail table is always the query
        /// result as returned.
        /// </summary>
        private void bd3_tinh_hk(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_dl = new DataTable();
            DataTable tb_chung_1 = new DataTable();

            int k_tui_so = 0;
            try
            {
                k_tui_so = Int32.Parse(this.tui_so.Text);
            }
            catch
            { }


            // This report reads the province from the tinh control. The texts "HCM" and "DNG"
            // coming back from ma_tinh_bchinh are replaced by the codes "700000" and "550000"
            // before the permission check and the query.
            string ma_tinh_hic = transporter.Classes.TRAN_KT.ma_tinh_bchinh(this.tinh.Text);
            if (ma_tinh_hic == "HCM") ma_tinh_hic = "700000";
            if (ma_tinh_hic == "DNG") ma_tinh_hic = "550000";
            // The initial "0" never reaches the query, because both branches below overwrite it.
            string gio = "0";
            if (this.gio.Visible)
                gio = this.gio.Value.ToString();
            else
                gio = "-1";
            se.se_nsd d_nsd = se.Fse_KTRA();

            // Same restriction as in bd3_tinh: unit "370" with user "HCM" may only use province
            // code "700000".
            if (d_nsd.ma_dvi == "370")
            {
                if ((d_nsd.nsd == "HCM") & (ma_tinh_hic != "700000"))
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }
            }
            int k_ngay_d = chuyen.CNG_SO(this.ngay_d.Text);

            // There are six positional values with only a start date. The order must match
            // CPN_TINH_CTHU_NGAY_TUI_1.
            object[] arr ={ ma_tinh_hic, k_ngay_d, k_tui_so, gio, this.dich_vu.Value.ToString(), this.loai_bp.Value.ToString() };
            try
            {
                ds_1 = dbsql.Fds_LKE(arr, "CPN_TINH_CTHU_NGAY_TUI_1");
                dt_dl = ds_1.Tables[0];
                if (dt_dl.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            { MessageBox.Show("Lỗi: " + ex.Message); return; }

        
            tb_chung_1 = dt_dl.Copy();
            tb_chung_1.TableName = "BK";
            ds.Tables.Add(tb_chung_1);

            DataTable dttt = dbsql.Fdt_LKE(ma_tinh_hic, "CPN_MA_TINH_TEN");

            DataTable dt1 = new DataTable();
 
            dt1.TableName = "CH";

            dt1.Columns.Add("tinh", typeof(string));
            dt1.Columns.Add("tong", typeof(string));
            dt1.Columns.Add("ngay_ht", typeof(string));
            dt1.Columns.Add("ten_dvi", typeof(string));
            dt1.Columns.Add("ten_bc", typeof(string));
            dt1.Columns.Add("gio", typeof(string));
            dt1.Columns.Add("so_kien", typeof(string));
            dt1.Columns.Add("tong_txt", typeof(string));
            dt1.Rows.Add();
            // Piece count, weight and converted weight are summed from the source columns so_kien,
            // kluong and kluong_qd, then formatted with chuyen.SO_CSO using 0 as its second
            // argument.
            string tong_gu = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_dl, "so_kien"), 0);
            string tong_kl = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_dl,"kluong"),0);
            string tong_kl_qd = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_dl, "kluong_qd"), 0);

            // The row-count guard leaves the province name blank when the lookup returns nothing.
            dt1.Rows[0][0] = dttt.Rows.Count > 0 ? dttt.Rows[0][0].ToString() : "";
            // In this report the "tong" column holds the formatted weight total, not a row count
            // as in bd3_tinh.
            dt1.Rows[0][1] = tong_kl;
            dt1.Rows[0][2] = ngay_d.Text;
            dt1.Rows[0][3] = d_nsd.ten_dvi;
            dt1.Rows[0][4] = "BẢNG KÊ HÀNG KHÔNG";
            // The header shows the time control's displayed text, while the query received its
            // Value, or "-1" when hidden.
            dt1.Rows[0][5] = this.gio.Text;
            dt1.Rows[0][6] = tong_gu;
            // Combines the three totals into one line of text. For totals 12, 30 and 45, it reads
            // "Tổng 12 kiện, khối lượng 30 kg, quy đổi 45 kg".
            dt1.Rows[0][7] = "Tổng " + tong_gu + " kiện, khối lượng " + tong_kl + " kg, quy đổi " + tong_kl_qd + " kg";
            ds.Tables.Add(dt1);



            // This report shares the "BD3_TINH" lookup and the "bd3" default file name with
            // bd3_tinh.
            string File_bc = "bd3";
            try
            {
                DataTable tb_chung = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                File_bc = tb_chung.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }

            string dir = "";

            if (b_kieu_in == "E")
            {

                try
                {
                    float gia_tri_1 = 0;
                    float gia_tri_2 = 0;
                    try
                    {
                        gia_tri_1 = float.Parse(d_nsd.ten_db);
                        gia_tri_2 = float.Parse(d_nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, File_bc + ".xml", "output/", ref dir, d_nsd.ten_sv, gia_tri_1, gia_tri_2, 0, 0);
                }
                catch (Exception exx)
                {
                    MessageBox.Show(exx.Message);
                }

            }
            else
            {
                BC_KT newF = new BC_KT(ds, File_bc + ".rpt", "");

                newF.Show();
            }

            
        }



        /// <summary>
        /// Produces the partner list headed "BẢN KÊ ĐỐI TÁC". The filter comes either from a list
        /// number typed in so_bke or from the date range, partner code and bag number. The detail
        /// layout and the header columns depend on the user's unit code and on b_so_cot.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot)
        {
            string ma_khd1 = "";
            string ma_khd2 = "";
            string ma_dt = "";
            se.se_nsd d_nsd = se.Fse_KTRA();
            int tui_so = 0;
            string bk_moi = "0";

            // A non-empty so_bke takes priority over the date, partner and bag controls. When it
            // is used, tui_so stays 0.
            if (this.so_bke.Text.Trim() != "")
            {
                try
                {
                    string Nam = System.DateTime.Now.ToString("yyyy");
                    // A list number that starts with the current four-digit year is split into two
                    // year-prefixed codes and a partner code. For "YYYY1111222233AB", ma_khd1 is
                    // YYYY1111, ma_khd2 is YYYY2222, and ma_dt is "33AB".
                    if (this.so_bke.Text.Trim().Substring(0, 4) == Nam)
                    {
                        ma_khd1 = System.DateTime.Now.ToString("yyyy") + this.so_bke.Text.Substring(4, 4);
                        ma_khd2 = System.DateTime.Now.ToString("yyyy") + this.so_bke.Text.Substring(8, 4);
                        ma_dt = this.so_bke.Text.Substring(12);
                    }
                    else if (this.so_bke.Text.Trim() != "")
                    {
                        // A number with any other first four characters is passed whole as bk_moi,
                        // with both code values set to "0" and no partner code.
                        bk_moi = this.so_bke.Text.Trim();
                        ma_khd1 = "0";
                        ma_khd2 = "0";
                    }
                }
                catch
                {
                    // Text too short for the Substring calls lands here and is treated the same
                    // way as a number from another year.
                    bk_moi = this.so_bke.Text.Trim();
                    ma_khd1 = "0";
                    ma_khd2 = "0";
                }
            }
            else
            {
                // Without a list number, the two date controls are converted by chuyen.CNG_CSO and
                // the partner code is read from ma_dtac.
                ma_khd1 = chuyen.CNG_CSO(this.ngay_d.Text);
                ma_khd2 = chuyen.CNG_CSO(this.ngay_c.Text);
                ma_dt = this.ma_dtac.Text;
                try
                {
                    tui_so = Int32.Parse(this.tui_so.Text);
                }
                catch
                { }
            }

            // Three unit-and-user pairs are tied to one partner code each. Because ma_dt stays ""
            // when so_bke is not from the current year, those users get the error message for such
            // numbers.
            if (d_nsd.ma_dvi == "200" & d_nsd.nsd == "HCM")
            {
                if (ma_dt != "SPXHCM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }

            }

            if (d_nsd.ma_dvi == "210" & d_nsd.nsd == "HANOI")
            {
                if (ma_dt != "HANOI")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }

            }

            if (d_nsd.ma_dvi == "210" & d_nsd.nsd == "BINHMINH")
            {
                if (ma_dt != "BM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }

            }
            
            DataSet ds = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_dl = new DataTable();
            DataTable tb_chung_1 = new DataTable();
            string ma_kh_moi = "";
            // The new customer code is only sent when its control is visible; otherwise an empty
            // string goes to the query.
            if (this.ma_kh_moi.Visible)
            {
                ma_kh_moi = this.ma_kh_moi.Text;
                
            }
            string ds_dvu = this.dvu.Text;
            // A non-empty service list is wrapped as "%," + text + "%", so "A,B" is sent as
            // "%,A,B%". An empty or blank value is sent unchanged.
            if (ds_dvu.Trim() != "") ds_dvu = "%," + ds_dvu + "%";
            
            // There are nine positional values for CPN_DTAC_BK_CT_1: partner, two codes, bag,
            // staff code, area value, service pattern, list number and new customer code.
            object[] a_1 ={ ma_dt, ma_khd1, ma_khd2, tui_so, this.ma_nv.Text, this.kvuc.Value, ds_dvu, bk_moi,ma_kh_moi};
            try
            {
                ds_1 = dbsql.Fds_LKE(a_1, "CPN_DTAC_BK_CT_1");
                dt_dl = ds_1.Tables[0];
                if (dt_dl.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
                try
                {
                    // When the query's second table gives a code and the partner box is empty, the
                    // box is filled. This must run before the header lookups below, which read
                    // ma_dtac.Text.
                    if (ds_1.Tables[1].Rows[0][0].ToString() != "")
                    {
                        if (this.ma_dtac.Text.Trim() == "")
                        { this.ma_dtac.Text = ds_1.Tables[1].Rows[0][0].ToString(); }
                    }
                }
                catch { }
            }
            catch (Exception ex)
            { MessageBox.Show("Lỗi: " + ex.Message); return; }

            
            // These six columns (indices 0–5) are common to every layout. The query's columns 1–5
            // fill indices 1–5, and index 0 is renumbered from 1.
            DataTable dt=new DataTable();
            dt.Columns.Add("stt", typeof(string));
            dt.Columns.Add("so_hieu", typeof(string));
            dt.Columns.Add("ma_kh", typeof(string));

            dt.Columns.Add("kluong", typeof(string));
            dt.Columns.Add("tinh", typeof(string));
            dt.Columns.Add("ghi_chu", typeof(string));
            
            // For these units in single-column mode, 18 more columns are added at indices 6–23 to
            // carry the extra detail copied in the loop below.
            if (d_nsd.ma_dvi == "200" || d_nsd.ma_dvi == "141" || d_nsd.ma_dvi == "148" || d_nsd.ma_dvi == "210" || d_nsd.ma_dvi == "230" || d_nsd.ma_dvi == "250" || d_nsd.ma_dvi == "251"
                || d_nsd.ma_dvi == "490" || d_nsd.ma_dvi == "610" || d_nsd.ma_dvi == "630" || d_nsd.ma_dvi == "631"|| d_nsd.ma_dvi == "101" || d_nsd.ma_dvi == "102"
                || d_nsd.ma_dvi == "590" || d_nsd.ma_dvi == "640" || d_nsd.ma_dvi == "530" || d_nsd.ma_dvi == "533" || d_nsd.ma_dvi == "534" || d_nsd.ma_dvi == "535"
                || d_nsd.ma_dvi == "160" || d_nsd.ma_dvi == "260" || d_nsd.ma_dvi == "261" || d_nsd.ma_dvi == "262" || d_nsd.ma_dvi == "540")
                {
                    if (b_so_cot == 1)
                    {

                        dt.Columns.Add("bill_dtac", typeof(string));
                        dt.Columns.Add("dchi", typeof(string));
                        dt.Columns.Add("dvu", typeof(string));
                        dt.Columns.Add("loai_bp", typeof(string));
                        dt.Columns.Add("ngay_ht", typeof(string));
                        dt.Columns.Add("ten_kh", typeof(string));
                        dt.Columns.Add("ngay_phat", typeof(string));
                        dt.Columns.Add("gio_phat", typeof(string));
                        dt.Columns.Add("dtac", typeof(string));
                        dt.Columns.Add("cod", typeof(string));
                        dt.Columns.Add("nguoi_nhan", typeof(string));
                        dt.Columns.Add("ttdn",typeof(string));
                        dt.Columns.Add("phong",typeof(string));
                        dt.Columns.Add("dt_gui", typeof(string));
                        dt.Columns.Add("dchi_kh", typeof(string));
                        dt.Columns.Add("nvgn", typeof(string));
                        dt.Columns.Add("so_kien", typeof(int));
                        dt.Columns.Add("mo_ta", typeof(string));
                        
                    }
                }
            
            
            // The two-column split works like bd3_tinh, but over source columns 1–5. The right
            // half starts at index 6, and an odd count adds a final row with only the right half
            // filled.
            if (b_so_cot == 2)
            {
               
                dt.Columns.Add("stt_1", typeof(string));
                dt.Columns.Add("so_hieu_1", typeof(string));
                dt.Columns.Add("ma_kh_1", typeof(string));
                dt.Columns.Add("kluong_1", typeof(string));
                dt.Columns.Add("tinh_1", typeof(string));
                dt.Columns.Add("ghi_chu_1", typeof(string));


                double d_tb = (double)dt_dl.Rows.Count / 2;


                int So_lan_1 = (int)Math.Floor(d_tb);
                for (int jj = 0; jj < So_lan_1; jj++)
                {
                    DataRow row1 = dt.NewRow();
                    row1[0] = jj + 1;
                    row1[1] = dt_dl.Rows[jj][1].ToString();
                    row1[2] = dt_dl.Rows[jj][2].ToString();
                    row1[3] = dt_dl.Rows[jj][3].ToString();
                    row1[4] = dt_dl.Rows[jj][4].ToString();
                    row1[5] = dt_dl.Rows[jj][5].ToString();


                    row1[6] = jj + So_lan_1 + 1;
                    row1[7] = dt_dl.Rows[jj + So_lan_1][1].ToString();
                    row1[8] = dt_dl.Rows[jj + So_lan_1][2].ToString();
                    row1[9] = dt_dl.Rows[jj + So_lan_1][3].ToString();
                    row1[10] = dt_dl.Rows[jj + So_lan_1][4].ToString();
                    row1[11] = dt_dl.Rows[jj + So_lan_1][5].ToString();
                    dt.Rows.Add(row1);
                    dt.AcceptChanges();

                }
                if (So_lan_1 < System.Math.Ceiling(d_tb))
                {
                    DataRow row1 = dt.NewRow();

                    row1[6] = dt_dl.Rows.Count;
                    row1[7] = dt_dl.Rows[dt_dl.Rows.Count - 1][1].ToString();
                    row1[8] = dt_dl.Rows[dt_dl.Rows.Count - 1][2].ToString();
                    row1[9] = dt_dl.Rows[dt_dl.Rows.Count - 1][3].ToString();
                    row1[10] = dt_dl.Rows[dt_dl.Rows.Count - 1][4].ToString();
                    row1[11] = dt_dl.Rows[dt_dl.Rows.Count - 1][5].ToString();
                    dt.Rows.Add(row1);
                    dt.AcceptChanges();
                }
            }
            else
            {
                // This loop builds one output row per source row, numbered from 1.
                for (int ma_row = dt_dl.Rows.Count, jj = 0; jj < ma_row; jj++)
                {
                    DataRow row1 = dt.NewRow();
                    row1[0] = jj + 1;
                    row1[1] = dt_dl.Rows[jj][1].ToString();
                    row1[2] = dt_dl.Rows[jj][2].ToString();
                    row1[3] = dt_dl.Rows[jj][3].ToString();
                    row1[4] = dt_dl.Rows[jj][4].ToString();
                    row1[5] = dt_dl.Rows[jj][5].ToString();
                    // The unit codes here are the same set as in the column check above, so
                    // indices 6–23 exist whenever b_so_cot is 1.
                    if (d_nsd.ma_dvi == "200" || d_nsd.ma_dvi == "210" || d_nsd.ma_dvi == "230" || d_nsd.ma_dvi == "141" || d_nsd.ma_dvi == "148" || d_nsd.ma_dvi == "250" || d_nsd.ma_dvi == "251"
                        || d_nsd.ma_dvi == "490" || d_nsd.ma_dvi == "610" || d_nsd.ma_dvi == "630" || d_nsd.ma_dvi == "631" || d_nsd.ma_dvi == "101" || d_nsd.ma_dvi == "102"
                        || d_nsd.ma_dvi == "590" || d_nsd.ma_dvi == "640" || d_nsd.ma_dvi == "530" || d_nsd.ma_dvi == "533" || d_nsd.ma_dvi == "534" || d_nsd.ma_dvi == "535"
                        || d_nsd.ma_dvi == "160" || d_nsd.ma_dvi == "260" || d_nsd.ma_dvi == "261" || d_nsd.ma_dvi == "262" || d_nsd.ma_dvi == "540")
                    {
                        // Source columns 6–20 map one-to-one onto output indices 6–20.
                        row1[6] = dt_dl.Rows[jj][6].ToString();
                        row1[7] = dt_dl.Rows[jj][7].ToString();
                        row1[8] = dt_dl.Rows[jj][8].ToString();
                        row1[9] = dt_dl.Rows[jj][9].ToString();
                        row1[10] = dt_dl.Rows[jj][10].ToString();
                        row1[11] = dt_dl.Rows[jj][11].ToString();
                        row1[12] = dt_dl.Rows[jj][12].ToString();
                        row1[13] = dt_dl.Rows[jj][13].ToString();
                        row1[14] = dt_dl.Rows[jj][14].ToString();
                        row1[15] = dt_dl.Rows[jj][15].ToString();
                        row1[16] = dt_dl.Rows[jj][16].ToString();
                        row1[17] = dt_dl.Rows[jj][17].ToString();
                        row1[18] = dt_dl.Rows[jj][18].ToString();
                        row1[19] = dt_dl.Rows[jj][19].ToString();
                        row1[20] = dt_dl.Rows[jj][20].ToString();
                        // Output indices 21–23 take source columns 22–24, skipping column 21. A
                        // result with fewer columns leaves these cells empty without stopping the
                        // report.
                        try
                        {
                            row1[21] = dt_dl.Rows[jj][22].ToString();
                            row1[22] = dt_dl.Rows[jj][23].ToString();
                            row1[23] = dt_dl.Rows[jj][24].ToString();
                        }
                        catch
                        {

                        }
                        
                    }
                    dt.Rows.Add(row1);
                    dt.AcceptChanges();

                }
            }
            DataTable tb_chung = new DataTable();
            // For unit "560", the report receives all of the query's own columns. Its first column
            // is overwritten with sequence numbers "1", "2", …, and the rebuilt table dt is not
            // used.
            if (d_nsd.ma_dvi == "560")
            {
                for (int ma_row = 0; ma_row < dt_dl.Rows.Count; ma_row++)
                {
                    dt_dl.Rows[ma_row][0] = (ma_row + 1).ToString();
                }
                tb_chung = dt_dl.Copy();
            }
            else
                tb_chung = dt.Copy();
            tb_chung.TableName="BK";
            ds.Tables.Add(tb_chung);
           
            // The header's first cell is the name returned for the partner code now in ma_dtac,
            // which the query result may have filled in.
            DataTable dttt = dbsql.Fdt_LKE(this.ma_dtac.Text, "CPN_MA_KH_TEN");

            DataTable dt1=new DataTable();
            dt1.TableName = "CH";

            dt1.Columns.Add("tinh", typeof(string));
            dt1.Columns.Add("tong", typeof(string));
            dt1.Columns.Add("ngay_ht", typeof(string));
            dt1.Columns.Add("ten_dvi", typeof(string));
            dt1.Columns.Add("ten_bc", typeof(string));
            // Units "200" and "210" get two header columns at indices 5 and 6. They are not in the
            // list below, so their indices never overlap.
            if (d_nsd.ma_dvi == "200" || d_nsd.ma_dvi == "210")
            {
                dt1.Columns.Add("nv_phat", typeof(string));
                dt1.Columns.Add("dtac", typeof(string));
                
            }
            // For these units in single-column mode, the header gains columns 5–9: so_bke,
            // tong_kl, tong_sl, dtac and cod.
            if (d_nsd.ma_dvi == "560" || d_nsd.ma_dvi == "141" || d_nsd.ma_dvi == "148" || d_nsd.ma_dvi == "142" || d_nsd.ma_dvi == "230" || d_nsd.ma_dvi == "250" || d_nsd.ma_dvi == "251"
                || d_nsd.ma_dvi == "610" || d_nsd.ma_dvi == "630" || d_nsd.ma_dvi == "631" || d_nsd.ma_dvi == "101" || d_nsd.ma_dvi == "102"
                || d_nsd.ma_dvi == "590" || d_nsd.ma_dvi == "640" || d_nsd.ma_dvi == "530" || d_nsd.ma_dvi == "533" || d_nsd.ma_dvi == "534" || d_nsd.ma_dvi == "535"
                || d_nsd.ma_dvi == "160" || d_nsd.ma_dvi == "260" || d_nsd.ma_dvi == "261" || d_nsd.ma_dvi == "262")
                {
                    if (b_so_cot == 1)
                    {
                        dt1.Columns.Add("so_bke", typeof(string));
                        dt1.Columns.Add("tong_kl", typeof(string));
                        dt1.Columns.Add("tong_sl", typeof(string));
                        dt1.Columns.Add("dtac", typeof(string));
                        dt1.Columns.Add("cod", typeof(string));
                    }
                }
            
            // "barcode" is added last for every unit, so it is set by name, not by index.
            dt1.Columns.Add("barcode", typeof(string));
            dt1.Rows.Add();
            try
            {
                dt1.Rows[0][0] = dttt.Rows[0][0].ToString();
            }
            catch
            {
                dt1.Rows[0][0] = "";
            }
            // As in bd3_tinh, "tong" is the count of source rows, not of layout rows.
            dt1.Rows[0][1] = dt_dl.Rows.Count;
            dt1.Rows[0][2] = ngay_d.Text;
            dt1.Rows[0][3] = d_nsd.ten_dvi;
            dt1.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if (d_nsd.ma_dvi == "200" || d_nsd.ma_dvi == "210")
            {
                // Index 5 shows the staff code with a caption, or stays empty when none was
                // entered.
                if (this.ma_nv.Text != "")
                {
                    dt1.Rows[0][5] = "Nhân viên phát: " + this.ma_nv.Text;
                }
                else
                    dt1.Rows[0][5] = "";
                try
                {
                    // The partner's name is looked up with "K" in front of the partner code. A
                    // missing row leaves the dtac cell empty.
                    object[] a_2 ={ "K" + this.ma_dtac.Text };
                    DataTable dt_1 = new DataTable();
                    dt_1 = dbsql.Fdt_LKE(a_2, "CPN_MA_CN_CT");
                    dt1.Rows[0][6] = dt_1.Rows[0]["ten"].ToString();
                }
                catch
                {
                    dt1.Rows[0][6] = "";
                    
                }
                
            }
            if (d_nsd.ma_dvi == "560" || d_nsd.ma_dvi == "141" || d_nsd.ma_dvi == "142" || d_nsd.ma_dvi == "148" || d_nsd.ma_dvi == "230" || d_nsd.ma_dvi == "251" || d_nsd.ma_dvi == "250"
                || d_nsd.ma_dvi == "610" || d_nsd.ma_dvi == "631" || d_nsd.ma_dvi == "630"|| d_nsd.ma_dvi == "101" || d_nsd.ma_dvi == "102"
                || d_nsd.ma_dvi == "590" || d_nsd.ma_dvi == "640" || d_nsd.ma_dvi == "530" || d_nsd.ma_dvi == "533" || d_nsd.ma_dvi == "534" || d_nsd.ma_dvi == "535"
                || d_nsd.ma_dvi == "160" || d_nsd.ma_dvi == "260" || d_nsd.ma_dvi == "261" || d_nsd.ma_dvi == "262")
                {
                    if (b_so_cot == 1)
                    {

                        // Five of the listed units show the typed list number. The others get a
                        // number composed from the dates and the partner code, as in the barcode
                        // below.
                        if (d_nsd.ma_dvi == "141" || d_nsd.ma_dvi == "142" || d_nsd.ma_dvi == "148" || d_nsd.ma_dvi == "251" || d_nsd.ma_dvi == "250")
                        {
                            dt1.Rows[0][5] = this.so_bke.Text;
                        }
                        else
                        {
                            // Characters 4–7 of each converted date are concatenated with the
                            // partner code. For converted dates "YYYY0304" and "YYYY0310" and
                            // partner "AB", this gives "03040310AB".
                            dt1.Rows[0][5] =chuyen.CNG_CSO(this.ngay_d.Text).Substring(4,4)+chuyen.CNG_CSO(this.ngay_c.Text).Substring(4,4)+ma_dt;
                        }

                        // Index 6 holds the weight total, index 7 the row count and index 8 the
                        // partner name. If the name lookup fails, that cell stays empty.
                        dt1.Rows[0][6] = bang.Fn_TIM_TONG(dt_dl, "kluong");
                        dt1.Rows[0][7] = dt_dl.Rows.Count;
                        object[] a_2 ={ "K" + this.ma_dtac.Text };
                        DataTable dt_1 = new DataTable();
                        try
                        {
                            dt_1 = dbsql.Fdt_LKE(a_2, "CPN_MA_CN_CT");
                            dt1.Rows[0][8] = dt_1.Rows[0]["ten"].ToString();
                        }
                        catch
                        {
                            
                        }

                    }
                }
            // The barcode text is the same date-and-partner composition wrapped in "*" on both
            // sides. It is built for every unit, even when so_bke was used.
            dt1.Rows[0]["barcode"]="*"+chuyen.CNG_CSO(this.ngay_d.Text).Substring(4, 4)+chuyen.CNG_CSO(this.ngay_c.Text).Substring(4, 4)+ma_dt+"*";
              try{
              // Headers without a "cod" column throw on this named assignment, and the empty catch
              // lets the report go on without a COD total.
              dt1.Rows[0]["cod"]=chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_dl, "cod").ToString(),1);
            }
            catch{}
            ds.Tables.Add(dt1);


            string File_bc = "bd3_dtac";

            try
            {
                // The "BD3_DTAC" lookup can replace the default "bd3_dtac" file name, the same way
                // the other lists do.
                DataTable tb_chung_2 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                File_bc = tb_chung_2.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }

            try
            {
                // A non-empty value in dr_mau selects a template variant by appending "_" and that
                // value, so "bd3_dtac" with value "2" becomes "bd3_dtac_2".
                string mau_lan1 = this.dr_mau.Value.ToString();
                if (mau_lan1 != "")
                {
                    File_bc = File_bc + "_" + mau_lan1;
                }
            }
            catch
            {
            }

            string dir = "";
            
            if (b_kieu_in == "E")
            {

                try
                {
                    float gia_tri_1 = 0;
                    float gia_tri_2 = 0;
                    try
                    {
                        // Same partial-parse rule as in bd3_tinh: a failure on ten_dbo keeps an
                        // already parsed gia_tri_1.
                        gia_tri_1 = float.Parse(d_nsd.ten_db);
                        gia_tri_2 = float.Parse(d_nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, File_bc + ".xml", "output/", ref dir, d_nsd.ten_sv, gia_tri_1, gia_tri_2, 0, 0);
                }
                catch (Exception exx)
                {
                    MessageBox.Show(exx.Message);
                }

            }
            else
            {
                // Any b_kieu_in other than "E" opens the ".rpt" template of the final name,
                // including any variant suffix, in a BC_KT window.
                BC_KT newF = new BC_KT(ds, File_bc + ".rpt", "");
                newF.Show();
            }
            
            
        }
	}
}
