// Placeholder of a screen that its part has not brought in yet: the menu opens it, and it is empty.
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cp : Cthuvien.fnhap
    {
        public string lable1 { get; set; }
        public string lable2 { get; set; }
        public string lable3 { get; set; }
        public string ten_bao_cao { get; set; }
        public bool visible6 { get; set; }
        public bool visible7 { get; set; }
        public bool visible8 { get; set; }
        public xem_bao_cao_cp()
        {
            Text = "xem_bao_cao_cp";
        }
    }
}
