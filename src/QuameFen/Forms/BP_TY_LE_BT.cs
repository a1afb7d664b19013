namespace QuameFen
{
    /// <summary>Tỉ lệ bồi thường: the compensation rates.</summary>
    public class BP_TY_LE_BT : QuameFen.Forms.Ma.ma_chung
    {
        public BP_TY_LE_BT() : base("Tỉ lệ bồi thường", "PBP_TY_LE_BT", "ma:Mã,ten:Tên,ty_le:Tỷ lệ %") { }
    }
}
