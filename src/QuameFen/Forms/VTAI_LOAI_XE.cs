// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class VTAI_LOAI_XE : Cthuvien.fnhap
    {
        public VTAI_LOAI_XE()
        {
            Text = "VTAI_LOAI_XE";
        }
    }
}
