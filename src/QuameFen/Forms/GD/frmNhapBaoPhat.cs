// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.GD
{
    public partial class frmNhapBaoPhat : Cthuvien.fnhap
    {
        public frmNhapBaoPhat()
        {
            Text = "frmNhapBaoPhat";
        }
    }
}
