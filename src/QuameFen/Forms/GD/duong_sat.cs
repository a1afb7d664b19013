using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class duong_sat : fnhap
    {
        private void TINH_KLUONG_QD ()
        {
            try
            {
                var dd = Math.Round(chuyen.OBJ_N(dai.Value) * chuyen.OBJ_N(rong.Value) * chuyen.OBJ_N(cao.Value) / 6000d, 1) * chuyen.OBJ_N(sokien.Value);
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

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }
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
            try
            {
                tien_cod.Value = gr_lke.Rows[i_row].Cells["tien_cod"].Value.ToString();
            }
            catch
            {
                tien_cod.Value = "0";
            }
            if (gr_lke.Rows[i_row].Cells["ma_tke"].Value.ToString() == "3")
                trang_thai.Text = "Cắt lại";
            else
                trang_thai.Text = "Gốc";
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

        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if ((BP_MA_CN_KH)frm == null)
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
            if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
            {
                double kluongval = chuyen.OBJ_N(kluong.Value);

                int kluong_kg1 = chuyen.OBJ_I(kluongval * 1000);

                int met_khoi_quy_doi = 0;
                string cvu = "1";
                int ngay_data = chuyen.CNG_SO(ngay_adung.Text);
                if (lenh.FQL_KTRA("hang_khong") == "C")
                    gtri = chuyen.OBJ_I(dr_dichvu.SelectedValue);
                object[] data1 = { ma_kh.Text, loai_bp, kluong_kg1, gtri, so_den, met_khoi_quy_doi, ngay_data, cvu, giaonhan };
                DataTable tb = new DataTable();
                tb = dbsql.Fdt_LKE(data1, "CPN_GTRI_CUOC_CHINH_DS");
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
                int tong_cuoc = tong_cuoc1 + chuyen.OBJ_I(dvu_db.Value);
                b_tong_cuoc = tong_cuoc;
                double tong_cuoc_kg1 = Math.Round(tong_cuoc / 1000d, MidpointRounding.AwayFromZero) * 1000;
                tong_cuoc_kg1 = tong_cuoc;
                cuoc_chinh.Value = tong_cuoc1;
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
            if (met_khoi.Value.ToString() != "" & met_khoi.Value.ToString() != "0")
            {
                double met_khoival = chuyen.OBJ_N(met_khoi.Value);
                double met_khoi_kg = met_khoival * 1000;
                int kluong_kg = 0;
                string cvu = "2";
                int ngay_data = chuyen.CNG_SO(ngay_adung.Text);
                if (lenh.FQL_KTRA("hang_khong") == "C")
                    gtri = chuyen.OBJ_I(dr_dichvu.SelectedValue);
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
                int tong_cuoc21 = 0;
                int tong_cuoc2 = 0;
                cuoc_met_khoi.Value = 0;
                int c1 = chuyen.OBJ_I(dvu_db.Value);
                tong_cuoc2 = c1 + chuyen.OBJ_I(cuoc_chinh.Value);
                tong_cuoc21 = tong_cuoc2;
                if (pthuc.SelectedValue.ToString() != "T")
                {
                    dthu.Value = tong_cuoc21;
                    tien_tt.Value = dthu.Value;
                }
                else
                {
                    dthu.Value = tong_cuoc2;
                    tien_tt.Value = 0;
                }

            }
            if (trang_thai.Text == "Cắt lại")
            {
           
                    cuoc_chinh.Value = 0;
                    dthu.Value = 0;
                    giamgia.Value = 0;
                    tien_tt.Value = 0;
                    dvu_db.Value = 0;
            }

        }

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

        private void pthuc_ValueChanged(object sender, EventArgs e)
        {
            if (pthuc.SelectedValue.ToString() == "P")
            {
                tien_tt.Value = chuyen.OBJ_I(cuoc_chinh.Value) - chuyen.OBJ_I(giamgia.Value);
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
