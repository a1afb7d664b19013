// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.KH
{
    public partial class cn_noibo : Cthuvien.fnhap
    {
        public cn_noibo()
        {
            Text = "cn_noibo";
        }
    }
}
