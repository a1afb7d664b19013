namespace QuameFen
{
    /// <summary>Mã cước trọn gói: the flat-rate charges.</summary>
    public class BP_MA_CUOC_TN : QuameFen.Forms.Ma.ma_chung
    {
        public BP_MA_CUOC_TN() : base("Mã cước trọn gói", "PBP_MA_CUOC_TN", "ma:Mã cước,ten:Tên,cuoc:Cước") { }
    }
}
