namespace transporter.Forms.KT
{
    /// <summary>4.Khai thác > 2.Bưu tá nhập kho: the bills a courier brings into the warehouse, each a route step.</summary>
    public class nhap_kho : QuameFen.Forms.Ma.ma_chung
    {
        public nhap_kho() : base("Bưu tá nhập kho", "CPN_NHAP_KHO", "so_hieu:Số bill,chi_tiet:Bưu tá,ngay_ht:Ngày,gio:Giờ") { }
    }
}
