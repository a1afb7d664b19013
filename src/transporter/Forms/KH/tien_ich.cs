namespace transporter.Forms.KH
{
    /// <summary>11.Hỗ trợ > 4.Phân tích bill đối tác - bill gốc: the partner bill number of each bill of the unit.</summary>
    public class tien_ich : QuameFen.Forms.Ma.ma_chung
    {
        public tien_ich() : base("Bill đối tác - bill gốc", "CPN_BILL_DTAC", "so_hieu:Bill gốc,ma_dtac:Đối tác,bill_dtac:Bill đối tác,ngay_ht:Ngày,ma_kh:Khách hàng,tinh:Tỉnh") { }
    }
}
