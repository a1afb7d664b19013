namespace QuameFen.Forms.Ma
{
    /// <summary>1.Mã chung > 4.Khu vực: the regions. The menu looks for it open under the name cpn_ma_kvuc.</summary>
    public class cpn_ma_kv : ma_chung
    {
        public cpn_ma_kv() : base("Khu vực", "PBP_MA_KVUC", "ma:Mã khu vực,ten:Tên") { Name = "cpn_ma_kvuc"; }
    }
}
