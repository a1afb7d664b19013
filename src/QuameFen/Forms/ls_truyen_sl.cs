namespace QuameFen.Forms
{
    /// <summary>4.Khai thác > Lịch sử truyền số liệu: the transfers of bills made (dongbo_sl, nhan_sl).</summary>
    public class ls_truyen_sl : QuameFen.Forms.Ma.ma_chung
    {
        public ls_truyen_sl() : base("Lịch sử truyền số liệu", "CPN_LS_TRUYEN", "so_id:Số,ngay:Ngày,loai:Loại,may_chu:Máy chủ,so_bill:Số bill,nsd:Người truyền")
        {
            nhap.Visible = moi.Visible = false;
        }
    }
}
