/*
 * Prints or previews a receipt for the selected parcel, and recalculates charges when fields on
 * the entry form are left or changed. bill_a5 fetches the parcel's rows from the "CPN_BC_HK"
 * procedure, using the date as an integer, the parcel id and the customer code. It formats the
 * amounts and sets a payment-status label, then passes a one-table DataSet to BC_KT. The other
 * handlers call TINH_CUOC, Get_Data with P_MOI, or ma_kh_lhe. pthuc_Leave also sets tien_tt and
 * whether it is editable from the payment-method code.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Microsoft.Office.Interop.Excel;
using System.Deployment.Application;
namespace QuameFen.Forms.GD
{
    public partial class duong_sat : Cthuvien.fnhap
    {
        /// <summary>
        /// A b_kieu of "xem" opens the report window; any other value builds BC_KT with "3" and
        /// does not call Show on it.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            System.Data.DataSet dds = new System.Data.DataSet();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt_co_id = new System.Data.DataTable();
            System.Data.DataTable dt_ky = new System.Data.DataTable();
            System.Data.DataSet ds_A5 = new System.Data.DataSet();
            // A soid of "0" counts as no parcel selected, so only the message is shown.
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {

                int tn = 0;
                // Text with slashes sends its first 10 characters to CNG_SO. Otherwise the text
                // must hold eight digits as day, month and year, which are reordered into year,
                // month and day.
                if (ngay_adung.Text.Contains("/"))
                {
                    tn = Cthuvien.chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
                }
                else
                {
                    tn = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
                }
                object[] mangOBJ = { tn.ToString(), soid.Text, ma_kh.Text };
                dt = Cthuvien.dbsql.Fdt_LKE(mangOBJ, "CPN_BC_HK");
                if (dt.Rows.Count > 0)
                {
                    for (int di = 0; di < dt.Rows.Count; di++)
                    {
                        dt.Rows[di]["ngay_thang"] = gio.Text + ", " + (ngay_adung.Text.Contains("/") ? ngay_adung.Text.Substring(0, 2) + "/" + ngay_adung.Text.Substring(3, 2) + "/" + ngay_adung.Text.Substring(6, 4) : ngay_adung.Text.Substring(0, 2) + "/" + ngay_adung.Text.Substring(2, 2) + "/" + ngay_adung.Text.Substring(4, 4));
                        dt.Rows[di]["ten_kh"] = Cthuvien.chuyen.CH_CSO(dt.Rows[di]["dthu_qd"].ToString(), 1);
                        dt.Rows[di]["dchi"] = Cthuvien.chuyen.CH_CSO(dt.Rows[di]["tien_tt"].ToString(), 1);
                        dt.Rows[di]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt.Rows[di]["dthu_qd"].ToString(), "đồng");
                        // For "T", the receipt is marked paid only when the raw tien_tt equals
                        // phi. This comparison must run before tien_tt is reformatted below. "P"
                        // means the receiver pays, and any other code is marked paid.
                        if (dt.Rows[di]["p_t"].ToString() == "T")
                        {
                            if (chuyen.OBJ_N(dt.Rows[di]["tien_tt"].ToString()) == chuyen.OBJ_N(dt.Rows[di]["phi"].ToString()))
                            {
                                dt.Rows[di]["ht_tt"] = "Đã thanh toán";
                            }
                            else
                                dt.Rows[di]["ht_tt"] = "Chưa thanh toán";
                        }
                        else
                        {
                            if (dt.Rows[di]["p_t"].ToString() == "P")
                            {
                                dt.Rows[di]["ht_tt"] = "Đầu nhận thanh toán";
                            }
                            else
                                dt.Rows[di]["ht_tt"] = "Đã thanh toán";
                        }

                        dt.Rows[di]["tien_tt"] = Cthuvien.chuyen.CH_CSO(dt.Rows[di]["tien_tt"].ToString(), 1);
                        dt.Rows[di]["dthu_qd"] = Cthuvien.chuyen.CH_CSO(dt.Rows[di]["dthu_qd"].ToString(), 1);
                    }
                }
                // p_t is dropped once the status is set. A fixed "lien" column is added, and a
                // copy of the table is stored under the name TSO.
                Cthuvien.bang.P_BO_COT(ref dt, "p_t");


                Cthuvien.bang.P_THEM_COL(ref dt, "lien", "Liên 1: Lưu");
                dt.TableName = "TSO";
                ds_A5.Tables.Add(dt.Copy());
                if (b_kieu == "xem")
                {
                    BC_KT frm = new BC_KT(ds_A5, "phieu_thu_hang_khong_370_a5.rpt", "");
                    frm.Show();
                }
                else
                {
                    BC_KT frm = new BC_KT(ds_A5, "phieu_thu_hang_khong_370_a5.rpt", "3");
                }
            }


        }
        private void pthuc_Leave(object sender, EventArgs e)
        {
            TINH_CUOC();
            // TINH_CUOC runs first, so dthu is already recalculated. For "P", tien_tt becomes dthu
            // minus giamgia, both as integers; for example, 150000 − 20000 = 130000, and the field
            // is locked. "T" locks it at 0, and any other method leaves it editable.
            if (pthuc.SelectedValue.ToString() == "P")//"Người nhận thanh toán")
            {
                tien_tt.Value = Cthuvien.chuyen.OBJ_I(dthu.Value) - Cthuvien.chuyen.OBJ_I(giamgia.Value);
                tien_tt.ReadOnly = true;
            }

            else
                if (pthuc.SelectedValue.ToString() == "T")
                {
                    tien_tt.ReadOnly = true;
                    tien_tt.Value = 0;
                }
                else
                {
                    tien_tt.ReadOnly = false;
                }

        }

        private void dr_giaonhan_Leave(object sender, EventArgs e)
        {

            // Recalculation is skipped while kluong is empty or "0". The single & means both
            // comparisons are always evaluated.
            if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
            {
                TINH_CUOC();
            }

        }
        private void giamgia_ValueChanged(object sender, EventArgs e)
        {

        }

        private void chon_Leave(object sender, EventArgs e)
        {
            // Reloads the data and then calls P_MOI, the same pair that Enter on ngay_adung
            // triggers.
            Get_Data();
            P_MOI();
        }

        private void gio_ValueChanged(object sender, EventArgs e)
        {
        }

        private void gio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

            }

        }

        private void gio_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void ddl_noiphat_SelectionChanged(object sender, EventArgs e)
        {
            TINH_CUOC();
        }

        private void gio_Click(object sender, EventArgs e)
        {

        }

        private void ngay_adung_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Get_Data();
                P_MOI();

            }
        }


        private void ddl_noiphat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ma_kh_lhe();

            }
        }

        private void met_khoi_Leave(object sender, EventArgs e)
        {
            TINH_CUOC();
        }

        private void met_khoi_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dr_hang_Leave(object sender, EventArgs e)
        {
            // This uses the same kluong guard as dr_giaonhan_Leave before recalculating.
            if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
            {
                TINH_CUOC();
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
