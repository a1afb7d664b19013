/*
 * Event handlers of the report form. The BC 37 buttons load one day's hand-over rows into gr_bc37
 * and send the edited rows back as one escaped XML string. loai_dt rebinds the ma_dt list from
 * copies of session tables, and the code boxes swap typed text for the selected row's code on
 * Leave. bao_cao_chung runs a period report procedure, numbers its rows and opens BC_KT. Every
 * database call goes through dbsql.Fdt_LKE with a parameter array and a procedure name, and errors
 * appear as message boxes.
 */
using System;
using System.Data;
using Cthuvien;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : fnhap
    {
        #region Hàm sự kiện
        private void btn_excel_Click(object sender, EventArgs e)
        {
            // Only forwards the choice code "E"; all the work happens in chon_bc.
            chon_bc("E");
        }
        /// <summary>
        /// Saves the BC 37 grid: every row becomes one sochuyen element of one chuyenthu document.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string sXml = "";
            // An empty grid sends nothing and shows no message.
            if (gr_bc37.Rows.Count > 0)
            {
                sXml += "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    // Cells 1 to 8 map by position, not by name, to the eight child elements, and
                    // cell 0 is never sent, so reordering grid columns changes what is saved.
                    sXml += " <sochuyen>" +
                                 "<tinh>" + xml_val(gr_bc37.Rows[i].Cells[1].Value) + "</tinh>" +
                                 "<ten_dvi>" + xml_val(gr_bc37.Rows[i].Cells[2].Value) + "</ten_dvi>" +
                                 "<ngay_ht>" + xml_val(gr_bc37.Rows[i].Cells[3].Value) + "</ngay_ht>" +
                                 "<chuyen_thu>" + xml_val(gr_bc37.Rows[i].Cells[4].Value) + "</chuyen_thu>" +
                                 "<tui_so>" + xml_val(gr_bc37.Rows[i].Cells[5].Value) + "</tui_so>" +
                                 "<kluong>" + xml_val(gr_bc37.Rows[i].Cells[6].Value) + "</kluong>" +
                                 "<tui_f>" + xml_val(gr_bc37.Rows[i].Cells[7].Value) + "</tui_f>" +
                                 "<ghi_chu>" + xml_val(gr_bc37.Rows[i].Cells[8].Value) + "</ghi_chu>" +
                             "</sochuyen>";
                }
                sXml += "</chuyenthu>";
                // The whole XML document is the single procedure parameter.
                object[] arr = new object[] { sXml };
                try
                {
                    DataTable dtKq = dbsql.Fdt_LKE(arr, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // Success means the first cell of the first result row reads "1" and any other
                    // value is a failure; an empty result throws inside the try and ends in the
                    // failure message with the error text.
                    if (dtKq.Rows[0][0].ToString() == "1")
                    {
                        System.Windows.Forms.MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Cập nhật BC37 không thành công!");
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Cập nhật BC37 không thành công!\n" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Turns a cell value into XML-safe text: Convert.ToString gives "" for null or DBNull, and
        /// SecurityElement.Escape replaces &amp;, &lt;, &gt;, " and ', so "A&lt;B" becomes
        /// "A&amp;lt;B".
        /// </summary>
        private static string xml_val(object value)
        {
            return System.Security.SecurityElement.Escape(Convert.ToString(value));
        }
        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }
        /// <summary>
        /// Fills gr_bc37 with the bags handed over on the day for the unit typed in ma_kh ('' = all).
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                int ngay = 0;
                // An empty from-date box sends 0 instead of a converted date.
                if (ngay_d.Text != "")
                {
                    ngay = chuyen.CNG_SO(ngay_d.Text);
                }
                // The parameter order, day then unit code, must match the procedure; an empty
                // ma_kh text is passed as it is.
                object[] p_arr = { ngay, ma_kh.Text };
                DataTable bang_tk = dbsql.Fdt_LKE(p_arr, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                // Binding replaces the grid contents; on failure the old rows stay and only the
                // message shows.
                gr_bc37.DataSource = bang_tk;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // Copies every change of the hidden ret_ma_kh box into ma_kh, so setting
            // ret_ma_kh.Text from code fills the customer filter.
            ma_kh.Text = ret_ma_kh.Text;
        }
        private void lbl1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Rebinds ma_dt to the objects of the kind in loai_dt: K customers, C staff, D units and partners.
        /// </summary>
        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            // The session user is read only for its unit code, which picks the name column in the
            // K branch.
            se.se_nsd nsd = se.Fse_KTRA();
            // Only K, C and D are handled; any other text leaves ma_dt bound as before.
            if (loai_dt.Text == "K")
            {
                // Works on a copy, so trimming leaves se.b_dt_ma_kh whole for later calls.
                DataTable dt = se.b_dt_ma_kh.Copy();
                // Unit "370" keeps ten_tat and drops ten, every other unit keeps ten and drops
                // ten_tat, and P_DOI_VTRI is given ma with the kept column.
                if (nsd.ma_dvi == "370")
                {
                    bang.P_BO_HANG(ref dt, "loai", "2");
                    bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                    bang.P_DOI_VTRI(ref dt, "ma", "ten_tat");
                }
                else
                {
                    bang.P_BO_HANG(ref dt, "loai", "2");
                    bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                    bang.P_DOI_VTRI(ref dt, "ma", "ten");
                }
                ma_dt.DataSource = dt;
            }
            else if (loai_dt.Text == "C")
            {
                DataTable dt = se.b_dt_cbo;
                bang.P_DOI_VTRI(ref dt, "ma", "ten");
                ma_dt.DataSource = dt;
            }
            else if (loai_dt.Text == "D")
            {
                DataTable dt = se.b_dt_dvi.Copy();
                bang.P_DOI_VTRI(ref dt, "ma", "ten");
                // The customer copy goes through P_BO_HANG for loai "1" and "3" and loses its
                // extra columns, then is given with the unit table to P_THEM_HANG before the unit
                // table is bound.
                DataTable dt_kh = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt_kh, "loai", "1");
                bang.P_BO_HANG(ref dt_kh, "loai", "3");
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "di_dong", "dien_thoai", "email", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giao_nhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_tat", "ten_e", "cong_no", "dchi_lh", "giaonhan", "mat_khau" });
                bang.P_THEM_HANG(ref dt, dt_kh);
                ma_dt.DataSource = dt;
            }
        }
        /// <summary>
        /// On leaving a code box, a typed text is replaced by the code of the row the list selected.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            // Blank text is kept as is; when no row is selected or the list has no ma column, the
            // exception is swallowed and the typed text stays.
            if (ma_kh.Text.Trim() != "")
            {
                try
                {
                    ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }
        /// <summary>
        /// Same rule as ma_kh_Leave.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            if (ma_dtac.Text.Trim() != "")
            {
                try
                {
                    ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }
        /// <summary>
        /// Same rule as ma_kh_Leave.
        /// </summary>
        private void ma_dt_Leave(object sender, EventArgs e)
        {
            if (ma_dt.Text.Trim() != "")
            {
                try
                {
                    ma_dt.Text = ma_dt.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }
        private void ma_cbo_Leave(object sender, EventArgs e)
        {
            if (ma_cbo.Text.Trim() != "")
            {
                try
                {
                    ma_cbo.Text = ma_cbo.SelectedRow.Cells["ma"].Text;
                    // ten receives the same code as Text, not a name column.
                    ma_cbo.ten = ma_cbo.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }
        private void lbl16_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Same rule as ma_kh_Leave.
        /// </summary>
        private void ma_kh_moi_Leave(object sender, EventArgs e)
        {
            if (ma_kh_moi.Text.Trim() != "")
            {
                try
                {
                    ma_kh_moi.Text = ma_kh_moi.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }
        #endregion

        /// <summary>
        /// The reports of the codes the joined viewers (_kh, _cp, _hd, _kqkd) brought: runs the procedure over the
        /// period and the extra values, numbers the rows and shows them with the header in BC_KT under the code's layout.
        /// </summary>
        private void bao_cao_chung(string b_ten_pro, string b_ten_bc, params object[] b_them)
        {
            se.se_nsd user_info = se.Fse_KTRA();
            // Layout: [0] is the from-date and [1] the to-date, both numbers from CNG_SO, followed
            // by the extra values in order; with two extras the array has four items.
            object[] p_val = new object[2 + b_them.Length];
            p_val[0] = chuyen.CNG_SO(ngay_d.Text);
            p_val[1] = chuyen.CNG_SO(ngay_c.Text);
            b_them.CopyTo(p_val, 2);
            DataTable dt;
            try
            {
                dt = dbsql.Fdt_LKE(p_val, b_ten_pro);
            }
            catch (Exception exx)
            {
                // A failing procedure shows its message and opens no viewer.
                System.Windows.Forms.MessageBox.Show(exx.Message);
                return;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Overwrites stt with the 1-based row order, so the result must carry an stt
                // column.
                dt.Rows[i]["stt"] = i + 1;
            }
            // BK holds a copy of the numbered rows; CH holds one header row with the raw date
            // texts, the user's unit name and address, and the lbl1 caption.
            DataSet ds = new DataSet();
            DataTable dt1 = dt.Copy();
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);
            DataTable dt2 = new DataTable();
            dt2.TableName = "CH";
            dt2.Columns.Add("ngay_d", typeof(System.String));
            dt2.Columns.Add("ngay_c", typeof(System.String));
            dt2.Columns.Add("ten_cty", typeof(System.String));
            dt2.Columns.Add("dchi_cty", typeof(System.String));
            dt2.Columns.Add("loai_bc", typeof(System.String));
            dt2.Rows.Add(ngay_d.Text, ngay_c.Text, user_info.ten_dvi, user_info.dchi_dvi, lbl1.Text);
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);
            String ten_bc = b_ten_bc;
            try
            {
                // PBP_KIEU_BC maps the code to a layout name; if it fails or returns no row, the
                // code itself is the file name, so "abc" opens abc.rpt.
                DataTable dt_kt = dbsql.Fdt_LKE(b_ten_bc, "PBP_KIEU_BC");
                ten_bc = dt_kt.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            BC_KT f_the = new BC_KT(ds, ten_bc + ".rpt", "");
            f_the.Show();
        }
    }
}
