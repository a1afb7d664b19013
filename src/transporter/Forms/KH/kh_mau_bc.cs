// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.KH
{
    public partial class kh_mau_bc : Cthuvien.fnhap
    {
        public kh_mau_bc()
        {
            Text = "kh_mau_bc";
        }
    }
}
