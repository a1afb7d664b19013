/*
 * Builds the bill and exploitation (khai thac) reports on this form, using stored procedures that
 * are called through dbsql with positional parameter arrays. The date range comes from the ngay_d
 * and ngay_c text boxes, converted by chuyen.CNG_SO, and the other filters come from this form's
 * controls. Each report has a *_xem method, which binds the result to a grid, and an *_excel
 * method (or knai_ct / tinh_hinh_bill_ctiet_excel), which copies the result into a DataSet holding
 * a detail table "BK" and a one-row header table "CH". That DataSet goes to c_excelmau.InputExcel
 * with an .xml template when the kind is "E", and to a BC_KT viewer with an .rpt otherwise. The
 * small dispatcher methods send an empty kind to the view method and any other kind to the export
 * method. Session values from se.Fse_KTRA (ma_dvi, ten_dvi, ten_db, ten_dbo, ten_sv) choose
 * procedures, fill headers and feed the export call.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_khai_thac : Cthuvien.fnhap
    {
        /// <summary>
        /// Reads the bill filters, runs the listing procedure, shows bill count and the dthu and
        /// cod totals in lbltong, then binds the table to gr_tt_bill.
        /// </summary>
        private void tinh_hinh_bill_ctiet_xem(string b_kieu_in)
        {
            // The session is needed before the query because its ma_dvi decides which procedure
            // and parameter list are used.
            se.se_nsd lse = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds_khai_thac = new DataSet();
            DataTable dt_khai_thac = new DataTable();
            DataTable dt_bk = new DataTable();
            String ma_kh = "";
            // The empty catch leaves ma_kh as "" if reading the control throws, so the query still
            // runs with a blank customer filter.
            try { ma_kh = this.ma_kh.Text.ToString(); }
            catch { }
            String ma_dt = "";
            try { ma_dt = this.ma_dt.Text.ToString(); }
            catch { }
            // Both dates go to the procedure as the integers that chuyen.CNG_SO returns from the
            // text boxes, always as the first two parameters.
            Int32 ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            Int32 ngay_c = chuyen.CNG_SO(this.ngay_c.Text);
            // If tt_phat.Value is null, ToString throws, the exception is swallowed, and the
            // default "0" is sent instead.
            String tt_phat = "0";
            try { tt_phat = this.tt_phat.Value.ToString(); }
            catch { }
            String ma_dvi = "";
            // Every checked row adds its "ma" cell and a trailing slash, so rows X and Y give
            // "X/Y/", and no checked rows give "".
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow d1 in this.ma_dvi.CheckedRows)
            {
                ma_dvi += d1.Cells["ma"].Value.ToString() + "/";
            }
            string so_hieu;
            so_hieu = this.so_hieu.Text.ToString();
            String pt_tt = "0";
            try { pt_tt = this.pt_tt.Value.ToString(); }
            catch { }
            String khtong = "0";
            // khtong is "1" only when chk_khtong is ticked; only the ninth slot of the _530
            // parameter list carries it.
            if (chk_khtong.Checked == true) khtong = "1";
            try
            {
                // The procedures bind by position, so this order (dates, customer, ma_dt, tt_phat,
                // units, so_hieu, pt_tt) must match their parameter order.
                object[] hthi_thai = { ngay_d, ngay_c, ma_kh, ma_dt, tt_phat, ma_dvi, this.so_hieu.Text.ToString(), pt_tt };
                // Only the ten session unit codes 530 through 539 take the nine-parameter _530
                // procedure; every other code gets the eight-parameter _TRAN_1 call.
                if (lse.ma_dvi == "530" || lse.ma_dvi == "531" || lse.ma_dvi == "532" || lse.ma_dvi == "533" || lse.ma_dvi == "534" || lse.ma_dvi == "535" || lse.ma_dvi == "536" || lse.ma_dvi == "537" || lse.ma_dvi == "538" || lse.ma_dvi == "539")
                {
                    object[] hthi_thai1 = { ngay_d, ngay_c, ma_kh, ma_dt, tt_phat, ma_dvi, this.so_hieu.Text.ToString(), pt_tt, khtong };
                    ds_khai_thac = dbsql.Fds_LKE(hthi_thai1, "CPN_BP_TT_BILL_DLAY_XEM_530");
                }
                else
                {
                    ds_khai_thac = dbsql.Fds_LKE(hthi_thai, "CPN_BP_TT_BILL_DLAY_XEM_TRAN_1");
                }
            }
            catch (Exception ex)
            {
                // Returning here leaves gr_tt_bill and lbltong exactly as the previous run set
                // them.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            try
            {
                // If the DataSet has no table, the indexer throws and the empty catch below skips
                // the totals, so dt_khai_thac stays the new empty table that is bound at the end.
                dt_khai_thac = ds_khai_thac.Tables[0];
                if (dt_khai_thac.Rows.Count > 0)
                {
                    // The row count is the number of bills, and "{0:0,0}" pads to two digits with
                    // group separators, so 5 prints as "05" and 1234 as "1,234" when the current
                    // culture uses commas.
                    float sl_bill = dt_khai_thac.Rows.Count;
                    // Fn_TIM_TONG's result is turned to text and parsed back to double; a result
                    // that is not numeric text throws and hides nothing, because the whole block
                    // is silently caught.
                    double cuoc_tong = double.Parse(bang.Fn_TIM_TONG(dt_khai_thac, "dthu").ToString());
                    double cod_tong = Double.Parse(bang.Fn_TIM_TONG(dt_khai_thac, "cod").ToString());
                    this.lbltong.Text = "Tổng bill: " + String.Format("{0:0,0}", sl_bill) + "   -   Tổng cước: " + String.Format("{0:0,0}", cuoc_tong) + "   -   Tổng cod: " + String.Format("{0:0,0}", cod_tong);
                    this.lbltong.Visible = true;
                }
                else
                {
                    // With zero rows the totals label is hidden rather than showing zeros.
                    this.lbltong.Visible = false;
                }
            }
            catch { }
            { // Xem
                // dt_khai_thac is passed by ref, so the table bound on the next line is whatever
                // P_BO_COT leaves in the variable, shaped by this column list and the flag 1.
                bang.P_BO_COT(ref dt_khai_thac, "stt,ngay_ht,so_hieu,ma_kh,phong,loai_bp,kluong,tinh,ten_nnhan,dien_thoai,dchi,vung_sau,ghi_chu,trang_thai,ngay_nhan,nguoi_nhan,gio_nhan,ngay_nkho,gio_nkho,nsd_nkho,ngay_bta_xn,ten_bc,cod,dthu,pt_tt,tgian_phat,bta_phat,huyen,quan_huyen,phuong_xa", 1);
                gr_tt_bill.DataSource = dt_khai_thac;
                gr_tt_bill.Visible = true;
            }
        }


        /// <summary>
        /// Runs the same query as tinh_hinh_bill_ctiet_xem, then exports the rows to an Excel
        /// template when b_kieu_in is "E" and opens a BC_KT report viewer otherwise.
        /// </summary>
        private void tinh_hinh_bill_ctiet_excel(string b_kieu_in)
        {
            se.se_nsd lse = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataSet ds_khai_thac = new DataSet();
            DataTable dt_khai_thac = new DataTable();
            DataTable dt_bk = new DataTable();
            String ma_kh = "";
            try { ma_kh = this.ma_kh.Text.ToString(); }
            catch { }
            String ma_dt = "";
            try { ma_dt = this.ma_dt.Text.ToString(); }
            catch { }
            Int32 ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            Int32 ngay_c = chuyen.CNG_SO(this.ngay_c.Text);
            String tt_phat = "0";
            try { tt_phat = this.tt_phat.Value.ToString(); }
            catch { }
            String ma_dvi = "";
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow d1 in this.ma_dvi.CheckedRows)
            {
                ma_dvi += d1.Cells["ma"].Value.ToString() + "/";
            }
            string so_hieu;
            so_hieu = this.so_hieu.Text.ToString();
            String pt_tt = "0";
            try { pt_tt = this.pt_tt.Value.ToString(); }
            catch { }
            String khtong = "0";
            if (chk_khtong.Checked == true) khtong = "1";
            // Unlike the view method, query errors are swallowed here; ds_khai_thac then stays an
            // empty DataSet, Tables[0] throws below, and that catch shows the "Lỗi" message.
            try
            {
                object[] hthi_thai = { ngay_d, ngay_c, ma_kh, ma_dt, tt_phat, ma_dvi, this.so_hieu.Text.ToString(), pt_tt };
                if (lse.ma_dvi == "530" || lse.ma_dvi == "531" || lse.ma_dvi == "532" || lse.ma_dvi == "533" || lse.ma_dvi == "534" || lse.ma_dvi == "535" || lse.ma_dvi == "536" || lse.ma_dvi == "537" || lse.ma_dvi == "538" || lse.ma_dvi == "539")
                {
                    object[] hthi_thai1 = { ngay_d, ngay_c, ma_kh, ma_dt, tt_phat, ma_dvi, this.so_hieu.Text.ToString(), pt_tt, khtong };
                    ds_khai_thac = dbsql.Fds_LKE(hthi_thai1, "CPN_BP_TT_BILL_DLAY_XEM_530");
                }
                else
                {
                    ds_khai_thac = dbsql.Fds_LKE(hthi_thai, "CPN_BP_TT_BILL_DLAY_XEM_TRAN_1");
                }
            }
            catch { }
            {// In
                try
                {
                    dt_khai_thac = ds_khai_thac.Tables[0];
                    // An empty result stops with a message, so no file is written and no viewer is
                    // opened.
                    if (dt_khai_thac.Rows.Count == 0)
                    {
                        MessageBox.Show("Không có số liệu");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi: " + ex.Message);
                    return;
                }
                // A copy is needed because dt_khai_thac already belongs to ds_khai_thac, and a
                // DataTable can sit in only one DataSet; adding it to ds1 directly would throw
                // ArgumentException.
                dt_bk = dt_khai_thac.Copy();
                dt_bk.TableName = "BK";
                ds1.Tables.Add(dt_bk);
                DataTable dt = new DataTable();
                // "CH" is the single header row, holding the date texts as the user typed them
                // rather than the converted integers.
                dt.TableName = "CH";
                dt.Columns.Add("ngay_d", typeof(string));
                dt.Columns.Add("ngay_c", typeof(string));
                dt.Rows.Add();
                dt.Rows[0]["ngay_d"] = this.ngay_d.Text;
                dt.Rows[0]["ngay_c"] = this.ngay_c.Text;
                ds1.Tables.Add(dt);
                // The default template name is kept whenever the PBP_KIEU_BC lookup throws or
                // returns no row; otherwise its ten_bc value replaces it.
                string loai_bc = "tinh_trang_bill_dlay";
                try
                {
                  DataTable dt2x = dbsql.Fdt_LKE("tinh_trang_bill_dlay", "PBP_KIEU_BC");//KIỂU BÁO CÁO
                  loai_bc = dt2x.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                string b_file = "";
                // Only "E" exports to Excel; any other kind opens BC_KT with the same base name
                // plus ".rpt".
                if (b_kieu_in == "E")
                {
                    try
                    {
                        float dong = 0;
                        float cot = 0;
                        // The parses share one try, so if ten_db is "3" and ten_dbo is not
                        // numeric, dong is 3 and cot stays 0.
                        try { dong = float.Parse(lse.ten_db); cot = float.Parse(lse.ten_dbo); }
                        catch { }
                        // Errors raised by the export are shown as a plain message and do not stop
                        // the form.
                        c_excelmau.InputExcel(ds1, loai_bc + ".xml", "output/", ref b_file, lse.ten_sv, dong, cot, 0f, 0f);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT frm = new BC_KT(ds1, loai_bc + ".rpt", "");
                    frm.Show();
                }
            }
        }

        /// <summary>
        /// Fetches the CPN_KNAI_CT detail for the date range, tt_knai and customer, numbers the
        /// rows, and exports them or shows them in a viewer; nothing here catches errors from the
        /// query.
        /// </summary>
        private void knai_ct(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_khai_thac = new DataSet();
            DataTable dt_khai_thac = new DataTable();
            DataTable dt_bk = new DataTable();
            int tt_knai = 0;
            // A null or non-integer tt_knai value leaves the status at 0.
            try { tt_knai = int.Parse(this.tt_knai.Value.ToString()); }
            catch { }
            String ma_kh = "0";
            // The customer is read from Value, not Text, and falls back to "0" rather than "" when
            // Value is null.
            try { ma_kh = this.ma_kh.Value.ToString(); }
            catch { }
            // Five positional parameters: dates, tt_knai, an empty fourth argument and the
            // customer.
            object[] hthi_thai = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), tt_knai, "", ma_kh };
            ds_khai_thac = dbsql.Fds_LKE(hthi_thai, "CPN_KNAI_CT");
            dt_khai_thac = ds_khai_thac.Tables[0];
            {// In
                dt_bk = dt_khai_thac.Copy();
                dt_bk.TableName = "BK";
                // Column 0 of every row is overwritten with its 1-based position, so three rows
                // get 1, 2 and 3 whatever the procedure put there.
                for (int t = 1; t <= dt_bk.Rows.Count; t++) dt_bk.Rows[t - 1][0] = t;
                ds.Tables.Add(dt_bk);
                DataTable dt = new DataTable();
                dt.Columns.Add("ngay_d", typeof(string));
                dt.Columns.Add("ngay_c", typeof(string));
                dt.Columns.Add("buu_dien", typeof(string));
                dt.Rows.Add();
                // The session is read here only to put the unit name ten_dvi into the header's
                // buu_dien column.
                se.se_nsd lse = se.Fse_KTRA();
                dt.Rows[0][0] = this.ngay_d.Text;
                dt.Rows[0][1] = this.ngay_c.Text;
                dt.Rows[0][2] = lse.ten_dvi;
                // AcceptChanges marks the added header row as unchanged before the table is handed
                // on.
                dt.AcceptChanges();
                dt.TableName = "CH";
                ds.Tables.Add(dt);
                string loai_bc = "KNAI_CT";
                string b_file = "";
                if (b_kieu_in == "E")
                {
                    try
                    {
                        // The PBP_KIEU_BC lookup runs only on the Excel path; the viewer path
                        // below always opens tien_do_bao_phat_dtac.rpt.
                        DataTable dt2x = dbsql.Fdt_LKE("KNAI_CT", "PBP_KIEU_BC");//KIỂU BÁO CÁO
                        loai_bc = dt2x.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    try
                    {
                        float dong = 0;
                        float cot = 0;
                        try { dong = float.Parse(lse.ten_db); cot = float.Parse(lse.ten_dbo); }
                        catch { }
                        c_excelmau.InputExcel(ds, loai_bc + ".xml", "output/", ref b_file, lse.ten_sv, dong, cot, 0f, 0f);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT frm = new BC_KT(ds, "tien_do_bao_phat_dtac.rpt", "");
                    frm.Show();
                }
            }
        }




        /// <summary>
        /// The empty string passed to chon_bc is the same kind value that the dispatchers in this
        /// class treat as on-screen viewing.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            chon_bc("");
        }
        /// <summary>
        /// An empty kind goes to the grid view; any other kind goes to the export method, which
        /// itself treats only "E" as Excel and everything else as the BC_KT viewer.
        /// </summary>
        private void sl_khai_thac_th(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_th_xem("");
            }
            else sl_khai_thac_th_excel(b_kieu);
        }
        /// <summary>
        /// Runs CPN_TKE_SL_KTHAC_TH with just the two dates and binds the result to gr_sl_tong_hop.
        /// </summary>
        private void sl_khai_thac_th_xem(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_khai_thac = new DataSet();
            DataTable dt_khai_thac = new DataTable();
            DataTable dt_bk = new DataTable();
            object[] hthi_thai = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text) };
            ds_khai_thac = dbsql.Fds_LKE(hthi_thai, "CPN_TKE_SL_KTHAC_TH");
            dt_khai_thac = ds_khai_thac.Tables[0];
            {// Xem
                // The stt column is bound as the procedure returned it; this view does not
                // renumber rows.
                bang.P_BO_COT(ref dt_khai_thac, "stt,ngay_ht,dvi_den,sl_den,sl_di,sl_ton,sl_bao_phat,sl_bao_phat_ton", 1);
                gr_sl_tong_hop.DataSource = dt_khai_thac;
            }
        }
        /// <summary>
        /// Exports the same summary; the template name is fixed at sl_khai_thac_th with no
        /// PBP_KIEU_BC lookup, and the viewer path opens tien_do_bao_phat_dtac.rpt.
        /// </summary>
        private void sl_khai_thac_th_excel(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_khai_thac = new DataSet();
            DataTable dt_khai_thac = new DataTable();
            DataTable dt_bk = new DataTable();
            object[] hthi_thai = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text) };
            ds_khai_thac = dbsql.Fds_LKE(hthi_thai, "CPN_TKE_SL_KTHAC_TH");
            dt_khai_thac = ds_khai_thac.Tables[0];
            {// In
                dt_bk = dt_khai_thac.Copy();
                dt_bk.TableName = "BK";
                // Rows are renumbered in the copy only, so the source table keeps the procedure's
                // first column.
                for (int t = 1; t <= dt_bk.Rows.Count; t++) dt_bk.Rows[t - 1][0] = t;
                ds.Tables.Add(dt_bk);
                DataTable dt = new DataTable();
                dt.Columns.Add("ngay_d", typeof(string));
                dt.Columns.Add("ngay_c", typeof(string));
                dt.Columns.Add("buu_dien", typeof(string));
                dt.Rows.Add();
                se.se_nsd lse = se.Fse_KTRA();
                dt.Rows[0][0] = this.ngay_d.Text;
                dt.Rows[0][1] = this.ngay_c.Text;
                dt.Rows[0][2] = lse.ten_dvi;
                dt.AcceptChanges();
                dt.TableName = "CH";
                ds.Tables.Add(dt);
                string loai_bc = "sl_khai_thac_th";
                string b_file = "";
                if (b_kieu_in == "E")
                {
                    try
                    {
                        float dong = 0;
                        float cot = 0;
                        try { dong = float.Parse(lse.ten_db); cot = float.Parse(lse.ten_dbo); }
                        catch { }
                        c_excelmau.InputExcel(ds, loai_bc + ".xml", "output/", ref b_file, lse.ten_sv, dong, cot, 0f, 0f);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT frm = new BC_KT(ds, "tien_do_bao_phat_dtac.rpt", "");
                    frm.Show();
                }
            }
        }
        private void sl_khai_thac_di_th(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_di_th_xem("");
            }
            else sl_khai_thac_di_th_excel(b_kieu);
        }
        /// <summary>
        /// Runs the outgoing summary with an empty third parameter, numbers the rows, and picks the
        /// grid by the session unit code.
        /// </summary>
        private void sl_khai_thac_di_th_xem(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_khai_thac = new DataSet();
            DataTable dt_khai_thac = new DataTable();
            DataTable dt_bk = new DataTable();
            object[] hthi_thai = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), "" };
            ds_khai_thac = dbsql.Fds_LKE(hthi_thai, "CPN_KTHAC_DI_TDO_PHAT_TH");
            dt_khai_thac = ds_khai_thac.Tables[0];
            // Numbering is written into the fetched table itself before binding, starting at 1.
            for (int t = 0; t < dt_khai_thac.Rows.Count; t++)
            {
                dt_khai_thac.Rows[t][0] = t + 1;
            }
            se.se_nsd lse = se.Fse_KTRA();
            // Only codes 530 and 531 get the wider layout (chuyen_hoan, hoa_toc, tren_2kg) and
            // gr_sl_di_th_530; this check is narrower than the 530 to 539 checks used for the bill
            // and detail queries.
            if (lse.ma_dvi == "530" || lse.ma_dvi == "531")
            {
                {// Xem
                    bang.P_BO_COT(ref dt_khai_thac, "stt,ten,sl_tong,sl_nhap,sl_cnhap,ty_le,chuyen_hoan,hoa_toc,tren_2kg", 1);
                    gr_sl_di_th_530.DataSource = dt_khai_thac;
                }
            }
            else
            {
                {// Xem
                    bang.P_BO_COT(ref dt_khai_thac, "stt,ten,sl_tong,sl_nhap,sl_cnhap,ty_le", 1);
                    gr_sl_di_th.DataSource = dt_khai_thac;
                }
            }
        }

        /// <summary>
        /// Exports the outgoing summary, adding to the header a percentage ty_le computed from the
        /// detail totals.
        /// </summary>
        private void sl_khai_thac_di_th_excel(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_khai_thac = new DataSet();
            DataTable dt_khai_thac = new DataTable();
            DataTable dt_bk = new DataTable();
            object[] hthi_thai = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), "" };
            ds_khai_thac = dbsql.Fds_LKE(hthi_thai, "CPN_KTHAC_DI_TDO_PHAT_TH");
            dt_khai_thac = ds_khai_thac.Tables[0];
            {// In
                dt_bk = dt_khai_thac.Copy();
                for (int t = 1; t <= dt_bk.Rows.Count; t++) dt_bk.Rows[t - 1][0] = t;
                dt_bk.TableName = "BK";
                ds.Tables.Add(dt_bk);
                DataTable dt = new DataTable();
                dt.Columns.Add("ngay_d", typeof(string));
                dt.Columns.Add("ngay_c", typeof(string));
                dt.Columns.Add("ten_kh", typeof(string));
                dt.Columns.Add("ten_cty", typeof(string));
                dt.Columns.Add("ty_le", typeof(string));
                dt.Rows.Add();
                se.se_nsd lse = se.Fse_KTRA();
                dt.Rows[0][0] = this.ngay_d.Text;
                dt.Rows[0][1] = this.ngay_c.Text;
                // ten_kh is always blank in this header.
                dt.Rows[0][2] = "";
                dt.Rows[0][3] = lse.ten_dvi;
                // Worked ratio: sl_nhap summing to 45 against sl_tong summing to 60 gives 75; 2 of
                // 3 gives 66.67, which rounds to 67.
                double tong_phat = bang.Fn_TIM_TONG(dt_bk, "sl_nhap");
                double tong_bao = bang.Fn_TIM_TONG(dt_bk, "sl_tong");
                // The zero check writes "0" because double division by zero does not throw but
                // gives NaN (0/0) or Infinity, which would reach the header as text; Math.Round
                // rounds halves to even, so 12.5 becomes 12.
                dt.Rows[0][4] = (tong_bao == 0) ? "0" : (Math.Round((tong_phat * 100 / tong_bao))).ToString();
                dt.AcceptChanges();
                dt.TableName = "CH";
                ds.Tables.Add(dt);
                string loai_bc = "tien_do_bao_phat_dtac_th";
                string b_file = "";
                if (b_kieu_in == "E")
                {
                    try
                    {
                        // A failed lookup keeps tien_do_bao_phat_dtac_th, which then names both
                        // the .xml and the .rpt.
                        DataTable dt2x = dbsql.Fdt_LKE("tien_do_bao_phat_dtac_th", "PBP_KIEU_BC");//KIỂU BÁO CÁO
                        loai_bc = dt2x.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    try
                    {
                        float dong = 0;
                        float cot = 0;
                        try { dong = float.Parse(lse.ten_db); cot = float.Parse(lse.ten_dbo); }
                        catch { }
                        c_excelmau.InputExcel(ds, loai_bc + ".xml", "output/", ref b_file, lse.ten_sv, dong, cot, 0f, 0f);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT frm = new BC_KT(ds, loai_bc + ".rpt", "");
                    frm.Show();
                }
            }
        }
        private void sl_khai_thac_den_th(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_den_th_xem("");
            }
            else sl_khai_thac_den_th_excel(b_kieu);
        }
        /// <summary>
        /// Same shape as the outgoing view but runs CPN_KTHAC_DEN_TDO_PHAT_TH, always uses the
        /// six-column list, and binds gr_sl_di_th, so it replaces whatever the outgoing view last
        /// showed there.
        /// </summary>
        private void sl_khai_thac_den_th_xem(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_khai_thac = new DataSet();
            DataTable dt_khai_thac = new DataTable();
            DataTable dt_bk = new DataTable();
            object[] hthi_thai = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), "" };
            ds_khai_thac = dbsql.Fds_LKE(hthi_thai, "CPN_KTHAC_DEN_TDO_PHAT_TH");
            dt_khai_thac = ds_khai_thac.Tables[0];
            for (int t = 0; t < dt_khai_thac.Rows.Count; t++)
            {
                dt_khai_thac.Rows[t][0] = t + 1;
            }
            {// Xem
                bang.P_BO_COT(ref dt_khai_thac, "stt,ten,sl_tong,sl_nhap,sl_cnhap,ty_le", 1);
                gr_sl_di_th.DataSource = dt_khai_thac;
            }
        }

        /// <summary>
        /// Incoming export with the same header and ty_le rule as the outgoing one; it does no
        /// PBP_KIEU_BC lookup, so the fixed tien_do_bao_phat_dtac_th name is always used.
        /// </summary>
        private void sl_khai_thac_den_th_excel(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_khai_thac = new DataSet();
            DataTable dt_khai_thac = new DataTable();
            DataTable dt_bk = new DataTable();
            object[] hthi_thai = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), "" };
            ds_khai_thac = dbsql.Fds_LKE(hthi_thai, "CPN_KTHAC_DEN_TDO_PHAT_TH");
            dt_khai_thac = ds_khai_thac.Tables[0];
            {// In
                dt_bk = dt_khai_thac.Copy();
                for (int t = 1; t <= dt_bk.Rows.Count; t++) dt_bk.Rows[t - 1][0] = t;
                dt_bk.TableName = "BK";
                ds.Tables.Add(dt_bk);
                DataTable dt = new DataTable();
                dt.Columns.Add("ngay_d", typeof(string));
                dt.Columns.Add("ngay_c", typeof(string));
                dt.Columns.Add("ten_kh", typeof(string));
                dt.Columns.Add("ten_cty", typeof(string));
                dt.Columns.Add("ty_le", typeof(string));
                dt.Rows.Add();
                se.se_nsd lse = se.Fse_KTRA();
                dt.Rows[0][0] = this.ngay_d.Text;
                dt.Rows[0][1] = this.ngay_c.Text;
                dt.Rows[0][2] = "";
                dt.Rows[0][3] = lse.ten_dvi;
                double tong_phat = bang.Fn_TIM_TONG(dt_bk, "sl_nhap");
                double tong_bao = bang.Fn_TIM_TONG(dt_bk, "sl_tong");
                // As in the outgoing export, a zero sl_tong total yields "0" instead of a
                // division.
                dt.Rows[0][4] = (tong_bao == 0) ? "0" : (Math.Round((tong_phat * 100 / tong_bao))).ToString();
                dt.AcceptChanges();
                dt.TableName = "CH";
                ds.Tables.Add(dt);
                string loai_bc = "tien_do_bao_phat_dtac_th";
                string b_file = "";
                if (b_kieu_in == "E")
                {
                    try
                    {
                        float dong = 0;
                        float cot = 0;
                        try { dong = float.Parse(lse.ten_db); cot = float.Parse(lse.ten_dbo); }
                        catch { }
                        c_excelmau.InputExcel(ds, loai_bc + ".xml", "output/", ref b_file, lse.ten_sv, dong, cot, 0f, 0f);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT frm = new BC_KT(ds, loai_bc + ".rpt", "");
                    frm.Show();
                }
            }
        }
        private void sl_khai_thac_di_ct(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_di_ct_xem("");
            }
            else sl_khai_thac_di_ct_excel(b_kieu);
        }

        /// <summary>
        /// Exports the outgoing detail list filtered by ma_dt, customer and tt_phat, with header
        /// totals, a configurable template name and an optional template suffix.
        /// </summary>
        private void sl_khai_thac_di_ct_excel(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_khai_thac = new DataSet();
            DataTable dt_khai_thac = new DataTable();
            DataTable dt_bk = new DataTable();
            se.se_nsd lse = se.Fse_KTRA();
            String ma_dt = "";
            // These three filters read Value and default to "" when it is null, unlike
            // tinh_hinh_bill_ctiet_xem, which reads Text for ma_kh and ma_dt.
            try { ma_dt = this.ma_dt.Value.ToString(); }
            catch { }
            String ma_kh = "";
            try { ma_kh = this.ma_kh.Value.ToString(); }
            catch { }
            String tt_phat = "";
            try { tt_phat = this.tt_phat.Value.ToString(); }
            catch { }
            String khtong = "0";
            if (chk_khtong.Checked == true) khtong = "1";

            object[] hthi_thai = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), ma_dt, ma_kh, tt_phat };
            // Units 530 through 539 get the six-parameter _530 procedure with khtong last; the
            // others get five parameters.
            if (lse.ma_dvi == "530" || lse.ma_dvi == "531" || lse.ma_dvi == "532" || lse.ma_dvi == "533" || lse.ma_dvi == "534" || lse.ma_dvi == "535" || lse.ma_dvi == "536" || lse.ma_dvi == "537" || lse.ma_dvi == "538" || lse.ma_dvi == "539")
            {
                object[] hthi_thai1 = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), ma_dt, ma_kh, tt_phat, khtong };
                ds_khai_thac = dbsql.Fds_LKE(hthi_thai1, "CPN_KTHAC_DI_TDO_PHAT_CT_530");
            }
            else
            {
                ds_khai_thac = dbsql.Fds_LKE(hthi_thai, "CPN_KTHAC_DI_TDO_PHAT_CT_1");
            }

            dt_khai_thac = ds_khai_thac.Tables[0];
            {// In
                dt_bk = dt_khai_thac.Copy();
                dt_bk.TableName = "BK";
                for (int t = 1; t <= dt_bk.Rows.Count; t++) dt_bk.Rows[t - 1][0] = t;
                ds.Tables.Add(dt_bk);
                DataTable dt = new DataTable();
                dt.Columns.Add("ngay_d", typeof(string));
                dt.Columns.Add("ngay_c", typeof(string));
                dt.Columns.Add("buu_dien", typeof(string));
                dt.Columns.Add("ten_cty", typeof(string));
                dt.Columns.Add("tong_sl", typeof(string));
                dt.Columns.Add("tong_dchi", typeof(string));
                dt.Rows.Add();
                dt.Rows[0][0] = this.ngay_d.Text;
                dt.Rows[0][1] = this.ngay_c.Text;
                // The buu_dien header column receives the ma_dt filter value, not the unit name;
                // the unit name goes into ten_cty.
                dt.Rows[0][2] = ma_dt;
                dt.Rows[0][3] = lse.ten_dvi;
                // tong_sl is simply the number of detail rows.
                dt.Rows[0][4] = dt_bk.Rows.Count;
                try
                {
                    // tong_dchi is taken from the first detail row; with no rows or no such column
                    // the catch leaves it "".
                    dt.Rows[0][5] = dt_bk.Rows[0]["tong_dchi"].ToString();
                }
                catch
                {

                    dt.Rows[0][5] = "";
                }
                dt.AcceptChanges();
                dt.TableName = "CH";
                ds.Tables.Add(dt);
                string loai_bc = "tke_kthac_di_ct";
                try
                {
                    // The lookup key is upper case here while the default name is lower case;
                    // either way a failed lookup keeps tke_kthac_di_ct.
                    DataTable dt2x = dbsql.Fdt_LKE("TKE_KTHAC_DI_CT", "PBP_KIEU_BC");//KIỂU BÁO CÁO
                    loai_bc = dt2x.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                try
                {
                    // A non-empty dr_mau value is appended with an underscore, so mau "2" turns
                    // tke_kthac_di_ct into tke_kthac_di_ct_2.xml; a null Value throws, is caught,
                    // and adds no suffix.
                    string mau_tha = this.dr_mau.Value.ToString();
                    if (mau_tha != "")
                    {
                        loai_bc = loai_bc + "_" + mau_tha;

                    }
                }
                catch { }
                string b_file = "";
                if (b_kieu_in == "E")
                {
                    try
                    {
                        float dong = 0;
                        float cot = 0;
                        try { dong = float.Parse(lse.ten_db); cot = float.Parse(lse.ten_dbo); }
                        catch { }
                        c_excelmau.InputExcel(ds, loai_bc + ".xml", "output/", ref b_file, lse.ten_sv, dong, cot, 0f, 0f);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // The viewer path ignores loai_bc and the suffix and always opens
                    // tien_do_bao_phat_dtac.rpt.
                    BC_KT frm = new BC_KT(ds, "tien_do_bao_phat_dtac.rpt", "");
                    frm.Show();
                }
            }
        }
        /// <summary>
        /// View counterpart of sl_khai_thac_di_ct_excel: same filters and procedure choice, then it
        /// numbers the rows, converts dates and binds gr_xem.
        /// </summary>
        private void sl_khai_thac_di_ct_xem(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet ds_khai_thac = new DataSet();
            DataTable dt_khai_thac = new DataTable();
            DataTable dt_bk = new DataTable();
            se.se_nsd lse = se.Fse_KTRA();
            String ma_dt = "";
            try { ma_dt = this.ma_dt.Value.ToString(); }
            catch { }
            String ma_kh = "";
            try { ma_kh = this.ma_kh.Value.ToString(); }
            catch { }
            String tt_phat = "";
            try { tt_phat = this.tt_phat.Value.ToString(); }
            catch { }
            String khtong = "0";
            if (chk_khtong.Checked == true) khtong = "1";

            object[] hthi_thai = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), ma_dt, ma_kh, tt_phat };
            if (lse.ma_dvi == "530" || lse.ma_dvi == "531" || lse.ma_dvi == "532" || lse.ma_dvi == "533" || lse.ma_dvi == "534" || lse.ma_dvi == "535" || lse.ma_dvi == "536" || lse.ma_dvi == "537" || lse.ma_dvi == "538" || lse.ma_dvi == "539")
            {
                object[] hthi_thai1 = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), ma_dt, ma_kh, tt_phat, khtong };
                ds_khai_thac = dbsql.Fds_LKE(hthi_thai1, "CPN_KTHAC_DI_TDO_PHAT_CT_530");
            }
            else
            {
                ds_khai_thac = dbsql.Fds_LKE(hthi_thai, "CPN_KTHAC_DI_TDO_PHAT_CT_1");
            }
            dt_khai_thac = ds_khai_thac.Tables[0];
            for (int t = 0; t < dt_khai_thac.Rows.Count; t++)
            {
                // stt is written as a string, so the column must accept text.
                dt_khai_thac.Rows[t]["stt"] = (t + 1).ToString();
                // Only ngay_ht values without "/" are passed to chuyen.CSO_CNG, so values that
                // already contain a slash are left as they are and are not converted twice.
                if (!dt_khai_thac.Rows[t]["ngay_ht"].ToString().Contains("/"))
                {
                    dt_khai_thac.Rows[t]["ngay_ht"] = chuyen.CSO_CNG(dt_khai_thac.Rows[t]["ngay_ht"].ToString());
                }                
            }
            {// Xem
                // As elsewhere, the table bound next is whatever bang.P_BO_COT leaves in the ref
                // variable for this column list.
                bang.P_BO_COT(ref dt_khai_thac, "stt,ngay_ht,so_hieu,nguoi_nhan,ngay_nhan,gio_nhan,dchi_ct,tinh,bill_dtac,ghi_chu,ma_kh,kluong,ngay_kt_di,dtac,ly_do,tt_phat,cod,dt_gui,loai_bp,ngay_kt_den,gio_kt_den", 1);
                gr_xem.DataSource = dt_khai_thac;
            }
        }
        /// <summary>
        /// Follows the same rule as the other dispatchers: an empty kind views, anything else
        /// exports.
        /// </summary>
        private void sl_khai_thac_den_ct(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_den_ct_xem("");
            }
            else sl_khai_thac_den_ct_excel(b_kieu);
        }
    }
}
