namespace QuameFen.Forms.GD
{
    /// <summary>Quản lý bàn giao phát tại bưu cục: the delivery entry of 5.Báo phát.</summary>
    public class frmQLBGPTBC : frmNhapBaoPhat
    {
        public frmQLBGPTBC()
        {
            Text = "Quản lý bàn giao phát";
        }
    }
}
