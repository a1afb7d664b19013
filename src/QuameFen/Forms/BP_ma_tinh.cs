namespace QuameFen
{
    /// <summary>1.Mã chung > 1.Tỉnh, thành: the provinces.</summary>
    public class BP_ma_tinh : QuameFen.Forms.Ma.ma_chung
    {
        public BP_ma_tinh() : base("Tỉnh, thành", "PBP_MA_TINH", "ma_tinh:Mã tỉnh,ten:Tên,ma_bchinh:Mã bưu chính,kvuc:Khu vực,vung:Vùng") { }
    }
}
