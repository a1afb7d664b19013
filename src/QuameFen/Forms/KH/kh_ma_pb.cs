// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.KH
{
    public partial class kh_ma_pb : Cthuvien.fnhap
    {
        public kh_ma_pb()
        {
            Text = "kh_ma_pb";
        }
    }
}
