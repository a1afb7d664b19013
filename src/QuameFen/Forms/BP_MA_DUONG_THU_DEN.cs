// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen
{
    public partial class BP_MA_DUONG_THU_DEN : Cthuvien.fnhap
    {
        public BP_MA_DUONG_THU_DEN()
        {
            Text = "BP_MA_DUONG_THU_DEN";
        }
    }
}
