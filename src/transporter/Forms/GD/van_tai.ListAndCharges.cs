/*
 * Backs the road-shipment screen. Get_Data loads one day's consignments for the selected region
 * into gr_lke. Clicking or keying in the grid runs CHUYEN_HANG, which copies the selected row into
 * the form. Edits to weight and size go through TINH_KLUONG_QD into kluong_qd and then TINH_CUOC,
 * which asks the database for freight and writes cuoc_chinh, dvu_db, dthu and tien_tt. The field
 * b_tong_cuoc carries the unrounded total from TINH_CUOC to tien_tt_Leave. btn_huy_Click sends the
 * loaded shipment to CPN_BP_HK_NH_1 after confirmation and reloads the list.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using Cthuvien; 
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using CrystalDecisions.CrystalReports.Engine;

namespace transporter.Forms.GD 
{
    public partial class van_tai : Cthuvien.fnhap
    {
        /// <summary>
        /// Sends the whole loaded shipment back to the database with "X" as the first value, then
        /// refreshes the grid and calls P_MOI.
        /// </summary>
        private void btn_huy_Click(object sender, EventArgs e)
        {
            // soid stays "0" until CHUYEN_HANG loads a row, so this guard stops the call when no
            // bill has been picked.
            if (soid.Text == "0")
            {
                MessageBox.Show("loi:Chưa chọn bill:loi");
                return;
            }
            se.se_nsd n = new se.se_nsd();
            int mh = 0;
            // CHUYEN_HANG sets "Cắt lại" only for rows whose ma_tke is "3", so mh carries that row
            // kind through to the procedure; any other row sends 0.
            if (trang_thai.Text == "Cắt lại") mh = 3;
            DialogResult d2 = MessageBox.Show("Bạn có muốn xóa bưu phẩm này không?", "Hủy bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Answering No cancels the delete and leaves the form as it is.
            if (d2 == DialogResult.No) {
                return; 
            } 
            try
            {

                // The procedure reads these values by position, so their order must not change.
                // The amount fields are mostly fixed "0", and cuoc_chinh has its thousands commas
                // stripped so it goes as a plain number string.
                Object[] mang = { "X", soid.Text,
                        so_hieu.Text, "", 
                        chuyen.CNG_SO(ngay_adung.Text),                        
                        ma_kh.Text, 
                        kh_gui.Text,  
                        dc_gui.Text, 
                        dthoai_gui.Text, 
                        kh_nhan.Text, 
                        dc_nhan.Text, 
                        dt_nhan.Text, 
                        sokien.Value, 
                        (kluong.Value).ToString(), 
                        (ddl_noiphat.Value).ToString(), 

                        (ddl_noiphat.Text).ToString(), 
                        (dr_dichvu.SelectedValue).ToString(), (dr_giaonhan.SelectedValue).ToString(), pt_tt.Text, 
                        "VND", 
                        "0", "0", "0", (cuoc_chinh.Value).ToString().Replace(",", ""), "0", 
                        dai.Value, 
                        rong.Value, 
                        cao.Value, 
                        kluong_qd.Value, 
                        nd.Text, "1", "", 0, 0, mh 
                    };
                // Get_Data and P_MOI run only if this call does not throw; any failure shows its
                // message and leaves the form as it was.
                dbsql.P_GOIHAM(mang, "CPN_BP_HK_NH_1");
                MessageBox.Show("Hủy số liệu thành công!");
                Get_Data();
                P_MOI();
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }           
        }

        /// <summary>
        /// Reloads gr_lke from CPN_BP_VTAI_XEM for the date in ngay_adung, the region in
        /// ddl_noiphat and the received flag taken from chon.
        /// </summary>
        private void Get_Data()
        {
            int ngay = 0;
            // A date with slashes has its first ten characters converted by chuyen.CNG_SO. Without
            // slashes, ddMMyyyy text is rearranged into yyyyMMdd and parsed as an integer.
            if (ngay_adung.Text.Contains("/"))
            {
                ngay = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                ngay = Convert.ToInt32(ngay_adung.Text.Substring(4, 4) + (ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2)));
            }
            se.se_nsd n = new se.se_nsd();
            int da_nhan = 1;
            // da_nhan is 1 for every value of chon except "N".
            if (chon.Text == "N") da_nhan = 0;
            string tinh = "";
            try
            {
                // If no region is selected, Value is null, the exception is swallowed and an empty
                // region is sent.
                tinh = ddl_noiphat.Value.ToString();
            }
            catch
            {
            }
           
            Object[] mang = { ngay.ToString(), tinh, "", da_nhan };
            try
            {
                DataTable dtM = dbsql.Fdt_LKE(mang, "CPN_BP_VTAI_XEM");
                bang.bang_ultra(ref ultraDataSource1, dtM);
                gr_lke.DataSource = ultraDataSource1;
                // Rows whose ma_tke is "3" are painted cyan. These are the same rows CHUYEN_HANG
                // later marks as "Cắt lại".
                for (int mm = 0; mm < gr_lke.Rows.Count; mm++)
                {
                    if (gr_lke.Rows[mm].Cells["ma_tke"].Value.ToString() == "3")
                    {
                        gr_lke.DisplayLayout.Rows[mm].CellAppearance.BackColor = Color.Cyan;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Chargeable weight is the larger of actual weight and volumetric weight. Volumetric
        /// weight is length × width × height / 6000, rounded to one decimal, times the piece count.
        /// Example: a 50×40×30 box gives 10.0, and 2 pieces give 20. An actual weight of 15
        /// therefore becomes 20, while an actual weight of 25 stays 25.
        /// </summary>
        private void TINH_KLUONG_QD()
        {
            try
            {
                double tam = Math.Round((chuyen.OBJ_N(dai.Value) * chuyen.OBJ_N(rong.Value) * chuyen.OBJ_N(cao.Value)) / 6000, 1) * chuyen.OBJ_N(sokien.Value);
                // When the two weights are equal, the volumetric figure is used. Any conversion
                // error leaves kluong_qd unchanged.
                if (chuyen.OBJ_N(kluong.Value) > tam)
                {
                    kluong_qd.Value = kluong.Value; 
                }
                else
                {
                    kluong_qd.Value = tam; 
                }
            }
            catch
            {
            }
        }

        private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void ngay_adung_Leave(object sender, EventArgs e)
        {
                      
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG(); 
        }

        /// <summary>
        /// Copies the selected grid row into every form field. It is called on click, cell click,
        /// key down and key up, so it runs many times per keystroke.
        /// </summary>
        private void CHUYEN_HANG()
        {
            // A negative index means no row is selected, and the form is left untouched.
            int vitri = grid2.Fi_TIM_ROW(gr_lke);
            if (vitri < 0) return;


            ma_kh.Text = gr_lke.Rows[vitri].Cells["ma_kh"].Value.ToString();
            so_hieu.Text = gr_lke.Rows[vitri].Cells["so_hieu"].Value.ToString();
            kh_gui.Text = gr_lke.Rows[vitri].Cells["kh_gui"].Value.ToString();
            dthoai_gui.Text = gr_lke.Rows[vitri].Cells["dt_gui"].Value.ToString();
            ddl_noiphat.Value = gr_lke.Rows[vitri].Cells["tinh"].Value.ToString();
            kh_nhan.Text = gr_lke.Rows[vitri].Cells["nnhan_nhan"].Value.ToString();
            dt_nhan.Text = gr_lke.Rows[vitri].Cells["dthoai_nhan"].Value.ToString();
            dr_hang.SelectedValue = gr_lke.Rows[vitri].Cells["loai_bp"].Value.ToString();
            sokien.Value = gr_lke.Rows[vitri].Cells["so_kien"].Value.ToString();
            kluong.Value = gr_lke.Rows[vitri].Cells["kluong"].Value.ToString();
            dc_gui.Text = gr_lke.Rows[vitri].Cells["dchi_gui"].Value.ToString();

            dc_nhan.Text = gr_lke.Rows[vitri].Cells["dchi_nhan"].Value.ToString();
            dr_dichvu.SelectedValue = gr_lke.Rows[vitri].Cells["dvu"].Value.ToString();
            soid.Text = gr_lke.Rows[vitri].Cells["so_id"].Value.ToString();
            dr_giaonhan.SelectedValue = gr_lke.Rows[vitri].Cells["giao_nhan"].Value.ToString();

               // Money and size cells go through chuyen.OBJ_I or chuyen.CH_CSO, while text cells
               // are copied as strings. A column missing from the CPN_BP_VTAI_XEM result throws
               // here.
               tien_tt.Value = chuyen.OBJ_I(gr_lke.Rows[vitri].Cells["tien_tt"].Value);
               giamgia.Value = chuyen.CH_CSO(gr_lke.Rows[vitri].Cells["giamgia"].Value.ToString(),1);
               dai.Value = chuyen.CH_CSO(gr_lke.Rows[vitri].Cells["dai"].Value.ToString(),1);
               rong.Value = chuyen.CH_CSO(gr_lke.Rows[vitri].Cells["rong"].Value.ToString(),1);
               cao.Value = chuyen.CH_CSO(gr_lke.Rows[vitri].Cells["cao"].Value.ToString(),1);
               kluong_qd.Value = chuyen.CH_CSO(gr_lke.Rows[vitri].Cells["kluong_qd"].Value.ToString(),1);
               nd.Text = gr_lke.Rows[vitri].Cells["nd"].Value.ToString();
            gio.Value = gr_lke.Rows[vitri].Cells["gio"].Value.ToString();
            nv_gn.Text = gr_lke.Rows[vitri].Cells["nv_gn"].Value.ToString();
            dvu_db.Value =chuyen.OBJ_I( gr_lke.Rows[vitri].Cells["dvu_db"].Value);
               dthu.Value = chuyen.CH_CSO(gr_lke.Rows[vitri].Cells["dthu"].Value.ToString(),1);
               cuoc_chinh.Value = chuyen.CH_CSO(gr_lke.Rows[vitri].Cells["cuoc_chinh"].Value.ToString(),1);
            ngay_adung.Text = gr_lke.Rows[vitri].Cells["ngay_adung"].Value.ToString();
            // trang_thai decides later behaviour. btn_huy_Click sends mh 3 for "Cắt lại",
            // tien_tt_Leave validates only "Gốc", and TINH_CUOC zeroes all amounts for "Cắt lại"
            // when kluong_qd is empty.
            if (gr_lke.Rows[vitri].Cells["ma_tke"].Value.ToString() == "3") trang_thai.Text = "Cắt lại";
            else trang_thai.Text = "Gốc";
            // p_t "G", "P" and "T" map to pthuc index 0, 1 and 2. Any other code keeps the
            // previous selection.
            if (gr_lke.Rows[vitri].Cells["p_t"].Value.ToString()=="T") pthuc.SelectedIndex=2;
            else if (gr_lke.Rows[vitri].Cells["p_t"].Value.ToString()=="P") pthuc.SelectedIndex=1;
            else if (gr_lke.Rows[vitri].Cells["p_t"].Value.ToString()=="G") pthuc.SelectedIndex=0;

            so_luong.Value = gr_lke.Rows[vitri].Cells["so_luong"].Value.ToString();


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
            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text != "")
                {
                    ma_kh_lhe();
                }
            }
        }


        /// <summary>
        /// Fills sender and receiver details for the customer code found in the "ma" column of
        /// se.b_dt_ma_kh. The receiver set depends on ddl_noiphat.
        /// </summary>
        private void ma_kh_lhe()
        {
            // A code that is not in the table returns -1, and no field changes.
            int jj = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text);
            if (jj > -1)
            {
                try
                {
                    // The value 700000 takes the receiver from the _hcm columns and 550000 from
                    // the _dng columns. Any other region leaves every field as it was, and a null
                    // region is swallowed by the catch.
                    if (ddl_noiphat.Value.ToString() == "700000")
                    {
                        dc_gui.Text = se.b_dt_ma_kh.Rows[jj]["dchi"].ToString();
                        dthoai_gui.Text = se.b_dt_ma_kh.Rows[jj]["so_dt"].ToString();
                        kh_nhan.Text = se.b_dt_ma_kh.Rows[jj]["nnhan_hcm"].ToString();
                        dc_nhan.Text = se.b_dt_ma_kh.Rows[jj]["dchi_hcm"].ToString();

                        dt_nhan.Text = se.b_dt_ma_kh.Rows[jj]["dthoai_hcm"].ToString();
                        kh_gui.Text = se.b_dt_ma_kh.Rows[jj]["ten_tat"].ToString();
                    }
                    else if (ddl_noiphat.Value.ToString() == "550000")
                    {
                        dc_gui.Text = se.b_dt_ma_kh.Rows[jj]["dchi"].ToString();
                        dthoai_gui.Text = se.b_dt_ma_kh.Rows[jj]["so_dt"].ToString();
                        kh_nhan.Text = se.b_dt_ma_kh.Rows[jj]["nnhan_dng"].ToString();
                        dc_nhan.Text = se.b_dt_ma_kh.Rows[jj]["dchi_dng"].ToString();

                        dt_nhan.Text = se.b_dt_ma_kh.Rows[jj]["dthoai_dng"].ToString();
                        kh_gui.Text = se.b_dt_ma_kh.Rows[jj]["ten_tat"].ToString();
                    }
                    else
                    {
                    }
                }
                catch
                {
                }
            }
        }     


        /// <summary>
        /// Toggles between "T" and "P" on each click. Any other text stays as it is.
        /// </summary>
        private void pt_tt_Click(object sender, EventArgs e)
        {
            string tam = pt_tt.Text;
            if (tam == "T") // thanh toan
            {
                pt_tt.Text = "P"; // phai thu 

            }
            else if (tam == "P")
            {

                pt_tt.Text = "T";
            } 
        }

        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            TINH_CUOC();

        }

        /// <summary>
        /// Computes freight from chargeable weight. The base price comes from
        /// CPN_GTRI_CUOC_CHINH_VTAI and the extra-service charge from P_CUOC_DV. Their sum becomes
        /// dthu, and tien_tt follows it unless pthuc is "T". Any error shows its message, and
        /// fields set before it keep their new values.
        /// </summary>
        private void TINH_CUOC()
        {
            try
            {
                if (kluong_qd.Value.ToString() != "")
                {
                    string noi = ddl_noiphat.Value.ToString();
                    double klg = Cthuvien.chuyen.OBJ_N(kluong_qd.Value);
                    // Weight is sent in grams. For example, 20.5 becomes 20500.
                    int gram = Cthuvien.chuyen.OBJ_I(klg * 1000) ;

                    int nhom = 0;


                    string ma_h = dr_hang.SelectedValue.ToString();




                    int h = 0; 

                    int dd = Cthuvien.chuyen.CNG_SO (ngay_adung.Text);
                    // The service value is passed to the procedure only when
                    // FQL_KTRA("hang_khong") returns "C"; otherwise h stays 0.
                    if (lenh.FQL_KTRA("hang_khong") == "C") h = Cthuvien.chuyen.OBJ_I(dr_dichvu.SelectedValue); 
                    Object[] mg = { ma_kh.Text, ma_h, gram, h,noi,
                                      nhom,dd};
                    DataTable tam = new DataTable();
                    tam = dbsql.Fdt_LKE(mg, "CPN_GTRI_CUOC_CHINH_VTAI");
                    // The first cell may carry a fraction after a comma. In that case the integer
                    // part is taken and raised by one, so "45000,5" becomes 45001. A value with no
                    // comma is parsed whole, and unparsable text raises an error.
                    string giacuoc = tam.Rows[0][0].ToString();
                    string[] ss = giacuoc.Split(',');
                    int jj = 0;
                    try
                    {
                        if (ss.Length > 1)
                        {
                            jj = Convert.ToInt32(ss[0]); jj++;
                        }
                        else jj = Convert.ToInt32(giacuoc);
                    }
                    catch
                    {
                        throw;
                    }
                   
                    
                    // kiem tra so luong
                    int sl = 1;
                    double so = 0;
                    try
                    {
                        string gg = gio.Value.ToString();
                        

                        // The quantity multiplies the per-unit service charge, and only a positive
                        // so_luong replaces the default of 1.
                        if (Convert.ToInt32(so_luong.Value.ToString()) > 0) { sl = Convert.ToInt32(so_luong.Value.ToString()); }
                         DataTable check = new DataTable();
                         check = P_CUOC_DV(2, ma_kh.Text,  "", gg, gram.ToString(), noi,
                            0,0, "0", cuoc_chinh.Value.ToString(), 
                            "HNI", dd);
                         // Example: a first cell of 6000 with a quantity of 2 gives dvu_db 12000.
                         // If P_CUOC_DV or the parse fails, dvu_db keeps its old value, which is
                         // still added below.
                         dvu_db.Value = (Convert.ToInt32(check.Rows[0][0].ToString()) * sl).ToString();

                    }
                    catch
                    {
                    }

                    
                    
                   
                    so = jj + Cthuvien.chuyen.OBJ_I(dvu_db.Value);
                    b_tong_cuoc = so;
                    // The total is rounded to whole thousands with halves rounded up. For example,
                    // 57001 becomes 57000 and 57500 becomes 58000.
                    double so2 = Math.Round(so / 1000, MidpointRounding.AwayFromZero) * 1000;
                    cuoc_chinh.Value = jj;
                    // For "T", dthu gets the unrounded total and nothing is due now. Otherwise
                    // dthu and tien_tt both get the rounded total.
                    if (pthuc.SelectedValue.ToString() != "T")
                    {
                        dthu.Value = so2;
                        tien_tt.Value = dthu.Value;
                    }
                    else
                    {
                        dthu.Value = b_tong_cuoc;
                        tien_tt.Value =0;
                    } 
                }
                else 
                {
                    // When kluong_qd is empty, amounts are cleared only for "Cắt lại" shipments.
                    // "Gốc" shipments keep their figures.
                    if (trang_thai.Text == "Cắt lại")
                    {
                        cuoc_chinh.Value = 0;
                        dthu.Value =0;
                        giamgia.Value = 0;
                        tien_tt.Value =0;
                        dvu_db.Value = 0; 
                    } 
                }
            }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        

        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            if (kluong.Value.ToString() != "")
            {
                TINH_CUOC();
            }
        }

        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Freight is recomputed only once a nonzero weight exists.
            if ((kluong.Value.ToString() != "") & (kluong.Value.ToString() != "0"))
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
        /// A weight of "0" skips both steps. Otherwise volumetric weight must be updated first,
        /// because TINH_CUOC reads kluong_qd.
        /// </summary>
        private void kluong_Leave(object sender, EventArgs e)
        {
            if (kluong.Value.ToString() != "0")
            {
                TINH_KLUONG_QD();
                TINH_CUOC();
            }
            else { }
        }

        /// <summary>
        /// Applies only to "Gốc" shipments. The amount paid may not exceed dthu minus giamgia: with
        /// dthu 58000 and giamgia 8000, anything above 50000 is rejected and focus returns to
        /// tien_tt.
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
                    // Paying nothing restores dthu to the unrounded total stored by the last
                    // TINH_CUOC run.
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
        /// With pthuc "T", tien_tt is locked at 0. Otherwise tien_tt becomes dthu minus the
        /// discount.
        /// </summary>
        private void giamgia_Leave(object sender, EventArgs e)
        {
            try
            {
                if (pthuc.SelectedValue.ToString() == "T")
                {
                    tien_tt.ReadOnly = true; tien_tt.Value = 0; }
                else tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value); 
            }
            catch
            {
            }
        }

        private void btnbosung_Click(object sender, EventArgs e)
        {
        }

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
        /// With "P", the amount due is dthu minus giamgia, and the field is locked. Other values
        /// change nothing.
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
        /// Takes the code from the selected dropdown row when there is one; a missing selection
        /// throws and is ignored. The contact lookup then runs on whatever text ma_kh holds.
        /// </summary>
        private void dr_kh1_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch { }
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

        private void sokien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();  TINH_CUOC();
            }
        }

        private void label28_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks the staff code with CPN_NSD_KTRA and keeps focus on nv_gn when the first cell is
        /// "0".
        /// </summary>
        private void nv_gn_Leave(object sender, EventArgs e)
        {
            if (nv_gn.Text.Trim() != "")
            {

                try
                {
                    DataTable check_nsd = dbsql.Fdt_LKE(nv_gn.Text, "CPN_NSD_KTRA");
                    if (check_nsd.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: cán bộ chưa khai báo");
                        nv_gn.Focus(); return;
                    }
                }
                catch
                {

                }
            }
            // Focus moves on when the field is empty, when the code is accepted, or when the check
            // itself throws.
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
        /// Sending focus to dvu_db means leaving dvu_db next reruns TINH_CUOC.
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
        /// The print and preview buttons differ only in the argument they pass to bill_a5.
        /// </summary>
        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }

        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem"); 
        }
    }
}
