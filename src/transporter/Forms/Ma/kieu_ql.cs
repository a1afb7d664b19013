// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.Ma
{
    public partial class kieu_ql : Cthuvien.fnhap
    {
        public kieu_ql()
        {
            Text = "kieu_ql";
        }
    }
}
