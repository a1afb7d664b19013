namespace transporter.Forms.GD
{
    /// <summary>1.Mã chung > 10.Mã dịch vụ > COD: the COD fees by partner and amount band.</summary>
    public class cod : QuameFen.Forms.Ma.ma_chung
    {
        public cod() : base("COD", "PBP_MA_COD", "ma_dtac:Đối tác,tu:Từ,den:Đến,thu_ho:Phí thu hộ,chuyen_tien:Phí chuyển tiền") { }
    }
}
