// Stands for xem_bao_cao_khai_thac while its own files are out of the build (QuameFen.csproj, NotYetBuilt); its part deletes this file.
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_khai_thac : Cthuvien.fnhap
    {
        public string ten_bao_cao { get; set; }
        public string check1 { get; set; }
        public string ngay_dau { get; set; }
        public string ngay_cuoi { get; set; }
        public string lable1 { get; set; }
        public string lable2 { get; set; }
        public string lable3 { get; set; }
        public string lable4 { get; set; }
        public string lable5 { get; set; }
        public bool visible1 { get; set; }
        public bool visible2 { get; set; }
        public bool visible3 { get; set; }
        public bool visible4 { get; set; }
        public bool visible5 { get; set; }
        public bool visible6 { get; set; }
        public bool visible7 { get; set; }
        public bool visible8 { get; set; }
        public bool visible9 { get; set; }
        public bool visible10 { get; set; }
        public bool visible11 { get; set; }
        public bool visible12 { get; set; }
        public bool visible13 { get; set; }
        public bool visible14 { get; set; }
        public bool visible15 { get; set; }
        public bool visible16 { get; set; }
        public bool visible17 { get; set; }
        public bool visible18 { get; set; }
    }
}
