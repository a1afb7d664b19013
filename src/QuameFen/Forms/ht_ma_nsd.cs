/*
 * Extends the user code list with a rights grid docked on the right. Selecting a user lists that
 * user's rights from PHT_MA_NSD_QU_LKE. Saving writes the user row first and then sends the rights
 * table to PHT_MA_NSD_QU_NH.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen
{
    /// <summary>2.Mã riêng > 3.NSD: the users of the unit and the rights each holds (module, function, right);
    /// a password left empty keeps the old one.</summary>
    public class ht_ma_nsd : QuameFen.Forms.Ma.ma_chung
    {
        DataGridView gr_qu = new DataGridView();
        DataTable b_qu;

        public ht_ma_nsd() : base("Người sử dụng", "PHT_MA_NSD", "nsd:Tên đăng nhập,ten:Họ tên,pas:Mật khẩu,phong:Phòng,kvuc:Khu vực")
        {
            ((TextBox)pa_nhap.Controls["pas"]).PasswordChar = '*';
            gr_qu.Name = "gr_qu"; gr_qu.Dock = DockStyle.Right; gr_qu.Width = 320; gr_qu.AllowUserToAddRows = false;
            gr_qu.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(gr_qu);
            // Bringing gr_lke to the front makes it dock last, so it fills the space left beside
            // gr_qu.
            gr_qu.BringToFront(); gr_lke.BringToFront();
        }

        void P_LKE_QU(string b_nsd)
        {
            b_qu = dbsql.Fdt_LKE(b_nsd, "PHT_MA_NSD_QU_LKE");
            b_qu.TableName = "qu";
            gr_qu.DataSource = b_qu;
            // Only the chon column can be edited.
            foreach (DataGridViewColumn b_c in gr_qu.Columns) b_c.ReadOnly = b_c.Name != "chon";
        }
        protected override void gr_lke_SelectionChanged(object sender, EventArgs e)
        {
            base.gr_lke_SelectionChanged(sender, e);
            // The password is cleared after the row is copied in, so the stored value is never
            // shown.
            pa_nhap.Controls["pas"].Text = "";
            P_VIEC(delegate { P_LKE_QU(pa_nhap.Controls["nsd"].Text); });
        }
        protected override void P_MOI()
        {
            base.P_MOI();
            // An empty name lists the rights for a new user.
            P_LKE_QU("");
        }
        protected override void P_NHAP()
        {
            // Commits a pending check in the grid so that b_qu holds it.
            gr_qu.EndEdit();
            DataTable b_ds_qu = b_qu;
            base.P_NHAP();
            // If saving the user row throws, this call is skipped and no rights are sent.
            dbsql.P_GOIHAM(new object[] { pa_nhap.Controls["nsd"].Text, dbsql.Fxml_XML(b_ds_qu) }, "PHT_MA_NSD_QU_NH");
        }
    }
}
