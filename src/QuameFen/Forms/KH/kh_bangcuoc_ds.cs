// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.KH
{
    public partial class kh_bangcuoc_ds : Cthuvien.fnhap
    {
        public kh_bangcuoc_ds()
        {
            Text = "kh_bangcuoc_ds";
        }
    }
}
