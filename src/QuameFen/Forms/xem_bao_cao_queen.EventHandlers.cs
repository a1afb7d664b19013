/*
 * Handles the events of a report form. One button packs the grid's trip rows into a single XML
 * string and sends it to the CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO procedure. The code box opens
 * a customer or province lookup on F1 and checks the typed code on Enter, and which one depends on
 * the report name in ten_bao_cao. When focus leaves a combo box, its text is set to the ma cell of
 * the selected row. The partner type chosen in loai_dt decides which table fills the ma_dt picker,
 * and the Excel button passes "E" to chon_bc.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Resources;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_queen : Cthuvien.fnhap
    {

        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string ck = "";
            // The XML is built and sent only when the grid has rows, so an empty grid sends
            // nothing and shows no message.
            if (gr_bc37.Rows.Count > 0)
            {
                ck = ck + "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    // Cells 1 to 8 fill the eight tags in order, and cell 0 is never sent. Values
                    // are joined XML-escaped, and a null cell adds empty text. For example, two
                    // rows give "<chuyenthu>" followed by two "<sochuyen>…</sochuyen>" blocks,
                    // then "</chuyenthu>".
                    ck = ck + " <sochuyen><tinh>" + xml_gt(gr_bc37.Rows[i].Cells[1].Value) + "</tinh><ten_dvi>" + xml_gt(gr_bc37.Rows[i].Cells[2].Value) +
                         "</ten_dvi><ngay_ht>" + xml_gt(gr_bc37.Rows[i].Cells[3].Value) + "</ngay_ht><chuyen_thu>" + xml_gt(gr_bc37.Rows[i].Cells[4].Value) + "</chuyen_thu>" +
                         "<tui_so>" + xml_gt(gr_bc37.Rows[i].Cells[5].Value) + "</tui_so><kluong>" + xml_gt(gr_bc37.Rows[i].Cells[6].Value) + "</kluong>" +
                         "<tui_f>" + xml_gt(gr_bc37.Rows[i].Cells[7].Value) + "</tui_f><ghi_chu>" + xml_gt(gr_bc37.Rows[i].Cells[8].Value) + "</ghi_chu></sochuyen>";
                }
                ck = ck + "</chuyenthu>";
                // The whole document goes to the procedure as one parameter.
                object[] via = new object[] { ck};
                try
                {
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(via, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // The success message appears only when the first cell of the first result row
                    // reads "1". If the table has no rows, Rows[0] throws and the catch shows an
                    // error message, as it does for any failure of the call.
                    if (dt.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Cập nhật BC37 không thành công! " + ex.Message);
                }
            }
        }

        private static string xml_gt(object v)
        {
            return System.Security.SecurityElement.Escape(Convert.ToString(v));
        }

        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // "bd3_kh" and "bd3_doitac" share the customer lookup. Any other report name opens
                // nothing.
                if (ten_bao_cao=="bd3_kh" || ten_bao_cao == "bd3_doitac")
                {
                    BP_MA_CN_KH nv = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    // When Ff_MO returns null, a new lookup form is created. Setting Owner keeps
                    // the lookup above this form and minimizes it with this form.
                    if ((BP_MA_CN_KH)nv == null)
                        nv = new BP_MA_CN_KH();
                    nv.Owner = this;
                    nv.Show();
                    nv.Activate();
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh nv = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if ((BP_ma_tinh)nv == null)
                        nv = new BP_ma_tinh();
                    nv.Owner = this;
                    nv.Show();
                    nv.Activate();
                }
            }
            // Enter checks the code only for "bd3_kh" and "bd3_tinh". A "bd3_doitac" code is not
            // checked here.
            if (e.KeyCode == Keys.Enter)
            {
                if (ten_bao_cao == "bd3_kh")
                {
                    // The customer check passes the code in an object array, while the province
                    // check passes the text directly.
                    object[] via = new object[] { ma_kh.Text };
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(via, "CPN_MA_KH_TEN");
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã khách hàng chưa khai báo");
                        // Focus goes back to the code box so the user can correct it before going
                        // on.
                        ma_kh.Focus();
                        return;
                    }
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_TINH_MA_BCHINH");

                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã tỉnh chưa khai báo");
                        ma_kh.Focus();
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Whatever writes into ret_ma_kh is copied straight into the code box.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_kh.Text = ret_ma_kh.Text;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            chon_bc("E");
        }
        /// <summary>
        /// Unlike the handler above, this one opens the customer lookup on F1 whatever the report
        /// name is, and it does no Enter check.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                    BP_MA_CN_KH nv = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if ((BP_MA_CN_KH)nv == null)
                        nv = new BP_MA_CN_KH();
                    nv.Owner = this;
                    nv.Show();
                    nv.Activate();
            }
        }
        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {
        }
        #region dr2
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            // A blank box is left as it is. If no row is selected, reading the cell throws, the
            // catch swallows it and the typed text stays.
            if (ma_kh.Text.Trim() != "")
            {
                try
                {
                    ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                }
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
                catch
                {
                }
            }
        }

        /// <summary>
        /// Only "K", "C" and "D" change the picker. Any other value leaves the current DataSource
        /// in place.
        /// </summary>
        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            if (loai_dt.Text == "K")
            {
                // The customer table is copied before it is changed. The two branches pass the
                // same column list, except that unit "370" drops "ten" and pairs "ma" with
                // "ten_tat", while every other unit drops "ten_tat" and pairs "ma" with "ten".
                DataTable dt = Cthuvien.se.b_dt_ma_kh.Copy();
                if (se.ma_dvi == "370")
                {
                    Cthuvien.bang.P_BO_HANG(ref dt, "loai", "2");
                    Cthuvien.bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                    Cthuvien.bang.P_DOI_VTRI(ref dt, "ma", "ten_tat");
                }
                else
                {
                    Cthuvien.bang.P_BO_HANG(ref dt, "loai", "2");
                    Cthuvien.bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                    Cthuvien.bang.P_DOI_VTRI(ref dt, "ma", "ten");
                }
                ma_dt.DataSource = dt;
            }
            else if (loai_dt.Text == "C")
            {
                DataTable dt = Cthuvien.se.b_dt_cbo;
                Cthuvien.bang.P_DOI_VTRI(ref dt, "ma", "ten");
                ma_dt.DataSource = dt;
            }
            else if (loai_dt.Text == "D")
            {
                DataTable dt = Cthuvien.se.b_dt_dvi.Copy();
                Cthuvien.bang.P_DOI_VTRI(ref dt, "ma", "ten");
                // dt_kh is a copy of the customer table. It goes through the helpers with "loai"
                // values "1" and "3" and a longer column list, then P_THEM_HANG adds it to a copy
                // of the unit table, so the picker lists units and customers together.
                DataTable dt_kh = Cthuvien.se.b_dt_ma_kh.Copy();
                Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "1");
                Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "3");
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "di_dong", "dien_thoai", "email", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giao_nhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_tat", "ten_e", "cong_no", "dchi_lh", "giaonhan", "mat_khau" });
                Cthuvien.bang.P_THEM_HANG(ref dt, dt_kh);
                ma_dt.DataSource = dt;
            }
        }
        private void ma_dt_Leave(object sender, EventArgs e)
        {
            if (ma_dt.Text.Trim() != "")
            {
                try
                {
                    ma_dt.Text = ma_dt.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                }
            }
        }
        #endregion
        private void ma_cbo_Leave(object sender, EventArgs e)
        {
            if (ma_cbo.Text.Trim() != "")
            {
                try
                {
                    ma_cbo.Text = ma_cbo.SelectedRow.Cells["ma"].Text;
                    // ten gets the same ma text as Text, not a name column.
                    ma_cbo.ten = ma_cbo.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                }
            }
        }

        private void lbl16_Click(object sender, EventArgs e)
        {

        }
        private void ma_kh_moi_Leave(object sender, EventArgs e)
        {
            if (ma_kh_moi.Text.Trim() != "")
            {
                try
                {
                    ma_kh_moi.Text = ma_kh_moi.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose with components
            // created. The base call always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
