namespace QuameFen
{
    /// <summary>2.Mã riêng > 1.Phòng chức năng: the departments of the unit.</summary>
    public class ht_ma_phong : QuameFen.Forms.Ma.ma_chung
    {
        public ht_ma_phong() : base("Phòng chức năng", "PHT_MA_PHONG", "ma:Mã phòng,ten:Tên") { }
    }
}
