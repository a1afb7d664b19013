namespace QuameFen.Forms.GD
{
    /// <summary>Quản lý BC04 bưu tá (a handler without a menu item): the couriers' deliveries, as 5.Báo phát enters them.</summary>
    public class frmQLBC04 : frmNhapBaoPhat
    {
        public frmQLBC04()
        {
            Text = "Quản lý BC04 bưu tá";
        }
    }
}
