// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.Ma
{
    public partial class BP_DUONGTHU_BUUTA : Cthuvien.fnhap
    {
        public BP_DUONGTHU_BUUTA()
        {
            Text = "BP_DUONGTHU_BUUTA";
        }
    }
}
