// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms
{
    public partial class hd_in : Cthuvien.fnhap
    {
        public hd_in()
        {
            Text = "hd_in";
        }
    }
}
