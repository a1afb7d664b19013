/*
 * Holds the settings a caller gives the report window: the report name, five caption strings, the
 * start and end dates as text, a check setting, and eighteen on/off flags. Each setting sits in a
 * private field behind a plain get/set property. The constructor builds the controls and then
 * makes the customer-code box upper-case. The setters only store values and touch no control, so
 * setting one changes nothing on screen unless other code reads the field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win;
using Cthuvien;
using System.Security.Principal;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
        /// <summary>
        /// Caption texts passed in through lable1 to lable5. They stay null until a caller sets
        /// them.
        /// </summary>
        private string m_lbl1;
        private string m_lbl2;
        private string m_lbl3;
        private string m_lbl4;
        private string m_lbl5;
        /// <summary>
        /// Start and end of the date range, held as text. Nothing here parses or checks them, so
        /// any string is accepted as given.
        /// </summary>
        private string m_ngay_d = "";
        private string m_ngay_c = "";
        /// <summary>
        /// Raw text given through check1. It is stored as is and not turned into a bool.
        /// </summary>
        private string m_chk1;
        /// <summary>
        /// Report name set through ten_bao_cao. It is null until assigned.
        /// </summary>
        private string m_ten_bao_cao;
        private UltraLabel lbl1;
        private UltraButton ultraButton1;
        private UltraLabel lbl2;
        private UltraLabel lbl3;
        private MaskedTextBox ngay_d;
        private MaskedTextBox ngay_c;
        private UltraLabel lbl4;
        private ma tui_so;
        private UltraLabel lbl5;
        private UltraDataSource ultraDataSource1;
        private UltraGrid gr_bc37;
        private UltraButton tt_ct;
        private UltraButton ultraButton2;
        private TextBox ret_ma_kh;
        private TextBox ret_tinh;
        private UltraButton btn_excel;
        private DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private CheckBox chk_tt;
        private CheckBox chk_tg;
        private DR_nhapE kvuc;
        private DR_nhapE gio;
        private UltraLabel lbl7;
        private UltraLabel lbl8;
        private DR_nhapE dich_vu;
        private UltraLabel lbl9;
        private DR_nhapE loai_bp;
        private UltraLabel lbl10;
        private UltraPanel ultraPanel1;
        private ma tinh;
        private UltraToolTipManager ultraToolTipManager1;
        private DR_nhapE giao_hang;
        /// <summary>
        /// InitializeComponent must create this control. The constructor sets its casing right
        /// after that call and would throw a NullReferenceException if the field were still null.
        /// </summary>
        private DR_nhapW ma_kh;
        private DR_nhapW ma_dtac;
        private UltraLabel lbl11;
        private DR_nhapW ma_dt;
        private Label lbl13;
        private UltraLabel lbl15;
        private kieu loai_dt;
        private DR_nhapW ma_cbo;
        private UltraLabel lbl16;
        private ma noi_den;
        private ma so_bke;
        private UltraLabel lbl17;
        private UltraLabel lbl18;
        private ma ma_nv;
        private UltraLabel lbl19;
        private UltraLabel lbl20;
        private ma dvu;
        private CheckBox chk_khtong;
        private UltraLabel lbl21;
        private DR_nhapE trang_thai;
        private UltraLabel lbl22;
        private DR_nhapE l_bc;
        private CheckBox chk_kh_moi;
        private CheckBox chk_tct;
        private DR_nhapW tinh_den;
        private DR_nhapW ma_kh_moi;
        private UltraLabel lbl23;
        private UltraLabel ultraLabel1;
        private DR_nhapW ds_cn;
        /// <summary>
        /// Flags 1, 2, 4 and 5 start true, and 3 and 6 to 18 start false. A caller that sets none
        /// of them gets that mix.
        /// </summary>
        private Boolean m_visible1 = true;
        private Boolean m_visible2 = true;
        private Boolean m_visible3 = false;
        private Boolean m_visible4 = true;
        private Boolean m_visible5 = true;
        private Boolean m_visible6 = false;
        private Boolean m_visible7 = false;
        private Boolean m_visible8 = false;
        private Boolean m_visible9 = false;
        private Boolean m_visible10 = false;
        private Boolean m_visible11 = false;
        private Boolean m_visible12 = false;
        private Boolean m_visible13 = false;
        private Boolean m_visible14 = false;
        private Boolean m_visible15 = false;
        private Boolean m_visible16 = false;
        private Boolean m_visible17 = false;
        private Boolean m_visible18 = false;
        /// <summary>
        /// Container for components that need disposing. It starts null.
        /// </summary>
        private IContainer components = null;
        public xem_bao_cao_cn()
        {
            // This call must come first because it builds the controls. The casing line below
            // depends on ma_kh already existing.
            InitializeComponent();
            // Letters typed into the customer box show upper-case, so "abc12" becomes "ABC12".
            // Digits are left unchanged.
            ma_kh.CharacterCasing = CharacterCasing.Upper;
        }

        /// <summary>
        /// Passes straight through to m_ten_bao_cao with no checks, and null is allowed.
        /// </summary>
        public string ten_bao_cao
        {
            get { return m_ten_bao_cao; }
            set { m_ten_bao_cao = value; }

        }
        /// <summary>
        /// The property name is spelled lable, not label, and callers must use that spelling. The
        /// same holds for lable2 to lable5.
        /// </summary>
        public string lable1
        {
            get { return m_lbl1; }
            set { m_lbl1 = value; }
        }
        /// <summary>
        /// Stores the start date text as given. This accessor does not compare it with ngay_cuoi.
        /// </summary>
        public string ngay_dau
        {
            get { return m_ngay_d; }
            set { m_ngay_d = value; }
        }
        /// <summary>
        /// Stores the end date text as given, with no check of format or order.
        /// </summary>
        public string ngay_cuoi
        {
            get { return m_ngay_c; }
            set { m_ngay_c = value; }
        }
        public string lable2
        {
            get { return m_lbl2; }
            set { m_lbl2 = value; }
        }
        public string lable3
        {
            get { return m_lbl3; }
            set { m_lbl3 = value; }
        }
        public string lable4
        {
            get { return m_lbl4; }
            set { m_lbl4 = value; }
        }
        public string lable5
        {
            get { return m_lbl5; }
            set { m_lbl5 = value; }
        }
        /// <summary>
        /// Returns exactly the string last assigned, or null if none was set.
        /// </summary>
        public string check1
        {
            get { return m_chk1; }
            set { m_chk1 = value; }
        }
        /// <summary>
        /// Each visibleN property reads and writes only its own m_visibleN field. Writing one does
        /// not show or hide any control by itself.
        /// </summary>
        public Boolean visible1
        {
            get { return m_visible1; }
            set { m_visible1 = value; }
        }
        public Boolean visible2
        {
            get { return m_visible2; }
            set { m_visible2 = value; }
        }
        /// <summary>
        /// Unlike visible1 and visible2, this flag starts false until a caller sets it.
        /// </summary>
        public Boolean visible3
        {
            get { return m_visible3; }
            set { m_visible3 = value; }
        }
        public Boolean visible4
        {
            get { return m_visible4; }
            set { m_visible4 = value; }
        }
        public Boolean visible5
        {
            get { return m_visible5; }
            set { m_visible5 = value; }
        }
        /// <summary>
        /// Flags 6 to 18 all start false, so each stays off unless a caller turns it on.
        /// </summary>
        public Boolean visible6
        {
            get { return m_visible6; }
            set { m_visible6 = value; }
        }
        public Boolean visible7
        {
            get { return m_visible7; }
            set { m_visible7 = value; }
        }
        public Boolean visible8
        {
            get { return m_visible8; }
            set { m_visible8 = value; }
        }
        public Boolean visible9
        {
            get { return m_visible9; }
            set { m_visible9 = value; }
        }
        public Boolean visible10
        {
            get { return m_visible10; }
            set { m_visible10 = value; }
        }
        public Boolean visible11
        {
            get { return m_visible11; }
            set { m_visible11 = value; }
        }
        public Boolean visible12
        {
            get { return m_visible12; }
            set { m_visible12 = value; }
        }
        public Boolean visible13
        {
            get { return m_visible13; }
            set { m_visible13 = value; }
        }
        public Boolean visible14
        {
            get { return m_visible14; }
            set { m_visible14 = value; }
        }
        public Boolean visible15
        {
            get { return m_visible15; }
            set { m_visible15 = value; }
        }
        public Boolean visible16
        {
            get { return m_visible16; }
            set { m_visible16 = value; }
        }
        public Boolean visible17
        {
            get { return m_visible17; }
            set { m_visible17 = value; }
        }
        /// <summary>
        /// This is the last of the eighteen flags and, like 6 to 17, it defaults to false.
        /// </summary>
        public Boolean visible18
        {
            get { return m_visible18; }
            set { m_visible18 = value; }
        }
    }
}
