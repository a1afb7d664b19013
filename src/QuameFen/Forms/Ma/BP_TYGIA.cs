// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms.Ma
{
    public partial class BP_TYGIA : Cthuvien.fnhap
    {
        public BP_TYGIA()
        {
            Text = "BP_TYGIA";
        }
    }
}
