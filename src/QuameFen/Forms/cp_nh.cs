// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms
{
    public partial class cp_nh : Cthuvien.fnhap
    {
        public cp_nh()
        {
            Text = "cp_nh";
        }
    }
}
