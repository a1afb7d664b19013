namespace QuameFen.Forms.GD
{
    /// <summary>Nhập báo phát bưu tá (a handler without a menu item): the delivery entry of 5.Báo phát.</summary>
    public class frmgdphat : frmNhapBaoPhat
    {
        public frmgdphat()
        {
            Text = "Nhập báo phát bưu tá";
        }
    }
}
