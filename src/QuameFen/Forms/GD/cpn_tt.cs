namespace QuameFen.Forms.GD
{
    /// <summary>8.Công nợ > Thanh toán: customers' payments, against a bill or on account; 5.Báo cáo > 7 counts them.</summary>
    public class cpn_tt : QuameFen.Forms.Ma.ma_chung
    {
        public cpn_tt() : base("Thanh toán", "CPN_TT", "so_id:Số,ngay_ht:Ngày,ma_kh:Khách hàng,so_hieu:Số bill,tien:Số tiền,pt_tt:Hình thức,ghi_chu:Ghi chú") { }
    }
}
