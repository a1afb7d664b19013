/*
 * Lists and edits the units on the shared code-list screen, through the PHT_MA_DVI functions, with
 * eight fields.
 */
namespace QuameFen
{
    /// <summary>2.Mã riêng > 2.Đơn vị: the units.</summary>
    public class HT_ma_dvi : QuameFen.Forms.Ma.ma_chung
    {
        public HT_ma_dvi() : base("Đơn vị", "PHT_MA_DVI", "ma_dvi:Mã đơn vị,ten:Tên,dchi:Địa chỉ,ma_ct:Mã công ty,kvuc:Khu vực,cap_tren:Cấp trên,dien_thoai:Điện thoại,mst:Mã số thuế") { }
    }
}
