namespace QuameFen
{
    /// <summary>4.Khai thác > 4.Xác nhận hộ: a delivery confirmed for another unit, as 5.Báo phát records it.</summary>
    public class xac_nhan_ho : QuameFen.Forms.GD.frmNhapBaoPhat
    {
        public xac_nhan_ho()
        {
            Text = "Xác nhận hộ";
        }
    }
}
