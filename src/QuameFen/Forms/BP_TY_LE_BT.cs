// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class BP_TY_LE_BT : Cthuvien.fnhap
    {
        public BP_TY_LE_BT()
        {
            Text = "BP_TY_LE_BT";
        }
    }
}
