namespace transporter.Forms.Ma
{
    /// <summary>1.Mã chung > 11.Vùng dịch vụ: the zone of each province.</summary>
    public class cpn_ma_vung_dv : QuameFen.Forms.Ma.ma_chung
    {
        public cpn_ma_vung_dv() : base("Vùng dịch vụ", "PBP_VUNG_TINH", "tinh:Mã tỉnh,vung:Vùng") { }
    }
}
