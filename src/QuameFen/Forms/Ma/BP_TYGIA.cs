namespace QuameFen.Forms.Ma
{
    /// <summary>1.Mã chung > 15.Tỷ giá: the exchange rate of a currency from a day (yyyymmdd) on.</summary>
    public class BP_TYGIA : QuameFen.Forms.Ma.ma_chung
    {
        public BP_TYGIA() : base("Tỷ giá", "PBP_TY_GIA", "ma_nt:Loại tiền,ngay:Ngày (yyyymmdd),ty_gia:Tỷ giá") { }
    }
}
