/*
 * Runs the field events and the A5 receipt for the hang_khong_jp entry form. Leaving the pthuc,
 * dvi_tinh, don_gia or cuoc_chinh fields, or changing ddl_noiphat, reruns TINH_CUOC. The vat and
 * thue_suat handlers write vat, dthu and tien_tt themselves. Pressing Enter in ngay_adung, or
 * leaving chon, loads the data with Get_Data and then calls P_MOI. bill_a5 reads the bill chosen
 * by soid, ngay_adung and ma_kh and puts it in a one-table DataSet. It passes that DataSet to
 * BC_KT with a report template whose name a lookup can replace.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinEditors;
namespace QuameFen.Forms.GD
{
    public partial class hang_khong_jp : Cthuvien.fnhap
    {
        #region phim tat
        private void cu(object sender, System.EventArgs e)
        {
        }

        private void kluong_qd_Leave(object sender, System.EventArgs e)
        {
        }
        private void sokien_ValueChanged(object sender, System.EventArgs e)
        {
        }
        private void nv_gn_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void sokien_Leave(object sender, System.EventArgs e)
        {

        }
        #endregion
        private void btn_in_a5_Click(object sender, System.EventArgs e)
        {
            bill_a5("");
        }
        private void xem_a5_Click(object sender, System.EventArgs e)
        {
            bill_a5("xem");
        }
        /// <summary>
        /// b_kieu "xem" opens the report in a window. Any other value builds BC_KT with a third
        /// argument of "1" and does not call Show on it.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt_n = new System.Data.DataTable();
            System.Data.DataTable dt_top = new System.Data.DataTable();
            System.Data.DataSet ds_topcel = new System.Data.DataSet();
            // A soid of "0" means no parcel is selected, so the method shows a message and builds
            // no report.
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            int iNGAY = 0;
            // Text with a slash sends its first ten characters to chuyen.CNG_SO. Plain digits are
            // read as ddMMyyyy and reordered to yyyyMMdd, so "ddMMyyyy" becomes the integer
            // yyyyMMdd that goes first in ssql.
            if (ngay_adung.Text.Contains("/"))
            {
                iNGAY = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else iNGAY = int.Parse((ngay_adung.Text).Substring(4, 4) + (ngay_adung.Text).Substring(2, 2) + (ngay_adung.Text).Substring(0, 2));
            object[] ssql = { iNGAY.ToString(), soid.Text, ma_kh.Text};
            se.se_nsd p_nsd = se.Fse_KTRA();

            string s_tieude = "";
            // Units other than "375" get CPN_BC_HK rows, which are reformatted row by row. Unit
            // "375" gets CPN_BC_HK_375 rows, which go to the report unchanged.
            if (p_nsd.ma_dvi != "375")
            {

                dt = dbsql.Fdt_LKE(ssql, "CPN_BC_HK");
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The ngay_thang column is rebuilt as the gio text plus ", " plus the date
                        // as dd/MM/yyyy. The date is taken from either input layout of ngay_adung.
                        dt.Rows[i]["ngay_thang"] = gio.Text+", "+(ngay_adung.Text.Contains("/") ? ngay_adung.Text.Substring(0, 2) + "/" + ngay_adung.Text.Substring(3, 2) + "/" + ngay_adung.Text.Substring(6, 4) : ngay_adung.Text.Substring(0, 2) + "/" + ngay_adung.Text.Substring(2, 2) + "/" + ngay_adung.Text.Substring(4, 4));
                        // The report's ten_kh and dchi columns are overwritten with dthu_qd and
                        // tien_tt formatted by chuyen.CH_CSO. tien_chu gets dthu_qd passed through
                        // chuyen.Fs_SO_CHU with "VND" and "đồng".
                        dt.Rows[i]["ten_kh"] = chuyen.CH_CSO(dt.Rows[i]["dthu_qd"].ToString(), 1);
                        dt.Rows[i]["dchi"] = chuyen.CH_CSO(dt.Rows[i]["tien_tt"].ToString(), 1);
                        dt.Rows[i]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[i]["dthu_qd"].ToString(), "đồng");
                        // ht_tt text depends on p_t. "T" gives "Đã thanh toán" when tien_tt equals
                        // phi and "Chưa thanh toán" otherwise. "P" gives "Đầu nhận thanh toán".
                        // Any other value gives "Đã thanh toán".
                        if (dt.Rows[i]["p_t"].ToString() == "T")
                        {
                            if (chuyen.OBJ_N(dt.Rows[i]["tien_tt"].ToString()) == chuyen.OBJ_N(dt.Rows[i]["phi"].ToString()))
                            {
                                dt.Rows[i]["ht_tt"] = "Đã thanh toán";
                            }
                            else dt.Rows[i]["ht_tt"] = "Chưa thanh toán";
                        }
                        else
                        {
                            if (dt.Rows[i]["p_t"].ToString() == "P")
                            {
                                dt.Rows[i]["ht_tt"] = "Đầu nhận thanh toán";
                            }
                            else dt.Rows[i]["ht_tt"] = "Đã thanh toán";
                        }
                        // tien_tt is formatted only after the comparison with phi above, so that
                        // comparison runs on the raw tien_tt value rather than on formatted text.
                        dt.Rows[i]["tien_tt"] = chuyen.CH_CSO(dt.Rows[i]["tien_tt"].ToString(), 1);
                        dt.Rows[i]["dthu_qd"] = chuyen.CH_CSO(dt.Rows[i]["dthu_qd"].ToString(), 1);
                    }
                }
                // p_t is dropped once ht_tt has been derived from it. A "lien" column holding
                // "Liên 1: Lưu" is added for the receipt.
                bang.P_BO_COT(ref dt, "p_t");
                bang.P_THEM_COL(ref dt, "lien", "Liên 1: Lưu");
            }
            else
            {
                dt = dbsql.Fdt_LKE(ssql, "CPN_BC_HK_375");
            }
            // The report template expects the table under the name "TSO".
            dt.TableName = "TSO";
            ds.Tables.Add(dt.Copy());
            // The default template name is kept unless PBP_KIEU_BC returns a row for
            // "PHIEU_THU_HANG_KHONG". An empty result or any other exception is swallowed, and the
            // default stays.
            string ten_mau = "phieu_thu_hang_khong_370_a5";
            try
            {
                DataTable ltcmau = dbsql.Fdt_LKE("PHIEU_THU_HANG_KHONG", "PBP_KIEU_BC");
                ten_mau = ltcmau.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            if (b_kieu == "xem")
            {
                BC_KT f = new BC_KT(ds,  ten_mau + ".rpt", "");
                f.Show();
            }

            else
            {
                BC_KT f = new BC_KT(ds, ten_mau + ".rpt", "1");
            }
        }
        /// <summary>
        /// TINH_CUOC runs first, so tien_tt is set from the freshly priced dthu. For "P", tien_tt
        /// becomes dthu minus giamgia and is locked: dthu 100000 with giamgia 5000 gives 95000. For
        /// "T", tien_tt is locked at 0. Any other method leaves tien_tt editable.
        /// </summary>
        private void pthuc_Leave(object sender, System.EventArgs e)
        {
            TINH_CUOC();
            if (pthuc.SelectedValue.ToString() == "P")
            {
                tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
                tien_tt.ReadOnly = true;
            }
            else if (pthuc.SelectedValue.ToString() == "T")
            {
                tien_tt.ReadOnly = true;
                tien_tt.Value = 0;
            }
            else
            {
                tien_tt.ReadOnly = false;
            }
        }
        private void dr_giaonhan_Leave(object sender, System.EventArgs e)
        {
            kluong.Focus();
        }
        private void giamgia_ValueChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Get_Data must run before P_MOI. The same two-step order is used when Enter is pressed in
        /// ngay_adung.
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

        private void ngay_adung_KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Get_Data();
                P_MOI();
            }
        }

        /// <summary>
        /// Pressing Enter in ddl_noiphat runs ma_kh_lhe.
        /// </summary>
        private void ddl_noiphat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ma_kh_lhe();
            }
        }

        private void cuoc_chinh_Leave(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd p_nsd = Cthuvien.se.Fse_KTRA();
            TINH_CUOC();
        }

        private void don_gia_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dvi_tinh_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dvi_tinh_Leave(object sender, EventArgs e)
        {
            TINH_CUOC();
        }

        private void don_gia_Leave(object sender, EventArgs e)
        {
            TINH_CUOC();
        }

        /// <summary>
        /// "QT" in tn_qt loads countries through Get_Nuoc. Any other text loads provinces through
        /// Get_Tinh.
        /// </summary>
        private void tn_qt_ValueChanged(object sender, EventArgs e)
        {
            if (tn_qt.Text == "QT")
            {
                Get_Nuoc();
            }
            else
            {
                Get_Tinh();
            }
        }

        /// <summary>
        /// dthu becomes cuoc_chinh plus vat, then tien_tt becomes dthu minus giamgia. For example,
        /// 200000 plus 20000 minus 5000 gives tien_tt 215000. Any exception is swallowed and leaves
        /// the fields as they stood.
        /// </summary>
        private void vat_Leave(object sender, EventArgs e)
        {
            try
            {
                dthu.Value = chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(vat.Value);
                tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// vat is (cuoc_chinh + dvu_db) × thue_suat / 100. For example, (200000 + 20000) at 10
        /// gives 22000. dthu and tien_tt are not touched here; vat_Leave updates them.
        /// </summary>
        private void thue_suat_Leave(object sender, EventArgs e)
        {
           vat.Value = (chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(dvu_db.Value))*chuyen.OBJ_I(thue_suat.Value) / 100;
        }

        /// <summary>
        /// Releases the designer's component container before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
