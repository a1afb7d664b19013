namespace transporter.Forms.KH
{
    /// <summary>1.Mã chung > 12.Cước dịch vụ: the value-added services and their charge.</summary>
    public class kh_cuoc_dv : QuameFen.Forms.Ma.ma_chung
    {
        public kh_cuoc_dv() : base("Cước dịch vụ", "PBP_CUOC_DV", "ma:Mã dịch vụ,ten:Tên,cuoc:Cước,ty_le:Tỷ lệ %") { }
    }
}
