/*
 * Prices an air shipment on the hang_khong_vsa form, keeps its money fields consistent as the user
 * edits or leaves inputs, and prints or previews an A5 receipt. Many field handlers lead into
 * TINH_CUOC. It asks the CPN_GTRI_CUOC_CHINH_HK_1 procedure for a base charge from the converted
 * weight, lets a unit-price charge override it, and then derives vat, dthu and tien_tt.
 * TINH_KLUONG_QD has to run before TINH_CUOC whenever weight or dimensions change, because
 * TINH_CUOC reads kluong_qd. The field b_tong_cuoc keeps the last unrounded server total for
 * tien_tt_Leave, and b_makh and se.b_dt_sk carry data between this form and the piece form opened
 * with F1.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Excel = Microsoft.Office.Interop.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Deployment.Application;

using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class hang_khong_vsa : fnhap
    {
        // tinh cuoc AND FORMAR GIA TRI
        private void TINH_CUOC()
        {
            se.se_nsd tk = new se.se_nsd();
            tk = se.Fse_KTRA();
            // Server pricing runs only when the converted weight is neither empty nor "0".
            // Otherwise only the Cắt lại reset below can apply before the unit-price step.
            if (kluong_qd.Value.ToString() != "" & kluong_qd.Value.ToString() != "0")
            {
                string noi_phat = ddl_noiphat.Value.ToString();
                double kl_do = chuyen.OBJ_N(kluong_qd.Value);
                // The procedure receives the weight in thousandths, so a converted weight of 1.25
                // is sent as 1250.
                int kl_tmp = chuyen.OBJ_I(kl_do * 1000);
                int cuoc_cb_cnang = 0;
                // hinh thuc lay hang
                string HINH_THUC = dr_hang.SelectedValue.ToString();
                // dich vu gtgt
                int gtgt = 0;
                int NGAY_NHAP = chuyen.CNG_SO(ngay_adung.Text);
                // The value-added service code is sent only when FQL_KTRA reports C for
                // hang_khong; in every other case the procedure receives 0.
                if (lenh.FQL_KTRA("hang_khong") == "C")
                    gtgt = chuyen.OBJ_I(dr_dichvu.SelectedValue);

                // Parameters are positional and must keep this order for CPN_GTRI_CUOC_CHINH_HK_1:
                // customer, pickup form, weight, service, destination, a fixed 0, and the numeric
                // entry date.
                object[] list = new object[] {ma_kh.Text, HINH_THUC, kl_tmp,gtgt,
                                              noi_phat, cuoc_cb_cnang,NGAY_NHAP};

                DataTable dt = new DataTable();

                dt = dbsql.Fdt_LKE(list, "CPN_GTRI_CUOC_CHINH_HK_1");

                // Only the first cell of the first row is read, and an empty result table throws
                // here because this method has no handler around it.
                string cuoc_cp = dt.Rows[0][0].ToString();
                string[] cuoc_ptu = cuoc_cp.Split(new char[] { ',' });
                int cuoc_goc = 0;
                // A comma-separated result keeps its first part plus one, so "12500,3" gives
                // 12501; a plain number is used as it is. A parse failure is swallowed and leaves
                // cuoc_goc at 0.
                try
                {
                    if (cuoc_ptu.Length > 1)
                    {
                        cuoc_goc = int.Parse(cuoc_ptu[0]);
                        cuoc_goc++;
                    }
                    else
                        cuoc_goc = int.Parse(cuoc_cp);
                }
                catch
                {
                }
                // The server charge plus the special-service amount dvu_db gives the total.
                // b_tong_cuoc stores this unrounded total so that tien_tt_Leave can restore it.
                int tong_cuoc = cuoc_goc + chuyen.OBJ_I(dvu_db.Value);
                b_tong_cuoc = tong_cuoc;
                // Rounds to the nearest thousand and takes halves upward: 14501 becomes 15000,
                // 14500 becomes 15000 and 14499 becomes 14000.
                double tong_cuoc_lam_tron = Math.Round(((double)tong_cuoc / 1000), MidpointRounding.AwayFromZero) * 1000;
                // A zero or unparsable server price leaves any existing or hand-typed cuoc_chinh
                // in place.
                if (cuoc_goc > 0)
                {
                    cuoc_chinh.Value = cuoc_goc;
                }
                
                // truong hop tra tai buu cuc
                if (pthuc.SelectedValue.ToString() != "T")
                {
                    // Every payment mode except T shows the rounded total as both dthu and
                    // tien_tt. Mode T shows the unrounded total and sets nothing to pay now.
                    dthu.Value = tong_cuoc_lam_tron;
                    tien_tt.Value = dthu.Value;
                }
                else
                {
                    dthu.Value = b_tong_cuoc;
                    tien_tt.Value = 0;
                }
            }

            else
            {
                // In the Cắt lại state with no converted weight, every money field is cleared,
                // dvu_db included.
                if (trang_thai.Text == "Cắt lại")
                {
                    // neu la cat lai thi cuoc = 0
                    cuoc_chinh.Value = 0;
                    dthu.Value = 0;
                    giamgia.Value = 0;
                    tien_tt.Value = 0;
                    dvu_db.Value = 0;
                }
            }
            // The unit-price charge follows the unit chosen in dvi_tinh: index 0 uses kluong, 1
            // uses m3 and 2 uses sokien, each times don_gia. Any other index leaves the charge at
            // 0.
            double cuoc_nh = 0;
            // tinh cuoc theo dvi tinh

            if (dvi_tinh.SelectedIndex == (0))
            {
                cuoc_nh = chuyen.OBJ_N(kluong.Value) * chuyen.OBJ_N(don_gia.Value);
            }

            if (dvi_tinh.SelectedIndex == (1))
            {
                cuoc_nh = chuyen.OBJ_N(m3.Value) * chuyen.OBJ_N(don_gia.Value);
            }

            if (dvi_tinh.SelectedIndex == (2))
                cuoc_nh = chuyen.OBJ_N(sokien.Value) * chuyen.OBJ_N(don_gia.Value);


            // A positive unit-price charge replaces the server price: kluong 5 with don_gia 3000
            // makes cuoc_chinh 15000. The steps below then always rebuild vat, dthu and tien_tt
            // from cuoc_chinh, replacing what was set above. VAT uses integer division, so (15000
            // + 2000) × 10 / 100 = 1700 and dthu = 18700. tien_tt is dthu minus giamgia, or 0 in
            // mode T.
            if (cuoc_nh > 0)
            {
                cuoc_chinh.Value = cuoc_nh;
            }

            // tinh vat tren cuoc + cod
            vat.Value = (chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(dvu_db.Value)) * chuyen.OBJ_I(thue_suat.Value) / 100;

            // tinh tong thu
            dthu.Value = chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(dvu_db.Value)
                                + chuyen.OBJ_I(vat.Value);
            // tinh tien tt
            tien_tt.Value = pthuc.SelectedValue.ToString() == "T" ? 0 : chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);


        }
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            // Changing the service reprices only when kluong is not empty.
            if (kluong.Value.ToString() != "")
            {
                TINH_CUOC();
            }
        }
        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler checks the entered weight kluong, but TINH_CUOC itself checks kluong_qd
            // before it calls the server.
            if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
            {
                TINH_CUOC();
            }
        }
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            // Customer details are loaded through ma_kh_lhe only when a code has been typed.
            if (ma_kh.Text != "")
            {
                ma_kh_lhe();
            }
        }
        private void kluong_Leave(object sender, EventArgs e)
        {
            // kluong_qd must be refreshed before TINH_CUOC reads it. A weight of "0" clears the
            // charge fields instead and leaves dvu_db and vat untouched.
            if (kluong.Value.ToString() != "0")
            {
                TINH_KLUONG_QD();
                TINH_CUOC();
            }
            else
            {
                cuoc_chinh.Value = 0;
                dthu.Value = 0;
                giamgia.Value = 0;
                tien_tt.Value = 0;
            }

        }
        private void tien_tt_Leave(object sender, EventArgs e)
        {
            // Checks apply only in the Gốc state. A payment above dthu minus giamgia is rejected
            // and focus returns to tien_tt. A payment of 0 resets dthu to b_tong_cuoc, the
            // unrounded total from the last server price.
            if (trang_thai.Text == "Gốc")
            {
                // kiem tra tong cuoc co hop le k:
                if (chuyen.OBJ_I(tien_tt.Value) > (chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value)))
                {
                    MessageBox.Show("loi:Tổng cước thanh toán không hợp lệ:loi");
                    tien_tt.Focus();
                }
                else
                    if (chuyen.OBJ_I(tien_tt.Value) == 0)
                    {
                        dthu.Value = b_tong_cuoc;
                    }
            }

        }
        private void gr_lke_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key down and key up both run CHUYEN_HANG, so it runs twice for each keystroke in the
            // grid.
            CHUYEN_HANG();
        }
        private void gr_lke_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            CHUYEN_HANG();
        }
        private void giamgia_Leave(object sender, EventArgs e)
        {
            // Mode T makes tien_tt read-only and 0; other modes pay dthu minus giamgia. Errors,
            // such as having no pthuc selection, are swallowed and leave tien_tt unchanged.
            try
            {
                if (pthuc.SelectedValue.ToString() == "T")
                {
                    tien_tt.ReadOnly = true;
                    tien_tt.Value = 0;
                }
                else
                    tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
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
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // Keeps ma_kh equal to ret_ma_kh on every text change.
            ma_kh.Text = ret_ma_kh.Text;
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
        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in a dimension field only refreshes kluong_qd. The charge is recalculated
            // later, for example by pressing Enter in kluong_qd.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }
        private void rong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }
        private void cao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter here prices the shipment from the converted weight as it now stands.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                TINH_CUOC();
            }
        }
        private void pthuc_ValueChanged(object sender, EventArgs e)
        {
            // Mode P sets tien_tt to cuoc_chinh minus giamgia, which leaves out dvu_db and vat.
            // pthuc_Leave later resets it from dthu.
            if (pthuc.SelectedValue.ToString() == "P")
            {
                tien_tt.Value = chuyen.OBJ_I(cuoc_chinh.Value) - chuyen.OBJ_I(giamgia.Value);
                tien_tt.ReadOnly = true;
            }
        }
        private void pthuc_SelectedIndexChanged(object sender, EventArgs e)
        {
            string a = "";
            a = pthuc.SelectedValue.ToString();
            // Mode N shows the receiver picker dr_kh_nhan and label45; every other mode hides
            // both.
            if (a == "N")
            {
                label45.Visible = true;
                dr_kh_nhan.Visible = true;
            }
            else
            {
                label45.Visible = false;
                dr_kh_nhan.Visible = false;
            }
        }
        private void tien_tt_ValueChanged(object sender, EventArgs e)
        {
        }
        private void dr_kh1_ValueChanged(object sender, EventArgs e)
        {
        }
        private void dr_kh1_Leave(object sender, EventArgs e)
        {
            // Takes the ma cell of the row selected in ma_kh. With no selected row the exception
            // is swallowed and the typed text stays.
            try
            {
                ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
            if (ma_kh.Text != "")
            {
                ma_kh_lhe();
            }
        }
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (ma_kh.Text != "")
                {
                }
            }
        }

        private void sokien_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 reuses an open khoi_luong_375 form returned by form2.Ff_MO, or creates one from
            // the item id, customer code and pickup form. b_makh saves the customer code so that
            // sokien_Leave can put it back.
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                string a = soid.Text;
                string b = ma_kh.Text.ToString();
                b_makh = b;
                string hinh_thuc = dr_hang.SelectedValue.ToString();
                khoi_luong_375 frm = (khoi_luong_375)form2.Ff_MO("khoi_luong_375");
                if (frm == null)
                    frm = new khoi_luong_375(a, b, hinh_thuc);
                frm.Owner = this;
                frm.Show();
                frm.Activate();
            }


            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Enter reads the piece table shared through se.b_dt_sk. The so_luong total goes
                // into sokien. The thanh_tien total fills cuoc_chinh, dthu and tien_tt only where
                // they still show "0". A null table throws and is swallowed.
                try
                {
                    DataTable b_dt = se.b_dt_sk;
                    if (b_dt.Rows.Count > 0)
                    {
                        sokien.Value = bang.Fn_TIM_TONG(b_dt, "so_luong");
                        if (cuoc_chinh.Value.ToString() == "0")
                            cuoc_chinh.Value = bang.Fn_TIM_TONG(b_dt, "thanh_tien");
                        if (dthu.Value.ToString() == "0")
                            dthu.Value = bang.Fn_TIM_TONG(b_dt, "thanh_tien");
                        if (tien_tt.Value.ToString() == "0")
                            tien_tt.Value = bang.Fn_TIM_TONG(b_dt, "thanh_tien");
                    }
                }
                catch
                { }
                // The weight and the charge are then recomputed. TINH_CUOC's last step rebuilds
                // dthu and tien_tt from cuoc_chinh, so the filled totals are not final.
                TINH_KLUONG_QD();
                TINH_CUOC();
            }
        }
        private void label28_Click(object sender, EventArgs e)
        { }
        private void nv_gn_Leave(object sender, EventArgs e)
        {
            // A non-blank employee code is checked with CPN_NSD_KTRA. If the first cell is "0", an
            // error is shown and focus stays here. Blank codes and failed lookups both move focus
            // on to nd.
            if (nv_gn.Text.Trim() != "")
            {
                try
                {
                    DataTable dt = dbsql.Fdt_LKE(nv_gn.Text, "CPN_NSD_KTRA");
                    if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: cán bộ chưa khai báo");
                        nv_gn.Focus(); return;
                    }
                }
                catch
                {
                }
            }
            nd.Focus();
        }
        private void dvu_db_Leave(object sender, EventArgs e)
        {
            // The special-service amount feeds both the total and the VAT base, so leaving it
            // reprices.
            TINH_CUOC();
            se.se_nsd tk = new se.se_nsd();
            tk = Cthuvien.se.Fse_KTRA();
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
        private void sokien_Leave(object sender, EventArgs e)
        {
            // If ma_kh is blank or holds only spaces, the code saved by the F1 handler is
            // restored.
            if (ma_kh.Text.Replace(" ", "").ToString() == "")
            {
                ma_kh.Text = b_makh;
            }
        } private void btn_in_a5_Click(object sender, EventArgs e)
        {
            // Prints without a preview; xem_a5_Click passes "xem" to open a preview instead.
            bill_a5("");
        }

        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");
        }

        private void bill_a5(string b_kieu)
        {
            // Builds the receipt data set from two procedure results and passes it to BC_KT with
            // report phieu_thu_375_3.
            DataSet b_ds = new DataSet();
            DataTable dt_CH = new DataTable();
            DataTable tso = new DataTable();
            DataTable dt_bp = new DataTable();
            DataSet b_dsIn = new DataSet();

            // An item id of "0" means no item is selected, so nothing is printed.
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!"); return;
            }

            int b_ngay = 0;
            // A date that contains / keeps its first 10 characters for CNG_SO. Any other date is
            // read as eight digits in day, month, year order and rearranged as year, month, day
            // before int.Parse. Shorter text makes Substring throw.
            if (ngay_adung.Text.Contains("/") == true)
            {
                b_ngay = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                b_ngay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }


            object[] _value = new object[] {b_ngay.ToString(),
                                             soid.Text, ma_kh.Text};

            se.se_nsd tk = new se.se_nsd();
            tk = Cthuvien.se.Fse_KTRA();

            // Header data comes from CPN_BC_HK_375_1, keyed by date, item id and customer. Line
            // data comes from CPN_PHIEU_THU_SK_375, keyed by item id alone.
            dt_CH = dbsql.Fdt_LKE(_value, "CPN_BC_HK_375_1");

            object[] _value1 = new object[] {soid.Text};
            string ten_bc = "CPN_PHIEU_THU_SK_375";
            DataTable dt = new DataTable();
            dt = dbsql.Fdt_LKE(_value1, ten_bc);
            // When there are no line rows but there is a header row, one line is built from the
            // header's ten_sp, so_kien and kluong by column position. The line table therefore
            // needs at least six columns in that order.
            if (dt.Rows.Count == 0 && dt_CH.Rows.Count > 0)
            {
                DataRow hang = dt.NewRow();
                hang[0] = "1";
                hang[1] = dt_CH.Rows[0]["ten_sp"];
                hang[2] = dt_CH.Rows[0]["so_kien"];
                hang[3] = dt_CH.Rows[0]["kluong"];
                hang[4] = "";
                hang[5] = "";

                dt.Rows.Add(hang);

            }
            else
            {
                // A single line with an empty mo_ta is numbered 1 and takes the header's ten_sp as
                // its description.
                if (dt.Rows.Count == 1)
                {
                    if (dt.Rows[0]["mo_ta"].ToString() == "")
                    {
                        dt.Rows[0]["stt"] = "1";
                        dt.Rows[0]["mo_ta"] = dt_CH.Rows[0]["ten_sp"];
                    }
                }
            }

            // Copies of both tables go into the data set under the names TSO and CH for the
            // report.
            dt.TableName = "TSO";
            b_dsIn.Tables.Add(dt.Copy());

            // bang chinh
            dt_CH.TableName = "CH";
            b_dsIn.Tables.Add(dt_CH.Copy());

            string b_tenbc = "phieu_thu_375_3";
            // "xem" opens BC_KT as a visible preview. Any other value builds it with "1" and does
            // not show it.
            if (b_kieu == "xem")
            {
                BC_KT frm = new BC_KT(b_dsIn, b_tenbc + ".rpt", "");
                frm.Show();
            }
            else
            {
                BC_KT frm = new BC_KT(b_dsIn, b_tenbc + ".rpt", "1");
            }
        }
        private void pthuc_Leave(object sender, EventArgs e)
        {
            // Recalculating first makes dthu current before the mode rules apply. Mode P pays dthu
            // minus giamgia and is read-only, mode T pays 0 and is read-only, and other modes
            // leave tien_tt editable.
            TINH_CUOC();
            if (pthuc.SelectedValue.ToString() == "P")
            {
                tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
                tien_tt.ReadOnly = true;
            }
            else
                // tr/hop nguoi gui cuoc thua cho khach
                if (pthuc.SelectedValue.ToString() == "T")
                {
                    tien_tt.ReadOnly = true;
                    tien_tt.Value = 0;
                }
                else
                    tien_tt.ReadOnly = false;
        }
        private void dr_giaonhan_Leave(object sender, EventArgs e)
        {
            // Focus moves straight to kluong.
            kluong.Focus();
        }
        private void giamgia_ValueChanged(object sender, EventArgs e)
        {
        }
        private void chon_Leave(object sender, EventArgs e)
        {
            // Get_Data runs before P_MOI. Enter in ngay_adung uses the same order.
            Get_Data();
            P_MOI();
        }
        private void gio_ValueChanged(object sender, EventArgs e)
        {
        }
        private void gio_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void gio_SelectionChanged(object sender, EventArgs e)
        {
        }
        private void ddl_noiphat_SelectionChanged(object sender, EventArgs e)
        {
            // The destination is a pricing parameter, so changing it reprices.
            TINH_CUOC();
        }
        private void gio_Click(object sender, EventArgs e)
        {
        }
        private void ngay_adung_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                Get_Data();
                P_MOI();
            }
        }
        private void ddl_noiphat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
            }
        }
        private void cuoc_chinh_Leave(object sender, EventArgs e)
        {
            se.se_nsd tk = new se.se_nsd();
            tk = se.Fse_KTRA();
            // A hand edit of cuoc_chinh lasts only while both the server price and the unit-price
            // charge are zero; otherwise this recalculation overwrites it.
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
            // The unit affects the unit-price charge that can override cuoc_chinh.
            TINH_CUOC();
        }
        private void don_gia_Leave(object sender, EventArgs e)
        {
            // A new unit price changes the unit-price charge, so it reprices.
            TINH_CUOC();
        }
        private void tn_qt_ValueChanged(object sender, EventArgs e)
        {
            // "QT" loads the country list through Get_Nuoc; any other value loads provinces
            // through Get_Tinh.
            if (tn_qt.Text == "QT")
            {
                Get_Nuoc();
            }
            else
            {
                Get_Tinh();
            }
        }
        private void vat_Leave(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds dthu from a hand-edited vat and sets tien_tt to dthu minus giamgia.
                // Unlike TINH_CUOC, this ignores pthuc.
                dthu.Value = chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(dvu_db.Value) + chuyen.OBJ_I(vat.Value);
                tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
            }
            catch
            {
            }
        }

        private void thue_suat_Leave(object sender, EventArgs e)
        {
            // Recomputes only vat, with integer division. dthu and tien_tt wait for vat_Leave or
            // TINH_CUOC.
            vat.Value = (chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(dvu_db.Value)) * chuyen.OBJ_I(thue_suat.Value) / 100;
        }
        private void dt_nhan_Leave(object sender, EventArgs e)
        {
            string ma = ma_kh.Text;
            string dt = dt_nhan.Text;
            try
            {

                // Looks up a saved receiver by customer code and phone. Rows[0] is read before any
                // field changes, so an empty result throws, is swallowed, and leaves the
                // destination, name and address as they were.
                object[] list = new object[] {ma,dt};

                DataTable bang = dbsql.Fdt_LKE(list, "CPN_DT_XEM");

                string noi_phat_cu = ddl_noiphat.Value.ToString();

                ddl_noiphat.Value = bang.Rows[0]["tinh"].ToString();
                kh_nhan.Text = bang.Rows[0]["ten"].ToString();
                dc_nhan.Text = bang.Rows[0]["dchi"].ToString();
            }
            catch { }
        }
        private void dt_nhan_BindingContextChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the components container before the base form disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
