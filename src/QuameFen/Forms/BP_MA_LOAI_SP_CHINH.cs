namespace QuameFen
{
    /// <summary>1.Mã chung > 7.Mã sản phẩm: the products.</summary>
    public class BP_MA_LOAI_SP_CHINH : QuameFen.Forms.Ma.ma_chung
    {
        public BP_MA_LOAI_SP_CHINH() : base("Mã sản phẩm", "PBP_MA_SP", "ma:Mã sản phẩm,ten:Tên,loai:Loại") { }
    }
}
