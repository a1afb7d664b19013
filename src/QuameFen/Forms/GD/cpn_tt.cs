// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.GD
{
    public partial class cpn_tt : Cthuvien.fnhap
    {
        public cpn_tt()
        {
            Text = "cpn_tt";
        }
    }
}
