// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.GD
{
    public partial class cod : Cthuvien.fnhap
    {
        public cod()
        {
            Text = "cod";
        }
    }
}
