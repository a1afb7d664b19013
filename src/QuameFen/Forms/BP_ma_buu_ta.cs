namespace QuameFen
{
    /// <summary>Mã bưu tá: the postmen (the unit's staff).</summary>
    public class BP_ma_buu_ta : QuameFen.Forms.Ma.ma_chung
    {
        public BP_ma_buu_ta() : base("Mã bưu tá", "PBP_MA_CBO", "ma:Mã bưu tá,ten:Tên,phong:Phòng,dien_thoai:Điện thoại") { }
    }
}
