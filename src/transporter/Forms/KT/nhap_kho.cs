// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.KT
{
    public partial class nhap_kho : Cthuvien.fnhap
    {
        public nhap_kho()
        {
            Text = "nhap_kho";
        }
    }
}
