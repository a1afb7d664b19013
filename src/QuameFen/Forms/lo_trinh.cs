// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms
{
    public partial class lo_trinh : Cthuvien.fnhap
    {
        public lo_trinh()
        {
            Text = "lo_trinh";
        }
    }
}
