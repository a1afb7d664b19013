// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.GD
{
    public partial class cpn_pbo_cp : Cthuvien.fnhap
    {
        public cpn_pbo_cp()
        {
            Text = "cpn_pbo_cp";
        }
    }
}
