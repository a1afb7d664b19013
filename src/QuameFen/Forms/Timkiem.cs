// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class Timkiem : Cthuvien.fnhap
    {
        public Timkiem()
        {
            Text = "Timkiem";
        }
    }
}
