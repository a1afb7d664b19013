/*
 * Menu handlers for the main MDI window, each opening one child window inside it. Every handler
 * except the status report asks Cthuvien.form2.Ff_MO for a form by name and creates a new one when
 * that call returns null. It then makes the form a child of this window, shows it and brings it
 * forward. The status report handler first runs P_KTRA_QU. It opens a fresh report window only
 * when the first result cell is empty; otherwise it shows that cell's text.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace QuameFen
{
    public partial class fMain_370 : Form
    {
        private void VTAI_TEN_XE_Click(object sender, EventArgs e)
        {
            VTAI_TEN_XE VTAI_TEN_XE =(VTAI_TEN_XE) Cthuvien.form2.Ff_MO("VTAI_TEN_XE");
            // A null result is the only case that builds a new window; any form returned is used
            // as is.
            if (VTAI_TEN_XE == null) VTAI_TEN_XE = new VTAI_TEN_XE();
            VTAI_TEN_XE.MdiParent = this;
            VTAI_TEN_XE.Show();
            VTAI_TEN_XE.Activate();
        }

        private void nhan_gui_huyen_Click(object sender, EventArgs e)
        {
             QuameFen.Forms.GD.giao_dich_ad_dc_moi giao_dich_ad_dc_moi =
                (QuameFen.Forms.GD.giao_dich_ad_dc_moi)Cthuvien.form2.Ff_MO("giao_dich_ad_dc_moi");
            if (giao_dich_ad_dc_moi == null) giao_dich_ad_dc_moi = new QuameFen.Forms.GD.giao_dich_ad_dc_moi();
            giao_dich_ad_dc_moi.MdiParent = this;
            giao_dich_ad_dc_moi.Show();
            giao_dich_ad_dc_moi.Activate();
          
        }

        private void tổngHợpLạiCướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
             Express.Forms.GD.frmTongHopCuoc frmTongHopCuoc =
                (Express.Forms.GD.frmTongHopCuoc)Cthuvien.form2.Ff_MO("frmTongHopCuoc");
            if (frmTongHopCuoc == null) frmTongHopCuoc = new Express.Forms.GD.frmTongHopCuoc();
            frmTongHopCuoc.MdiParent = this;
            frmTongHopCuoc.Show();
            frmTongHopCuoc.Activate();
        }

        private void xãMớiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            COD.Forms.Ma.VTAI_MA_XA VTAI_MA_XA =
               (COD.Forms.Ma.VTAI_MA_XA)Cthuvien.form2.Ff_MO("VTAI_MA_XA");
            if (VTAI_MA_XA == null) VTAI_MA_XA = new COD.Forms.Ma.VTAI_MA_XA();
            VTAI_MA_XA.MdiParent = this;
            VTAI_MA_XA.Show();
            VTAI_MA_XA.Activate();
        }

        private void thốngKêTrạngTháiPhátToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("CPN", "KTC", "X");
            // Empty text in the first cell lets the report open; any other text is shown to the
            // user instead of the report.
            if (dt.Rows[0][0].ToString() =="")
            {
            // Unlike the other handlers, this one always creates a new window, so each click adds
            // another report window.
            QuameFen.Forms.xem_bao_cao_khai_thac FL = new QuameFen.Forms.xem_bao_cao_khai_thac();
            FL.lable1 = "Báo cáo trạng thái bưu phẩm";
            FL.lable2 = "Từ ngày";
            FL.lable3 = "Đến ngày";
            FL.visible3 = true;
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            FL.MdiParent = this;
            FL.ten_bao_cao = "tinh_trang_bill";
            FL.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components are released only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
