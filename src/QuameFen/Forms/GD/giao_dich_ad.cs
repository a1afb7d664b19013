/*
 * Builds the screen by passing 890 to the base constructor and attaching handlers to its buttons,
 * grid, check boxes, text boxes and the ma_bcuoc combo.
 */
namespace QuameFen.Forms.GD
{
    /// <summary>The batch screen of unit 890 and of the units with the kieu_560 switch.</summary>
    partial class giao_dich_ad
    {
        public giao_dich_ad() : base(890)
        {
            // btn_bstt has no handler of its own and runs btn_luu_Click.
            btn_bstt.Click += btn_luu_Click;
            btn_xoa_bill.Click += btn_xoa_bill_Click;
            // A lambda reruns CT_QT on every edit of tn_qt, so this handler cannot be detached
            // with -= by name.
            tn_qt.TextChanged += (s, e) => CT_QT();
            gr_lke.InitializeLayout += gr_lke_InitializeLayout;
            pt_tt.CheckedChanged += pt_tt_CheckedChanged;
            huyen.CheckedChanged += huyen_CheckedChanged;
            ghi_chu.CheckedChanged += ghi_chu_CheckedChanged;
            gr_lke.BeforeCellActivate += gr_lke_BeforeCellActivate;
            btn_in_nhieu.Click += btn_in_nhieu_Click;
            btn_in_nhieu.Visible = true;
            trang_thai.TextChanged += trang_thai_TextChanged;
            chk_bill_td.CheckedChanged += chk_bill_td_CheckedChanged;
            ma_bcuoc.SelectedIndexChanged += ma_bcuoc_SelectedIndexChanged;
            btn_ktra_bill.Click += btn_ktra_bill_Click;
        }
    }
}
