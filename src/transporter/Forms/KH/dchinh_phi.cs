using System;
using System.Data;
using Cthuvien;

namespace transporter.Forms.KH
{
    /// <summary>Điều chỉnh phí: lists the unit's bills of a period (of one customer, when given) and sets their surcharge
    /// to a percentage of the main charge, the total following.</summary>
    public class dchinh_phi : QuameFen.Forms.Ma.ma_chung
    {
        public dchinh_phi() : base("Điều chỉnh phí", "PBP_DCHINH", "tu_ngay:Từ ngày,den_ngay:Đến ngày,ma_kh:Mã khách hàng,ty_le:Phụ phí % cước")
        {
            xoa.Visible = false;
            pa_nhap.Controls["tu_ngay"].Text = DateTime.Today.ToString("01/MM/yyyy");
            pa_nhap.Controls["den_ngay"].Text = DateTime.Today.ToString("dd/MM/yyyy");
        }

        protected override DataTable Fdt_LKE()
        {
            return dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(pa_nhap.Controls["tu_ngay"].Text), chuyen.CNG_SO(pa_nhap.Controls["den_ngay"].Text),
                pa_nhap.Controls["ma_kh"].Text, "" }, "PBP_DCHINH_LKE");
        }
        protected override void gr_lke_SelectionChanged(object sender, EventArgs e) { }
        protected override void P_LKE() { base.P_LKE(); foreach (System.Windows.Forms.DataGridViewColumn b_c in gr_lke.Columns) b_c.Visible = true; }
        protected override void P_NHAP()
        {
            dbsql.P_GOIHAM(new object[] { chuyen.CNG_SO(pa_nhap.Controls["tu_ngay"].Text), chuyen.CNG_SO(pa_nhap.Controls["den_ngay"].Text),
                pa_nhap.Controls["ma_kh"].Text, chuyen.CSO_SO(pa_nhap.Controls["ty_le"].Text) }, "PBP_DCHINH_PHI_NH");
        }
    }
}
