// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class bp_ma_nsd : Cthuvien.fnhap
    {
        public bp_ma_nsd()
        {
            Text = "bp_ma_nsd";
        }
    }
}
