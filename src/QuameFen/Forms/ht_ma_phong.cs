// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class ht_ma_phong : Cthuvien.fnhap
    {
        public ht_ma_phong()
        {
            Text = "ht_ma_phong";
        }
    }
}
