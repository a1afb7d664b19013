namespace transporter.Forms.KH
{
    /// <summary>8.Công nợ > Nội bộ: payments between units.</summary>
    public class cn_noibo : QuameFen.Forms.Ma.ma_chung
    {
        public cn_noibo() : base("Công nợ nội bộ", "CPN_CN_NOIBO", "so_id:Số,ngay_ht:Ngày,ma_kh:Đơn vị,tien:Số tiền,ghi_chu:Ghi chú") { }
    }
}
