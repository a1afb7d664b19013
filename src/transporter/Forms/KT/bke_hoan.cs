namespace transporter.Forms.KT
{
    /// <summary>4.Khai thác > 7.Bill không phát được: a bill returns, with the reason.</summary>
    public class bke_hoan : QuameFen.Forms.Ma.ma_chung
    {
        public bke_hoan() : base("Bill không phát được", "CPN_BKE_HOAN", "so_hieu:Số bill,chi_tiet:Lý do,ngay_ht:Ngày,gio:Giờ") { }
    }
}
