// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.Ma
{
    public partial class BP_THAM_SO_CHUNG : Cthuvien.fnhap
    {
        public BP_THAM_SO_CHUNG()
        {
            Text = "BP_THAM_SO_CHUNG";
        }
    }
}
