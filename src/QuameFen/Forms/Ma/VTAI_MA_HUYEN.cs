// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.Ma
{
    public partial class VTAI_MA_HUYEN : Cthuvien.fnhap
    {
        public VTAI_MA_HUYEN()
        {
            Text = "VTAI_MA_HUYEN";
        }
    }
}
