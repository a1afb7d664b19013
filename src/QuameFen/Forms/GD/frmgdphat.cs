namespace QuameFen.Forms.GD
{
    /// <summary>Giao dịch phát: the delivery entry of 5.Báo phát.</summary>
    public class frmgdphat : frmNhapBaoPhat
    {
        public frmgdphat()
        {
            Text = "Giao dịch phát";
        }
    }
}
