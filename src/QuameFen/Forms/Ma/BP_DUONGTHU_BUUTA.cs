namespace QuameFen.Forms.Ma
{
    /// <summary>Mã đường thư bưu tá: the postmen of each mail route.</summary>
    public class BP_DUONGTHU_BUUTA : QuameFen.Forms.Ma.ma_chung
    {
        public BP_DUONGTHU_BUUTA() : base("Đường thư bưu tá", "PBP_DUONG_THU_BTA", "duong_thu:Đường thư,ma_bta:Mã bưu tá") { }
    }
}
