namespace QuameFen
{
    /// <summary>Mã đường thư: the outgoing mail routes.</summary>
    public class BP_MA_DUONG_THU : QuameFen.Forms.Ma.ma_chung
    {
        public BP_MA_DUONG_THU() : base("Mã đường thư", "PBP_DUONG_THU", "ma:Mã đường thư,ten:Tên,tinh:Tỉnh") { }
    }
}
