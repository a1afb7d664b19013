// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class nhan_sl : Cthuvien.fnhap
    {
        public string ten_bao_cao { get; set; }
        public nhan_sl()
        {
            Text = "nhan_sl";
        }
    }
}
