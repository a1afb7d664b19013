namespace QuameFen
{
    /// <summary>Mã ca: the work shifts of the unit.</summary>
    public class BP_MA_CA : QuameFen.Forms.Ma.ma_chung
    {
        public BP_MA_CA() : base("Mã ca", "PBP_MA_CA", "ma:Mã ca,ten:Tên,gio_tu:Từ giờ,gio_den:Đến giờ") { }
    }
}
