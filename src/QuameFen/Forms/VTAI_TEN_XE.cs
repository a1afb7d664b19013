namespace QuameFen
{
    /// <summary>1.Mã chung > 14.Tên xe: the vehicles.</summary>
    public class VTAI_TEN_XE : QuameFen.Forms.Ma.ma_chung
    {
        public VTAI_TEN_XE() : base("Tên xe", "PVTAI_XE", "ma:Biển số,ten:Tên xe,loai_xe:Loại trọng tải,lai_xe:Lái xe") { }
    }
}
