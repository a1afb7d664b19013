namespace QuameFen.Forms.GD
{
    /// <summary>3.Giao dịch > 5.Báo phát: a bill delivered, on which day and to whom.</summary>
    public class frmNhapBaoPhat : QuameFen.Forms.Ma.ma_chung
    {
        public frmNhapBaoPhat() : base("Báo phát", "CPN_BAO_PHAT", "so_hieu:Số bill,ngay_phat:Ngày phát,nguoi_ky:Người nhận,chi_tiet:Ghi chú") { }
    }
}
