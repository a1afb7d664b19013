namespace QuameFen
{
    /// <summary>1.Mã chung > 13.Loại trọng tải: the vehicle types by load.</summary>
    public class VTAI_LOAI_XE : QuameFen.Forms.Ma.ma_chung
    {
        public VTAI_LOAI_XE() : base("Loại trọng tải", "PVTAI_LOAI_XE", "ma:Mã loại,ten:Tên,trong_tai:Trọng tải (tấn)") { }
    }
}
