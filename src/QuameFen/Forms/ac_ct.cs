// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms
{
    public partial class ac_ct : Cthuvien.fnhap
    {
        public ac_ct()
        {
            Text = "ac_ct";
        }
    }
}
