namespace QuameFen.Forms.GD
{
    /// <summary>10.Khiếu nại: complaints about bills, which 5.Báo cáo > 15 lists.</summary>
    public class frmKhieunai : QuameFen.Forms.Ma.ma_chung
    {
        public frmKhieunai() : base("Khiếu nại", "CPN_KNAI", "so_id:Số,ngay_ht:Ngày,so_hieu:Số bill,ma_kh:Khách hàng,nguoi_kn:Người khiếu nại,noi_dung:Nội dung,tt:Trạng thái (1 chưa / 2 đã xử lý),ket_qua:Kết quả,ngay_xl:Ngày xử lý") { }
    }
}
