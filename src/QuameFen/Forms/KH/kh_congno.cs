// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.KH
{
    public partial class kh_congno : Cthuvien.fnhap
    {
        public kh_congno()
        {
            Text = "kh_congno";
        }
    }
}
