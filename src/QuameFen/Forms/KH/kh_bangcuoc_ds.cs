namespace QuameFen.Forms.KH
{
    /// <summary>1.Mã chung > 9.Cước sản phẩm for unit 290: the same charges as kh_bangcuoc.</summary>
    public class kh_bangcuoc_ds : kh_bangcuoc
    {
    }
}
