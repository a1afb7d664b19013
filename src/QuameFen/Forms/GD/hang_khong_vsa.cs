/*
 * Drives a shipment bill entry form. It lists the bills for the day typed into ngay_adung in
 * gr_lke, copies a clicked row into the edit fields, and saves or cancels a bill by passing a
 * positional value array to the stored procedure CPN_BP_HK_NH_1 with action "N" or "X". soid holds
 * the selected bill's id, and "0" means none: P_MOI restores that value and btn_huy checks it
 * before cancelling. Each successful save or cancel re-lists the day with Get_Data and then clears
 * the form with P_MOI. ChuyenDoi spells an amount out in Vietnamese words.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
namespace QuameFen.Forms.GD
{
    public partial class hang_khong_vsa : fnhap
    {
        public double b_tong_cuoc = 0;
        /// <summary>
        /// Cleared by P_MOI whenever a new bill is started.
        /// </summary>
        public string b_makh = "";

        /// <summary>
        /// Resets every edit field for a fresh bill. soid goes back to "0", so btn_huy refuses to
        /// run until a row is chosen again.
        /// </summary>
        private void P_MOI()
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
            giamgia.Value= "0";
            dai.Value = "0";
            rong.Value = "0";
            cao.Value = "0";
            kluong_qd.Value = "0";
            nd.Text = "";
            tien_tt.ReadOnly = false;
            trang_thai.Text = "Gốc";
            // The staff field defaults to the user returned by se.Fse_KTRA, so a new bill passes
            // btn_luu's hand-over check for cash payment without manual entry.
            se.se_nsd nsd = se.Fse_KTRA();
            nv_gn.Text = nsd.nsd;
            dthu.Value = "0";
            vat.Value = "0";
            txtso_khoang.Text="";
            ngay_di.Text = "";
            dr_kh_nhan.Text = "";
            txtcod.Value = "0";
            // Errors while clearing the vehicle and driver boxes are swallowed so they cannot stop
            // the reset.
            try
            {
                ddlbienxe_lay.Text = "";
                ddlbienxe_phat.Text = ""; ;
                ddllai_xe_lay.Text = "";
                ddllai_xe_phat.Text = "";
            }
            catch { }

        }
        /// <summary>
        /// Builds the words by walking the digits right to left in groups of three, adding each
        /// group's hundreds, tens and units in front of the text built so far, followed by a scale
        /// word. For example, 1005 gives "một nghìn không trăm lẻ năm việt nam đồng".
        /// </summary>
        public string ChuyenDoi(double number)
        {
            // The "#" format rounds to a whole number. Zero formats as an empty string, so the
            // conversion below throws, s stays 0, and the empty-length branch produces "không".
            string str = number.ToString("#");//Lam tron phan thap phan

            string[] so = new string[] { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
            string[] hang = new string[] { "", "nghìn", "triệu", "tỷ" };

            int dodai, i, chuc, donvi, tram;
            string tien = " ";
            Boolean flag = false;
            double s = 0;
            try
            {
                s = Convert.ToDouble(str.ToString());
            }
            catch { }

            // A negative value is made positive and its digits re-read, so no minus sign reaches
            // the digit parsing. flag adds "Âm" at the end.
            if (s < 0)
            {
                s = -s;
                str = s.ToString();
                flag = true;
            }

            dodai = str.Length;
            if (dodai == 0) tien = so[0] + tien;
            else
            {
                i = 0;
                while (dodai > 0)
                {
                    // Each pass takes units, tens and hundreds. A missing digit at the left end is
                    // marked -1, which ends the loop after the shorter top group.
                    donvi = Convert.ToInt32(str.Substring(dodai - 1, 1));
                    dodai--;
                    if (dodai > 0) chuc = Convert.ToInt32(str.Substring(dodai - 1, 1));
                    else chuc = -1;
                    dodai--;
                    if (dodai > 0) tram = Convert.ToInt32(str.Substring(dodai - 1, 1));
                    else tram = -1;
                    dodai--;
                    // A group that is all zeros gets no scale word, except "tỷ" (i == 3), which is
                    // always kept. For example, 1000000000000 reads "một nghìn tỷ" even though its
                    // billions group is 000.
                    if ((donvi > 0) || (chuc > 0) || (tram > 0) || (i == 3))
                        tien = hang[i] + tien;
                    i++;
                    // After "tỷ" the scale cycles back to "nghìn", so larger numbers repeat the
                    // thousand/million/billion names.
                    if (i > 3) i = 1;
                    // A unit 1 after tens of 2 or more is read "mốt" (21 gives "hai mươi mốt").
                    // With tens of 1 it stays "một" (11 gives "mười một").
                    if ((donvi == 1) && (chuc > 1))
                        tien = "mốt " + tien;
                    else
                    {
                        // A unit 5 after any non-zero tens is read "lăm", as in 15 "mười lăm" and
                        // 25 "hai mươi lăm".
                        if ((donvi == 5) && (chuc > 0))
                            tien = "lăm " + tien;
                        else if (donvi > 0) tien = so[donvi] + " " + tien;
                    }
                    if (chuc < 0) break;
                    else
                    {
                        // A zero tens digit followed by a unit is read "lẻ", as in 105 "một trăm
                        // lẻ năm".
                        if ((chuc == 0) && (donvi > 0)) tien = "lẻ " + tien;
                        if (chuc == 1) tien = "mười " + tien;
                        if (chuc > 1) tien = so[chuc] + " mươi " + tien;
                    }
                    if (tram < 0) break;
                    else
                    {
                        // The hundreds word is written even for a zero hundreds digit when the
                        // group has tens or units. This gives the "không trăm" inside 1005.
                        if ((tram > 0) || (chuc > 0) || (donvi > 0)) tien = so[tram] + " trăm " + tien;
                    }
                    tien = " " + tien;
                }
            }
            if (flag == true) tien = "Âm " + tien;
            return tien + "việt nam đồng";
        }


        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            ma_kh.Focus();
        }

        private void btn_huy_Click(object sender, EventArgs e)
        {
            // soid is "0" after P_MOI, meaning no bill has been picked from the list.
            if (this.soid.Text == "0")
            {
                MessageBox.Show("loi:Chưa chọn bill:loi");
                return;
            }
            se.se_nsd nsdlgt = new se.se_nsd();
            int c = 0;
            // c mirrors ma_tke in btn_luu: 3 marks a bill whose status shows "Cắt lại".
            if (trang_thai.Text == "Cắt lại") c = 3;
            DialogResult cau_hoi;
            cau_hoi = MessageBox.Show("Bạn có muốn xóa bưu phẩm này không?", "Hủy bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (cau_hoi == DialogResult.No)
            {
                return;
            }

            try
            {
                object[] pa;
                // The array keeps the same positions as the save array in btn_luu, 35 values with
                // action "X" first. Goods type, service, hand-over, amounts, special service and
                // VAT are sent as blanks or zeros, payment comes from pt_tt, and commas are
                // stripped from cuoc_chinh.
                pa = new object[] { "X", soid.Text, so_hieu.Text, "", chuyen.CNG_SO(ngay_adung.Text), ma_kh.Text, kh_gui.Text, dc_gui.Text, dthoai_gui.Text, kh_nhan.Text, dc_nhan.Text, dt_nhan.Text, sokien.Value, kluong.Value.ToString(), ddl_noiphat.Value.ToString(), ddl_noiphat.Text.ToString(), "0", "0", pt_tt.Text, "VND", "0", "0", "0", cuoc_chinh.Value.ToString().Replace(",","") , "0", dai.Value, rong.Value, cao.Value, kluong_qd.Value, nd.Text,"1","",0,0,c };
                dbsql.P_GOIHAM(pa, "CPN_BP_HK_NH_1");
                MessageBox.Show("Hủy số liệu thành công!");
                Get_Data();
                P_MOI();
            }
            catch (System.Exception mes2)
            {
                MessageBox.Show(mes2.Message);
            }
        }
        /// <summary>
        /// Lists the bills for the date in ngay_adung into gr_lke through CPN_BP_HK_XEM_375, and
        /// paints rows whose ma_tke is "3" cyan.
        /// </summary>
        private void Get_Data()
        {
            int id_cha = 0;
            if (ngay_adung.Text.Contains("/"))
            {
                // A date typed with slashes is cut to its first 10 characters and converted by
                // chuyen.CNG_SO.
                id_cha = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Without slashes the text is read as ddMMyyyy and reordered into a yyyyMMdd
                // integer. Fewer than 8 characters leaves the grid unchanged.
                if (ngay_adung.Text.Length < 8) return;
                id_cha = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }
            se.se_nsd nsdlctbc = new se.se_nsd();
            int chon_ = 1;
            // chon set to "N" sends 0 as the last parameter. Any other value sends 1.
            if (chon.Text == "N") chon_ = 0;
            object[] pa = new object[] { id_cha.ToString() , "", 0,chon_ };
            try
            {
                DataTable dt_ps = dbsql.Fdt_LKE(pa, "CPN_BP_HK_XEM_375");
                bang.bang_ultra(ref ultraDataSource1, dt_ps);
                gr_lke.DataSource = ultraDataSource1;
                for (int d = 0; d < gr_lke.Rows.Count; d++)
                {
                    if (gr_lke.Rows[d].Cells["ma_tke"].Value.ToString() == "3")
                    {
                        gr_lke.DisplayLayout.Rows[d].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }
                }
            }
            catch (System.Exception mess)
            {
                MessageBox.Show(mess.Message);
            }
        }

        /// <summary>
        /// Sets kluong_qd to the larger of the actual weight and the volumetric weight. For
        /// example, dimensions 50, 40 and 30 give 60000 / 6000 = 10.0, and 2 pieces give 20. An
        /// actual weight of 15 then yields 20. The actual weight is not multiplied by the piece
        /// count, and any conversion error leaves kluong_qd unchanged.
        /// </summary>
        private void TINH_KLUONG_QD()
        {
            try
            {
                double kluong_td = Math.Round((chuyen.OBJ_N(dai.Value) * chuyen.OBJ_N(rong.Value) * chuyen.OBJ_N(cao.Value)) / 6000, 1) * chuyen.OBJ_N(sokien.Value);

                if (chuyen.OBJ_N(kluong.Value) > kluong_td)
                {
                    kluong_qd.Value = kluong.Value;
                }
                else
                {
                    kluong_qd.Value = kluong_td;
                }
            }
            catch { }

        }

        private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
        {
        }


        /// <summary>
        /// Re-lists the new date first, then clears the form. P_MOI does not touch ngay_adung, so
        /// the date just entered stays.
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
        /// Copies the selected gr_lke row into every edit field, including soid, so a following
        /// save or cancel targets that bill. A negative row index from grid2.Fi_TIM_ROW means
        /// nothing is selected.
        /// </summary>
        private void CHUYEN_HANG()
        {
            int dong = grid2.Fi_TIM_ROW(gr_lke);
            if (dong < 0 ) return;
            ma_kh.Text = gr_lke.Rows[dong].Cells["ma_kh"].Value.ToString();
            so_hieu.Text = gr_lke.Rows[dong].Cells["so_hieu"].Value.ToString();
            kh_gui.Text = gr_lke.Rows[dong].Cells["kh_gui"].Value.ToString();
            dthoai_gui.Text = gr_lke.Rows[dong].Cells["dt_gui"].Value.ToString();
            string tinh_ = gr_lke.Rows[dong].Cells["tinh"].Value.ToString();
            // A destination code shorter than 4 characters is treated as a country (QT) and longer
            // ones as a province (TN). The matching list is loaded before ddl_noiphat.Value is
            // set, so the code can be found in it.
            if (tinh_.Length < 4)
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
                ddl_noiphat.Value = gr_lke.Rows[dong].Cells["tinh"].Value.ToString();
            }
            catch { }
            kh_nhan.Text = gr_lke.Rows[dong].Cells["nnhan_nhan"].Value.ToString();
            dt_nhan.Text = gr_lke.Rows[dong].Cells["dthoai_nhan"].Value.ToString();            
            dr_hang.SelectedValue = gr_lke.Rows[dong].Cells["loai_bp"].Value.ToString();
       
            sokien.Value = gr_lke.Rows[dong].Cells["so_kien"].Value.ToString();
            kluong.Value = gr_lke.Rows[dong].Cells["kluong"].Value.ToString();
            dc_gui.Text = gr_lke.Rows[dong].Cells["dchi_gui"].Value.ToString();
            dc_nhan.Text = gr_lke.Rows[dong].Cells["dchi_nhan"].Value.ToString();            
            dr_dichvu.SelectedValue = gr_lke.Rows[dong].Cells["dvu"].Value.ToString();
            soid.Text = gr_lke.Rows[dong].Cells["so_id"].Value.ToString();
            dr_giaonhan.SelectedValue = gr_lke.Rows[dong].Cells["giao_nhan"].Value.ToString();
            tien_tt.Value=chuyen.OBJ_I(gr_lke.Rows[dong].Cells["tien_tt"].Value);
            giamgia.Value = chuyen.CH_CSO(gr_lke.Rows[dong].Cells["giamgia"].Value.ToString(),1);
            dai.Value = chuyen.CH_CSO(gr_lke.Rows[dong].Cells["dai"].Value.ToString(),1);
            rong.Value = chuyen.CH_CSO(gr_lke.Rows[dong].Cells["rong"].Value.ToString(),1);
            cao.Value = chuyen.CH_CSO(gr_lke.Rows[dong].Cells["cao"].Value.ToString(),1);
            kluong_qd.Value = chuyen.CH_CSO(gr_lke.Rows[dong].Cells["kluong_qd"].Value.ToString(),1);
            nd.Text = gr_lke.Rows[dong].Cells["nd"].Value.ToString();
            gio.Value = gr_lke.Rows[dong].Cells["gio"].Value.ToString();
            nv_gn.Text = gr_lke.Rows[dong].Cells["nv_gn"].Value.ToString();
            dvu_db.Value = chuyen.OBJ_I(gr_lke.Rows[dong].Cells["dvu_db"].Value);
            dthu.Value = chuyen.CH_CSO(gr_lke.Rows[dong].Cells["dthu"].Value.ToString(),1);
            txtcod.Value = chuyen.CH_CSO(gr_lke.Rows[dong].Cells["cod"].Value.ToString(), 1);            
            cuoc_chinh.Value = chuyen.CH_CSO(gr_lke.Rows[dong].Cells["cuoc_chinh"].Value.ToString(),1);
            ngay_adung.Text = gr_lke.Rows[dong].Cells["ngay_adung"].Value.ToString();
            // ma_tke "3" is the same marker Get_Data colours cyan. Saving and cancelling send it
            // back as 3.
            if (gr_lke.Rows[dong].Cells["ma_tke"].Value.ToString() == "3") trang_thai.Text = "Cắt lại";
            else trang_thai.Text = "Gốc";
            // Payment codes G, P and T map to indexes 0, 1 and 2, following the row order of the
            // table built in hang_khong_Load.
            if (gr_lke.Rows[dong].Cells["p_t"].Value.ToString() == "T") pthuc.SelectedIndex = 2;
            else if (gr_lke.Rows[dong].Cells["p_t"].Value.ToString() == "P") pthuc.SelectedIndex = 1;
            else if (gr_lke.Rows[dong].Cells["p_t"].Value.ToString() == "G") pthuc.SelectedIndex = 0;
            else if (gr_lke.Rows[dong].Cells["p_t"].Value.ToString() == "N") pthuc.SelectedIndex = 3;
            try
            {
                vat.Value = chuyen.CH_CSO(gr_lke.Rows[dong].Cells["vat"].Value.ToString(),1);
            }
            catch { }
            m3.Value = gr_lke.Rows[dong].Cells["m3"].Value.ToString();
            don_gia.Value = gr_lke.Rows[dong].Cells["don_gia"].Value.ToString();
            // dvi_tinh "1" and "2" select the matching index. Anything else, including an empty
            // value, falls back to index 0.
            if (gr_lke.Rows[dong].Cells["dvi_tinh"].Value.ToString() == "1")
            {
                dvi_tinh.SelectedIndex = 1;
            }
            else if (gr_lke.Rows[dong].Cells["dvi_tinh"].Value.ToString() == "2")
            {
                dvi_tinh.SelectedIndex = 2;
            }
            else
            {
                dvi_tinh.SelectedIndex = 0;
            }
            
            // Each of these fields is read inside its own try, so a failing cell or assignment
            // skips only that field and the rest still load.
            try
            {
                ddlbienxe_lay.Text = gr_lke.Rows[dong].Cells["bxe_lay"].Value.ToString();
            }
            catch { }
            try
            {
                ddllai_xe_lay.Text = gr_lke.Rows[dong].Cells["bta_lay"].Value.ToString();
            }
            catch { }
            try
            {
                ddlbienxe_phat.Text = gr_lke.Rows[dong].Cells["bxe_phat"].Value.ToString();
            }
            catch { }
            try
            {
                ddllai_xe_phat.Text = gr_lke.Rows[dong].Cells["bta_phat"].Value.ToString();
            }
            catch { }
            try
            {
                txtso_khoang.Text = gr_lke.Rows[dong].Cells["so_khoang"].Value.ToString();
            }
            catch { }
            try
            {
                ngay_di.Text = gr_lke.Rows[dong].Cells["ngay_di"].Value.ToString();
            }
            catch { }
            try
            {
                string ma_kh_nhan = gr_lke.Rows[dong].Cells["ma_kh_nhan"].Value.ToString();
                // The receiving-customer picker and its label are shown only when the row has a
                // receiving customer code. Otherwise they are hidden and the selection is cleared.
                if (ma_kh_nhan != "")
                {
                    dr_kh_nhan.Visible = true;
                    label45.Visible = true;
                    dr_kh_nhan.SelectedValue = gr_lke.Rows[dong].Cells["ma_kh_nhan"].Value.ToString();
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
                // F1 reuses the open BP_MA_CN_KH form when form2.Ff_MO returns one, and only
                // creates a new instance otherwise.
                BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (frm == null)
                    frm = new BP_MA_CN_KH();
                frm.Owner = this;
                frm.Show();
                frm.Activate();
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
        /// Fills the sender name, address and phone from the cached customer table se.b_dt_ma_kh by
        /// matching the ma column. When no row matches (index -1), the fields are left as they
        /// were.
        /// </summary>
        private void ma_kh_lhe()
        {
            int dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text);
            if (dong > -1)
            {
                kh_gui.Text = se.b_dt_ma_kh.Rows[dong]["ten"].ToString();
                dc_gui.Text = se.b_dt_ma_kh.Rows[dong]["dchi"].ToString();
                dthoai_gui.Text = se.b_dt_ma_kh.Rows[dong]["dien_thoai"].ToString();
            }
        }

        private void pt_tt_Click(object sender, EventArgs e)
        {
            string b_pt_tt = pt_tt.Text;
            // Switches between T and P on each click. Any other value is left unchanged.
            if (b_pt_tt == "T")
            {
                pt_tt.Text = "P";
            }
            else if (b_pt_tt == "P")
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
            P_MOI();
            Get_Data();
        }

        private void Get_Tinh()
        {
            // Province rows use ma_tinh as the value, while Get_Nuoc's country rows use ma.
            // CHUYEN_HANG chooses between the two lists by code length.
            ddl_noiphat.DataSource = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
            ddl_noiphat.DisplayMember = "ten";
            ddl_noiphat.ValueMember = "ma_tinh";
        }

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
            // Cash payment (G) requires a hand-over staff name.
            if (pthuc.SelectedValue.ToString() == "G" & nv_gn.Text.Trim() == "")
            {
                MessageBox.Show("loi:Chọn giao nhận:loi");
                nv_gn.Focus();
                return;
            }
            // The amount paid may not exceed revenue minus discount. For example, dthu 500000 and
            // giamgia 50000 allow at most 450000, so 460000 is rejected.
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
                // On failure the method returns before P_MOI, so the entered data stays on screen
                // for correction.
                MessageBox.Show(ex.Message);
                return;
            }
            // The form is cleared only after a successful save and re-listing.
            P_MOI();
            ma_kh.Focus();
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }
    }
}
