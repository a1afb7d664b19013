namespace QuameFen.Forms.Ma
{
    /// <summary>1.Mã chung > 2.Huyện: the districts of each province.</summary>
    public class VTAI_MA_HUYEN : QuameFen.Forms.Ma.ma_chung
    {
        public VTAI_MA_HUYEN() : base("Huyện", "PBP_MA_HUYEN", "ma_tinh:Mã tỉnh,ma:Mã huyện,ten:Tên,vung_sau:Vùng sâu") { }
    }
}
