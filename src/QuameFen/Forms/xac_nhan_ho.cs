// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class xac_nhan_ho : Cthuvien.fnhap
    {
        public xac_nhan_ho()
        {
            Text = "xac_nhan_ho";
        }
    }
}
