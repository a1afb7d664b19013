namespace transporter.Forms.KT
{
    /// <summary>4.Khai thác > 6.Trả hóa đơn: the outgoing manifests whose papers came back are completed.</summary>
    public class bke_hoan_thanh : QuameFen.Forms.Ma.ma_chung
    {
        public bke_hoan_thanh() : base("Trả hóa đơn", "CPN_BKE_HOAN_THANH", "so_hieu:Số bảng kê,ngay_ht:Ngày,ma_dtac:Đối tác,so_bill:Số bill,xac_nhan:Hoàn thành") { }
    }
}
