// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class HT_ma_dvi : Cthuvien.fnhap
    {
        public HT_ma_dvi()
        {
            Text = "HT_ma_dvi";
        }
    }
}
