/*
 * Sets up the report screen from values the caller assigns before it loads, and routes the
 * screen's report code to the method that builds that report. The Load handler reads the label
 * texts, the report code and visible3, fills the filter controls from the session tables, and
 * shows only the filters and the grid that match the code. chon_bc later switches on the same code
 * and passes its mode string on unchanged.
 */
using System;
using System.Data;
using Cthuvien;

namespace QuameFen.Forms
{
    /// <summary>The values the menu items of 5.Báo cáo > 12 and 15 set, the start of the screen and the dispatch of its report codes.</summary>
    public partial class xem_bao_cao_khai_thac : Cthuvien.fnhap
    {
        /// <summary>
        /// These are the backing fields for the properties below. Load copies them into the labels
        /// and visibility only once, so they must be set before the form loads to affect that step;
        /// chon_bc reads m_ten_bao_cao again on each call.
        /// </summary>
        private string m_lbl1, m_lbl2, m_lbl3, m_ten_bao_cao;
        private bool m_visible3 = false;
        private bool m_visible8 = false;
        public string ten_bao_cao { get { return m_ten_bao_cao; } set { m_ten_bao_cao = value; } }
        public string lable1 { get { return m_lbl1; } set { m_lbl1 = value; } }
        public string lable2 { get { return m_lbl2; } set { m_lbl2 = value; } }
        public string lable3 { get { return m_lbl3; } set { m_lbl3 = value; } }
        public bool visible3 { get { return m_visible3; } set { m_visible3 = value; } }
        public bool visible8 { get { return m_visible8; } set { m_visible8 = value; } }

        public xem_bao_cao_khai_thac()
        {
            InitializeComponent();
        }

        private void xem_bao_cao_khai_thac_Load(object sender, EventArgs e)
        {
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            // The default range runs from the first day of the current month to today, both as
            // dd/MM/yyyy text.
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // ma_kh and ma_dt are bound to separate copies of the session's customer table, so
            // they share no rows.
            ma_kh.DataSource = se.b_dt_ma_kh.Copy();
            ma_kh.DisplayMember = "ma";
            ma_kh.ValueMember = "ma";
            ma_dt.DataSource = se.b_dt_ma_kh.Copy();
            ma_dt.DisplayMember = "ma";
            ma_dt.ValueMember = "ma";
            // The unit table is copied and given a bool Selected column that holds each row's
            // check state. The editor's value is taken from the checked items.
            DataTable dt_dvi = se.b_dt_dvi.Copy();
            dt_dvi.Columns.Add("Selected", typeof(bool));
            ma_dvi.DataSource = dt_dvi;
            ma_dvi.DisplayMember = "ma";
            ma_dvi.ValueMember = "ma";
            ma_dvi.CheckedListSettings.CheckStateMember = "Selected";
            ma_dvi.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            // Each list starts on its first item. For tt_phat, index 0 is what the den_di_ct_2
            // report sends until the user changes it.
            tt_phat.SelectedIndex = 0;
            pt_tt.SelectedIndex = 0;
            tt_knai.SelectedIndex = 0;
            dr_mau.SelectedIndex = 0;
            // the filters of the detailed reports (visible3), the customer and the state of a complaint for knai_ct
            ma_dt.Visible = tt_phat.Visible = chk_khtong.Visible = chk_cnhanh.Visible = dr_mau.Visible = m_visible3;
            ma_dvi.Visible = so_hieu.Visible = pt_tt.Visible = m_ten_bao_cao == "tinh_trang_bill";
            ma_kh.Visible = m_visible3 || m_ten_bao_cao == "knai_ct";
            tt_knai.Visible = m_ten_bao_cao == "knai_ct";
            se.se_nsd nsd = se.Fse_KTRA();
            gr_sl_tong_hop.Visible = m_ten_bao_cao == "sl_khai_thac_th";
            // The 530 grid appears only for the di_th report when the session unit is 530 or 531.
            // The next line reads its Visible, so this assignment must come first. For example,
            // unit 531 with di_th shows gr_sl_di_th_530 and hides gr_sl_di_th, while unit 532
            // shows gr_sl_di_th.
            gr_sl_di_th_530.Visible = m_ten_bao_cao == "sl_khai_thac_di_th" && (nsd.ma_dvi == "530" || nsd.ma_dvi == "531");
            gr_sl_di_th.Visible = (m_ten_bao_cao == "sl_khai_thac_di_th" && !gr_sl_di_th_530.Visible) || m_ten_bao_cao == "sl_khai_thac_den_th";
            gr_xem.Visible = m_ten_bao_cao == "sl_khai_thac_di_ct";
            gr_kt_den_ct.Visible = m_ten_bao_cao == "sl_khai_thac_den_ct";
            gr_den_di_ct.Visible = m_ten_bao_cao == "sl_khai_thac_di_den_ct";
            gr_sl_xn_den_ct.Visible = m_ten_bao_cao == "sl_khai_thac_den_di_ct_2";
            gr_bke_hoan.Visible = m_ten_bao_cao == "sl_hoan_ct";
        }

        /// <summary>
        /// Calls the builder for m_ten_bao_cao with the mode unchanged; a code that is not listed
        /// does nothing. For tinh_trang_bill, the split between view ("") and export happens here
        /// rather than in a dispatcher.
        /// </summary>
        void chon_bc(string b_kieu_in)
        {
            switch (m_ten_bao_cao)
            {
                case "sl_khai_thac_th":
                    sl_khai_thac_th(b_kieu_in);
                    break;
                case "sl_khai_thac_di_th":
                    sl_khai_thac_di_th(b_kieu_in);
                    break;
                case "sl_khai_thac_di_ct":
                    sl_khai_thac_di_ct(b_kieu_in);
                    break;
                case "sl_khai_thac_den_th":
                    sl_khai_thac_den_th(b_kieu_in);
                    break;
                case "sl_khai_thac_den_ct":
                    sl_khai_thac_den_ct(b_kieu_in);
                    break;
                case "sl_khai_thac_di_den_ct":
                    sl_khai_thac_di_den_ct(b_kieu_in);
                    break;
                case "sl_khai_thac_den_di_ct_2":
                    sl_khai_thac_den_d_ct_2(b_kieu_in);
                    break;
                case "sl_hoan_ct":
                    sl_hoan_ct(b_kieu_in);
                    break;
                case "tinh_trang_bill":
                    if (b_kieu_in == "") tinh_hinh_bill_ctiet_xem(b_kieu_in);
                    else tinh_hinh_bill_ctiet_excel(b_kieu_in);
                    break;
                case "knai_ct":
                    knai_ct(b_kieu_in);
                    break;
            }
        }
    }
}
