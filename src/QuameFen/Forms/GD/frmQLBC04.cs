namespace QuameFen.Forms.GD
{
    /// <summary>Quản lý BC04: the delivery entry of 5.Báo phát.</summary>
    public class frmQLBC04 : frmNhapBaoPhat
    {
        public frmQLBC04()
        {
            Text = "Quản lý BC04";
        }
    }
}
