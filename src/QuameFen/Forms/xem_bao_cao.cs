/*
 * Declares the state behind a report-viewing form: string and flag fields that callers fill
 * through public properties, and the labels, date boxes, filter inputs, grids and buttons that the
 * form lays out. Every property passes straight through to a private field, so setting one stores
 * a value and changes no control on its own. The eighteen visibility flags start in a fixed
 * pattern of true and false before any caller sets them. Construction first runs
 * InitializeComponent and only then switches ma_kh to upper-case entry, because the control fields
 * are null until they are assigned.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OracleClient;
using Cthuvien;
using Excel=Microsoft.Office.Interop.Excel;

namespace QuameFen.Forms
{
	/// <summary>
	/// Summary description for xem_bao_cao.
	/// </summary>
	public partial class xem_bao_cao : Cthuvien.fnhap
	{
        /// <summary>
        /// Text for up to five captions, set by callers through lable1 to lable5; each is null
        /// until a caller assigns it, since no initializer is given.
        /// </summary>
        private string m_lbl1;
        private string m_lbl2;
        private string m_lbl3;
        private string m_lbl4;
        private string m_lbl5;
        /// <summary>
        /// Start and end of the report period, kept as raw strings; nothing here parses or checks
        /// them, so an empty or malformed date is stored unchanged.
        /// </summary>
        private string m_ngay_d = "";
        private string m_ngay_c = "";
        /// <summary>
        /// Held as a string rather than a bool, so whatever text a caller passes through check1 is
        /// kept exactly as given.
        /// </summary>
        private string m_chk1;
        /// <summary>
        /// Report name supplied through ten_bao_cao; null until assigned.
        /// </summary>
        private string m_ten_bao_cao;

        #region 
          /// <summary>
          /// Exposes the report name; the getter returns exactly what was last set, or null if
          /// nothing was set.
          /// </summary>
          public string ten_bao_cao
               {
               get
                    {
                    return m_ten_bao_cao;
                    }
               set
                    {
                    m_ten_bao_cao = value;
                    }
               }
               /// <summary>
               /// Caption text for the first label slot; the setter only stores the string and does
               /// not write it to any control.
               /// </summary>
               public string lable1
               {
               get
                    {
                         return m_lbl1;
                    }
               set
                    {
                         m_lbl1 = value;
                    }
               }
               /// <summary>
               /// Start date as text for the report range; a caller may pass any string, including
               /// an empty one, because no format is enforced at this point.
               /// </summary>
               public string ngay_dau
               {
               get
                    {
                         return m_ngay_d;
                    }
               set
                    {
                         m_ngay_d = value;
                    }
               }
               /// <summary>
               /// End date as text; the two dates are never compared here, so an end earlier than
               /// the start is accepted.
               /// </summary>
               public string ngay_cuoi
               {
               get
                    {
                         return m_ngay_c;
                    }
               set
                    {
                         m_ngay_c = value;
                    }
               }
               /// <summary>
               /// Second caption slot; like lable1, this only stores the value and has no other
               /// effect.
               /// </summary>
               public string lable2
               {
               get
                    {
                         return m_lbl2;
                    }
               set
                    {
                         m_lbl2 = value;
                    }
               }
               public string lable3
               {
               get
                    {
                         return m_lbl3;
                    }
               set
                    {
                         m_lbl3 = value;
                    }
               }

               public string lable4
               {
               get
                    {
                         return m_lbl4;
                    }
               set
                    {
                         m_lbl4 = value;
                    }
               }
               public string lable5
               {
               get
                    {
                         return m_lbl5;
                    }
               set
                    {
                         m_lbl5 = value;
                    }
               }

               /// <summary>
               /// Free-text value for the check option; reading it back gives the same string, not
               /// a parsed true or false.
               /// </summary>
               public string check1
               {
               get
                    {
                         return m_chk1;
                    }
               set
                    {
                         m_chk1 = value;
                    }
               }
               /// <summary>
               /// First of eighteen visibility switches; each getter and setter touches only its
               /// own m_visible field, so changing a flag does not by itself show or hide anything.
               /// </summary>
               public bool visible1
               {
               get
                    {
                         return m_visible1;
                    }
               set
                    {
                         m_visible1= value;
                    }
               }
               public bool visible2
               {
               get
                    {
                         return m_visible2;
                    }
               set
                    {
                         m_visible2 = value;
                    }
               }
               /// <summary>
               /// Unlike visible1, visible2, visible4 and visible5, this flag starts false, so a
               /// caller must set it explicitly to read true from it.
               /// </summary>
               public bool visible3
               {
               get
                    {
                         return m_visible3;
                    }
               set
                    {
                         m_visible3 = value;
                    }
               }
               public bool visible4
               {
               get
                    {
                         return m_visible4;
                    }
               set
                    {
                         m_visible4 = value;
                    }
               }
               public bool visible5
               {
               get
                    {
                         return m_visible5;
                    }
               set
                    {
                         m_visible5 = value;
                    }
               }
               /// <summary>
               /// visible6 through visible18 all default to false, matching their field
               /// initializers.
               /// </summary>
               public bool visible6
               {
               get
                    {
                         return m_visible6;
                    }
               set
                    {
                         m_visible6= value;
                    }
               }
               public bool visible7
               {
               get
                    {
                         return m_visible7;
                    }
               set
                    {
                         m_visible7 = value;
                    }
               }
               public bool visible8
               {
               get
                    {
                         return m_visible8;
                    }
               set
                    {
                         m_visible8 = value;
                    }
               }
               public bool visible9
               {
               get
                    {
                         return m_visible9;
                    }
               set
                    {
                         m_visible9 = value;
                    }
               }
               public bool visible10
               {
               get
                    {
                         return m_visible10;
                    }
               set
                    {
                         m_visible10 = value;
                    }
               }
               public bool visible11
               {
               get
                    {
                         return m_visible11;
                    }
               set
                    {
                         m_visible11= value;
                    }
               }
               public bool visible12
               {
               get
                    {
                         return m_visible12;
                    }
               set
                    {
                         m_visible12 = value;
                    }
               }
               public bool visible13
               {
               get
                    {
                         return m_visible13;
                    }
               set
                    {
                         m_visible13 = value;
                    }
               }
               public bool visible14
               {
               get
                    {
                         return m_visible14;
                    }
               set
                    {
                         m_visible14 = value;
                    }
               }
               public bool visible15
               {
               get
                    {
                         return m_visible15;
                    }
               set
                    {
                         m_visible15 = value;
                    }
               }
               public bool visible16
               {
               get
                    {
                         return m_visible16;
                    }
               set
                    {
                         m_visible16= value;
                    }
               }
               public bool visible17
               {
               get
                    {
                         return m_visible17;
                    }
               set
                    {
                         m_visible17 = value;
                    }
               }
               public bool visible18
               {
               get
                    {
                         return m_visible18;
                    }
               set
                    {
                         m_visible18 = value;
                    }
               }
        #endregion
		#region[variable]
		/// <summary>
		/// Default pattern for the flags: a caller that sets none of them reads true from visible1,
		/// 2, 4 and 5 and false from visible3 and visible6 to visible18, which is four of eighteen
		/// switched on.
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
		/// Control fields are null until they are assigned; the constructor relies on
		/// InitializeComponent to fill them before it reads ma_kh.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel lbl1;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraLabel lbl3;
		/// <summary>
		/// Masked text boxes paired by name with m_ngay_d and m_ngay_c; no code here copies values
		/// between the boxes and those string fields.
		/// </summary>
		private MaskedTextBox ngay_d;
		private MaskedTextBox ngay_c;
		private Infragistics.Win.Misc.UltraLabel lbl4;
		private Cthuvien.ma tui_so;
		private Infragistics.Win.Misc.UltraLabel lbl5;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc37;
		private Infragistics.Win.Misc.UltraButton tt_ct;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		private TextBox ret_ma_kh;
		private TextBox ret_tinh;
		private Infragistics.Win.Misc.UltraButton btn_excel;
		private Cthuvien.DR_nhapE dr_mau;
		private Infragistics.Win.Misc.UltraLabel lbl_mau;
		/// <summary>
		/// chk_tt and chk_tg, like chk_khtong, chk_kh_moi and chk_tct further down, are standard
		/// on/off boxes whose checked state is separate from the string held by check1.
		/// </summary>
		private CheckBox chk_tt;
		private CheckBox chk_tg;
		private Cthuvien.DR_nhapE kvuc;
		private Cthuvien.DR_nhapE gio;
        private Infragistics.Win.Misc.UltraLabel lbl7;
        private Infragistics.Win.Misc.UltraLabel lbl8;
        private Cthuvien.DR_nhapE dich_vu;
        private Infragistics.Win.Misc.UltraLabel lbl9;
        private Cthuvien.DR_nhapE loai_bp;
        private Infragistics.Win.Misc.UltraLabel lbl10;
    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Cthuvien.ma tinh;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Cthuvien.DR_nhapE giao_hang;
        /// <summary>
        /// A DR_nhapW, which is an UltraCombo; the constructor sets its CharacterCasing to Upper
        /// once InitializeComponent has created it.
        /// </summary>
        private Cthuvien.DR_nhapW ma_kh;
        private Cthuvien.DR_nhapW ma_dtac;
        private Infragistics.Win.Misc.UltraLabel lbl11;
        private Cthuvien.DR_nhapW ma_dt;
        private Label lbl13;
        private Infragistics.Win.Misc.UltraLabel lbl15;
        private Cthuvien.kieu loai_dt;
        private Cthuvien.DR_nhapW ma_cbo;
        private Infragistics.Win.Misc.UltraLabel lbl16;
        private Cthuvien.ma noi_den;
        private Cthuvien.ma so_bke;
        private Infragistics.Win.Misc.UltraLabel lbl17;
        private Infragistics.Win.Misc.UltraLabel lbl18;
        private Cthuvien.ma ma_nv;
        private Infragistics.Win.Misc.UltraLabel lbl19;
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private Cthuvien.ma dvu;
        private CheckBox chk_khtong;
        private Infragistics.Win.Misc.UltraLabel lbl21;
        private Cthuvien.DR_nhapE trang_thai;
        private Infragistics.Win.Misc.UltraLabel lbl22;
        private Cthuvien.DR_nhapE l_bc;
        private CheckBox chk_kh_moi;
        private CheckBox chk_tct;
        private Cthuvien.DR_nhapW tinh_den;
        private Cthuvien.DR_nhapW ma_kh_moi;
        private Infragistics.Win.Misc.UltraLabel lbl23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Cthuvien.DR_nhapW ds_cn;
        /// <summary>
        /// gr_xem, gr_xem_375 and gr_dthu are declared alongside the UltraDataSource fields
        /// ultraDataSource1, ultraDataSource2 and ud_dthu.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_xem;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_xem_375;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Cthuvien.DR_nhapE pt_tt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ud_dthu;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_dthu;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		/// <summary>
		/// Builds the form. InitializeComponent must run first: before it, ma_kh is null and
		/// setting CharacterCasing on it would throw a NullReferenceException. After that,
		/// CharacterCasing.Upper makes letters typed into ma_kh come out as capitals.
		/// </summary>
		public xem_bao_cao()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			ma_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		}
		#endregion
	}
}
