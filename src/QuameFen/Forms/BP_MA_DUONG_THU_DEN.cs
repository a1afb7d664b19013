namespace QuameFen
{
    /// <summary>Mã đường thư đến: the incoming mail routes.</summary>
    public class BP_MA_DUONG_THU_DEN : QuameFen.Forms.Ma.ma_chung
    {
        public BP_MA_DUONG_THU_DEN() : base("Mã đường thư đến", "PBP_DUONG_THU_DEN", "ma:Mã đường thư,ten:Tên,tinh:Tỉnh") { }
    }
}
