// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_kqkd : Cthuvien.fnhap
    {
        public string lable1 { get; set; }
        public string ten_bao_cao { get; set; }
        public bool visible8 { get; set; }
        public xem_bao_cao_kqkd()
        {
            Text = "xem_bao_cao_kqkd";
        }
    }
}
