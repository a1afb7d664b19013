// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.Ma
{
    public partial class BP_MA_LOAI_BCUOC : Cthuvien.fnhap
    {
        public BP_MA_LOAI_BCUOC()
        {
            Text = "BP_MA_LOAI_BCUOC";
        }
    }
}
