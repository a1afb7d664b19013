// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms
{
    public partial class ac_ma : Cthuvien.fnhap
    {
        public ac_ma()
        {
            Text = "ac_ma";
        }
    }
}
