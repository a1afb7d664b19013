namespace QuameFen.Forms.Ma
{
    /// <summary>1.Mã chung > 8.Vùng sản phẩm: the charge zones of the unit.</summary>
    public class cpn_ma_vung : QuameFen.Forms.Ma.ma_chung
    {
        public cpn_ma_vung() : base("Vùng sản phẩm", "PBP_MA_VUNG", "ma:Mã vùng,ten:Tên") { }
    }
}
