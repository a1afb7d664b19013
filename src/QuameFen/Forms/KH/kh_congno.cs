namespace QuameFen.Forms.KH
{
    /// <summary>Công nợ khách hàng: each customer's charges, payments and debt to date.</summary>
    public class kh_congno : QuameFen.Forms.Ma.ma_chung
    {
        public kh_congno() : base("Công nợ khách hàng", "CPN_KH_CONGNO", "ma:Mã KH,ten:Tên,ps_no:Phát sinh,ps_co:Đã trả,no_ck:Còn nợ")
        {
            nhap.Visible = xoa.Visible = moi.Visible = false;
        }
    }
}
