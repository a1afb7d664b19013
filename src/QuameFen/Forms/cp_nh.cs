namespace QuameFen.Forms
{
    /// <summary>9.Chi phí > Nhập chứng từ: the cost vouchers, which 9.Chi phí > Báo cáo lists.</summary>
    public class cp_nh : QuameFen.Forms.Ma.ma_chung
    {
        public cp_nh() : base("Nhập chứng từ chi phí", "CPN_CP", "so_id:Số,ngay_ht:Ngày,so_ct:Số chứng từ,nhom:Nhóm,ma_dtac:Đối tác,noi_dung:Nội dung,tien:Tiền,vat:VAT") { }
    }
}
