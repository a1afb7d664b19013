// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class BP_ma_tinh : Cthuvien.fnhap
    {
        public BP_ma_tinh()
        {
            Text = "BP_ma_tinh";
        }
    }
}
