/*
 * Gives the main window's menu handlers for opening child screens inside this window. Four
 * handlers each ask Cthuvien.form2.Ff_MO for an existing form by name and create a new one only
 * when it returns null, so a screen is reused rather than duplicated. The status report handler
 * first calls P_KTRA_QU and opens a fresh report form only when that check returns an empty
 * message.
 */
namespace QuameFen
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class fMain : Form
    {
        private void VTAI_TEN_XE_Click(object sender, EventArgs e)
        {
            // The cast assumes whatever Ff_MO returns under this name is a VTAI_TEN_XE; a null
            // result falls through to creating one.
            VTAI_TEN_XE xe = (VTAI_TEN_XE) Cthuvien.form2.Ff_MO("VTAI_TEN_XE");
            if (xe == null)
            {
                xe = new VTAI_TEN_XE();
            }
            // Setting MdiParent before Show keeps the form inside this main window; Activate then
            // brings a reused form to the front.
            xe.MdiParent = this;
            xe.Show();
            xe.Activate();
        }

        private void nhan_gui_huyen_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.GD.giao_dich_ad_dc_moi moi = (QuameFen.Forms.GD.giao_dich_ad_dc_moi) Cthuvien.form2.Ff_MO("giao_dich_ad_dc_moi");
            if (moi == null)
            {
                moi = new QuameFen.Forms.GD.giao_dich_ad_dc_moi();
            }
            moi.MdiParent = this;
            moi.Show();
            moi.Activate();
        }

        private void tổngHợpLạiCướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Express.Forms.GD.frmTongHopCuoc cuoc = (Express.Forms.GD.frmTongHopCuoc) Cthuvien.form2.Ff_MO("frmTongHopCuoc");
            if (cuoc == null)
            {
                cuoc = new Express.Forms.GD.frmTongHopCuoc();
            }
            cuoc.MdiParent = this;
            cuoc.Show();
            cuoc.Activate();
        }

        private void xãMớiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            COD.Forms.Ma.VTAI_MA_XA xa = (COD.Forms.Ma.VTAI_MA_XA) Cthuvien.form2.Ff_MO("VTAI_MA_XA");
            if (xa == null)
            {
                xa = new COD.Forms.Ma.VTAI_MA_XA();
            }
            xa.MdiParent = this;
            xa.Show();
            xa.Activate();
        }

        private void thốngKêTrạngTháiPhátToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The first cell of the result carries the check's message: empty means the user may
            // proceed, and anything else is shown as the refusal text. The table must hold at
            // least one row.
            DataTable table = this.P_KTRA_QU("CPN", "KTC", "X");
            if (table.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac thac = new QuameFen.Forms.xem_bao_cao_khai_thac();
                thac.lable1 = "Báo cáo trạng thái bưu phẩm";
                thac.lable2 = "Từ ngày";
                thac.lable3 = "Đến ngày";
                thac.visible3 = true;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                thac.MdiParent = this;
                // ten_bao_cao selects which report the viewer form runs; the labels above set its
                // captions and visible3 shows its third field.
                thac.ten_bao_cao = "tinh_trang_bill";
                thac.Show();
            }
            else
            {
                MessageBox.Show(table.Rows[0][0].ToString());
            }
        }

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
