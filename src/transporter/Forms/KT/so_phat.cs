// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.KT
{
    public partial class so_phat : Cthuvien.fnhap
    {
        public so_phat()
        {
            Text = "so_phat";
        }
    }
}
