// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class BP_MA_LOAI_SP_CHINH : Cthuvien.fnhap
    {
        public BP_MA_LOAI_SP_CHINH()
        {
            Text = "BP_MA_LOAI_SP_CHINH";
        }
    }
}
