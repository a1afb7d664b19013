/*
 * Customer code form on ma_chung, driven by procedure PBP_MA_KH with the listed columns; after the
 * base P_NHAP or P_XOA finishes, it reloads the session's customer table se.b_dt_ma_kh from
 * CPN_MA_KH_DS so forms reading it see the change.
 */
namespace QuameFen
{
    /// <summary>2.Mã riêng > 5.Khách hàng: the unit's customers; the session's customer list follows each change.</summary>
    public class BP_MA_CN_KH : QuameFen.Forms.Ma.ma_chung
    {
        public BP_MA_CN_KH() : base("Khách hàng", "PBP_MA_KH", "ma:Mã khách hàng,ten:Tên,ten_tat:Tên tắt,dchi:Địa chỉ,so_dt:Số điện thoại,"
            + "dien_thoai:Điện thoại khác,mst:Mã số thuế,loai:Loại,kvuc:Khu vực,tinh:Tỉnh,huyen:Huyện,lien_he:Liên hệ,email:Email,"
            + "bang_cuoc:Bảng cước,nv_kd:NV kinh doanh,giaonhan:Giao nhận,mo_ta:Mô tả") { }

        protected override void P_NHAP()
        {
            base.P_NHAP();
            // The reload comes after the base call, so if the base throws, the session's customer
            // list keeps its old rows.
            Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
        }
        protected override void P_XOA()
        {
            base.P_XOA();
            Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
        }
    }
}
