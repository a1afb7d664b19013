namespace QuameFen.Forms
{
    /// <summary>6.Tiện ích > Đồng bộ định vị: any route step of a bill, as typed.</summary>
    public class tracking_update : QuameFen.Forms.Ma.ma_chung
    {
        public tracking_update() : base("Đồng bộ định vị", "CPN_TRACKING_UPDATE", "so_hieu:Số bill,ten_tt:Trạng thái,chi_tiet:Chi tiết,ngay_ht:Ngày,gio:Giờ") { }
    }
}
