namespace QuameFen.Forms.KH
{
    /// <summary>2.Mã riêng > 4.Phòng ban khách hàng: the departments of each customer.</summary>
    public class kh_ma_pb : QuameFen.Forms.Ma.ma_chung
    {
        public kh_ma_pb() : base("Phòng ban khách hàng", "PBP_MA_PHONG_KH", "ma_kh:Mã khách hàng,ma:Mã phòng,ten:Tên") { }
    }
}
