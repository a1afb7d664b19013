// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.Ma
{
    public partial class cpn_ma_vung_dv : Cthuvien.fnhap
    {
        public cpn_ma_vung_dv()
        {
            Text = "cpn_ma_vung_dv";
        }
    }
}
