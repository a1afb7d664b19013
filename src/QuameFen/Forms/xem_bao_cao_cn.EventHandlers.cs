/*
 * Holds the event handlers for a report viewer form. One handler serialises the BC37 grid into an
 * XML document and sends it to a stored procedure. Another refills the ma_dt lookup from session
 * tables according to the letter in loai_dt. The Leave handlers swap whatever was typed in a
 * lookup for the "ma" code of its selected row.
 */
using System;
using Cthuvien;

namespace QuameFen.Forms
{
    /// <summary>The handlers its designer wires, as the sibling viewers (xem_bao_cao_chung.EventHandlers.cs) hold them.</summary>
    public partial class xem_bao_cao_cn : fnhap
    {
        private void btn_excel_Click(object sender, EventArgs e)
        {
            // Passes "E" to chon_bc, which is not defined in this file.
            chon_bc("E");
        }

        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string sXml = "";
            // An empty grid sends nothing and shows no message.
            if (gr_bc37.Rows.Count > 0)
            {
                sXml += "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    // Each row becomes one sochuyen element built from cells 1 to 8 by position,
                    // and cell 0 is never sent. Reordering the grid's columns would therefore put
                    // values under the wrong tags.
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
                // The whole XML document travels as the single parameter of the procedure call.
                object[] arr = new object[] { sXml };
                try
                {
                    System.Data.DataTable dtKq = dbsql.Fdt_LKE(arr, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // The outcome is read from the first cell of the first row, where "1" means
                    // success. An empty result table throws, and the catch below reports it as an
                    // error.
                    if (dtKq.Rows[0][0].ToString() == "1")
                    {
                        System.Windows.Forms.MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Cập nhật BC37 không thành công!");
                    }
                }
                catch (Exception ex) { System.Windows.Forms.MessageBox.Show("Lỗi: " + ex.Message); }
            }
        }

        private static string xml_val(object value)
        {
            // Convert.ToString turns null into "", and Escape replaces &, <, >, " and ' with
            // entities, so a cell "A&B" is written as "A&amp;B".
            return System.Security.SecurityElement.Escape(Convert.ToString(value));
        }

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // Copies the text into ma_kh on every change, so the two controls stay equal.
            ma_kh.Text = ret_ma_kh.Text;
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void lbl16_Click(object sender, EventArgs e)
        {
        }

        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            // The user's unit code chooses which name column the "K" list keeps.
            se.se_nsd nsd = se.Fse_KTRA();
            if (loai_dt.Text == "K")
            {
                // Copy lets the row and column removals below run without altering the shared
                // session table.
                System.Data.DataTable dt = se.b_dt_ma_kh.Copy();
                // Both branches remove the same rows. Unit "370" drops "ten" and pairs "ma" with
                // "ten_tat", while every other unit drops "ten_tat" and pairs "ma" with "ten".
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
                // Unlike the "K" and "D" branches, no Copy is taken here. Any loai_dt value other
                // than K, C or D leaves ma_dt's DataSource unchanged.
                System.Data.DataTable dt = se.b_dt_cbo;
                bang.P_DOI_VTRI(ref dt, "ma", "ten");
                ma_dt.DataSource = dt;
            }
            else if (loai_dt.Text == "D")
            {
                // For "D" the list is the unit table followed by customer rows, after P_BO_HANG is
                // called with loai "1" and "3".
                System.Data.DataTable dt = se.b_dt_dvi.Copy();
                bang.P_DOI_VTRI(ref dt, "ma", "ten");
                System.Data.DataTable dt_kh = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt_kh, "loai", "1");
                bang.P_BO_HANG(ref dt_kh, "loai", "3");
                bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "di_dong", "dien_thoai", "email", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giao_nhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_tat", "ten_e", "cong_no", "dchi_lh", "giaonhan", "mat_khau" });
                bang.P_THEM_HANG(ref dt, dt_kh);
                ma_dt.DataSource = dt;
            }
        }

        private void ma_kh_Leave(object sender, EventArgs e)
        {
            // Blank text is left alone. Otherwise the typed text becomes the selected row's "ma"
            // cell. If no row is selected, the exception is swallowed and the typed text stays.
            if (ma_kh.Text.Trim() != "")
            {
                try { ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text; }
                catch { }
            }
        }

        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            if (ma_dtac.Text.Trim() != "")
            {
                try { ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text; }
                catch { }
            }
        }

        private void ma_dt_Leave(object sender, EventArgs e)
        {
            if (ma_dt.Text.Trim() != "")
            {
                try { ma_dt.Text = ma_dt.SelectedRow.Cells["ma"].Text; }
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
                    // ten receives the same "ma" cell as Text, not a name column.
                    ma_cbo.ten = ma_cbo.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        private void ma_kh_moi_Leave(object sender, EventArgs e)
        {
            if (ma_kh_moi.Text.Trim() != "")
            {
                // Same rule as the other Leave handlers, applied to ma_kh_moi.
                try { ma_kh_moi.Text = ma_kh_moi.SelectedRow.Cells["ma"].Text; }
                catch { }
            }
        }
    }
}
