/*
 * Code-behind for the consignment entry form: event handlers recalculate charges with TINH_CUOC
 * when the payment method, time or destination loses focus, and map a typed destination name to
 * its code. bill_a5 builds the A5 receipt by querying CPN_BC_HK with the entry date, soid and
 * ma_kh. It then rewrites each returned row into display text and hands a one-table dataset to
 * BC_KT. The rows must be read in their raw form before they are formatted, because the formatted
 * text overwrites the same columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using transporter;
namespace transporter.Forms.GD
{
    public partial class van_tai : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the receipt for the selected item; b_kieu "xem" opens the report window, and any
        /// other value passes "3" to BC_KT without calling Show.
        /// </summary>
        void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt_HK = new DataTable();
            DataTable dt_tendvu = new DataTable();
            DataTable dt_TKE = new DataTable();
            DataSet dsdatatam = new DataSet();
            // A soid of "0" means nothing is selected, so the method stops before any query runs.
            if ((soid.Text) == "0") { MessageBox.Show("Chưa chọn bưu phẩm!"); return; }

            int b_ngay = 0;
            // Text containing "/" has its first 10 characters passed to CNG_SO; otherwise the text
            // is read as ddMMyyyy digits and rearranged into a yyyyMMdd integer.
            if (ngay_adung.Text.Contains("/")) { b_ngay = Cthuvien.chuyen.CNG_SO((ngay_adung.Text.ToString()).Substring(0, 10)); }
            else b_ngay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));

            object[] values = new object[] { 
                    b_ngay.ToString(), 
                    soid.Text,
                    ma_kh.Text};
            dt_HK = Cthuvien.dbsql.Fdt_LKE(values, "CPN_BC_HK");

            if (dt_HK.Rows.Count > 0)
            {
                for (int i = 0; i < dt_HK.Rows.Count; i++)
                {
                    // Rebuilds the dd/MM/yyyy date from character positions 0, 3 and 6 (or 0, 2
                    // and 4 for ddMMyyyy digits) and puts the time from gio in front of it.
                    dt_HK.Rows[i]["ngay_thang"] = gio.Text + ", " + (ngay_adung.Text.Contains("/") ? ngay_adung.Text.Substring(0, 2) + "/" + ngay_adung.Text.Substring(3, 2) + "/" + ngay_adung.Text.Substring(6, 4) : ngay_adung.Text.Substring(0, 2) + "/" + ngay_adung.Text.Substring(2, 2) + "/" + ngay_adung.Text.Substring(4, 4));
                    // The ten_kh and dchi columns are reused to hold the formatted dthu_qd and
                    // tien_tt amounts.
                    dt_HK.Rows[i]["ten_kh"] = Cthuvien.chuyen.CH_CSO(dt_HK.Rows[i]["dthu_qd"].ToString(), 1);
                    dt_HK.Rows[i]["dchi"] = Cthuvien.chuyen.CH_CSO(dt_HK.Rows[i]["tien_tt"].ToString(), 1);
                    dt_HK.Rows[i]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt_HK.Rows[i]["dthu_qd"].ToString(), "đồng");
                    // The status must be decided from the raw tien_tt and phi values, because
                    // tien_tt is replaced with formatted text further down the loop.
                    if (dt_HK.Rows[i]["p_t"].ToString() == "T")
                    {
                        // For method "T", the item counts as paid only when the amount paid equals
                        // the fee.
                        if ((Cthuvien.chuyen.OBJ_N(dt_HK.Rows[i]["tien_tt"].ToString()) == Cthuvien.chuyen.OBJ_N(dt_HK.Rows[i]["phi"].ToString())))
                        { dt_HK.Rows[i]["ht_tt"] = "Đã thanh toán"; }
                        else dt_HK.Rows[i]["ht_tt"] = "Chưa thanh toán";
                    }
                    else
                    {

                        // Method "P" gets its own status text, and every other method is shown as
                        // paid.
                        if ((dt_HK.Rows[i]["p_t"].ToString() == "P"))
                        { dt_HK.Rows[i]["ht_tt"] = "Đầu nhận thanh toán"; }
                        else dt_HK.Rows[i]["ht_tt"] = "Đã thanh toán";

                    }

                    dt_HK.Rows[i]["tien_tt"] = Cthuvien.chuyen.CH_CSO(dt_HK.Rows[i]["tien_tt"].ToString(), 1);
                    dt_HK.Rows[i]["dthu_qd"] = Cthuvien.chuyen.CH_CSO(dt_HK.Rows[i]["dthu_qd"].ToString(), 1);


                }
                

            }

            // p_t is needed only to choose the status, so it is removed before the table goes to
            // the report.
            Cthuvien.bang.P_BO_COT(ref dt_HK, "p_t");
            // Every row gets a lien column that holds the same fixed copy label.
            Cthuvien.bang.P_THEM_COL(ref dt_HK, "lien", "Liên 1: Lưu");

             // The report reads this table under the name TSO.
             dt_HK.TableName = "TSO";

             ds.Tables.Add(dt_HK.Copy());

            if (b_kieu == "xem") { QuameFen.BC_KT b2 = new QuameFen.BC_KT(ds, "phieu_thu_hang_khong_370_a5.rpt", ""); b2.Show(); }
            else { QuameFen.BC_KT b1 = new QuameFen.BC_KT(ds, "phieu_thu_hang_khong_370_a5.rpt", "3"); }

        }
        /// <summary>
        /// Recalculates the charge first, then sets tien_tt from the chosen method: "P" fills it
        /// with dthu minus giamgia and locks it, "T" sets it to zero and locks it, and any other
        /// method leaves it editable.
        /// </summary>
        private void pthuc_Leave(object sender, System.EventArgs e)
        {
            TINH_CUOC();
            if ((pthuc.SelectedValue.ToString() == "P"))
            {

                tien_tt.Value = Cthuvien.chuyen.OBJ_I(dthu.Value) - Cthuvien.chuyen.OBJ_I(giamgia.Value);
                tien_tt.ReadOnly = true;
            }
            else if ((pthuc.SelectedValue.ToString() == "T"))
            {
                tien_tt.ReadOnly = true; tien_tt.Value = 0;
            }
            else
            {
                tien_tt.ReadOnly = false;
            }

        }

        private void dr_giaonhan_Leave(object sender, System.EventArgs e)
        {
            // Moves the input focus straight to the weight field.
            kluong.Focus();
        }

        private void giamgia_ValueChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Loads the data and then resets the entry fields; the same pair runs when Enter is
        /// pressed in ngay_adung.
        /// </summary>
        private void chon_Leave(object sender, System.EventArgs e)
        {
            Get_Data();
            P_MOI();

        }

        private void gio_ValueChanged(object sender, System.EventArgs e)
        {

        }

        private void gio_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
            }

            // F1 opens frm_dvgt_vtai, reusing an instance that Ff_MO returns. Otherwise it creates
            // one with empty arguments and "0" as the contract number, and sets this form as its
            // owner.
            if (e.KeyCode == Keys.F1)
            {
                string b_velt = "",
                     b_vekt = "",
                     b_tuyen = "",
                     b_loaixe = "",
                     b_soxe = "",
                     b_lx = "",
                     b_thongke = "",
                     b_so_hdong = "0",
                     b_id = "",
                     b_id2 = "",
                     b_id3 = "",
                     b_str = "";
                frm_dvgt_vtai frmc = (frm_dvgt_vtai)Cthuvien.form2.Ff_MO("frm_dvgt_vtai");
                if (frmc == null) frmc = new frm_dvgt_vtai(b_velt, b_vekt, b_tuyen, b_loaixe, b_soxe, b_lx, b_thongke, b_so_hdong, b_id, b_id2, b_id3, b_str);
                frmc.Owner = this;
                frmc.Show();
                frmc.Activate();
            }
        }

        private void gio_SelectionChanged(object sender, System.EventArgs e)
        {

        }

        private void ddl_noiphat_SelectionChanged(object sender, System.EventArgs e)
        {
            TINH_CUOC();
        }

        private void gio_Click(object sender, System.EventArgs e)
        {

        }
        private void ngay_adung_KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e) { if (e.KeyCode == Keys.Return) { Get_Data(); P_MOI(); } }

        private void ddl_noiphat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        /// <summary>
        /// Looks up the typed name in the ten column of b_dt_tinh and, on a match, replaces the
        /// value with that row's ma_tinh. A result of -1 leaves the value unchanged, and any
        /// exception is swallowed so that leaving the field never raises an error.
        /// </summary>
        private void ddl_noiphat_Leave_1(object sender, System.EventArgs e)
        {
            try
            {
                int b_row = Cthuvien.bang.Fi_TIM_ROW(b_dt_tinh, "ten", (ddl_noiphat.Text));
                if (b_row > -1) { ddl_noiphat.Value = b_dt_tinh.Rows[b_row]["ma_tinh"].ToString(); }
            }
            catch (Exception)
            { }
        }

        private void rong_ValueChanged(object sender, System.EventArgs e)
        {

        }

        private void gio_Leave(object sender, System.EventArgs e)
        {
            TINH_CUOC();
        }
        private void kluong_ValueChanged(object sender, System.EventArgs e)
        {
        }

        private void label5_Click(object sender, System.EventArgs e)
        {

        }

        private void dr_giaonhan_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing explicitly, before the base
            // form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
