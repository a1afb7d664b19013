// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.KT
{
    public partial class nhap_kho_530 : Cthuvien.fnhap
    {
        public nhap_kho_530()
        {
            Text = "nhap_kho_530";
        }
    }
}
