// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace Express.Forms.GD
{
    public partial class frmTongHopCuoc : Cthuvien.fnhap
    {
        public frmTongHopCuoc()
        {
            Text = "frmTongHopCuoc";
        }
    }
}
