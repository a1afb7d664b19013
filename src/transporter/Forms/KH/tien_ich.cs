// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.KH
{
    public partial class tien_ich : Cthuvien.fnhap
    {
        public tien_ich()
        {
            Text = "tien_ich";
        }
    }
}
