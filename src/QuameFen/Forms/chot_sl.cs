namespace QuameFen.Forms
{
    /// <summary>4.Khai thác > Đối soát: a day's bills, takings and payments closed.</summary>
    public class chot_sl : QuameFen.Forms.Ma.ma_chung
    {
        public chot_sl() : base("Đối soát", "CPN_CHOT_SL", "ngay_ht:Ngày,so_bill:Số bill,tong_tien:Tổng tiền,ttoan:Đã thanh toán,nsd:Người chốt")
        {
            nhap.Text = "Chốt";
        }
    }
}
