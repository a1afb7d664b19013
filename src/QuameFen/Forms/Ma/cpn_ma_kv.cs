// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.Ma
{
    public partial class cpn_ma_kv : Cthuvien.fnhap
    {
        public cpn_ma_kv()
        {
            Text = "cpn_ma_kv";
        }
    }
}
