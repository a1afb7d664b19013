/*
 * Declares the form's controls and a set of plain settings: a report name, five label texts, two
 * date strings, a check value and eighteen visibility flags. Each setting sits in a private field
 * and is read or written through a matching public property. The event handlers read ten_bao_cao
 * to choose which lookup F1 opens and which check Enter runs. The constructor builds the controls
 * and then makes the customer code box show typed letters in upper case.
 */
using System.Windows.Forms;

namespace QuameFen.Forms
{
    /// <summary>The controls InitializeComponent (xem_bao_cao_queen.InitializeComponent.cs) creates, the values the menu sets, and the constructor, as in the sibling viewers.</summary>
    public partial class xem_bao_cao_queen : Cthuvien.fnhap
    {
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private System.Windows.Forms.CheckBox chk_kh_moi;
        private System.Windows.Forms.CheckBox chk_khtong;
        private System.Windows.Forms.CheckBox chk_tct;
        private System.Windows.Forms.CheckBox chk_tg;
        private System.Windows.Forms.CheckBox chk_tt;
        /// <summary>
        /// Dispose in the event-handler part releases this container only when disposing is true
        /// and the container is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Cthuvien.DR_nhapE dich_vu;
        private Cthuvien.DR_nhapE dr_mau;
        private Cthuvien.DR_nhapW ds_cn;
        private Cthuvien.ma dvu;
        private Cthuvien.DR_nhapE giao_hang;
        private Cthuvien.DR_nhapE gio;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc37;
        private Cthuvien.DR_nhapE kvuc;
        private Cthuvien.DR_nhapE l_bc;
        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.Misc.UltraLabel lbl10;
        private Infragistics.Win.Misc.UltraLabel lbl11;
        private System.Windows.Forms.Label lbl13;
        private Infragistics.Win.Misc.UltraLabel lbl15;
        private Infragistics.Win.Misc.UltraLabel lbl16;
        private Infragistics.Win.Misc.UltraLabel lbl17;
        private Infragistics.Win.Misc.UltraLabel lbl18;
        private Infragistics.Win.Misc.UltraLabel lbl19;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private Infragistics.Win.Misc.UltraLabel lbl21;
        private Infragistics.Win.Misc.UltraLabel lbl22;
        private Infragistics.Win.Misc.UltraLabel lbl23;
        private Infragistics.Win.Misc.UltraLabel lbl3;
        private Infragistics.Win.Misc.UltraLabel lbl4;
        private Infragistics.Win.Misc.UltraLabel lbl5;
        private Infragistics.Win.Misc.UltraLabel lbl7;
        private Infragistics.Win.Misc.UltraLabel lbl8;
        private Infragistics.Win.Misc.UltraLabel lbl9;
        private Infragistics.Win.Misc.UltraLabel lbl_mau;
        private Cthuvien.DR_nhapE loai_bp;
        private Cthuvien.kieu loai_dt;
        private Cthuvien.DR_nhapW ma_cbo;
        private Cthuvien.DR_nhapW ma_dt;
        private Cthuvien.DR_nhapW ma_dtac;
        private Cthuvien.DR_nhapW ma_kh;
        private Cthuvien.DR_nhapW ma_kh_moi;
        private Cthuvien.ma ma_nv;
        private System.Windows.Forms.MaskedTextBox ngay_c;
        private System.Windows.Forms.MaskedTextBox ngay_d;
        private Cthuvien.ma noi_den;
        /// <summary>
        /// Text written into ret_ma_kh is copied into ma_kh by its TextChanged handler, so this box
        /// passes a code on to the code box.
        /// </summary>
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.TextBox ret_tinh;
        private Cthuvien.ma so_bke;
        private Cthuvien.ma tinh;
        private Cthuvien.DR_nhapW tinh_den;
        private Cthuvien.DR_nhapE trang_thai;
        private Infragistics.Win.Misc.UltraButton tt_ct;
        private Cthuvien.ma tui_so;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        /// <summary>
        /// Both date strings start empty rather than null, so ngay_dau and ngay_cuoi read as ""
        /// until something sets them.
        /// </summary>
        private string m_ngay_d = "", m_ngay_c = "";
        /// <summary>
        /// These start null. While ten_bao_cao is still null, the F1 and Enter branches in
        /// ma_kh_KeyDown match no report name and do nothing.
        /// </summary>
        private string m_lbl1, m_lbl2, m_lbl3, m_lbl4, m_lbl5, m_chk1, m_ten_bao_cao;
        /// <summary>
        /// Defaults: visible1, visible2, visible4 and visible5 start true, while visible3 and
        /// visible6 to visible18 start false.
        /// </summary>
        private bool m_visible1 = true;
        private bool m_visible2 = true;
        private bool m_visible3 = false;
        private bool m_visible4 = true;
        private bool m_visible5 = true;
        private bool m_visible6 = false;
        private bool m_visible7 = false;
        private bool m_visible8 = false;
        private bool m_visible9 = false;
        private bool m_visible10 = false;
        private bool m_visible11 = false;
        private bool m_visible12 = false;
        private bool m_visible13 = false;
        private bool m_visible14 = false;
        private bool m_visible15 = false;
        private bool m_visible16 = false;
        private bool m_visible17 = false;
        private bool m_visible18 = false;
        /// <summary>
        /// Each property only reads or writes its backing field, with no validation and no other
        /// effect. Setting a visibility flag here does not by itself show or hide any control.
        /// </summary>
        public string ten_bao_cao { get { return m_ten_bao_cao; } set { m_ten_bao_cao = value; } }
        public string lable1 { get { return m_lbl1; } set { m_lbl1 = value; } }
        public string lable2 { get { return m_lbl2; } set { m_lbl2 = value; } }
        public string lable3 { get { return m_lbl3; } set { m_lbl3 = value; } }
        public string lable4 { get { return m_lbl4; } set { m_lbl4 = value; } }
        public string lable5 { get { return m_lbl5; } set { m_lbl5 = value; } }
        public string ngay_dau { get { return m_ngay_d; } set { m_ngay_d = value; } }
        public string ngay_cuoi { get { return m_ngay_c; } set { m_ngay_c = value; } }
        public string check1 { get { return m_chk1; } set { m_chk1 = value; } }
        public bool visible1 { get { return m_visible1; } set { m_visible1 = value; } }
        public bool visible2 { get { return m_visible2; } set { m_visible2 = value; } }
        public bool visible3 { get { return m_visible3; } set { m_visible3 = value; } }
        public bool visible4 { get { return m_visible4; } set { m_visible4 = value; } }
        public bool visible5 { get { return m_visible5; } set { m_visible5 = value; } }
        public bool visible6 { get { return m_visible6; } set { m_visible6 = value; } }
        public bool visible7 { get { return m_visible7; } set { m_visible7 = value; } }
        public bool visible8 { get { return m_visible8; } set { m_visible8 = value; } }
        public bool visible9 { get { return m_visible9; } set { m_visible9 = value; } }
        public bool visible10 { get { return m_visible10; } set { m_visible10 = value; } }
        public bool visible11 { get { return m_visible11; } set { m_visible11 = value; } }
        public bool visible12 { get { return m_visible12; } set { m_visible12 = value; } }
        public bool visible13 { get { return m_visible13; } set { m_visible13 = value; } }
        public bool visible14 { get { return m_visible14; } set { m_visible14 = value; } }
        public bool visible15 { get { return m_visible15; } set { m_visible15 = value; } }
        public bool visible16 { get { return m_visible16; } set { m_visible16 = value; } }
        public bool visible17 { get { return m_visible17; } set { m_visible17 = value; } }
        public bool visible18 { get { return m_visible18; } set { m_visible18 = value; } }

        /// <summary>
        /// Builds the controls first. The casing line depends on that call having already set up
        /// ma_kh.
        /// </summary>
        public xem_bao_cao_queen()
        {
            InitializeComponent();
            // With upper casing, letters typed into the code box become upper case, so the code
            // that Enter sends to CPN_MA_KH_TEN arrives in upper case.
            ma_kh.CharacterCasing = CharacterCasing.Upper;
        }
    }
}
