namespace transporter.Forms.KT
{
    /// <summary>The warehouse entry of units 530-539: the same screen.</summary>
    public class nhap_kho_530 : nhap_kho
    {
        public nhap_kho_530()
        {
            Text = "Bưu tá nhập kho";
        }
    }
}
