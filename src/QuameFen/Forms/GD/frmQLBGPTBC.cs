// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.GD
{
    public partial class frmQLBGPTBC : Cthuvien.fnhap
    {
        public frmQLBGPTBC()
        {
            Text = "frmQLBGPTBC";
        }
    }
}
