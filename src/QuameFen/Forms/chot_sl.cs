// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms
{
    public partial class chot_sl : Cthuvien.fnhap
    {
        public chot_sl()
        {
            Text = "chot_sl";
        }
    }
}
