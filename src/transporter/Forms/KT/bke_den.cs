namespace transporter.Forms.KT
{
    /// <summary>4.Khai thác > 1.Nhận bảng kê đến: the manifests other units sent here; Nhận marks the bills of one arrived.</summary>
    public class bke_den : QuameFen.Forms.Ma.ma_chung
    {
        public bke_den() : base("Nhận bảng kê đến", "CPN_BKE_DEN", "so_hieu:Số bảng kê,dvi_gui:Đơn vị gửi,ngay_ht:Ngày gửi,so_bill:Số bill,da_nhan:Đã nhận")
        {
            nhap.Text = "Nhận";
        }
    }
}
