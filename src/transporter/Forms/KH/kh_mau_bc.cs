namespace transporter.Forms.KH
{
    /// <summary>5.Báo cáo > 13.File mẫu báo cáo: the layout file the unit uses for a report.</summary>
    public class kh_mau_bc : QuameFen.Forms.Ma.ma_chung
    {
        public kh_mau_bc() : base("File mẫu báo cáo", "HT_KIEU_BC", "ma:Mã báo cáo,ten_bc:File mẫu") { }
    }
}
