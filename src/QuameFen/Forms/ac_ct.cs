namespace QuameFen.Forms
{
    /// <summary>12.Cấp phát bill > Nhập chứng từ: the ranges of bill numbers issued to customers.</summary>
    public class ac_ct : QuameFen.Forms.Ma.ma_chung
    {
        public ac_ct() : base("Cấp phát bill", "AC_CP", "so_id:Số,ngay_ht:Ngày,ma_kh:Khách hàng,tien_to:Tiền tố,tu_so:Từ số,den_so:Đến số,so_luong:Số lượng") { }
    }
}
