namespace QuameFen.Forms
{
    /// <summary>12.Cấp phát bill > Mã bill: the bill-number series (prefixes).</summary>
    public class ac_ma : QuameFen.Forms.Ma.ma_chung
    {
        public ac_ma() : base("Mã bill", "AC_MA", "ma:Tiền tố,ten:Tên") { }
    }
}
