using System.Data;

namespace QuameFen.Forms.Ma
{
    /// <summary>1.Mã chung > 10.Mã dịch vụ, Tham số chung: the unit's parameters, through transporter.cht_thamso.</summary>
    public class BP_THAM_SO_CHUNG : ma_chung
    {
        public BP_THAM_SO_CHUNG() : base("Tham số chung", "PHT_THAMSO", "ma:Mã,ten:Tên,gtri:Giá trị") { }

        protected override DataTable Fdt_LKE()
        {
            return transporter.cht_thamso.Fdt_LKE();
        }
        protected override void P_NHAP()
        {
            transporter.cht_thamso.P_NHAP(Fdt_HANG());
        }
    }
}
