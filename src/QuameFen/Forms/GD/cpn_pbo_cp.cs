namespace QuameFen.Forms.GD
{
    /// <summary>9.Chi phí > Phân bổ: a cost voucher spread over the bills of a period by weight.</summary>
    public class cpn_pbo_cp : QuameFen.Forms.Ma.ma_chung
    {
        public cpn_pbo_cp() : base("Phân bổ chi phí", "CPN_PBO_CP", "so_ct:Số chứng từ,tu_ngay:Từ ngày,den_ngay:Đến ngày,so_bill:Số bill,tien:Tiền")
        {
            nhap.Text = "Phân bổ";
        }
    }
}
