// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace transporter.Forms.GD
{
    public partial class frm_dvgt_vtai : Cthuvien.fnhap
    {
        public frm_dvgt_vtai()
        {
            Text = "frm_dvgt_vtai";
        }
    }
}
