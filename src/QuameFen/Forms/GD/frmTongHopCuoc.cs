namespace Express.Forms.GD
{
    /// <summary>8.Công nợ > Tổng hợp lại cước: the bills' totals summed again from their charges, day by day.</summary>
    public class frmTongHopCuoc : QuameFen.Forms.Ma.ma_chung
    {
        public frmTongHopCuoc() : base("Tổng hợp lại cước", "CPN_TONG_HOP_CUOC", "tu_ngay:Từ ngày,den_ngay:Đến ngày,so_bill:Số bill,tong_tien:Tổng cước")
        {
            nhap.Text = "Tổng hợp";
            xoa.Visible = false;
        }
    }
}
