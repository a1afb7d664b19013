// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class Timkiem_530 : Cthuvien.fnhap
    {
        public Timkiem_530()
        {
            Text = "Timkiem_530";
        }
    }
}
