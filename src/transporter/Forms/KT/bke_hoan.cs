// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.KT
{
    public partial class bke_hoan : Cthuvien.fnhap
    {
        public bke_hoan()
        {
            Text = "bke_hoan";
        }
    }
}
