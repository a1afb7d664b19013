/*
 * Declares the controls and caller-set values of a report form built on Cthuvien.fnhap. The values
 * are label texts, a date range, a check value, a report name and eighteen on/off flags, each
 * exposed through a public property. Every property only reads or writes its private backing
 * field, so setting one never changes a control by itself. The constructor first builds the
 * controls, then sets one of them to upper-case input.
 */
using System.ComponentModel;
using System.Windows.Forms;

using System.Data.OleDb;
using System.Data.OracleClient;

using Excel= Microsoft.Office.Interop.Excel;



using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using Infragistics.Win.UltraWinDataSource;

using Cthuvien;

namespace QuameFen.Forms
{
	public partial class xem_bao_bke : Cthuvien.fnhap
	{
		private Infragistics.Win.Misc.UltraLabel lbl1;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private Infragistics.Win.Misc.UltraLabel lbl2;
		private Infragistics.Win.Misc.UltraLabel lbl3;
		private System.Windows.Forms.MaskedTextBox ngay_d;
		private System.Windows.Forms.MaskedTextBox ngay_c;
		private Infragistics.Win.Misc.UltraLabel lbl4;
    private Cthuvien.ma tui_so;
		private Infragistics.Win.Misc.UltraLabel lbl5;
		/// <summary>
		/// Backing fields for lable1 to lable5. They have no initializer, so any label a caller
		/// does not set stays null.
		/// </summary>
		private string m_lbl1;
		private string m_lbl2;
		private string m_lbl3;
		private string m_lbl4;
		private string m_lbl5;
		/// <summary>
		/// Start and end dates are held as plain strings, not DateTime. So ngay_dau and ngay_cuoi
		/// run no format or order check when set: an end date earlier than the start date, or an
		/// empty string, is stored without error.
		/// </summary>
		private string m_ngay_d = "";
		private string m_ngay_c = "";
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc37;
		/// <summary>
		/// Backing field for check1. It is a string, not a bool, and it is null until a caller
		/// assigns it.
		/// </summary>
		private string m_chk1;
		private Infragistics.Win.Misc.UltraButton tt_ct;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
    private System.Windows.Forms.TextBox ret_ma_kh;
    private System.Windows.Forms.TextBox ret_tinh;
		private Infragistics.Win.Misc.UltraButton btn_excel;
    private Cthuvien.DR_nhapE dr_mau;
    private Infragistics.Win.Misc.UltraLabel lbl_mau;
    private System.Windows.Forms.CheckBox chk_tt;
    private System.Windows.Forms.CheckBox chk_tg;
		/// <summary>
		/// Backing field for ten_bao_cao; it is null until set.
		/// </summary>
		private string m_ten_bao_cao;
		public string ten_bao_cao
		{
			get { return m_ten_bao_cao; }
			set { m_ten_bao_cao = value; }
		}
    private Cthuvien.DR_nhapE kvuc;
    private Cthuvien.DR_nhapE gio;
    private Infragistics.Win.Misc.UltraLabel lbl7;
		private Infragistics.Win.Misc.UltraLabel lbl8;
    private Cthuvien.DR_nhapE dich_vu;
		private Infragistics.Win.Misc.UltraLabel lbl9;
    private Cthuvien.DR_nhapE loai_bp;
		private Infragistics.Win.Misc.UltraLabel lbl10;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		public string lable1
		{
			get { return m_lbl1; }
			set { m_lbl1 = value; }
		}
		/// <summary>
		/// Defaults of the flags behind visible1 to visible18. Only flags 1, 2, 4 and 5 start true
		/// and the other fourteen start false. A caller that sets none of them therefore gets
		/// exactly those four true.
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
		public string ngay_dau
		{
			get { return m_ngay_d; }
			set { m_ngay_d = value; }
		}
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
		public string check1
		{
			get { return m_chk1; }
			set { m_chk1 = value; }
		}
		/// <summary>
		/// Like every visibleN property, the setter only stores the flag and touches no control's
		/// Visible property. The value has effect only where other code reads it.
		/// </summary>
		public bool visible1 
		{
			get { return m_visible1; }
			set { m_visible1 = value; }
		}
		public bool visible2 
		{
			get { return m_visible2; }
			set { m_visible2 = value; }
		}
		public bool visible3 
		{
			get { return m_visible3; }
			set { m_visible3 = value; }
		}
		public bool visible4 
		{
			get { return m_visible4; }
			set { m_visible4 = value; }
		}
		public bool visible5 
		{
			get { return m_visible5; }
			set { m_visible5 = value; }
		}
		public bool visible6 
		{
			get { return m_visible6; }
			set { m_visible6 = value; }
		}
		public bool visible7 
		{
			get { return m_visible7; }
			set { m_visible7 = value; }
		}
		public bool visible8 
		{
			get { return m_visible8; }
			set { m_visible8 = value; }
		}
		public bool visible9 
		{
			get { return m_visible9; }
			set { m_visible9 = value; }
		}
		public bool visible10 
		{
			get { return m_visible10; }
			set { m_visible10 = value; }
		}
		public bool visible11 
		{
			get { return m_visible11; }
			set { m_visible11 = value; }
		}
		public bool visible12 
		{
			get { return m_visible12; }
			set { m_visible12 = value; }
		}
		public bool visible13 
		{
			get { return m_visible13; }
			set { m_visible13 = value; }
		}
		public bool visible14 
		{
			get { return m_visible14; }
			set { m_visible14 = value; }
		}
		public bool visible15 
		{
			get { return m_visible15; }
			set { m_visible15 = value; }
		}
		public bool visible16 
		{
			get { return m_visible16; }
			set { m_visible16 = value; }
		}
		public bool visible17 
		{
			get { return m_visible17; }
			set { m_visible17 = value; }
		}
		public bool visible18 
		{
			get { return m_visible18; }
			set { m_visible18 = value; }
		}
    /// <summary>
    /// These control fields sit after the properties but are plain private fields like the ones
    /// above. Each one stays null until InitializeComponent assigns it.
    /// </summary>
    private Cthuvien.ma tinh;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
    private Cthuvien.DR_nhapE giao_hang;
    private Infragistics.Win.Misc.UltraLabel lbl11;
    private System.Windows.Forms.Label lbl13;
    private Infragistics.Win.Misc.UltraLabel lbl15;
    private Cthuvien.kieu loai_dt;
    private Infragistics.Win.Misc.UltraLabel lbl16;
    private Cthuvien.ma noi_den;
    private Cthuvien.ma so_bke;
    private Infragistics.Win.Misc.UltraLabel lbl17;
    private Infragistics.Win.Misc.UltraLabel lbl18;
    private Cthuvien.ma ma_nv;
    private Infragistics.Win.Misc.UltraLabel lbl19;
    private Infragistics.Win.Misc.UltraLabel lbl20;
    private Cthuvien.ma dvu;
    private System.Windows.Forms.CheckBox chk_khtong;
    private Infragistics.Win.Misc.UltraLabel lbl21;
    private Cthuvien.DR_nhapE trang_thai;
    private Infragistics.Win.Misc.UltraLabel lbl22;
    private Cthuvien.DR_nhapE l_bc;
    private System.Windows.Forms.CheckBox chk_kh_moi;
    private System.Windows.Forms.CheckBox chk_tct;
    private Cthuvien.DR_nhapW tinh_den;
    private Cthuvien.DR_nhapW ma_kh_moi;
    private Infragistics.Win.Misc.UltraLabel lbl23;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Cthuvien.DR_nhapW ds_cn;
    private Cthuvien.DR_nhapW ma_kh;
    private Cthuvien.DR_nhapW ma_dtac;
    private Cthuvien.DR_nhapW ma_dt;
    private Cthuvien.DR_nhapW ma_cbo;
    /// <summary>
    /// Starts null. The constructor body never assigns it, so any value it holds comes from
    /// InitializeComponent.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

		public xem_bao_bke()
		{
			// This must run first. ma_kh has no initializer, so it is null until
			// InitializeComponent creates it, and touching it earlier would throw a
			// NullReferenceException.
			InitializeComponent();
			// Sets ma_kh to CharacterCasing.Upper so that letters entered there are kept as
			// capitals. Customer codes typed in lower case then match the upper-case form.
			ma_kh.CharacterCasing = CharacterCasing.Upper;
		}
	}
}
