// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms
{
    public partial class tracking_update : Cthuvien.fnhap
    {
        public tracking_update()
        {
            Text = "tracking_update";
        }
    }
}
