  /*
   * Lets a user enter, list, reload, save and cancel shipment bills for one day, each with sender,
   * receiver, pieces, weight, dimensions and charges. hang_khong_Load fills the pick lists, clears
   * the inputs with P_MOI and lists the bills of the date in ngay_adung through Get_Data. Clicking
   * a grid row copies that row back into the controls through CHUYEN_HANG. Saving and cancelling
   * both call CPN_BP_HK_NH_1 with a positional array whose first value is "N" or "X", then reload
   * the list. soid holds the loaded bill's id and is "0" while none is loaded, and ChuyenDoi
   * spells an amount out in Vietnamese words.
   */
  using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace QuameFen.Forms.GD
{
    public partial class hang_khong_welvaza : fnhap
    {
        private Cthuvien.nut btn_huy;
        private Cthuvien.nut btn_in;
        private Cthuvien.nut btn_in_a5;
        private Cthuvien.nut btn_luu;
        private Cthuvien.nut btn_moi;
        private Cthuvien.nut btnbosung;
        private Cthuvien.so cao;
        private Cthuvien.ma cccd;
        private Cthuvien.DR_nhapW chi_nhanh;
        private System.Windows.Forms.CheckBox chk_vat;
        /// <summary>
        /// Get_Data reads its text: "N" sends nhom_gd 0 and any other text sends 1.
        /// </summary>
        private Cthuvien.nhom chon;
        private System.ComponentModel.IContainer components = null;
        private Cthuvien.so cuoc_chinh;
        private Cthuvien.so dai;
        private System.Windows.Forms.TextBox dc_gui;
        private System.Windows.Forms.TextBox dc_nhan;
        /// <summary>
        /// Get_Tinh and Get_Nuoc switch its list between provinces, with value column ma_tinh, and
        /// countries, with value column ma. Saving sends both its value and its displayed text.
        /// </summary>
        private Cthuvien.DR_nhapE ddl_noiphat;
        private Cthuvien.DR_nhapW ddlbienxe_lay;
        private Cthuvien.DR_nhapW ddlbienxe_phat;
        private Cthuvien.DR_nhapW ddllai_xe_lay;
        private Cthuvien.DR_nhapW ddllai_xe_phat;
        private Cthuvien.so don_gia;
        private Cthuvien.DR_nhap dr_dichvu;
        private Cthuvien.DR_nhap dr_giaonhan;
        private Cthuvien.DR_nhap dr_hang;
        /// <summary>
        /// Shown together with label45 only when the loaded grid row has a non-empty ma_kh_nhan.
        /// Otherwise it is hidden and cleared.
        /// </summary>
        private Cthuvien.DR_nhap dr_kh_nhan;
        private Cthuvien.ma dt_nhan;
        private Cthuvien.ma dthoai_gui;
        private Cthuvien.so dthu;
        private Cthuvien.DR_nhapE dvi_tinh;
        private Cthuvien.so dvu_db;
        private Cthuvien.so giamgia;
        private Cthuvien.DR_nhapE gio;
        /// <summary>
        /// Get_Data binds it to ultraDataSource1. CHUYEN_HANG reads its cells by column name, such
        /// as so_id, tinh and ma_tke.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private System.Windows.Forms.TextBox kh_gui;
        private System.Windows.Forms.TextBox kh_nhan;
        private Cthuvien.so kluong;
        /// <summary>
        /// Set to the larger of kluong and the dimension-based weight when TINH_KLUONG_QD runs.
        /// Otherwise it is copied from the grid row.
        /// </summary>
        private Cthuvien.so kluong_qd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.Misc.UltraLabel lbl_den;
        private Cthuvien.so m3;
        private System.Windows.Forms.Label m3_t;
        /// <summary>
        /// Bound to se.b_dt_ma_kh, with "ma" as both display and value. Pressing Enter fills the
        /// sender fields through ma_kh_lhe.
        /// </summary>
        private Cthuvien.DR_nhapW ma_kh;
        private System.Windows.Forms.TextBox nd;
        private Cthuvien.ngay ngay_adung;
        private Cthuvien.ngay ngay_cccd;
        private Cthuvien.ngay ngay_di;
        private System.Windows.Forms.TextBox noi_cap_cccd;
        private Cthuvien.ma nv_gn;
        /// <summary>
        /// A click toggles its text between T and P. The cancel array sends this text in the slot
        /// where the save array sends pthuc's value.
        /// </summary>
        private System.Windows.Forms.Label pt_tt;
        /// <summary>
        /// Filled in hang_khong_Load with codes G, P and T at indexes 0, 1 and 2. CHUYEN_HANG
        /// selects an index from the row's p_t column.
        /// </summary>
        private Cthuvien.DR_nhap pthuc;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private Cthuvien.so rong;
        private Cthuvien.ma so_hieu;
        /// <summary>
        /// Holds the loaded bill's id. P_MOI resets it to "0", and btn_huy_Click refuses to cancel
        /// while it is "0".
        /// </summary>
        private Cthuvien.ma soid;
        private Cthuvien.so sokien;
        private Cthuvien.so thue_suat;
        private Cthuvien.so tien_tt;
        private System.Windows.Forms.ToolTip tip_tt;
        /// <summary>
        /// CHUYEN_HANG sets it to "QT" when the row's tinh code has fewer than 4 characters, and to
        /// "TN" otherwise.
        /// </summary>
        private Cthuvien.kieu tn_qt;
        /// <summary>
        /// Its text is either "Gốc" or "Cắt lại". Save and cancel send ma_tke 3 for "Cắt lại" and 0
        /// for anything else.
        /// </summary>
        private Cthuvien.kieu trang_thai;
        private Cthuvien.so txtcod;
        private System.Windows.Forms.TextBox txtso_khoang;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Cthuvien.so vat;
        private Cthuvien.nut xem_a5;

        public double b_tong_cuoc = 0;
        /// <summary>
        /// P_MOI sets it back to empty each time a new bill is started.
        /// </summary>
        public string b_makh = "";
        /// <summary>
        /// The pick lists stay empty until hang_khong_Load fills them.
        /// </summary>
        public hang_khong_welvaza()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Puts the form into new-bill state. Text and number inputs are cleared, sokien is set to
        /// 1, trang_thai to "Gốc" and soid to "0", so cancel is blocked until a row is loaded.
        /// ngay_adung and the lists dr_hang, dr_dichvu, pthuc and ddl_noiphat keep their current
        /// values. That lets Get_Data still use the date after a reset.
        /// </summary>
        void P_MOI()
        {
            b_makh = "";
            se.b_dt_sk = null;
            so_hieu.Text = "";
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
            trang_thai.Text = "Gốc";
            // nv_gn is prefilled with the nsd of the se_nsd returned here, so a new bill starts
            // with the current user as the hand-over staff.
            se.se_nsd ad = se.Fse_KTRA();
            nv_gn.Text = ad.nsd;
            dthu.Value = "0";
            vat.Value = "0";
            
            txtso_khoang.Text = "";
            ngay_di.Text = "";
            dr_kh_nhan.Text = "";
            txtcod.Value = "0";
            // The four vehicle and driver lists are cleared inside an empty catch, so an error
            // from any of them does not stop the reset.
            try
            {
                ddlbienxe_lay.Text = "";
                ddlbienxe_phat.Text = "";
                ddllai_xe_lay.Text = "";
                ddllai_xe_phat.Text = "";
            }
            catch { }
        }

        #region Chuyển đổi tiền ra chữ
        /// <summary>
        /// Reads the rounded integer part three digits at a time, from the right. Each group gets
        /// its scale word (nghìn, triệu, tỷ), then units, tens and hundreds are prepended. For
        /// 1205, the group 205 gives "hai trăm lẻ năm" and the group 1 gives "một nghìn". The
        /// result is "một nghìn hai trăm lẻ năm  việt nam đồng", with two spaces before the suffix.
        /// </summary>
        public string ChuyenDoi(double number)
        {
            string strNumber = number.ToString("#");
            string[] strCSO = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
            string[] strCapCSO = { "", "nghìn", "triệu", "tỷ" };
            int nLen;
            int nCap;
            int n1, n2, n3;
            String cChu = " ";
            bool isAmount = false;
            double number1 = 0;
            try
            {
                number1 = Convert.ToDouble(strNumber.ToString());
            }
            catch { }
            // A negative amount is made positive and re-stringified without the minus sign, so the
            // digit loop only sees digits. "Âm " is added at the end.
            if (number1 < 0)
            {
                number1 = -number1;
                strNumber = number1.ToString();
                isAmount = true;
            }
            nLen = strNumber.Length;           // Kiểm tra độ dài của số
            if (nLen == 0)
                cChu = strCSO[0] + cChu; // Nếu là một số 0, 00, 000, 0000,
            else
            {
                nCap = 0;             // Mỗi lần sử lý 1 nhóm 3 số (trăm, chục, đơn vị). nCap : là cấp của nhóm 3 số
                while (nLen > 0)    // Xét từ độ dài của số
                {                  // Cách xét mỗi lần lấy cơ số cuối cùng( n1); lấy trước đó một cơ số( n2); và trước đó nữa( n3) 
                    // if(n3 = -1) thi n nằm ở vị trí hàng trăm; if(n2 = -1) n nằm ở vị trí hàng chục
                    // Trường hợp độ dài số lẻ thì phần cuối là cơ số cuối , không xảy ra trường hợp cả n2, n3 lẻ (rỗng)
                    n1 = Convert.ToInt32(strNumber.Substring(nLen - 1, 1));  // Lấy một cơ số nhưng chưa biết ở vị trí nào?
                    nLen--; // Giảm độ dài của số xuống, vì đã xét một cơ số, n1
                    if (nLen > 0)                   // if(nLen = 0) hết khi, n1 là cơ số cuối cùng
                        n2 = Convert.ToInt32(strNumber.Substring(nLen - 1, 1));  // nếu độ dài lớn hơn 0.Lấy cơ số kế tiếp , cần kiếm tra xem nó ở vị trí trăm hay chục;
                    else
                        n2 = -1;
                    nLen--;
                    if (nLen > 0)         // if(nLen = 0 hết do n2 là cs cuối cùng)
                        n3 = Convert.ToInt32(strNumber.Substring(nLen - 1, 1));  // cơ số thứ ba, cần kiếm tra nó là trăm, chục,đơn vị
                    else
                        n3 = -1;
                    nLen--;
                    // The scale word is added only when the group has a non-zero digit, or at tỷ.
                    // For 10^12, the all-zero fourth group still gets "tỷ" and the leading 1 gets
                    // "nghìn", giving "một nghìn tỷ".
                    if ((n1 > 0) || (n2 > 0) || (n3 > 0) || (nCap == 3))
                        cChu = strCapCSO[nCap] + cChu;
                    nCap++;
                    // After tỷ, the scale wraps back to nghìn, so groups beyond 10^12 repeat
                    // nghìn, triệu, tỷ in front of the tỷ already written.
                    if (nCap > 3)
                        nCap = 1;
                    // A units 1 after tens of 2 or more reads "mốt", so 21 becomes "hai mươi mốt".
                    // After tens of 1 it stays "một", so 11 becomes "mười một".
                    if ((n1 == 1) && (n2 > 1))
                        cChu = "mốt " + cChu;
                    else
                    {
                        if ((n1 == 5) && (n2 > 0))   //5 đổi thành lăm
                            cChu = "lăm " + cChu;
                        else
                        {
                            if (n1 > 0)
                                cChu = strCSO[n1] + " " + cChu;
                        }
                    }
                    if (n2 < 0)
                        break;       // Nếu hàng đang xét < 0 (tức n2, n3 rỗng , thì dừng)
                    else
                    {
                        // A zero tens digit before a non-zero unit adds "lẻ". For example, 105
                        // reads "một trăm lẻ năm".
                        if ((n2 == 0) && (n1 > 0)) cChu = "lẻ " + cChu;
                        if (n2 == 1) cChu = "mười " + cChu;
                        if (n2 > 1) cChu = strCSO[n2] + " mươi " + cChu;
                    }
                    if (n3 < 0)
                        break; // Nếu hàng đang xét < 0 (tức n3 rỗng, thì dừng)
                    else
                    {
                        // Hundreds are spoken even when that digit is 0, as long as the group is
                        // not all zeros. So 1005 reads "một nghìn không trăm lẻ năm".
                        if ((n3 > 0) || (n2 > 0) || (n1 > 0))
                            cChu = strCSO[n3] + " trăm " + cChu;
                    }
                    cChu = " " + cChu;
                }
            }
            if (isAmount)
                cChu = "Âm " + cChu;
            // The currency suffix is appended in every case, including zero and negative amounts.
            return cChu + "việt nam đồng";
        }
        #endregion
        private void btn_moi_Click(object sender, EventArgs e)
        {
            // Clears the inputs, then puts the cursor on the customer code so entry can start
            // again.
            P_MOI();
            ma_kh.Focus();
        }

        private void btn_huy_Click(object sender, EventArgs e)
        {
            // "0" is the value P_MOI leaves, so nothing is sent until a grid row has been loaded.
            if (soid.Text == "0")
            {
                MessageBox.Show("loi:Chưa chọn bill:loi");
            }
            else
            {                
                se.se_nsd nsd = new se.se_nsd();
                int ma_tke = 0;                
                // Sent as the last value so the procedure receives the same ma_tke that the save
                // would send.
                if (trang_thai.Text == "Cắt lại") ma_tke = 3;
                                DialogResult xoa = MessageBox.Show("Bạn có muốn xóa bưu phẩm này không?", "Hủy bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (xoa == DialogResult.No)
                {
                    return;
                }
                else
                {
                    try
                    {
                        // The 35 values are positional and line up slot for slot with the save
                        // array in btn_luu_Click. "X" in the first slot, soid and so_hieu identify
                        // the bill. Several charge, service and staff slots are sent as "0", "" or
                        // 0, and the commas are stripped from cuoc_chinh's text.
                        object[] pv_val ={"X", soid.Text,so_hieu.Text, "", chuyen.CNG_SO(ngay_adung.Text),
                                    ma_kh.Text, kh_gui.Text, dc_gui.Text, dthoai_gui.Text, kh_nhan.Text, dc_nhan.Text,
                                    dt_nhan.Text, sokien.Value, kluong.Value.ToString().ToString(),ddl_noiphat.Value.ToString(),
                                    ddl_noiphat.Text.ToString(),"0", "0", pt_tt.Text, "VND", "0", "0", "0", cuoc_chinh.Value.ToString().Replace(",",""), "0",
                                    dai.Value, rong.Value, cao.Value,kluong_qd.Value, nd.Text,"1","",0,0, ma_tke};
                        // On success, the list is reloaded before the form is cleared, so the grid
                        // shows the change. On an exception, only the message is shown and the
                        // inputs stay as they were.
                        dbsql.P_GOIHAM(pv_val, "CPN_BP_HK_NH_1");
                        MessageBox.Show("Hủy số liệu thành công!");
                        Get_Data();
                        P_MOI();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Turns ngay_adung into a number, asks CPN_BP_HK_XEM_247 for that day's bills, rebinds the
        /// grid and colours rows with ma_tke 3. A date typed without slashes is read as ddMMyyyy
        /// and rebuilt as the yyyyMMdd digits. Text shorter than 8 characters returns without
        /// touching the grid.
        /// </summary>
        void Get_Data()
        {
            int sngay = 0;            
            if (ngay_adung.Text.Contains("/"))
            {
                // With slashes, only the first 10 characters are converted, which drops anything
                // that follows a dd/MM/yyyy date.
                sngay = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                if (ngay_adung.Text.Length < 8) return;
                sngay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }

            se.se_nsd nsd = new se.se_nsd();
            int nhom_gd = 1;
            if (chon.Text == "N") nhom_gd = 0;
            // The positional arguments are the date, an empty string, 0 and the group chosen by
            // chon.
            object[] pv_val ={sngay.ToString(), "", 0, nhom_gd};
            try
            {
                DataTable dt = dbsql.Fdt_LKE(pv_val, "CPN_BP_HK_XEM_247");
                bang.bang_ultra(ref ultraDataSource1, dt);

                gr_lke.DataSource = ultraDataSource1;
                // Row i of Rows and of DisplayLayout.Rows are taken as the same row. Rows with
                // ma_tke "3", the value used for "Cắt lại", get a cyan background.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["ma_tke"].Value.ToString() == "3")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Takes dai × rong × cao / 6000, rounded to one decimal and multiplied by sokien, and
        /// keeps the larger of that and kluong. For example, 50×40×30 gives 10.0, and two pieces
        /// give 20. With kluong 15 the result is 20; with kluong 25 it is 25. On a tie the computed
        /// value is used. An exception leaves kluong_qd unchanged.
        /// </summary>
        void TINH_KLUONG_QD()
        {
            try
            {
                double tinh2 = System.Math.Round(chuyen.OBJ_N(dai.Value) * chuyen.OBJ_N(rong.Value) * chuyen.OBJ_N(cao.Value) / 6000, 1)
                    * chuyen.OBJ_N(sokien.Value);
                if (chuyen.OBJ_N(kluong.Value) > tinh2)
                {
                    kluong_qd.Value = kluong.Value;
                }
                else
                {
                    kluong_qd.Value = tinh2;
                }

            }
            catch { }
        }
        private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Leaving the date box reloads that day's list and then clears the form, so unsaved input
        /// is dropped each time focus leaves the date.
        /// </summary>
        private void ngay_adung_Leave(object sender, EventArgs e)
        {
            Get_Data();
            P_MOI();
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }
        /// <summary>
        /// Copies the selected grid row into the input controls. A negative index from Fi_TIM_ROW
        /// means no row is selected, and nothing changes. Columns read outside a try must be
        /// present in the row. Each optional column is wrapped in its own empty catch, so a failure
        /// there skips only that field.
        /// </summary>
        void CHUYEN_HANG()
        {
            int pi_row = grid2.Fi_TIM_ROW(gr_lke);
            if (pi_row >= 0)
            {
                ma_kh.Text = gr_lke.Rows[pi_row].Cells["ma_kh"].Value.ToString();
                so_hieu.Text = gr_lke.Rows[pi_row].Cells["so_hieu"].Value.ToString();
                kh_gui.Text = gr_lke.Rows[pi_row].Cells["kh_gui"].Value.ToString();
                dthoai_gui.Text = gr_lke.Rows[pi_row].Cells["dt_gui"].Value.ToString();

                string dchi_nhan = gr_lke.Rows[pi_row].Cells["tinh"].Value.ToString();
                if (dchi_nhan.Length < 4)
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
                    // Inside a try, so a code missing from the loaded list leaves the destination
                    // unset instead of stopping the load.
                    ddl_noiphat.Value = gr_lke.Rows[pi_row].Cells["tinh"].Value.ToString();
                }
                catch
                {

                }
                kh_nhan.Text = gr_lke.Rows[pi_row].Cells["nnhan_nhan"].Value.ToString();
                dt_nhan.Text = gr_lke.Rows[pi_row].Cells["dthoai_nhan"].Value.ToString();
                dr_hang.SelectedValue = gr_lke.Rows[pi_row].Cells["loai_bp"].Value.ToString();
                sokien.Value = gr_lke.Rows[pi_row].Cells["so_kien"].Value.ToString();
                kluong.Value = gr_lke.Rows[pi_row].Cells["kluong"].Value.ToString();                
                dc_gui.Text = gr_lke.Rows[pi_row].Cells["dchi_gui"].Value.ToString();
                dc_nhan.Text = gr_lke.Rows[pi_row].Cells["dchi_nhan"].Value.ToString();
                dr_dichvu.SelectedValue = gr_lke.Rows[pi_row].Cells["dvu"].Value.ToString();
                // Setting soid to the row's id is what allows btn_huy_Click to cancel this bill.
                soid.Text = gr_lke.Rows[pi_row].Cells["so_id"].Value.ToString();
                dr_giaonhan.SelectedValue = gr_lke.Rows[pi_row].Cells["giao_nhan"].Value.ToString();
                tien_tt.Value = chuyen.OBJ_I(gr_lke.Rows[pi_row].Cells["tien_tt"].Value);
                giamgia.Value = chuyen.CH_CSO(gr_lke.Rows[pi_row].Cells["giamgia"].Value.ToString(), 1);
                dai.Value = chuyen.CH_CSO(gr_lke.Rows[pi_row].Cells["dai"].Value.ToString(), 1);
                rong.Value = chuyen.CH_CSO(gr_lke.Rows[pi_row].Cells["rong"].Value.ToString(), 1);
                cao.Value = chuyen.CH_CSO(gr_lke.Rows[pi_row].Cells["cao"].Value.ToString(), 1);
                kluong_qd.Value = chuyen.CH_CSO(gr_lke.Rows[pi_row].Cells["kluong_qd"].Value.ToString(), 1);
                nd.Text = gr_lke.Rows[pi_row].Cells["nd"].Value.ToString();
                gio.Value = gr_lke.Rows[pi_row].Cells["gio"].Value.ToString();
                nv_gn.Text = gr_lke.Rows[pi_row].Cells["nv_gn"].Value.ToString();
                dvu_db.Value = chuyen.OBJ_I(gr_lke.Rows[pi_row].Cells["dvu_db"].Value);
                dthu.Value = chuyen.CH_CSO(gr_lke.Rows[pi_row].Cells["dthu"].Value.ToString(), 1);
                txtcod.Value = chuyen.CH_CSO(gr_lke.Rows[pi_row].Cells["cod"].Value.ToString(), 1);
                cccd.Text = chuyen.CH_CSO(gr_lke.Rows[pi_row].Cells["cccd"].Value.ToString(), 1);
                ngay_cccd.Text = gr_lke.Rows[pi_row].Cells["ngay_cccd"].Value.ToString();
                noi_cap_cccd.Text = chuyen.CH_CSO(gr_lke.Rows[pi_row].Cells["noi_cap_cccd"].Value.ToString(), 1);
                cuoc_chinh.Value = chuyen.CH_CSO(gr_lke.Rows[pi_row].Cells["cuoc_chinh"].Value.ToString(), 1);
                ngay_adung.Text = gr_lke.Rows[pi_row].Cells["ngay_adung"].Value.ToString();
                if (gr_lke.Rows[pi_row].Cells["ma_tke"].Value.ToString() == "3")
                    trang_thai.Text = "Cắt lại";
                else
                    trang_thai.Text = "Gốc";
                // Matches the G, P, T order built in hang_khong_Load. Any p_t code other than T,
                // P, G or N leaves pthuc as it was.
                if (gr_lke.Rows[pi_row].Cells["p_t"].Value.ToString() == "T")
                    pthuc.SelectedIndex = 2;
                else if (gr_lke.Rows[pi_row].Cells["p_t"].Value.ToString() == "P")
                    pthuc.SelectedIndex = 1;
                else if (gr_lke.Rows[pi_row].Cells["p_t"].Value.ToString() == "G")
                    pthuc.SelectedIndex = 0;
                else if (gr_lke.Rows[pi_row].Cells["p_t"].Value.ToString() == "N")
                    pthuc.SelectedIndex = 3;
                try
                {
                    vat.Value = chuyen.CH_CSO(gr_lke.Rows[pi_row].Cells["vat"].Value.ToString(), 1);
                }
                catch { }
                m3.Value = gr_lke.Rows[pi_row].Cells["m3"].Value.ToString();
                don_gia.Value = gr_lke.Rows[pi_row].Cells["don_gia"].Value.ToString();

                // dvi_tinh codes "1" and "2" map to the same index, and any other value selects
                // index 0.
                if (gr_lke.Rows[pi_row].Cells["dvi_tinh"].Value.ToString() == "1")
                {
                    dvi_tinh.SelectedIndex = 1;
                }
                else if (gr_lke.Rows[pi_row].Cells["dvi_tinh"].Value.ToString() == "2")
                {
                    dvi_tinh.SelectedIndex = 2;
                }
                else
                {
                    dvi_tinh.SelectedIndex = 0;
                }
                try
                {
                    ddlbienxe_lay.Text = gr_lke.Rows[pi_row].Cells["bxe_lay"].Value.ToString();
                }
                catch { }
                try
                {
                    ddllai_xe_lay.Text = gr_lke.Rows[pi_row].Cells["bta_lay"].Value.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlbienxe_phat.Text = gr_lke.Rows[pi_row].Cells["bxe_phat"].Value.ToString();
                }
                catch
                {

                }
                try
                {
                    ddllai_xe_phat.Text = gr_lke.Rows[pi_row].Cells["bta_phat"].Value.ToString();
                }
                catch
                {

                }
                try
                {
                    txtso_khoang.Text = gr_lke.Rows[pi_row].Cells["so_khoang"].Value.ToString();

                }
                catch { }
                try
                {
                    ngay_di.Text = gr_lke.Rows[pi_row].Cells["ngay_di"].Value.ToString();

                }
                catch { }
                // dr_kh_nhan and label45 are shown only when the row names a receiving customer.
                // Otherwise both are hidden and the selection is cleared.
                try
                {
                    string v_kh_nhan = gr_lke.Rows[pi_row].Cells["ma_kh_nhan"].Value.ToString();
                    if (v_kh_nhan != "")
                    {
                        dr_kh_nhan.Visible = true;
                        label45.Visible = true;
                        dr_kh_nhan.SelectedValue = gr_lke.Rows[pi_row].Cells["ma_kh_nhan"].Value.ToString();
                    }
                    else
                    {
                        dr_kh_nhan.Visible = false;
                        label45.Visible = false;
                        try
                        {
                            dr_kh_nhan.SelectedValue = "";
                        }
                        catch { }
                    }
                }
                catch { }
            } 
        }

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
        /// The two key checks are independent. F1 reuses an open BP_MA_CN_KH form returned by Ff_MO
        /// or creates a new one, owned by this form. Enter looks up a non-empty code.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH form2 = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (form2 == null) form2 = new BP_MA_CN_KH();
                form2.Owner = this;
                form2.Show();
                form2.Activate();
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
        /// Finds the row of se.b_dt_ma_kh whose "ma" equals the typed code. It copies ten, dchi and
        /// dien_thoai into the sender fields. When no row matches (-1), the sender fields keep
        /// their current text.
        /// </summary>
        void ma_kh_lhe()
           {
               int n = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text);
               if (n > -1)
               {
                   kh_gui.Text = se.b_dt_ma_kh.Rows[n]["ten"].ToString();
                   dc_gui.Text = se.b_dt_ma_kh.Rows[n]["dchi"].ToString();
                   dthoai_gui.Text = se.b_dt_ma_kh.Rows[n]["dien_thoai"].ToString();                   
               }
        }
               

        private void pt_tt_Click(object sender, EventArgs e)
        {
            // Only T and P swap. Any other text is left unchanged.
            string bien = pt_tt.Text;
            if (bien == "T")
            {
                pt_tt.Text = "P";
            }
            else if (bien == "P")
            {
                pt_tt.Text = "T";
            }
        }

        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            TINH_CUOC();
        }
            /// <summary>
        /// Fills the lists as van_tai_Load does: destinations, goods types, services, hand-over points, payment methods
        /// and customers; then starts a new bill and lists the day.
        /// </summary>
        private void hang_khong_Load(object sender, EventArgs e)
        {
            // Written as dd/MM/yyyy, so Get_Data takes its slash branch on the first load.
            ngay_adung.Text = string.Format("{0:dd/MM/yyyy}", DateTime.Now);
            Get_Tinh();
            dr_hang.DataSource = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            dr_hang.DisplayMember = "ten";
            dr_hang.ValueMember = "ma";
            dr_dichvu.DataSource = se.b_dt_dv;
            dr_dichvu.DisplayMember = "ten";
            dr_dichvu.ValueMember = "ma";
            // Hand-over points with codes 1 to 3. CHUYEN_HANG selects one by the row's giao_nhan
            // code.
            DataTable b_gn = new DataTable();
            b_gn.Columns.Add("ma", typeof(string));
            b_gn.Columns.Add("ten", typeof(string));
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
            // Starts on G, the "Tiền mặt" method, which is the case where btn_luu_Click requires
            // nv_gn.
            pthuc.SelectedIndex = 0;
            ma_kh.DataSource = se.b_dt_ma_kh;
            ma_kh.DisplayMember = "ma";
            ma_kh.ValueMember = "ma";
            // P_MOI runs before Get_Data. It does not clear ngay_adung, so the list is still read
            // for the date just set.
            P_MOI();
            Get_Data();
        }

        /// <summary>
        /// Points the destination list at provinces, with ma_tinh as the value column.
        /// hang_khong_Load calls it, and CHUYEN_HANG calls it for codes of 4 or more characters.
        /// </summary>
        private void Get_Tinh()
        {
            ddl_noiphat.DataSource = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
            ddl_noiphat.DisplayMember = "ten";
            ddl_noiphat.ValueMember = "ma_tinh";
        }

        /// <summary>
        /// Points the destination list at countries, with ma as the value column. CHUYEN_HANG calls
        /// it for tinh codes shorter than 4 characters.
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
            // A bill paid with G must name the hand-over staff in nv_gn. Blank or whitespace-only
            // text is rejected.
            if (pthuc.SelectedValue.ToString() == "G" & nv_gn.Text.Trim() == "")
            {
                MessageBox.Show("loi:Chọn giao nhận:loi");
                nv_gn.Focus();
                return;
            }
            // The paid amount may not exceed dthu minus giamgia. With dthu 500000 and giamgia
            // 50000, 450000 passes and 460000 is refused.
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
                // The 35 positional values match the slots of the cancel array, with "N" first.
                // soid "0" is sent for a bill not loaded from the grid, and gio, nv_gn and vat
                // fill the slots the cancel leaves empty.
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
                // On an exception the method returns before P_MOI, so the entered values stay on
                // the form for another try.
                MessageBox.Show(ex.Message);
                return;
            }
            // The form is cleared only after a successful save and list reload.
            P_MOI();
            ma_kh.Focus();
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            // Calls bill_a5 with an empty string and checks nothing first, so it also runs when
            // soid is "0".
            bill_a5("");
        }
    }
}
