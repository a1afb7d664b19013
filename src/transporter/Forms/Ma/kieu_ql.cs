namespace transporter.Forms.Ma
{
    /// <summary>2.Mã riêng > Kiểu quản lý: the menu items the unit shows or hides (an_hien true/false), for one user when nsd is given.</summary>
    public class kieu_ql : QuameFen.Forms.Ma.ma_chung
    {
        public kieu_ql() : base("Kiểu quản lý", "PHT_DVI_MODULE", "modul:Mục,cap:Cấp,cap_tren:Mục trên,an_hien:Hiện,nsd:NSD") { }
    }
}
