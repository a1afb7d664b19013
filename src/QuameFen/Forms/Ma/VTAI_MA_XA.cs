// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace COD.Forms.Ma
{
    public partial class VTAI_MA_XA : Cthuvien.fnhap
    {
        public VTAI_MA_XA()
        {
            Text = "VTAI_MA_XA";
        }
    }
}
