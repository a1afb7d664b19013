// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms
{
    public partial class ls_truyen_sl : Cthuvien.fnhap
    {
        public ls_truyen_sl()
        {
            Text = "ls_truyen_sl";
        }
    }
}
