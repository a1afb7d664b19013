// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.KH
{
    public partial class dchinh_phi : Cthuvien.fnhap
    {
        public dchinh_phi()
        {
            Text = "dchinh_phi";
        }
    }
}
