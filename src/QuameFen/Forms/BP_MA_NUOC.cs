namespace QuameFen
{
    /// <summary>1.Mã chung > 5.Mã nước: the countries (the main window's country handler opens it as well).</summary>
    public class BP_MA_NUOC : QuameFen.Forms.Ma.ma_chung
    {
        public BP_MA_NUOC() : base("Mã nước", "PBP_MA_NUOC", "ma:Mã nước,ten:Tên,kvuc:Khu vực") { }
    }
}
