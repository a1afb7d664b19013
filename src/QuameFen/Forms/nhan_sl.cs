namespace QuameFen
{
    /// <summary>4.Khai thác > Lấy số liệu (ten_bao_cao "lay_sl"): the transfer screen fetching.</summary>
    public class nhan_sl : dongbo_sl
    {
    }
}
