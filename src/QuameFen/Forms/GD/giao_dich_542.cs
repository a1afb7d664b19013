// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_542 : Cthuvien.fnhap
    {
        public giao_dich_542()
        {
            Text = "giao_dich_542";
        }
    }
}
