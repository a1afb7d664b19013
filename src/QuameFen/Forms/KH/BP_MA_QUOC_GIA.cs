// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.KH
{
    public partial class BP_MA_QUOC_GIA : Cthuvien.fnhap
    {
        public BP_MA_QUOC_GIA()
        {
            Text = "BP_MA_QUOC_GIA";
        }
    }
}
