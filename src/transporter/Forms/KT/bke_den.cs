// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.KT
{
    public partial class bke_den : Cthuvien.fnhap
    {
        public bke_den()
        {
            Text = "bke_den";
        }
    }
}
