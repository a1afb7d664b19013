namespace QuameFen.Forms
{
    /// <summary>8.Công nợ > Phát hành hóa đơn: the invoices issued to customers.</summary>
    public class hd_in : QuameFen.Forms.Ma.ma_chung
    {
        public hd_in() : base("Phát hành hóa đơn", "CPN_HD", "so_id:Số,so_hd:Số hóa đơn,ngay_ht:Ngày,ma_kh:Khách hàng,noi_dung:Nội dung,tien:Tiền,vat:VAT") { }
    }
}
