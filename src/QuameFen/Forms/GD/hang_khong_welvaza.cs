  using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace QuameFen.Forms.GD
{
    public partial class hang_khong_welvaza : fnhap
    {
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
            se.se_nsd ad = se.Fse_KTRA();
            nv_gn.Text = ad.nsd;
            dthu.Value = "0";
            vat.Value = "0";
            
            txtso_khoang.Text = "";
            ngay_di.Text = "";
            dr_kh_nhan.Text = "";
            txtcod.Value = "0";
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
                    if ((n1 > 0) || (n2 > 0) || (n3 > 0) || (nCap == 3))
                        cChu = strCapCSO[nCap] + cChu;
                    nCap++;
                    if (nCap > 3)
                        nCap = 1;
                    if ((n1 == 1) && (n2 > 1))
                        cChu = "một " + cChu;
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
                        if ((n2 == 0) && (n1 > 0)) cChu = "lẻ " + cChu;
                        if (n2 == 1) cChu = "mười " + cChu;
                        if (n2 > 1) cChu = strCSO[n2] + " mươi " + cChu;
                    }
                    if (n3 < 0)
                        break; // Nếu hàng đang xét < 0 (tức n3 rỗng, thì dừng)
                    else
                    {
                        if ((n3 > 0) || (n2 > 0) || (n1 > 0))
                            cChu = strCSO[n3] + " trăm " + cChu;
                    }
                    cChu = " " + cChu;
                }
            }
            if (isAmount)
                cChu = "Âm " + cChu;
            return cChu + "việt nam đồng";
        }
        #endregion
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            ma_kh.Focus();
        }

        private void btn_huy_Click(object sender, EventArgs e)
        {
            if (soid.Text == "0")
            {
                MessageBox.Show("loi:Chưa chọn bill:loi");
            }
            else
            {                
                se.se_nsd nsd = new se.se_nsd();
                int ma_tke = 0;                
                if (trang_thai.Text == "Cắt lại") ma_tke = 3;
                                DialogResult xoa = MessageBox.Show("Bạn có muốn xóa bưu phẩm này không?", "Hủy bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (xoa == DialogResult.No)
                {
                    this.Close();
                }
                else
                {
                    try
                    {
                        object[] pv_val ={"X", soid.Text,so_hieu.Text, "", chuyen.CNG_SO(ngay_adung.Text),
                                    ma_kh.Text, kh_gui.Text, dc_gui.Text, dthoai_gui.Text, kh_nhan.Text, dc_nhan.Text,
                                    dt_nhan.Text, sokien.Value, kluong.Value.ToString().ToString(),ddl_noiphat.Value.ToString(),
                                    ddl_noiphat.Text.ToString(),"0", "0", pt_tt.Text, "VND", "0", "0", "0", cuoc_chinh.Value.ToString().Replace(",",""), "0",
                                    dai.Value, rong.Value, cao.Value,kluong_qd.Value, nd.Text,"1","",0,0, ma_tke};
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

        void Get_Data()
        {
            int sngay = 0;            
            if (ngay_adung.Text.Contains("/"))
            {
                sngay = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                sngay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }

            se.se_nsd nsd = new se.se_nsd();
            int nhom_gd = 1;
            if (chon.Text == "N") nhom_gd = 0;
            object[] pv_val ={sngay.ToString(), "", 0, nhom_gd};
            try
            {
                DataTable dt = dbsql.Fdt_LKE(pv_val, "CPN_BP_HK_XEM_247");
                bang.bang_ultra(ref ultraDataSource1, dt);

                gr_lke.DataSource = ultraDataSource1;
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

        private void ngay_adung_Leave(object sender, EventArgs e)
        {
            Get_Data();
            P_MOI();
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }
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
    }
}
