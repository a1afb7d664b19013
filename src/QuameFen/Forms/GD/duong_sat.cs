/*
 * Runs a data-entry form for shipping bills. On load it fills the lookup lists and shows the day's
 * bills in gr_lke. Picking a grid row copies that bill into the input controls. Editing weight,
 * volume, service or extra-fee fields calls TINH_CUOC, which prices the bill through
 * CPN_GTRI_CUOC_CHINH_DS and writes the results back into the controls and b_tong_cuoc. Saving and
 * cancelling both call CPN_BP_HK_NH_1, with action "N" or "X". After either succeeds, Get_Data
 * refreshes the list and P_MOI clears the inputs for the next bill.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class duong_sat : fnhap
    {
        private Cthuvien.nut btn_huy;
        private Cthuvien.nut btn_in;
        private Cthuvien.nut btn_in_a5;
        private Cthuvien.nut btn_luu;
        private Cthuvien.nut btn_moi;
        private Cthuvien.nut btnbosung;
        private Cthuvien.so cao;
        private Cthuvien.nhom chon;
        private System.ComponentModel.IContainer components = null;
        private Cthuvien.so cuoc_chinh;
        private Cthuvien.so cuoc_met_khoi;
        private Cthuvien.so dai;
        private System.Windows.Forms.TextBox dc_gui;
        private System.Windows.Forms.TextBox dc_nhan;
        private Cthuvien.DR_nhapE ddl_noiphat;
        private Cthuvien.DR_nhap dr_dichvu;
        private Cthuvien.DR_nhap dr_giaonhan;
        private Cthuvien.DR_nhap dr_hang;
        private Cthuvien.ma dt_nhan;
        private Cthuvien.ma dthoai_gui;
        private Cthuvien.so dthu;
        private Cthuvien.so dvu_db;
        private Cthuvien.so giamgia;
        private Cthuvien.DR_nhapE gio;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private System.Windows.Forms.TextBox kh_gui;
        private System.Windows.Forms.TextBox kh_nhan;
        private Cthuvien.so kluong;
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
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ma_hang;
        private Cthuvien.DR_nhapW ma_kh;
        private Cthuvien.so met_khoi;
        private System.Windows.Forms.TextBox nd;
        private Cthuvien.ngay ngay_adung;
        private Cthuvien.ma nv_gn;
        private Cthuvien.so phi_phat;
        private Cthuvien.so phi_thu;
        private System.Windows.Forms.Label pt_tt;
        private Cthuvien.DR_nhap pthuc;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private Cthuvien.so rong;
        private Cthuvien.ma so_hieu;
        private System.Windows.Forms.TextBox so_toa;
        private Cthuvien.ma soid;
        private Cthuvien.so sokien;
        private Cthuvien.so tien_cod;
        private Cthuvien.so tien_tt;
        private System.Windows.Forms.ToolTip tip_tt;
        private Cthuvien.kieu trang_thai;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.TextBox vi_tri;
        private System.Windows.Forms.TextBox xe_phat;
        private System.Windows.Forms.TextBox xe_thu;
        private Cthuvien.nut xem_a5;

        /// <summary>
        /// Charge total from the last TINH_CUOC run. The weight pass sets it to the weight charge
        /// plus dvu_db. When met_khoi is set, the volume pass replaces it with the volume charge
        /// plus dvu_db plus cuoc_chinh. When met_khoi is blank or "0" it keeps its earlier value.
        /// tien_tt_Leave copies it back into dthu when the payment is cleared to zero.
        /// </summary>
        public double b_tong_cuoc = 0;
        public duong_sat()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets kluong_qd to the larger of the typed weight and the volumetric weight. Volumetric
        /// weight is dai*rong*cao/6000 for one piece, rounded to one decimal, times sokien.
        /// Example: 50, 40 and 30 give 60000/6000 = 10.0, and 2 pieces give 20. With kluong 15,
        /// kluong_qd becomes 20; with kluong 25, it stays 25. Any exception leaves kluong_qd
        /// unchanged.
        /// </summary>
        private void TINH_KLUONG_QD ()
        {
            try
            {
                // Rounding is done per piece, before multiplying by the piece count. Math.Round
                // with no mode rounds midpoints to even.
                var dd = Math.Round(chuyen.OBJ_N(dai.Value) * chuyen.OBJ_N(rong.Value) * chuyen.OBJ_N(cao.Value) / 6000d, 1) * chuyen.OBJ_N(sokien.Value);
                // The test is strict, so on a tie the volumetric value is written. The number is
                // the same either way.
                if (chuyen.OBJ_N(kluong.Value) > dd)
                {
                    kluong_qd.Value = kluong.Value;
                    return;
                }
                kluong_qd.Value = dd;
            }
            catch
            { }
        }
        private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void ngay_adung_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cell click, row click, key down and key up all call CHUYEN_HANG. The form therefore
        /// follows the active row whether it is reached by mouse or by keyboard.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }
        /// <summary>
        /// Copies the grid row found by grid2.Fi_TIM_ROW into the input controls, reading each cell
        /// by column name. A negative index means no row, and then nothing is copied. The column
        /// names must match the table Get_Data binds from CPN_BP_HK_XEM_375. Numeric amounts go
        /// through chuyen.OBJ_I or chuyen.CH_CSO; the other fields take the cell text.
        /// </summary>
        private void CHUYEN_HANG()
        {
            int i_row = grid2.Fi_TIM_ROW(gr_lke);
            if (i_row < 0) return;
            ma_kh.Text = gr_lke.Rows[i_row].Cells["ma_kh"].Value.ToString();
            so_hieu.Text = gr_lke.Rows[i_row].Cells["so_hieu"].Value.ToString();
            kh_gui.Text = gr_lke.Rows[i_row].Cells["kh_gui"].Value.ToString();
            dthoai_gui.Text = gr_lke.Rows[i_row].Cells["dt_gui"].Value.ToString();
            ddl_noiphat.Value = gr_lke.Rows[i_row].Cells["tinh"].Value.ToString();
            kh_nhan.Text = gr_lke.Rows[i_row].Cells["nnhan_nhan"].Value.ToString();
            dt_nhan.Text = gr_lke.Rows[i_row].Cells["dthoai_nhan"].Value.ToString();
            dr_hang.SelectedValue = gr_lke.Rows[i_row].Cells["loai_bp"].Value.ToString();
            sokien.Value = gr_lke.Rows[i_row].Cells["so_kien"].Value.ToString();
            kluong.Value = gr_lke.Rows[i_row].Cells["kluong"].Value.ToString();
            met_khoi.Value = gr_lke.Rows[i_row].Cells["met_khoi"].Value.ToString();
            dc_gui.Text = gr_lke.Rows[i_row].Cells["dchi_gui"].Value.ToString();
            dc_nhan.Text = gr_lke.Rows[i_row].Cells["dchi_nhan"].Value.ToString();
            dr_dichvu.SelectedValue = gr_lke.Rows[i_row].Cells["dvu"].Value.ToString();
            // soid receives the row's so_id. btn_luu and btn_huy send it as the bill identifier,
            // and btn_huy refuses to run while it is "0".
            soid.Text = gr_lke.Rows[i_row].Cells["so_id"].Value.ToString();
            dr_giaonhan.SelectedValue = gr_lke.Rows[i_row].Cells["giao_nhan"].Value.ToString();
            tien_tt.Value = chuyen.OBJ_I(gr_lke.Rows[i_row].Cells["tien_tt"].Value);
            giamgia.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["giamgia"].Value.ToString(), 1);
            dai.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["dai"].Value.ToString(), 1);
            rong.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["rong"].Value.ToString(), 1);
            cao.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["cao"].Value.ToString(), 1);
            kluong_qd.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["kluong_qd"].Value.ToString(), 1);
            nd.Text = gr_lke.Rows[i_row].Cells["nd"].Value.ToString();
            gio.Value = gr_lke.Rows[i_row].Cells["gio"].Value.ToString();
            nv_gn.Text = gr_lke.Rows[i_row].Cells["nv_gn"].Value.ToString();
            dvu_db.Value = chuyen.OBJ_I(gr_lke.Rows[i_row].Cells["dvu_db"].Value);
            dthu.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["dthu"].Value.ToString(), 1);
            cuoc_chinh.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["cuoc_chinh"].Value.ToString(), 1);
            cuoc_met_khoi.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["cuoc_met_khoi"].Value.ToString(), 1);
            ngay_adung.Text = gr_lke.Rows[i_row].Cells["ngay_adung"].Value.ToString();
            so_toa.Text = gr_lke.Rows[i_row].Cells["so_toa"].Value.ToString();
            vi_tri.Text = gr_lke.Rows[i_row].Cells["vi_tri"].Value.ToString();
            xe_thu.Text = gr_lke.Rows[i_row].Cells["xe_thu"].Value.ToString();
            phi_thu.Value = gr_lke.Rows[i_row].Cells["phi_thu"].Value.ToString();
            xe_phat.Text = gr_lke.Rows[i_row].Cells["xe_phat"].Value.ToString();
            phi_phat.Value = gr_lke.Rows[i_row].Cells["phi_phat"].Value.ToString();
            ma_hang.Text = gr_lke.Rows[i_row].Cells["ma_hang"].Value.ToString();
            // Only tien_cod is guarded. Any exception while reading it sets the field to "0"
            // instead of stopping the copy.
            try
            {
                tien_cod.Value = gr_lke.Rows[i_row].Cells["tien_cod"].Value.ToString();
            }
            catch
            {
                tien_cod.Value = "0";
            }
            // Reverses what btn_luu saves. ma_tke 3 shows "Cắt lại", and any other value shows
            // "Gốc". TINH_CUOC, tien_tt_Leave, btn_luu and btn_huy all branch on this text.
            if (gr_lke.Rows[i_row].Cells["ma_tke"].Value.ToString() == "3")
                trang_thai.Text = "Cắt lại";
            else
                trang_thai.Text = "Gốc";
            // A p_t value other than T, P or G leaves pthuc on whatever the previous row or user
            // selected.
            if (gr_lke.Rows[i_row].Cells["p_t"].Value.ToString() == "T")
                pthuc.SelectedIndex = 2;
            else if (gr_lke.Rows[i_row].Cells["p_t"].Value.ToString() == "P")
                pthuc.SelectedIndex = 1;
            else if (gr_lke.Rows[i_row].Cells["p_t"].Value.ToString() == "G")
                pthuc.SelectedIndex = 0;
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
        /// F1 opens BP_MA_CN_KH owned by this form. It reuses the instance form2.Ff_MO returns and
        /// builds a new one only when that is null. Enter with a non-blank code fills the sender
        /// and receiver fields through ma_kh_lhe.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F1)
            {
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
        /// Looks up ma_kh.Text in the "ma" column of se.b_dt_ma_kh, the same table that feeds the
        /// ma_kh list. The value of ddl_noiphat picks which set of receiver columns fills the
        /// receiver name, address and phone. Sender name, address and phone come from the same
        /// columns in both branches. An unmatched code, or any other ddl_noiphat value, leaves
        /// every field as it was.
        /// </summary>
        private void ma_kh_lhe()
        {
            int i_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text);
            if (i_row > -1)
            {
                if (ddl_noiphat.Value.ToString() == "700000")
                {

                    dc_gui.Text = se.b_dt_ma_kh.Rows[i_row]["dchi"].ToString();
                    dthoai_gui.Text = se.b_dt_ma_kh.Rows[i_row]["so_dt"].ToString();
                    kh_nhan.Text = se.b_dt_ma_kh.Rows[i_row]["nnhan_hcm"].ToString();
                    dc_nhan.Text = se.b_dt_ma_kh.Rows[i_row]["dchi_hcm"].ToString();
                    dt_nhan.Text = se.b_dt_ma_kh.Rows[i_row]["dthoai_hcm"].ToString();
                    kh_gui.Text = se.b_dt_ma_kh.Rows[i_row]["ten_tat"].ToString();
                }
                else if (ddl_noiphat.Value.ToString() == "550000")
                {
                    dc_gui.Text = se.b_dt_ma_kh.Rows[i_row]["dchi"].ToString();
                    dthoai_gui.Text = se.b_dt_ma_kh.Rows[i_row]["so_dt"].ToString();
                    kh_nhan.Text = se.b_dt_ma_kh.Rows[i_row]["nnhan_dng"].ToString();
                    dc_nhan.Text = se.b_dt_ma_kh.Rows[i_row]["dchi_dng"].ToString();
                    dt_nhan.Text = se.b_dt_ma_kh.Rows[i_row]["dthoai_dng"].ToString();
                    kh_gui.Text = se.b_dt_ma_kh.Rows[i_row]["ten_tat"].ToString();
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Toggles pt_tt between "T" and "P". Any other text stays unchanged. btn_huy sends this
        /// label's text as the payment method.
        /// </summary>
        private void pt_tt_Click(object sender, EventArgs e)
        {
            var kt = pt_tt.Text;
            if (kt == "T")
            {
                pt_tt.Text = "P";
            }
            else if (kt == "P")
            {
                pt_tt.Text = "T";
            }
        }

        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            TINH_CUOC();
        }
        /// <summary>
        /// Prices the bill in two calls to CPN_GTRI_CUOC_CHINH_DS that share one argument layout.
        /// The first call prices weight, with cvu "1"; the second prices cubic volume, with cvu
        /// "2". The measured amount is scaled by 1000 and sent third. Zero goes in the sixth slot.
        /// Delivery point and service are parsed as integers and fall back to 0 when the selection
        /// is not numeric. Results land in cuoc_chinh, cuoc_met_khoi, dthu, tien_tt and
        /// b_tong_cuoc. An empty result table throws at Rows[0], and the exception goes back to the
        /// calling event handler.
        /// </summary>
        private void TINH_CUOC()
        {
            string so_den = ddl_noiphat.Value.ToString();
            var loai_bp = dr_hang.SelectedValue.ToString();
            int giaonhan = 0;
            int gtri = 0;
            try
            {
                
                giaonhan = int.Parse(dr_giaonhan.SelectedValue.ToString());
            }
            catch { }
            try
            {
                gtri = int.Parse(dr_dichvu.SelectedValue.ToString());
            }
            catch { }
            // Only the exact texts "" and "0" skip the weight pass. A text such as "0.0" still
            // calls the procedure.
            if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
            {
                double kluongval = chuyen.OBJ_N(kluong.Value);

                // Kilograms become grams as an integer, so 2.5 becomes 2500.
                int kluong_kg1 = chuyen.OBJ_I(kluongval * 1000);

                int met_khoi_quy_doi = 0;
                string cvu = "1";
                int ngay_data = chuyen.CNG_SO(ngay_adung.Text);
                // When lenh.FQL_KTRA("hang_khong") returns "C", gtri is re-read through
                // chuyen.OBJ_I instead of keeping the int.Parse result.
                if (lenh.FQL_KTRA("hang_khong") == "C")
                    gtri = chuyen.OBJ_I(dr_dichvu.SelectedValue);
                object[] data1 = { ma_kh.Text, loai_bp, kluong_kg1, gtri, so_den, met_khoi_quy_doi, ngay_data, cvu, giaonhan };
                DataTable tb = new DataTable();
                tb = dbsql.Fdt_LKE(data1, "CPN_GTRI_CUOC_CHINH_DS");
                // The first cell is read as text. With a comma, only the part before it is kept
                // and 1 is added, so "12345,6" gives 12346. Without a comma the whole text is
                // parsed. A parse failure leaves 0.
                string cuoc1 = tb.Rows[0][0].ToString();
                var cuoc_goc = cuoc1.Split(',');
                int tong_cuoc1 = 0;
                try
                {
                    if (cuoc_goc.Length > 1)
                    {
                        tong_cuoc1 = int.Parse(cuoc_goc[0]);
                        tong_cuoc1 = tong_cuoc1 + 1;
                    }
                    else
                        tong_cuoc1 =int.Parse( cuoc1);
                }
                catch {

                }
                // cuoc_chinh keeps the procedure charge alone, while the total adds the dvu_db
                // fee.
                int tong_cuoc = tong_cuoc1 + chuyen.OBJ_I(dvu_db.Value);
                b_tong_cuoc = tong_cuoc;
                double tong_cuoc_kg1 = Math.Round(tong_cuoc / 1000d, MidpointRounding.AwayFromZero) * 1000;
                tong_cuoc_kg1 = tong_cuoc;
                cuoc_chinh.Value = tong_cuoc1;
                // For "T", dthu holds the total and tien_tt is forced to 0. For other methods,
                // tien_tt copies dthu at this step with no discount taken off. The volume pass or
                // the else branch below then overwrites both fields.
                if (pthuc.SelectedValue.ToString() != "T")
                {
                    dthu.Value = tong_cuoc_kg1;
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
                cuoc_chinh.Value = 0;
            }
            // Volume pass. Example: weight charge 50000, volume charge 30000, dvu_db 5000.
            // b_tong_cuoc becomes 30000 + 5000 + 50000 = 85000, which is also dthu, and tien_tt
            // becomes 85000 minus giamgia. dvu_db is counted only once because this pass rebuilds
            // the total from cuoc_chinh.
            if (met_khoi.Value.ToString() != "" & met_khoi.Value.ToString() != "0")
            {
                double met_khoival = chuyen.OBJ_N(met_khoi.Value);
                double met_khoi_kg = met_khoival * 1000;
                int kluong_kg = 0;
                string cvu = "2";
                int ngay_data = chuyen.CNG_SO(ngay_adung.Text);
                if (lenh.FQL_KTRA("hang_khong") == "C")
                    gtri = chuyen.OBJ_I(dr_dichvu.SelectedValue);
                // Volume goes in the third slot as a double and 0 in the sixth. The slot layout is
                // the weight pass's, and cvu "2" marks the call as a volume call.
                object[] data1 = { ma_kh.Text, loai_bp, met_khoi_kg, gtri, so_den, kluong_kg, ngay_data, cvu, giaonhan };
                DataTable tb = new DataTable();
                tb = dbsql.Fdt_LKE(data1, "CPN_GTRI_CUOC_CHINH_DS");
                string cuoc = tb.Rows[0][0].ToString();
                var cuoc_goc2 = cuoc.Split(',');
                int tong_cuoc21 = 0;
                try
                {
                    if (cuoc_goc2.Length > 1)
                    {
                        tong_cuoc21 = int.Parse(cuoc_goc2[0]);
                        tong_cuoc21 = tong_cuoc21 + 1;
                    }
                    else
                        tong_cuoc21= int.Parse(cuoc);
                }
                catch {

                }
                int tong_cuoc2 = tong_cuoc21 + chuyen.OBJ_I(dvu_db.Value);
                b_tong_cuoc = tong_cuoc2 + chuyen.OBJ_I(cuoc_chinh.Value);
                double tong_cuoc_kg = Math.Round(b_tong_cuoc / 1000d, MidpointRounding.AwayFromZero) * 1000;
                tong_cuoc_kg = b_tong_cuoc;
                cuoc_met_khoi.Value = tong_cuoc21;
                if (pthuc.SelectedValue.ToString() != "T")
                {
                    dthu.Value = tong_cuoc_kg;
                    tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
                }
                else
                {
                    dthu.Value = b_tong_cuoc;
                    tien_tt.Value = 0;
                }
            }
            else
            {
                // Without volume, dthu becomes dvu_db plus cuoc_chinh. cuoc_chinh was either set
                // by the weight pass or zeroed above. b_tong_cuoc is not touched here.
                int tong_cuoc21 = 0;
                int tong_cuoc2 = 0;
                cuoc_met_khoi.Value = 0;
                int c1 = chuyen.OBJ_I(dvu_db.Value);
                tong_cuoc2 = c1 + chuyen.OBJ_I(cuoc_chinh.Value);
                tong_cuoc21 = tong_cuoc2;
                if (pthuc.SelectedValue.ToString() != "T")
                {
                    dthu.Value = tong_cuoc21;
                    tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
                }
                else
                {
                    dthu.Value = tong_cuoc2;
                    tien_tt.Value = 0;
                }

            }
            // A "Cắt lại" bill is priced and then has every charge field except cuoc_met_khoi
            // zeroed. btn_luu then saves zeros for it.
            if (trang_thai.Text == "Cắt lại")
            {
           
                    cuoc_chinh.Value = 0;
                    dthu.Value = 0;
                    giamgia.Value = 0;
                    tien_tt.Value = 0;
                    dvu_db.Value = 0;
            }

        }

        /// <summary>
        /// Unlike the selection-change handler, leaving the service list recomputes only when a
        /// weight other than "" or "0" is entered.
        /// </summary>
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
            {
                TINH_CUOC();
            }
        }

        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text != "")
            {
                ma_kh_lhe();
            }
        }

        private void kluong_Leave(object sender, EventArgs e)
        {
            TINH_CUOC();
        }

        /// <summary>
        /// Applies only to "Gốc" bills. A payment above dthu minus giamgia is rejected and focus
        /// returns to tien_tt. Example: dthu 85000 and giamgia 5000 reject 81000 and accept 80000.
        /// A payment of exactly 0 restores dthu from b_tong_cuoc.
        /// </summary>
        private void tien_tt_Leave(object sender, EventArgs e)
        {
            
                if (trang_thai.Text == "Gốc")
                {
                    if (chuyen.OBJ_I(tien_tt.Value) > chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value))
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

        private void gr_lke_KeyUp(object sender, KeyEventArgs e)
        {

            CHUYEN_HANG();
        }

        /// <summary>
        /// For "T", payment is locked at 0 and tien_tt becomes read-only until P_MOI clears the
        /// flag. Otherwise payment is recomputed as dthu minus the new discount. Errors, such as no
        /// pthuc selection, are ignored.
        /// </summary>
        private void giamgia_Leave(object sender, EventArgs e)
        {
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
            catch { }
        }

        private void btnbosung_Click(object sender, EventArgs e)
        {

        }

        private void hang_khong_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every text change in ret_ma_kh is copied straight into ma_kh.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Enter in any dimension field recomputes only kluong_qd. Enter in kluong_qd or sokien, or
        /// leaving dvu_db or kluong, is what reprices.
        /// </summary>
        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        private void rong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        private void cao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_CUOC();
            }
        }

        /// <summary>
        /// Choosing "P" sets the payment to dthu minus giamgia and makes it read-only. Switching to
        /// another method does not make it editable again.
        /// </summary>
        private void pthuc_ValueChanged(object sender, EventArgs e)
        {
            if (pthuc.SelectedValue.ToString() == "P")
            {
                tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
                tien_tt.ReadOnly = true;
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
        /// Takes the "ma" cell of the row selected in ma_kh. With no selected row the exception is
        /// ignored and the typed text is kept. A non-blank code then fills the sender and receiver
        /// fields.
        /// </summary>
        private void dr_kh1_Leave(object sender, EventArgs e)
        {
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
            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text != "")
                {
                }
            }
        }

        /// <summary>
        /// Enter here recomputes the converted weight and then reprices.
        /// </summary>
        private void sokien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                TINH_CUOC();
            }
        }

        private void label28_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A non-blank nv_gn is checked with CPN_NSD_KTRA. A first cell of "0" shows an error and
        /// keeps focus on the field. Errors from the call itself are ignored, and focus moves on to
        /// nd.
        /// </summary>
        private void nv_gn_Leave(object sender, EventArgs e)
        {
            if (nv_gn.Text.Trim() != "")
            {
                try
                {
                    DataTable tb = dbsql.Fdt_LKE(nv_gn.Text, "CPN_NSD_KTRA");
                    if (tb.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: cán bộ chưa khai báo");
                        nv_gn.Focus();
                        return;
                    }
                }
                catch { }
            }
            nd.Focus();
        }

        private void dvu_db_Leave(object sender, EventArgs e)
        {
            TINH_CUOC();
        }

        private void cu(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Moves focus to the extra-fee field, so the next step in the usual entry order is
        /// dvu_db_Leave, which reprices.
        /// </summary>
        private void kluong_qd_Leave(object sender, EventArgs e)
        {
            dvu_db.Focus();
        }



        private void sokien_ValueChanged(object sender, EventArgs e)
        {

        }

        private void nv_gn_TextChanged(object sender, EventArgs e)
        {

        }

        private void sokien_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The print and preview buttons both call bill_a5, differing only in the argument: "" to
        /// print, "xem" to preview.
        /// </summary>
        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }

        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");
        }
            /// <summary>
        /// Fills the lists as van_tai_Load does: destinations, goods types, services, hand-over points, payment methods
        /// and customers; then starts a new bill and lists the day.
        /// </summary>
        private void hang_khong_Load(object sender, EventArgs e)
        {
            // Today's date has to be set before Get_Data, which builds its query date from this
            // text.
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
            // Index 0 makes "G" the default payment method. btn_luu then requires nv_gn for it.
            pthuc.SelectedIndex = 0;
            ma_kh.DataSource = se.b_dt_ma_kh;
            ma_kh.DisplayMember = "ma";
            ma_kh.ValueMember = "ma";
            // P_MOI runs before Get_Data, so the form opens on a blank bill with today's list
            // below it.
            P_MOI();
            Get_Data();
        }

        private void Get_Tinh()
        {
            // The list's values come from ma_tinh. ma_kh_lhe compares them, TINH_CUOC sends them
            // as the destination, and btn_luu saves them with the displayed name.
            ddl_noiphat.DataSource = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
            ddl_noiphat.DisplayMember = "ten";
            ddl_noiphat.ValueMember = "ma_tinh";
        }

        /// <summary>
        /// Saves the bill with CPN_BP_HK_NH_1 and action "N", in the order btn_huy cancels it, after the checks van_tai's
        /// btn_luu makes; then lists the day and starts a new bill.
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure, putting focus on the field at
            // fault. The overpayment check uses chuyen.OBJ_N. tien_tt_Leave applies the same limit
            // through chuyen.OBJ_I.
            if (ma_kh.Text == "")
            {
                MessageBox.Show("loi:Nhập mã khách hàng:loi");
                ma_kh.Focus();
                return;
            }
            if (pthuc.SelectedValue.ToString() == "G" & nv_gn.Text.Trim() == "")
            {
                MessageBox.Show("loi:Chọn giao nhận:loi");
                nv_gn.Focus();
                return;
            }
            if (chuyen.OBJ_N(tien_tt.Value) > (chuyen.OBJ_N(dthu.Value) - chuyen.OBJ_N(giamgia.Value)))
            {
                MessageBox.Show("loi:Thanh toan qua so tien:loi");
                tien_tt.Focus();
                return;
            }
            // ma_tke 3 is what CHUYEN_HANG reads back as "Cắt lại". Every other bill is saved with
            // 0.
            int ma_tke = 0;
            if (trang_thai.Text == "Cắt lại") ma_tke = 3;
            try
            {
                // The order of values is the parameter order of CPN_BP_HK_NH_1 and must match
                // btn_huy's array slot for slot. soid is "0" after P_MOI, or the so_id of the
                // selected row.
                object[] a = {"N", soid.Text, so_hieu.Text, chuyen.OBJ_S(dr_hang.SelectedValue), chuyen.CNG_SO(ngay_adung.Text),
                    ma_kh.Text, kh_gui.Text, dc_gui.Text, dthoai_gui.Text, kh_nhan.Text, dc_nhan.Text, dt_nhan.Text, sokien.Value,
                    kluong.Value, chuyen.OBJ_S(ddl_noiphat.Value), ddl_noiphat.Text, chuyen.OBJ_S(dr_dichvu.SelectedValue),
                    chuyen.OBJ_S(dr_giaonhan.SelectedValue), pthuc.SelectedValue.ToString(), "VND", tien_tt.Value, dthu.Value,
                    giamgia.Value, cuoc_chinh.Value, dvu_db.Value, dai.Value, rong.Value, cao.Value, kluong_qd.Value, nd.Text,
                    gio.Text, nv_gn.Text, 0, 0, ma_tke};
                dbsql.P_GOIHAM(a, "CPN_BP_HK_NH_1");
                MessageBox.Show("Lưu số liệu thành công!");
                Get_Data();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            P_MOI();
            ma_kh.Focus();
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            ma_kh.Focus();
        }

        private void btn_huy_Click(object sender, EventArgs e)
        {
            // "0" is the soid value P_MOI sets, so a bill must be picked from the grid before it
            // can be cancelled.
            if (soid.Text == "0")
            {
                MessageBox.Show("loi:Chưa chọn bill:loi");
                return;
            }
            int k = 0;
            if (trang_thai.Text == "Cắt lại") k = 3;
            DialogResult dr = MessageBox.Show("Bạn có muốn xóa bưu phẩm này không?", "Hủy bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No)
            {
                return;
            }
            else
            {
                try
                {
                    // Sends action "X" in the save layout. Goods type, service, delivery point,
                    // payment and amounts go as "" or "0". Payment method comes from pt_tt.Text,
                    // and cuoc_chinh is sent with commas removed.
                    object[] p = {"X", soid.Text, so_hieu.Text, "", chuyen.CNG_SO(ngay_adung.Text), ma_kh.Text,
                        kh_gui.Text, dc_gui.Text, dthoai_gui.Text, kh_nhan.Text, dc_nhan.Text, dt_nhan.Text, sokien.Value,
                        kluong.Value.ToString(), ddl_noiphat.Value.ToString(), ddl_noiphat.Text.ToString(), "0", "0",
                        pt_tt.Text, "VND", "0", "0", "0", cuoc_chinh.Value.ToString().Replace(",", ""), "0",
                        dai.Value, rong.Value, cao.Value, kluong_qd.Value, nd.Text, "1", "", 0, 0, k};
                    dbsql.P_GOIHAM(p, "CPN_BP_HK_NH_1");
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

        /// <summary>
        /// Clears the bill for new entry and sets soid to "0". nv_gn defaults to the nsd field of
        /// the value se.Fse_KTRA returns. tien_tt becomes editable again. The destination, goods,
        /// service and payment lists, met_khoi, dvu_db and cuoc_met_khoi are not reset and carry
        /// into the next bill.
        /// </summary>
        private void P_MOI()
        {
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
            se.se_nsd nsd = se.Fse_KTRA();
            nv_gn.Text = nsd.nsd;
            dthu.Value = "0";
        }

        private void Get_Data()
        {
            // Text containing "/" passes its first ten characters to chuyen.CNG_SO. Text without
            // "/" is treated as ddMMyyyy digits: characters 4–7, then 2–3, then 0–1 give yyyyMMdd.
            // That substring step runs outside the try block.
            int ngay = 0;
            if (ngay_adung.Text.Contains("/"))
            {
                ngay = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                ngay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }
            int hk = 1;
            // chon showing "N" sends 0 as the last argument; anything else sends 1.
            if (chon.Text == "N") hk = 0;
            Object[] pas = { ngay.ToString(), "", 0, hk };
            try
            {
                // The result is copied into ultraDataSource1 through bang.bang_ultra and rebound
                // to the grid. On failure the message is shown and the grid keeps its earlier
                // rows.
                DataTable lke_tam = dbsql.Fdt_LKE(pas, "CPN_BP_HK_XEM_375");
                bang.bang_ultra(ref ultraDataSource1, lke_tam);
                gr_lke.DataSource = ultraDataSource1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
