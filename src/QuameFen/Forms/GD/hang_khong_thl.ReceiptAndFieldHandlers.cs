/*
 * Runs the field events and the A5 receipt for the hang_khong_thl entry form. Pressing Enter in
 * dai, rong or cao reruns TINH_KLUONG_QD. Enter in kluong_qd, and leaving the pricing fields,
 * reruns TINH_CUOC. The pthuc, giamgia, vat and thue_suat handlers write tien_tt, dthu and vat
 * directly. F1 in sokien saves ma_kh into b_makh and opens khoi_luong_375. Enter in sokien then
 * copies totals from se.b_dt_sk, and leaving sokien puts b_makh back into ma_kh if the field was
 * blanked. bill_a5 builds a DataSet with a detail table "TSO" and a header table "CH" for the
 * phieu_thu_375_2 template.
 */
namespace QuameFen.Forms.GD
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Cthuvien;

    public partial class hang_khong_thl : fnhap
    {
        /// <summary>
        /// With pthuc "T", tien_tt is locked at 0. Otherwise tien_tt becomes dthu minus giamgia,
        /// and ReadOnly keeps whatever state pthuc last set. Any exception, such as having no
        /// selected pthuc value, is swallowed.
        /// </summary>
        private void giamgia_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.pthuc.SelectedValue.ToString() == "T")
                {
                    this.tien_tt.ReadOnly = true;
                    this.tien_tt.Value = 0;
                }
                else
                {
                    this.tien_tt.Value = chuyen.OBJ_I(this.dthu.Value) - chuyen.OBJ_I(this.giamgia.Value);
                }
            }
            catch
            {
            }
        }

        private void btnbosung_Click(object sender, EventArgs e)
        {
        }

        private void hang_khong_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each edit of ret_ma_kh is copied into ma_kh, so the code-based lookups elsewhere read
        /// the same customer code.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            this.ma_kh.Text = this.ret_ma_kh.Text;
        }

        private void ddl_noiphat_ValueChanged(object sender, EventArgs e)
        {
        }

        private void ddl_noiphat_Leave(object sender, EventArgs e)
        {
        }

        private void ma1_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pressing Enter in any of the dai, rong or cao fields recomputes the converted weight
        /// through TINH_KLUONG_QD.
        /// </summary>
        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.TINH_KLUONG_QD();
            }
        }

        private void rong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.TINH_KLUONG_QD();
            }
        }

        private void cao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.TINH_KLUONG_QD();
            }
        }

        private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.TINH_CUOC();
            }
        }

        /// <summary>
        /// For "P", tien_tt is set to cuoc_chinh minus giamgia as soon as the value changes.
        /// pthuc_Leave later recomputes it from dthu after TINH_CUOC, so the value on leaving the
        /// field is the one based on dthu.
        /// </summary>
        private void pthuc_ValueChanged(object sender, EventArgs e)
        {
            if (this.pthuc.SelectedValue.ToString() == "P")
            {
                this.tien_tt.Value = chuyen.OBJ_I(this.cuoc_chinh.Value) - chuyen.OBJ_I(this.giamgia.Value);
                this.tien_tt.ReadOnly = true;
            }
        }

        private void pthuc_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tien_tt_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dr_kh1_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the "ma" cell of the row selected in ma_kh into its text. With no selected row
        /// the exception is swallowed and the text stays. ma_kh_lhe runs only when a non-empty code
        /// results.
        /// </summary>
        private void dr_kh1_Leave(object sender, EventArgs e)
        {
            try
            {
                this.ma_kh.Text = this.ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
            if (this.ma_kh.Text != "")
            {
                this.ma_kh_lhe();
            }
        }

        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && (this.ma_kh.Text != ""))
            {
            }
        }

        /// <summary>
        /// F1 saves ma_kh into b_makh before opening khoi_luong_375, so sokien_Leave can put the
        /// code back if it gets cleared. The method reuses an open khoi_luong_375 from form2.Ff_MO,
        /// or creates one with soid, ma_kh and the dr_hang selected value. The form is owned by
        /// this window.
        /// </summary>
        private void sokien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                string mabk = this.soid.Text;
                string makh = this.ma_kh.Text.ToString();
                this.b_makh = makh;
                string goc = this.dr_hang.SelectedValue.ToString();
                khoi_luong_375 child = (khoi_luong_375)form2.Ff_MO("khoi_luong_375");
                if (child == null)
                {
                    child = new khoi_luong_375(mabk, makh, goc);
                }
                child.Owner = this;
                child.Show();
                child.Activate();
            }
            // Enter sets sokien to the sum of so_luong in se.b_dt_sk. It then fills cuoc_chinh,
            // dthu and tien_tt with the sum of thanh_tien, but only for those whose current value
            // reads "0", so amounts already entered are kept. TINH_KLUONG_QD and then TINH_CUOC
            // run even when the table read fails.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    System.Data.DataTable dt = se.b_dt_sk;
                    if (dt.Rows.Count > 0)
                    {
                        this.sokien.Value = bang.Fn_TIM_TONG(dt, "so_luong");
                        if (this.cuoc_chinh.Value.ToString() == "0")
                        {
                            this.cuoc_chinh.Value = bang.Fn_TIM_TONG(dt, "thanh_tien");
                        }
                        if (this.dthu.Value.ToString() == "0")
                        {
                            this.dthu.Value = bang.Fn_TIM_TONG(dt, "thanh_tien");
                        }
                        if (this.tien_tt.Value.ToString() == "0")
                        {
                            this.tien_tt.Value = bang.Fn_TIM_TONG(dt, "thanh_tien");
                        }
                    }
                }
                catch
                {
                }
                this.TINH_KLUONG_QD();
                this.TINH_CUOC();
            }
        }

        private void label28_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A non-blank staff code is checked with CPN_NSD_KTRA. A first cell of "0" shows an error
        /// and returns focus to nv_gn. A lookup failure is ignored and focus moves on to nd, as it
        /// does for a blank code.
        /// </summary>
        private void nv_gn_Leave(object sender, EventArgs e)
        {
            if (this.nv_gn.Text.Trim() != "")
            {
                try
                {
                    System.Data.DataTable dt = dbsql.Fdt_LKE(this.nv_gn.Text, "CPN_NSD_KTRA");
                    if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: cán bộ chưa khai báo");
                        this.nv_gn.Focus();
                        return;
                    }
                }
                catch
                {
                }
            }
            this.nd.Focus();
        }

        /// <summary>
        /// Leaving dvu_db reprices through TINH_CUOC.
        /// </summary>
        private void dvu_db_Leave(object sender, EventArgs e)
        {
            this.TINH_CUOC();
            se.se_nsd ss = se.Fse_KTRA();
        }

        private void cu(object sender, EventArgs e)
        {
        }

        private void kluong_qd_Leave(object sender, EventArgs e)
        {
        }

        private void sokien_ValueChanged(object sender, EventArgs e)
        {
        }

        private void nv_gn_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Blanking ma_kh, even to spaces only, restores the code saved in b_makh by F1. If F1 was
        /// never pressed, b_makh is whatever it held before.
        /// </summary>
        private void sokien_Leave(object sender, EventArgs e)
        {
            if (this.ma_kh.Text.Replace(" ", "").ToString() == "")
            {
                this.ma_kh.Text = this.b_makh;
            }
        }

        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            this.bill_a5("");
        }

        private void xem_a5_Click(object sender, EventArgs e)
        {
            this.bill_a5("xem");
        }

        /// <summary>
        /// Works like the single-table receipt, but with two tables. A soid of "0" only shows a
        /// message. The fixed template phieu_thu_375_2 is used, with no lookup.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt_t = new System.Data.DataTable();
            System.Data.DataTable dt_c = new System.Data.DataTable();
            System.Data.DataTable dt_tso = new System.Data.DataTable();
            System.Data.DataSet ds_tso = new System.Data.DataSet();
            if (this.soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                int nam;
                // Text with a slash is converted through chuyen.CNG_SO. Plain ddMMyyyy digits are
                // reordered to a yyyyMMdd integer, which is the first parameter of ps.
                if (this.ngay_adung.Text.Contains("/"))
                {
                    nam = chuyen.CNG_SO(this.ngay_adung.Text.ToString().Substring(0, 10));
                }
                else
                {
                    nam = int.Parse(this.ngay_adung.Text.Substring(4, 4) + this.ngay_adung.Text.Substring(2, 2) + this.ngay_adung.Text.Substring(0, 2));
                }
                object[] ps = new object[] { nam.ToString(), this.soid.Text, this.ma_kh.Text };
                se.se_nsd ss = se.Fse_KTRA();
                // Unit "375" takes CPN_BC_HK_375 rows as they are. Other units take CPN_BC_HK
                // rows, and each row gets the date/time string, formatted amounts, amount in words
                // and ht_tt derived from p_t. tien_tt is formatted only after it is compared with
                // phi.
                if (ss.ma_dvi != "375")
                {
                    dt_t = dbsql.Fdt_LKE(ps, "CPN_BC_HK");
                    if (dt_t.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt_t.Rows.Count; i++)
                        {
                            dt_t.Rows[i]["ngay_thang"] = this.gio.Text + ", " + (this.ngay_adung.Text.Contains("/") ? this.ngay_adung.Text.Substring(0, 2) + "/" + this.ngay_adung.Text.Substring(3, 2) + "/" + this.ngay_adung.Text.Substring(6, 4) : this.ngay_adung.Text.Substring(0, 2) + "/" + this.ngay_adung.Text.Substring(2, 2) + "/" + this.ngay_adung.Text.Substring(4, 4));
                            dt_t.Rows[i]["ten_kh"] = chuyen.CH_CSO(dt_t.Rows[i]["dthu_qd"].ToString(), 1);
                            dt_t.Rows[i]["dchi"] = chuyen.CH_CSO(dt_t.Rows[i]["tien_tt"].ToString(), 1);
                            dt_t.Rows[i]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt_t.Rows[i]["dthu_qd"].ToString(), "đồng");
                            if (dt_t.Rows[i]["p_t"].ToString() == "T")
                            {
                                if (chuyen.OBJ_N(dt_t.Rows[i]["tien_tt"].ToString()) == chuyen.OBJ_N(dt_t.Rows[i]["phi"].ToString()))
                                {
                                    dt_t.Rows[i]["ht_tt"] = "Đã thanh toán";
                                }
                                else
                                {
                                    dt_t.Rows[i]["ht_tt"] = "Chưa thanh toán";
                                }
                            }
                            else if (dt_t.Rows[i]["p_t"].ToString() == "P")
                            {
                                dt_t.Rows[i]["ht_tt"] = "Đầu nhận thanh toán";
                            }
                            else
                            {
                                dt_t.Rows[i]["ht_tt"] = "Đã thanh toán";
                            }
                            dt_t.Rows[i]["tien_tt"] = chuyen.CH_CSO(dt_t.Rows[i]["tien_tt"].ToString(), 1);
                            dt_t.Rows[i]["dthu_qd"] = chuyen.CH_CSO(dt_t.Rows[i]["dthu_qd"].ToString(), 1);
                        }
                    }
                    bang.P_BO_COT(ref dt_t, "p_t");
                    bang.P_THEM_COL(ref dt_t, "lien", "Liên 1: Lưu");
                }
                else
                {
                    dt_t = dbsql.Fdt_LKE(ps, "CPN_BC_HK_375");
                }
                // The detail lines come from CPN_PHIEU_THU_SK_375 for the parcel's soid.
                object[] ps_tso = new object[] { this.soid.Text };
                string sql = "CPN_PHIEU_THU_SK_375";
                dt_tso = new System.Data.DataTable();
                dt_tso = dbsql.Fdt_LKE(ps_tso, sql);
                // With no detail lines but a header row, one line is built from the header.
                // Position 0 gets "1"; positions 1 to 3 get ten_sp, so_kien and kluong; positions
                // 4 and 5 are empty. The fill goes by column position, so it depends on the column
                // order CPN_PHIEU_THU_SK_375 returns.
                if (dt_tso.Rows.Count == 0 && dt_t.Rows.Count > 0)
                {
                    System.Data.DataRow r = dt_tso.NewRow();
                    r[0] = "1";
                    r[1] = dt_t.Rows[0]["ten_sp"];
                    r[2] = dt_t.Rows[0]["so_kien"];
                    r[3] = dt_t.Rows[0]["kluong"];
                    r[4] = "";
                    r[5] = "";
                    dt_tso.Rows.Add(r);
                }
                else if (dt_tso.Rows.Count == 1)
                {
                    if (dt_tso.Rows[0]["mo_ta"].ToString() == "")
                    {
                        dt_tso.Rows[0]["stt"] = "1";
                        dt_tso.Rows[0]["mo_ta"] = dt_t.Rows[0]["ten_sp"];
                    }
                }
                // The template binds the detail table as "TSO" and the header table as "CH".
                // Copies are added, so dt_tso and dt_t stay detached from the DataSet.
                dt_tso.TableName = "TSO";
                ds_tso.Tables.Add(dt_tso.Copy());
                dt_t.TableName = "CH";
                ds_tso.Tables.Add(dt_t.Copy());
                string file = "phieu_thu_375_2";
                // "xem" shows the report window. Any other b_kieu builds BC_KT with "1" as its
                // third argument and does not call Show on it.
                if (b_kieu == "xem")
                {
                    BC_KT t = new BC_KT(ds_tso, file + ".rpt", "");
                    t.Show();
                }
                else
                {
                    BC_KT tt = new BC_KT(ds_tso, file + ".rpt", "1");
                }
            }
        }
        /// <summary>
        /// Prices first through TINH_CUOC. "P" then locks tien_tt at dthu minus giamgia, so 100000
        /// minus 5000 gives 95000. "T" locks it at 0. Other values unlock it for manual entry.
        /// </summary>
        private void pthuc_Leave(object sender, EventArgs e)
        {
            this.TINH_CUOC();
            if (this.pthuc.SelectedValue.ToString() == "P")
            {
                this.tien_tt.Value = chuyen.OBJ_I(this.dthu.Value) - chuyen.OBJ_I(this.giamgia.Value);
                this.tien_tt.ReadOnly = true;
            }
            else if (this.pthuc.SelectedValue.ToString() == "T")
            {
                this.tien_tt.ReadOnly = true;
                this.tien_tt.Value = 0;
            }
            else
            {
                this.tien_tt.ReadOnly = false;
            }
        }

        private void dr_giaonhan_Leave(object sender, EventArgs e)
        {
            this.kluong.Focus();
        }

        private void giamgia_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Get_Data runs before P_MOI, in the same order as the Enter handler on ngay_adung.
        /// </summary>
        private void chon_Leave(object sender, EventArgs e)
        {
            this.Get_Data();
            this.P_MOI();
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
                this.Get_Data();
                this.P_MOI();
            }
        }

        private void ddl_noiphat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
            }
        }

        private void cuoc_chinh_Leave(object sender, EventArgs e)
        {
            se.se_nsd ss = se.Fse_KTRA();
            this.TINH_CUOC();
        }

        private void don_gia_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dvi_tinh_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dvi_tinh_Leave(object sender, EventArgs e)
        {
            this.TINH_CUOC();
        }

        private void don_gia_Leave(object sender, EventArgs e)
        {
            this.TINH_CUOC();
        }

        /// <summary>
        /// "QT" loads the country list through Get_Nuoc. Any other tn_qt text loads provinces
        /// through Get_Tinh.
        /// </summary>
        private void tn_qt_ValueChanged(object sender, EventArgs e)
        {
            if (this.tn_qt.Text == "QT")
            {
                this.Get_Nuoc();
            }
            else
            {
                this.Get_Tinh();
            }
        }

        /// <summary>
        /// dthu becomes cuoc_chinh plus vat, and tien_tt becomes that minus giamgia. For example,
        /// 200000 + 20000 − 5000 gives 215000. Exceptions are swallowed.
        /// </summary>
        private void vat_Leave(object sender, EventArgs e)
        {
            try
            {
                this.dthu.Value = chuyen.OBJ_I(this.cuoc_chinh.Value) + chuyen.OBJ_I(this.vat.Value);
                this.tien_tt.Value = chuyen.OBJ_I(this.dthu.Value) - chuyen.OBJ_I(this.giamgia.Value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// vat is (cuoc_chinh + dvu_db) × thue_suat / 100. For example, (200000 + 20000) at 10
        /// gives 22000. dthu and tien_tt are left for vat_Leave to update.
        /// </summary>
        private void thue_suat_Leave(object sender, EventArgs e)
        {
            this.vat.Value = (chuyen.OBJ_I(this.cuoc_chinh.Value) + chuyen.OBJ_I(this.dvu_db.Value)) * chuyen.OBJ_I(this.thue_suat.Value) / 100;
        }

        /// <summary>
        /// Looks up a known recipient by customer code and phone through CPN_DT_XEM. It fills
        /// ddl_noiphat from tinh, kh_nhan from ten and dc_nhan from dchi. With no row returned, the
        /// first row access throws before any assignment, so all three fields keep their values.
        /// </summary>
        private void dt_nhan_Leave(object sender, EventArgs e)
        {
            string ma2 = this.ma_kh.Text;
            string dienthoai = this.dt_nhan.Text;
            try
            {
                object[] pa = new object[] { ma2, dienthoai };
                System.Data.DataTable dt = dbsql.Fdt_LKE(pa, "CPN_DT_XEM");
                string st = this.ddl_noiphat.Value.ToString();
                this.ddl_noiphat.Value = dt.Rows[0]["tinh"].ToString();
                this.kh_nhan.Text = dt.Rows[0]["ten"].ToString();
                this.dc_nhan.Text = dt.Rows[0]["dchi"].ToString();
            }
            catch
            {
            }
        }

        private void dt_nhan_BindingContextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Releases the designer's component container, then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
