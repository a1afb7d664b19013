namespace transporter.Forms.KT
{
    /// <summary>Sổ phát: the bills given to a courier to deliver, each a route step.</summary>
    public class so_phat : QuameFen.Forms.Ma.ma_chung
    {
        public so_phat() : base("Sổ phát", "CPN_SO_PHAT", "so_hieu:Số bill,chi_tiet:Bưu tá phát,ngay_ht:Ngày,gio:Giờ") { }
    }
}
