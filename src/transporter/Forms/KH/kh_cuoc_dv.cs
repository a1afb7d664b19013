// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.KH
{
    public partial class kh_cuoc_dv : Cthuvien.fnhap
    {
        public kh_cuoc_dv()
        {
            Text = "kh_cuoc_dv";
        }
    }
}
