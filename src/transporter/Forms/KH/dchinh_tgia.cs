// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.KH
{
    public partial class dchinh_tgia : Cthuvien.fnhap
    {
        public dchinh_tgia()
        {
            Text = "dchinh_tgia";
        }
    }
}
