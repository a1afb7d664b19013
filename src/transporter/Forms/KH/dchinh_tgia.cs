/*
 * Sets up the exchange-rate adjustment screen on top of ma_chung, which gets the title, the name
 * PBP_DCHINH and the labelled input fields. The constructor hides xoa and prefills the period.
 * Fdt_LKE fills the list from the period and the currency. P_NHAP sends the period, the currency
 * and both rates in one call.
 */
using System;
using System.Data;
using Cthuvien;

namespace transporter.Forms.KH
{
    /// <summary>Điều chỉnh tỷ giá: lists the unit's bills of a currency in a period and moves their amounts from the old
    /// exchange rate to the new one.</summary>
    public class dchinh_tgia : QuameFen.Forms.Ma.ma_chung
    {
        public dchinh_tgia() : base("Điều chỉnh tỷ giá", "PBP_DCHINH", "tu_ngay:Từ ngày,den_ngay:Đến ngày,ma_nt:Loại tiền,tg_cu:Tỷ giá cũ,tg_moi:Tỷ giá mới")
        {
            xoa.Visible = false;
            // The "01" in the format string is copied literally, so the start date becomes the
            // first day of the current month.
            pa_nhap.Controls["tu_ngay"].Text = DateTime.Today.ToString("01/MM/yyyy");
            pa_nhap.Controls["den_ngay"].Text = DateTime.Today.ToString("dd/MM/yyyy");
        }

        protected override DataTable Fdt_LKE()
        {
            // The dates go through chuyen.CNG_SO and the currency text is sent as typed. The third
            // argument is always an empty string.
            return dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(pa_nhap.Controls["tu_ngay"].Text), chuyen.CNG_SO(pa_nhap.Controls["den_ngay"].Text),
                "", pa_nhap.Controls["ma_nt"].Text }, "PBP_DCHINH_LKE");
        }
        /// <summary>
        /// The empty body means selecting a row in the list runs nothing.
        /// </summary>
        protected override void gr_lke_SelectionChanged(object sender, EventArgs e) { }
        /// <summary>
        /// After the base listing runs, every grid column is made visible.
        /// </summary>
        protected override void P_LKE() { base.P_LKE(); foreach (System.Windows.Forms.DataGridViewColumn b_c in gr_lke.Columns) b_c.Visible = true; }
        protected override void P_NHAP()
        {
            // The rates go through chuyen.CSO_SO and the dates through chuyen.CNG_SO before
            // PBP_DCHINH_TGIA_NH receives them.
            dbsql.P_GOIHAM(new object[] { chuyen.CNG_SO(pa_nhap.Controls["tu_ngay"].Text), chuyen.CNG_SO(pa_nhap.Controls["den_ngay"].Text),
                pa_nhap.Controls["ma_nt"].Text, chuyen.CSO_SO(pa_nhap.Controls["tg_cu"].Text), chuyen.CSO_SO(pa_nhap.Controls["tg_moi"].Text) },
                "PBP_DCHINH_TGIA_NH");
        }
    }
}
