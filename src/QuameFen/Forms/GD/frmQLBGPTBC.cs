namespace QuameFen.Forms.GD
{
    /// <summary>Quản lý bưu gửi phát tại bưu cục (a handler without a menu item): deliveries at the counter, as 5.Báo phát enters them.</summary>
    public class frmQLBGPTBC : frmNhapBaoPhat
    {
        public frmQLBGPTBC()
        {
            Text = "Quản lý bưu gửi phát tại bưu cục";
        }
    }
}
