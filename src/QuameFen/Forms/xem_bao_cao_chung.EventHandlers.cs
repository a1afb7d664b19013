/// <summary>
/// - Class xem báo cáo
/// </summary>
using System;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {
        #region Hàm sự kiện
       
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            // An empty grid sends nothing and shows no message. Otherwise every row becomes one
            // sochuyen element inside a single chuyenthu root. Two rows give "<chuyenthu>
            // <sochuyen>…</sochuyen> <sochuyen>…</sochuyen></chuyenthu>".
            string sXml = "";
            if (gr_bc37.Rows.Count > 0)
            {
                sXml += "<chuyenthu>";
                // Cells 1 to 8 map by position to tinh through ghi_chu, and cell 0 is skipped.
                // Reordering the grid's columns changes which value lands in which element.
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    // Each value goes through xml_val, so a cell holding "A&B" is written as
                    // "A&amp;B" and cannot break the document's structure.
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
                // The whole XML string is the only element of the argument array handed to Fdt_LKE
                // with the procedure name.
                object[] arr = new object[] {sXml};
                try
                {
                    System.Data.DataTable dtKq = dbsql.Fdt_LKE(arr, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // Success is reported only when the first cell of the first result row reads
                    // "1". Any other value shows a failure message. An empty result throws at
                    // Rows[0], and the surrounding catch shows the failure message.
                    if (dtKq.Rows[0][0].ToString() == "1")
                    {
                        System.Windows.Forms.MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Cập nhật BC37 không thành công!");
                    }
                }catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Cập nhật BC37 không thành công!\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string. SecurityElement.Escape then replaces
        /// &lt;, &gt;, &amp;, quote and apostrophe with XML entities, so values are safe to place
        /// between tags.
        /// </summary>
        private static string xml_val(object value)
        {
            return System.Security.SecurityElement.Escape(Convert.ToString(value));
        }

        private void ma_kh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F1 opens the lookup form that matches ten_bao_cao. bd3_kh and bd3_doitac share the
            // BP_MA_CN_KH form, and other report names open nothing.
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                if (ten_bao_cao == "bd3_kh" || ten_bao_cao =="bd3_doitac")
                {
                    // The form returned by form2.Ff_MO is reused when it is not null; otherwise a
                    // new one is created. Setting Owner to this keeps the lookup in front of this
                    // screen.
                    BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f == null) f = new BP_MA_CN_KH();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh f = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (f == null) f = new BP_ma_tinh();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }
            }
            // Enter checks the typed code against the database. An empty result shows a message
            // and puts focus back in ma_kh so the code can be corrected.
            if (e.KeyCode == System.Windows.Forms.Keys.Return) 
            {
                if (ten_bao_cao == "bd3_kh")
                {
                    object[] arr = new object[] { ma_kh.Text };
                    System.Data.DataTable dtKq = dbsql.Fdt_LKE(arr, "CPN_MA_KH_TEN");
                    if (dtKq.Rows.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Mã khách hàng chưa khai báo");
                        ma_kh.Focus();
                    }
                    else
                    {
                    }
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    System.Data.DataTable dtKq = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_TINH_MA_BCHINH");
                    if (dtKq.Rows.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Mã tỉnh chưa khai báo");
                        ma_kh.Focus();
                    }
                    else
                    {
                    }
                }
                else
                {
                    
                }
            }           
        }

        /// <summary>
        /// Every change in ret_ma_kh is copied straight into ma_kh, so the two always show the same
        /// text.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_kh.Text = ret_ma_kh.Text;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // The export is handed to chon_bc with "E".
            chon_bc("E");
        }


        #endregion

        /// <summary>
        /// Unlike ma_kh_KeyDown, this handler ignores ten_bao_cao and always opens the BP_MA_CN_KH
        /// lookup on F1.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (f == null) f = new BP_MA_CN_KH();
                f.Owner = this;
                f.Show();
                f.Activate();
            }
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On leaving, the typed text is replaced by the "ma" cell of the selected row. For
        /// example, "abc" becomes "KH01" if that row is selected. With no selected row, SelectedRow
        /// is null, the exception is caught, and the typed text stays.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text.Trim() != "")
            {
                try
                {
                    ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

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
        /// Rebinds ma_dt according to loai_dt: "K" uses customer data, "C" uses b_dt_cbo, and "D"
        /// uses unit data plus trimmed customer rows. Any other value leaves the current binding in
        /// place.
        /// </summary>
        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            if (loai_dt.Text == "K")
            {
                // Copy makes the ref edits below work on a private table, so se.b_dt_ma_kh itself
                // is left unchanged.
                System.Data.DataTable dt = se.b_dt_ma_kh.Copy();
                // When nsd.ma_dvi equals "370", the column list keeps ten_tat and drops ten, and
                // ten_tat is passed to P_DOI_VTRI. Any other unit keeps ten and drops ten_tat.
                if (nsd.ma_dvi == "370")
                {
                    bang.P_BO_HANG(ref dt,"loai","2");
                    bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten","cong_no" });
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
                // No Copy is taken here, so dt refers to the shared se.b_dt_cbo. Whatever
                // P_DOI_VTRI changes in place is seen by every other user of that table.
                System.Data.DataTable dt = se.b_dt_cbo;
                bang.P_DOI_VTRI(ref dt, "ma", "ten");
                ma_dt.DataSource = dt;
            }
            else if (loai_dt.Text == "D")
            {
                System.Data.DataTable dt = se.b_dt_dvi.Copy();
                bang.P_DOI_VTRI(ref dt, "ma", "ten");
                // The customer rows are copied before P_BO_HANG runs with loai values 1 and 3, and
                // P_BO_COT runs with a longer column list than in the K branch.
                System.Data.DataTable dt_kh = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt_kh, "loai", "1");
                bang.P_BO_HANG(ref dt_kh, "loai", "3");
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "di_dong", "dien_thoai", "email", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giao_nhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_tat", "ten_e", "cong_no", "dchi_lh", "giaonhan","mat_khau" });
                // dt_kh is passed to P_THEM_HANG together with dt, and only dt is bound. Whatever
                // P_THEM_HANG carries over from dt_kh therefore appears in the list.
                bang.P_THEM_HANG(ref dt, dt_kh);
                ma_dt.DataSource = dt;
            }
        }

        /// <summary>
        /// Same rule as ma_kh_Leave: a non-blank entry is replaced by the selected row's "ma" cell,
        /// or kept when no row is selected.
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
                    // Both Text and ten receive the selected row's "ma" cell. If there is no
                    // selection, neither is changed.
                    ma_cbo.Text = ma_cbo.SelectedRow.Cells["ma"].Text;
                    ma_cbo.ten = ma_cbo.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        private void lbl16_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same replace-with-"ma" rule as the other Leave handlers, applied to ma_kh_moi.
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

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are disposed only on an
            // explicit dispose, not from the finalizer, before the base form releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
