namespace QuameFen.Forms.Ma
{
    /// <summary>1.Mã chung > 6.Mã bảng cước: the price lists of the unit.</summary>
    public class BP_MA_LOAI_BCUOC : QuameFen.Forms.Ma.ma_chung
    {
        public BP_MA_LOAI_BCUOC() : base("Mã bảng cước", "PBP_BANG_CUOC", "ma:Mã bảng cước,ten:Tên") { }
    }
}
