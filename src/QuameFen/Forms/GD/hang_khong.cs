namespace QuameFen.Forms.GD
{
    /// <summary>
    /// The parcel screen that 3.Giao dịch > 3.Hàng không opens for the units without a screen of their own:
    /// the retail bill entry (frm_bill_le), which prices, saves, finds, deletes and lists bills and prints their receipt.
    /// </summary>
    public partial class hang_khong : QuameFen.frm_bill_le
    {
        public hang_khong()
        {
            Name = "hang_khong";
        }
    }
}
