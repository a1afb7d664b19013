namespace COD.Forms.Ma
{
    /// <summary>1.Mã chung > 3.Xã mới: the wards of each district.</summary>
    public class VTAI_MA_XA : QuameFen.Forms.Ma.ma_chung
    {
        public VTAI_MA_XA() : base("Xã", "PBP_MA_XA", "ma_tinh:Mã tỉnh,ma_huyen:Mã huyện,ma:Mã xã,ten:Tên") { }
    }
}
