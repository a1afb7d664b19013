namespace QuameFen.Forms.KH
{
    /// <summary>1.Mã chung > 9.Cước sản phẩm: the charge by price list, service, zone and weight band.</summary>
    public class kh_bangcuoc : QuameFen.Forms.Ma.ma_chung
    {
        public kh_bangcuoc() : base("Cước sản phẩm", "PBP_CUOC_CT", "bang_cuoc:Bảng cước,dvu:Dịch vụ,vung:Vùng,kl_tu:Từ kg,kl_den:Đến kg,cuoc:Cước,buoc:Bước kg,cuoc_buoc:Cước mỗi bước") { }
    }
}
