/*
 * Lets a user enter consignment bills for one date and list that day's bills in gr_lke from
 * CPN_BP_HK_XEM_375. Clicking a row or moving through the grid loads the bill into the editors
 * through CHUYEN_HANG. TINH_KLUONG_QD and TINH_CUOC recompute the chargeable weight and the
 * charges as fields are left, with rules chosen by the session's unit code. Saving and cancelling
 * both call CPN_BP_HK_NH_1, with action "N" or "X", and both send ma_tke 3 for a bill whose status
 * reads "Cắt lại". P_MOI clears the editors and sets soid to "0", which the cancel button treats
 * as "no bill loaded".
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.Drawing;
namespace QuameFen.Forms.GD
{
    public partial class hang_khong_thl : Cthuvien.fnhap
    {
        public string b_makh = "";
        #region "KHAI BAO" +
        

        #region ĐỌC SỐ TIỀN
        /// <summary>
        /// Spells a number in Vietnamese words and appends "việt nam đồng". The "#" format rounds
        /// to a whole number and gives an empty string for 0, so the Convert below throws and is
        /// swallowed, and 0 yields "không việt nam đồng". The loop reads the digits right to left
        /// in groups of three. For 1000, the first group 000 adds nothing, and the second group
        /// reads d0=1 and then breaks on d1=-1, giving "một nghìn" followed by the currency words.
        /// </summary>
        public string ChuyenDoi(double number)
        {
            string md = number.ToString("#");

            // Digit words indexed by digit value, so dv[d] is the word for digit d.
            string[] dv = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
            // Scale words for each group of three digits, indexed by ix.
            string[] cs = { "", "nghìn", "triệu", "tỷ" };
            int so_cs;
            int d2, d1, d0;
            string kq = " ";
            bool am = false;
            double doc_so = 0;
            try
            {
                doc_so = Convert.ToDouble(md.ToString());
            }
            catch
            {
            }
            // A negative input is spelled from its absolute value and gets "Âm" prepended at the
            // end.
            if (doc_so < 0)
            {
                doc_so = -doc_so;
                md = doc_so.ToString();
                am = true;
            }


            so_cs = md.Length;
            if (so_cs == 0)
                kq = dv[0] + kq;

            int ix = 0;
            // The loop step prepends a space after each group, so the result starts with padding
            // spaces and groups are separated by spaces.
            for (; so_cs > 0; kq = " " + kq)
            {

                // d0, d1 and d2 are the units, tens and hundreds digits of the current group, and
                // a digit is -1 when the number has run out of digits. so_cs drops by three each
                // pass.
                d0 = Convert.ToInt32(md.Substring(so_cs - 1, 1));
                so_cs--;
                if (so_cs > 0)
                    d1 = Convert.ToInt32(md.Substring(so_cs - 1, 1));
                else
                    d1 = -1;
                so_cs--;
                if (so_cs > 0)
                    d2 = Convert.ToInt32(md.Substring(so_cs - 1, 1));
                else
                    d2 = -1;
                so_cs--;

                // Words are prepended, so this scale word ends up after the group's digits. "tỷ"
                // (ix 3) is written even for an all-zero group, so the higher groups still read as
                // multiples of a billion.
                if ((d0 > 0) || (d1 > 0) || (d2 > 0) || (ix == 3))
                    kq = cs[ix] + kq;
                ix++;
                // ix cycles 1..3 after the first group, so a thirteen-digit number's top group
                // reuses "nghìn" and is followed by "tỷ".
                if (ix > 3) ix = 1;
                // Units 1 after a tens digit of 2 or more reads "mốt", as in 21 → "hai mươi mốt";
                // otherwise it reads "một".
                if (d0 == 1)
                {
                    if (d1 > 1)
                        kq = "mốt " + kq;
                    else
                        kq = "một " + kq;
                }
                else
                {
                    // Units 5 after a non-zero tens digit reads "lăm", so 15 → "mười lăm" and 25 →
                    // "hai mươi lăm".
                    if ((d0 == 5) && (d1 > 0))
                        kq = "lăm " + kq;
                    else
                        if (d0 > 0)
                        kq = dv[d0] + " " + kq;
                }
                if (d1 < 0)
                    break;
                if ((d0 == 0) && (d1 > 0))
                    kq = "lẻ " + kq;
                if (d1 == 1)
                    kq = "mười " + kq;
                if (d1 > 1)
                    kq = dv[d1] + " mươi " + kq;
                // The hundreds digit is spelled even when it is zero ("không trăm"), as long as
                // the group has three digits and is not all zeros.
                if (d2 < 0)
                    break;
                if ((d0 > 0) || (d1 > 0) || (d2 > 0))
                    kq = dv[d2] + " trăm " + kq;
            }

            if (am == true) kq = "Âm " + kq;
            return kq + "việt nam đồng";

        }
        #endregion
        #endregion

        #region "Xử lý BTN"
        

        /// <summary>
        /// Clears the editors through P_MOI and puts the cursor on the customer code for a new
        /// bill.
        /// </summary>
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();

            ma_kh.Focus();
        }

        private void btn_huy_Click(object sender, EventArgs e)
        {
            // P_MOI leaves soid at "0", so a bill must first be loaded from the grid through
            // CHUYEN_HANG.
            if (soid.Text == "0")
            {
                MessageBox.Show("loi:Chưa chọn bill:loi");
                return;
            }
            Cthuvien.se.se_nsd v_se = new Cthuvien.se.se_nsd();

            int k = 0;
            // A re-cut bill ("Cắt lại") is sent with status code 3, the same code btn_luu_Click
            // sends as ma_tke.
            if (trang_thai.Text == "Cắt lại") k = 3;

            System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Bạn có muốn xóa bưu phẩm này không?", "Hủy bưu phẩm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (dr == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            else
            {
                try
                {
                    object[] p;
                    // Both this array and the one in btn_luu_Click have 35 positional entries in
                    // the same order. Here the action is "X", several code and amount slots are
                    // fixed to blank or "0", the payment slot comes from pt_tt, and k sits last
                    // where the save sends ma_tke.
                    p = new object[] {"X",soid.Text,so_hieu.Text,"", Cthuvien.chuyen.CNG_SO(ngay_adung.Text), ma_kh.Text,
                    kh_gui.Text,dc_gui.Text,dthoai_gui.Text,kh_nhan.Text,
                    dc_nhan.Text,dt_nhan.Text,sokien.Value,kluong.Value.ToString(),
                     ddl_noiphat.Value.ToString(),ddl_noiphat.Text.ToString(),"0","0",
                    pt_tt.Text,"VND","0","0","0",
                    cuoc_chinh.Value.ToString().Replace(",",""),"0",
                    dai.Value,rong.Value,cao.Value,kluong_qd.Value,nd.Text,"1","",0,0,k
                                            };
                    // After the call the list is reloaded and the editors are reset. If the call
                    // throws, only the message is shown and the loaded bill stays in the editors.
                    dbsql.P_GOIHAM(p, "CPN_BP_HK_NH_1");
                    MessageBox.Show("Hủy số liệu thành công!");
                    Get_Data();
                    P_MOI();

                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }
        }

        /// <summary>
        /// Loads the bills for the date in ngay_adung into gr_lke. The date is turned into a number
        /// first and sent with the chon flag. Text with "/" is read as dd/MM/yyyy. Digits-only text
        /// is read as ddMMyyyy and rebuilt as yyyyMMdd. Fewer than eight digits returns without
        /// refreshing the grid.
        /// </summary>
        private void Get_Data()
        {
            int ngay1 = 0;
            if (ngay_adung.Text.Contains("/"))
            {
                ngay1 = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else {
                if (ngay_adung.Text.Length < 8) return;
                ngay1 = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }
            Cthuvien.se.se_nsd v_se = new Cthuvien.se.se_nsd();
            int v_dm = 1;
            // chon "N" sends 0 and any other value sends 1.
            if (chon.Text == "N") v_dm = 0;
            object[] p;
            p = new object[] { ngay1.ToString(), "", 0, v_dm };

            try
            {
                DataTable dt = dbsql.Fdt_LKE(p, "CPN_BP_HK_XEM_375");
                // The DataTable is copied into ultraDataSource1 through bang.bang_ultra, and the
                // grid is rebound to that source.
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                // Rows with ma_tke "3" are shaded cyan; CHUYEN_HANG shows the same rows as "Cắt
                // lại".
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["ma_tke"].Value.ToString() == "3")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void TINH_KLUONG_QD()
        {
            // Khối lượng quy đổi bằng (chiều dài x chiều rộng x chiều cao) chia 6000, nhân số kiện
            try
            {
                // Rounding to one decimal happens before multiplying by the piece count. For
                // example, 50×40×30/6000 = 10.0, and ×2 pieces gives 20. An actual weight of 25 is
                // larger, so kluong_qd becomes 25. Any conversion error leaves kluong_qd
                // unchanged.
                double v_kq = Math.Round(chuyen.OBJ_N(dai.Value) * chuyen.OBJ_N(rong.Value) * chuyen.OBJ_N(cao.Value) / 6000, 1) * chuyen.OBJ_N(sokien.Value);
                if (chuyen.OBJ_N(kluong.Value) > v_kq)
                {
                    kluong_qd.Value = kluong.Value;
                }
                else
                {
                    kluong_qd.Value = v_kq;
                }
            }
            catch
            {
            }
        }


        #endregion

        #region "SU KIEN CONTROL"
        private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Changing the date reloads that day's list and then clears the editors, which discards
        /// any unsaved entry.
        /// </summary>
        private void ngay_adung_Leave(object sender, EventArgs e)
        {
            Get_Data();
            P_MOI();
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Chuyển dòng trên lưới khi kích vào mã bill
            CHUYEN_HANG();
        }
        private void CHUYEN_HANG()
        {
            // Chuyển dòng trên lưới khi kích vào mã bill
            int v_dong = grid2.Fi_TIM_ROW(gr_lke);
            // A negative row index means no grid row was located, and the editors are left
            // untouched.
            if (v_dong >= 0)
            {
                ma_kh.Text = gr_lke.Rows[v_dong].Cells["ma_kh"].Value.ToString();
                so_hieu.Text = gr_lke.Rows[v_dong].Cells["so_hieu"].Value.ToString();
                kh_gui.Text = gr_lke.Rows[v_dong].Cells["kh_gui"].Value.ToString();
                dthoai_gui.Text = gr_lke.Rows[v_dong].Cells["dt_gui"].Value.ToString();
                string tinh_nuoc = gr_lke.Rows[v_dong].Cells["tinh"].Value.ToString();
                // A destination code shorter than four characters is taken as a country and loads
                // the country list; any other code loads the province list. The list is rebound
                // before ddl_noiphat.Value is set below, because the value is looked up in
                // whichever list is bound.
                if (tinh_nuoc.Length < 4)
                {
                    tn_qt.Text = "QT";
                    Get_Nuoc();
                }
                else
                {
                    tn_qt.Text = "TN";
                    Get_Tinh();
                }
                try
                {
                    // Guarded because the code may not exist in the list just bound.
                    ddl_noiphat.Value = gr_lke.Rows[v_dong].Cells["tinh"].Value.ToString();
                }
                catch { }
                kh_nhan.Text = gr_lke.Rows[v_dong].Cells["nnhan_nhan"].Value.ToString();
                dt_nhan.Text = gr_lke.Rows[v_dong].Cells["dthoai_nhan"].Value.ToString();

                dr_hang.SelectedValue = gr_lke.Rows[v_dong].Cells["loai_bp"].Value.ToString();
                sokien.Value = gr_lke.Rows[v_dong].Cells["so_kien"].Value.ToString();
                kluong.Value = gr_lke.Rows[v_dong].Cells["kluong"].Value.ToString();
                dc_gui.Text = gr_lke.Rows[v_dong].Cells["dchi_gui"].Value.ToString();
                dc_nhan.Text = gr_lke.Rows[v_dong].Cells["dchi_nhan"].Value.ToString();
                dr_dichvu.SelectedValue = gr_lke.Rows[v_dong].Cells["dvu"].Value.ToString();
                soid.Text = gr_lke.Rows[v_dong].Cells["so_id"].Value.ToString();
                dr_giaonhan.SelectedValue = gr_lke.Rows[v_dong].Cells["giao_nhan"].Value.ToString();
                tien_tt.Value = chuyen.OBJ_I(gr_lke.Rows[v_dong].Cells["tien_tt"].Value);
                giamgia.Value = chuyen.CH_CSO(gr_lke.Rows[v_dong].Cells["giamgia"].Value.ToString(), 1);
                dai.Value = chuyen.CH_CSO(gr_lke.Rows[v_dong].Cells["dai"].Value.ToString(), 1);
                rong.Value = chuyen.CH_CSO(gr_lke.Rows[v_dong].Cells["rong"].Value.ToString(), 1);
                cao.Value = chuyen.CH_CSO(gr_lke.Rows[v_dong].Cells["cao"].Value.ToString(), 1);
                kluong_qd.Value = chuyen.CH_CSO(gr_lke.Rows[v_dong].Cells["kluong_qd"].Value.ToString(), 1);
                nd.Text = gr_lke.Rows[v_dong].Cells["nd"].Value.ToString();
                gio.Value = gr_lke.Rows[v_dong].Cells["gio"].Value.ToString();
                nv_gn.Text = gr_lke.Rows[v_dong].Cells["nv_gn"].Value.ToString();
                dvu_db.Value = chuyen.OBJ_I(gr_lke.Rows[v_dong].Cells["dvu_db"].Value);
                dthu.Value = chuyen.CH_CSO(gr_lke.Rows[v_dong].Cells["dthu"].Value.ToString(), 1);
                cuoc_chinh.Value = chuyen.CH_CSO(gr_lke.Rows[v_dong].Cells["cuoc_chinh"].Value.ToString(), 1);
                // Setting the date text here does not run ngay_adung_Leave, so the grid is not
                // reloaded.
                ngay_adung.Text = gr_lke.Rows[v_dong].Cells["ngay_adung"].Value.ToString();
                if (gr_lke.Rows[v_dong].Cells["ma_tke"].Value.ToString() == "3") trang_thai.Text = "Cắt lại";
                else trang_thai.Text = "Gốc";

                // The indexes match the row order hang_khong_Load gives pthuc: G, P and T. Any
                // other code leaves the current selection.
                if (gr_lke.Rows[v_dong].Cells["p_t"].Value.ToString() == "T") pthuc.SelectedIndex = 2;
                else if (gr_lke.Rows[v_dong].Cells["p_t"].Value.ToString() == "P") pthuc.SelectedIndex = 1;
                else if (gr_lke.Rows[v_dong].Cells["p_t"].Value.ToString() == "G") pthuc.SelectedIndex = 0;
                // Each guarded read below leaves its editor unchanged when the column is absent
                // from the result or holds a null, instead of stopping the rest of the load.
                try
                {
                    vat.Value = chuyen.CH_CSO(gr_lke.Rows[v_dong].Cells["vat"].Value.ToString(), 1);
                }
                catch
                {
                }
                m3.Value = gr_lke.Rows[v_dong].Cells["m3"].Value.ToString();
                don_gia.Value = gr_lke.Rows[v_dong].Cells["don_gia"].Value.ToString();
                // dvi_tinh index 0, 1 and 2 select weight, volume and pieces as the pricing unit
                // in TINH_CUOC's 375 branch.
                if (gr_lke.Rows[v_dong].Cells["dvi_tinh"].Value.ToString() == "1")
                {
                    dvi_tinh.SelectedIndex = 1;
                }
                else if (gr_lke.Rows[v_dong].Cells["dvi_tinh"].Value.ToString() == "2")
                {
                    dvi_tinh.SelectedIndex = 2;
                }
                else { dvi_tinh.SelectedIndex = 0; };

                try
                {
                    ddlbienxe_lay.Text = gr_lke.Rows[v_dong].Cells["bxe_lay"].Value.ToString();
                }
                catch
                {
                }
                try
                {
                    ddllai_xe_lay.Text = gr_lke.Rows[v_dong].Cells["bta_lay"].Value.ToString();
                }
                catch
                {
                }
                try
                {
                    ddlbienxe_phat.Text = gr_lke.Rows[v_dong].Cells["bxe_phat"].Value.ToString();
                }
                catch
                {
                }
                try
                {
                    ddllai_xe_phat.Text = gr_lke.Rows[v_dong].Cells["bta_phat"].Value.ToString();
                }
                catch
                {
                }
                try
                {
                    txtso_khoang.Text = gr_lke.Rows[v_dong].Cells["so_khoang"].Value.ToString();
                }
                catch
                {
                }

                try
                {
                    ngay_di.Text = gr_lke.Rows[v_dong].Cells["ngay_di"].Value.ToString();
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Click, KeyDown and KeyUp on the grid all reload the editors, so moving between rows with
        /// the keyboard also replaces the editor contents.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG();
        }

        private void kluong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
            }

        }
        /// <summary>
        /// Holds the last total TINH_CUOC's 370 branch computed before rounding. tien_tt_Leave
        /// copies it back into dthu when the paid amount is 0.
        /// </summary>
        public double b_tong_cuoc;
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 reuses the BP_MA_CN_KH form if form2.Ff_MO returns one, and creates it otherwise;
            // this form is set as its owner.
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH MA_CN = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (MA_CN == null) MA_CN = new BP_MA_CN_KH();
                MA_CN.Owner = this;
                MA_CN.Show();
                MA_CN.Activate();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text != "")
                {
                    ma_kh_lhe();

                }

            }
        }
        /// <summary>
        /// Copies the sender's name, address and phone from se.b_dt_ma_kh for the typed code. An
        /// unknown code leaves those fields as they are.
        /// </summary>
        private void ma_kh_lhe()
        {
            int v_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text);
            if (v_row > -1)
            {
                kh_gui.Text = se.b_dt_ma_kh.Rows[v_row]["ten"].ToString();
                dc_gui.Text = se.b_dt_ma_kh.Rows[v_row]["dchi"].ToString();
                dthoai_gui.Text = se.b_dt_ma_kh.Rows[v_row]["dien_thoai"].ToString();
            }
        }



        /// <summary>
        /// Toggles between "T" and "P"; any other text is left unchanged.
        /// </summary>
        private void pt_tt_Click(object sender, EventArgs e)
        {
            string v_kd = pt_tt.Text;
            if (v_kd == "T")
            {
                pt_tt.Text = "P";
            }
            else if (v_kd == "P")
            {
                pt_tt.Text = "T";
            }
        }

        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            TINH_CUOC();
        }
        /// <summary>
        /// Recomputes the charge fields, with rules chosen by the session's ma_dvi; units other
        /// than "370" and "375" change nothing. Unit 370 prices from the stored procedure, and unit
        /// 375 prices from quantity times unit price plus VAT.
        /// </summary>
        private void TINH_CUOC()
        {
            Cthuvien.se.se_nsd v_se = se.Fse_KTRA();
            if (v_se.ma_dvi == "370")
            {
                // Unit 370 prices only a non-empty, non-zero chargeable weight, so kluong_qd must
                // be computed first, as kluong_Leave does.
                if (kluong_qd.Value.ToString() != "" & kluong_qd.Value.ToString() != "0")
                {
                    string ma_dvucp = ddl_noiphat.Value.ToString();
                    double klg = chuyen.OBJ_N(kluong_qd.Value);
                    // The weight is sent in thousandths as an integer, so 2.5 becomes 2500.
                    int kl = chuyen.OBJ_I(klg * 1000);
                    int tt_km = 0;
                    string v_lhang = dr_hang.SelectedValue.ToString();
                    int v_bophan_nhan = 0;
                    int v_ngay = chuyen.CNG_SO(ngay_adung.Text);
                    // The service code goes to the procedure only when FQL_KTRA("hang_khong")
                    // returns "C"; otherwise 0 is sent.
                    if (lenh.FQL_KTRA("hang_khong") == "C")
                        v_bophan_nhan = chuyen.OBJ_I(dr_dichvu.SelectedValue);
                    object[] p = {ma_kh.Text,v_lhang,kl,v_bophan_nhan,ma_dvucp,
                        tt_km,v_ngay                            
                    };
                    DataTable dt_cc = new DataTable();
                    dt_cc = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_CHINH_HK_1");
                    string str1 = dt_cc.Rows[0][0].ToString();
                    string[] result = str1.Split(',');
                    int v_cchinh = 0;
                    try
                    {
                        // A result with a comma keeps the part before it and adds one, so
                        // "12345,6" becomes 12346. A result without a comma is parsed whole. A
                        // parse failure leaves the charge at 0.
                        if (result.Length > 1)
                        {
                            v_cchinh = int.Parse(result[0]); v_cchinh += 1;
                        }
                        else v_cchinh = int.Parse(str1);
                    }
	                   catch
	                  {
	                  }
                    int v_ttoan = v_cchinh + chuyen.OBJ_I(dvu_db.Value);
                    b_tong_cuoc = v_ttoan;
                    // làm tròn kết quả đến 1000
                    double v_lam_tron = Math.Round(v_ttoan / 1000d, MidpointRounding.AwayFromZero) * 1000;

                    // A zero charge does not overwrite a main charge that is already entered.
                    if (v_cchinh > 0)
                    {
                        cuoc_chinh.Value = v_cchinh;
                    }
                    // Payment other than "T" takes the rounded total and subtracts the discount.
                    // For example, 12,500 rounds to 13,000, so a 1,000 discount leaves 12,000 to
                    // pay. Payment "T" records the unrounded total with nothing paid now.
                    if (pthuc.SelectedValue.ToString() != "T")
                    {
                        dthu.Value = v_lam_tron;
                        tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
                    }
                    else 
                    {
                        dthu.Value = b_tong_cuoc;
                        tien_tt.Value = 0;
                    }
                }
                else {
                    // With no chargeable weight, only a re-cut bill has its amounts zeroed; an
                    // original bill keeps its values.
                    if (trang_thai.Text == "Cắt lại")
                    {
                        cuoc_chinh.Value = 0;
                        dthu.Value = 0;
                        giamgia.Value = 0;
                        tien_tt.Value = 0;
                        dvu_db.Value = 0;
                    }
                }
             }
            if (v_se.ma_dvi == "375")
            {
                double v_tong = 0;
                // The quantity follows the pricing unit set in CHUYEN_HANG: weight, volume or
                // pieces. A zero product keeps the existing main charge.
                if (dvi_tinh.SelectedIndex == 0)
                {
                    v_tong = chuyen.OBJ_N(kluong.Value) * chuyen.OBJ_N(don_gia.Value);
                }
                if (dvi_tinh.SelectedIndex == 1)
                {
                    v_tong = chuyen.OBJ_N(m3.Value) * chuyen.OBJ_N(don_gia.Value);
                }
                if (dvi_tinh.SelectedIndex == 2)
                {
                    v_tong = chuyen.OBJ_N(sokien.Value) * chuyen.OBJ_N(don_gia.Value);
                }
                if (v_tong > 0)
                {
                    cuoc_chinh.Value = v_tong;
                }
                // The values are integers, so VAT is truncated. For example, (100000 + 5000) × 10
                // / 100 = 10500, giving dthu 115500 and tien_tt equal to dthu minus the discount.
                vat.Value = (chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(dvu_db.Value)) * chuyen.OBJ_I(thue_suat.Value) / 100;
                dthu.Value = (chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(dvu_db.Value) + chuyen.OBJ_I(vat.Value));
                tien_tt.Value=(chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value));
            }
        }


        /// <summary>
        /// Recomputes whenever weight text is present, including "0"; dr_hang_SelectedIndexChanged
        /// also skips "0".
        /// </summary>
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            if (kluong.Value.ToString() != "")
            {
                TINH_CUOC();
            }
        }

        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
            {
                TINH_CUOC();
            }
        }

        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text != "")
            {
                ma_kh_lhe();

            }
        }

        /// <summary>
        /// The chargeable weight must be updated before pricing, because TINH_CUOC's 370 branch
        /// reads kluong_qd. A zero weight clears the amounts but leaves dvu_db and vat.
        /// </summary>
        private void kluong_Leave(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Only original bills are checked. A payment above the amount due minus the discount keeps
        /// the focus on the payment field. A payment of 0 restores dthu from b_tong_cuoc.
        /// </summary>
        private void tien_tt_Leave(object sender, EventArgs e)
        {
            if (trang_thai.Text == "Gốc")
            {
                if (chuyen.OBJ_I(tien_tt.Value) > (chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value)))
                {
                    MessageBox.Show("loi:Tổng cước thanh toán không hợp lệ:loi");
                    tien_tt.Focus();
                }
                else if (chuyen.OBJ_I(tien_tt.Value) == 0)
                {
                    dthu.Value = b_tong_cuoc;
                }
            }
        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
                CHUYEN_HANG();
        }
        #endregion

        private void gr_lke_KeyUp(object sender, KeyEventArgs e)
        {
            CHUYEN_HANG();
        }
    
        /// <summary>
        /// Fills the lists as van_tai_Load does: destinations, goods types, services, hand-over points, payment methods
        /// and customers; then starts a new bill and lists the day.
        /// </summary>
        private void hang_khong_Load(object sender, EventArgs e)
        {
            // The date is written as dd/MM/yyyy, which Get_Data reads through its "/" branch.
            ngay_adung.Text = string.Format("{0:dd/MM/yyyy}", DateTime.Now);
            Get_Tinh();
            dr_hang.DataSource = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            dr_hang.DisplayMember = "ten";
            dr_hang.ValueMember = "ma";
            dr_dichvu.DataSource = se.b_dt_dv;
            dr_dichvu.DisplayMember = "ten";
            dr_dichvu.ValueMember = "ma";
            DataTable b_gn = new DataTable();
            b_gn.Columns.Add("ma", typeof(string));
            b_gn.Columns.Add("ten", typeof(string));
            // Hand-over codes 1 to 3 are the values CHUYEN_HANG selects from the giao_nhan column.
            b_gn.Rows.Add("1", "Văn phòng");
            b_gn.Rows.Add("2", "Sân bay");
            b_gn.Rows.Add("3", "Địa chỉ khách hàng");
            dr_giaonhan.DataSource = b_gn;
            dr_giaonhan.DisplayMember = "ten";
            dr_giaonhan.ValueMember = "ma";
            // Payment methods in the order CHUYEN_HANG selects them: G, P and T at indexes 0, 1 and 2.
            DataTable b_pt = new DataTable();
            b_pt.Columns.Add("ma", typeof(string));
            b_pt.Columns.Add("ten", typeof(string));
            b_pt.Rows.Add("G", "Tiền mặt");
            b_pt.Rows.Add("P", "NN thanh toán");
            b_pt.Rows.Add("T", "Công nợ");
            pthuc.DataSource = b_pt;
            pthuc.DisplayMember = "ten";
            pthuc.ValueMember = "ma";
            pthuc.SelectedIndex = 0;
            ma_kh.DataSource = se.b_dt_ma_kh;
            ma_kh.DisplayMember = "ma";
            ma_kh.ValueMember = "ma";
            // P_MOI runs before Get_Data, so the first list loads with the editors already
            // cleared.
            P_MOI();
            Get_Data();
        }

        /// <summary>
        /// Binds the province list, keyed by ma_tinh. CHUYEN_HANG uses this for destination codes
        /// of four or more characters.
        /// </summary>
        private void Get_Tinh()
        {
            ddl_noiphat.DataSource = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
            ddl_noiphat.DisplayMember = "ten";
            ddl_noiphat.ValueMember = "ma_tinh";
        }

        /// <summary>
        /// Binds the country list, keyed by ma. Rebinding changes which codes ddl_noiphat.Value
        /// accepts.
        /// </summary>
        private void Get_Nuoc()
        {
            ddl_noiphat.DataSource = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
            ddl_noiphat.DisplayMember = "ten";
            ddl_noiphat.ValueMember = "ma";
        }

        /// <summary>
        /// Saves the bill with CPN_BP_HK_NH_1 and action "N", in the order btn_huy cancels it, after the checks van_tai's
        /// btn_luu makes; then lists the day and starts a new bill.
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            if (ma_kh.Text == "")
            {
                MessageBox.Show("loi:Nhập mã khách hàng:loi");
                ma_kh.Focus();
                return;
            }
            // A cash ("G") payment needs a handling staff member. P_MOI fills nv_gn with the
            // logged-in user, so this check mostly catches a cleared field.
            if (pthuc.SelectedValue.ToString() == "G" & nv_gn.Text.Trim() == "")
            {
                MessageBox.Show("loi:Chọn giao nhận:loi");
                nv_gn.Focus();
                return;
            }
            // The same limit tien_tt_Leave applies to original bills, enforced here for every
            // status before saving.
            if (chuyen.OBJ_N(tien_tt.Value) > (chuyen.OBJ_N(dthu.Value) - chuyen.OBJ_N(giamgia.Value)))
            {
                MessageBox.Show("loi:Thanh toan qua so tien:loi");
                tien_tt.Focus();
                return;
            }
            int ma_tke = 0;
            if (trang_thai.Text == "Cắt lại") ma_tke = 3;
            try
            {
                // soid is sent as shown, "0" after P_MOI or the loaded bill's id after
                // CHUYEN_HANG.
                object[] a = {"N", soid.Text, so_hieu.Text, chuyen.OBJ_S(dr_hang.SelectedValue), chuyen.CNG_SO(ngay_adung.Text),
                    ma_kh.Text, kh_gui.Text, dc_gui.Text, dthoai_gui.Text, kh_nhan.Text, dc_nhan.Text, dt_nhan.Text, sokien.Value,
                    kluong.Value, chuyen.OBJ_S(ddl_noiphat.Value), ddl_noiphat.Text, chuyen.OBJ_S(dr_dichvu.SelectedValue),
                    chuyen.OBJ_S(dr_giaonhan.SelectedValue), pthuc.SelectedValue.ToString(), "VND", tien_tt.Value, dthu.Value,
                    giamgia.Value, cuoc_chinh.Value, dvu_db.Value, dai.Value, rong.Value, cao.Value, kluong_qd.Value, nd.Text,
                    gio.Text, nv_gn.Text, vat.Value, 0, ma_tke};
                dbsql.P_GOIHAM(a, "CPN_BP_HK_NH_1");
                MessageBox.Show("Lưu số liệu thành công!");
                Get_Data();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Returning here skips P_MOI, so the entries stay on screen for correction after a
                // failed save.
                return;
            }
            P_MOI();
            ma_kh.Focus();
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }

        /// <summary>
        /// Resets the bill editors for a new entry. List selections, vat, dvu_db, m3, don_gia and
        /// gio keep their values.
        /// </summary>
        private void P_MOI()
        {
            so_hieu.Text = "";
            // "0" marks "no bill loaded"; btn_huy_Click refuses to cancel in this state.
            soid.Text = "0";
            ma_kh.Text = "";
            kh_gui.Text = "";
            dthoai_gui.Text = "";
            kh_nhan.Text = "";
            dt_nhan.Text = "";
            sokien.Value = "1";
            kluong.Value = "0";
            tien_tt.Value = 0;
            dc_gui.Text = "";
            dc_nhan.Text = "";
            cuoc_chinh.Value = "0";
            giamgia.Value = "0";
            dai.Value = "0";
            rong.Value = "0";
            cao.Value = "0";
            kluong_qd.Value = "0";
            nd.Text = "";
            tien_tt.ReadOnly = false;
            // New entries start as original bills, so saves send ma_tke 0 and tien_tt_Leave
            // applies its payment check.
            trang_thai.Text = "Gốc";
            // The handling staff member defaults to the user of the current session returned by
            // se.Fse_KTRA.
            se.se_nsd nsd = se.Fse_KTRA();
            nv_gn.Text = nsd.nsd;
            dthu.Value = "0";
        }
    }
}
