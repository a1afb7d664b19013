// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class dongbo_sl : Cthuvien.fnhap
    {
        public string ten_bao_cao { get; set; }
        public dongbo_sl()
        {
            Text = "dongbo_sl";
        }
    }
}
