// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class khoi_luong_375 : Cthuvien.fnhap
    {
        public khoi_luong_375()
        {
            Text = "khoi_luong_375";
        }
    }
}
