// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class VTAI_TEN_XE : Cthuvien.fnhap
    {
        public VTAI_TEN_XE()
        {
            Text = "VTAI_TEN_XE";
        }
    }
}
