// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        public giao_dich_ad()
        {
            Text = "giao_dich_ad";
        }
    }
}
