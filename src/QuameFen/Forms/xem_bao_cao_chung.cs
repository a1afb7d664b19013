/*
 * Declares the state of a shared report viewer form built on the library's fnhap base. String
 * properties carry a report name, five label captions, a start date, an end date and a check
 * value, and eighteen boolean flags follow, each backed by its own private field. A caller sets
 * these on a new instance; in this part each property only stores and returns its field, so
 * setting one changes no control by itself. The constructor builds the controls first and then
 * makes ma_kh take upper-case input.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Cthuvien;
using System.Data.SqlClient;
using System.Deployment.Application;
namespace QuameFen.Forms
{
	public partial class xem_bao_cao_chung : Cthuvien.fnhap
	{
		#region Khu bien truyen trong
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Caption texts passed in through lable1 to lable5; they stay null until a caller assigns
		/// them, since no initializer is given.
		/// </summary>
		private string m_lbl1;
		private string m_lbl2;
		private string m_lbl3;
		private string m_lbl4;
		private string m_lbl5;
		/// <summary>
		/// Start and end dates are held as strings rather than DateTime, so nothing checks their
		/// format when ngay_dau or ngay_cuoi is set.
		/// </summary>
		private string m_ngay_d = "";
		private string m_ngay_c = "";
		/// <summary>
		/// Written and read through check1; null until assigned.
		/// </summary>
		private string m_chk1;
		private string m_ten_bao_cao;
		private Infragistics.Win.Misc.UltraLabel lbl1;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private Infragistics.Win.Misc.UltraLabel lbl2;
		private Infragistics.Win.Misc.UltraLabel lbl3;
		private MaskedTextBox ngay_d;
		private MaskedTextBox ngay_c;
		private Infragistics.Win.Misc.UltraLabel lbl4;
		private Cthuvien.ma tui_so;
		private Infragistics.Win.Misc.UltraLabel lbl5;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc37;
		private Infragistics.Win.Misc.UltraButton tt_ct;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		private System.Windows.Forms.TextBox ret_ma_kh;
		private System.Windows.Forms.TextBox ret_tinh;
		private Infragistics.Win.Misc.UltraButton btn_excel;
		private Cthuvien.DR_nhapE dr_mau;
		private Infragistics.Win.Misc.UltraLabel lbl_mau;
		private CheckBox chk_tt;
		private CheckBox chk_tg;
		private DR_nhapE kvuc;
		private DR_nhapE gio;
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
		private Cthuvien.DR_nhapW ma_kh;
		private DR_nhapW ma_dtac;
		private Infragistics.Win.Misc.UltraLabel lbl11;
		private DR_nhapW ma_dt;
		private System.Windows.Forms.Label lbl13;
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

		/// <summary>
		/// Each accessor pair reads and writes exactly one backing field with no validation, so
		/// null, empty or oddly formatted strings are kept as given.
		/// </summary>
		public string ten_bao_cao { get { return m_ten_bao_cao; } set { m_ten_bao_cao = value; } }
		public string lable1		{get { return m_lbl1; }set { m_lbl1 = value; }}
		public string ngay_dau		{get { return m_ngay_d; }set { m_ngay_d = value; }}
		public string ngay_cuoi		{get { return m_ngay_c; }set { m_ngay_c = value; }}
		public string lable2		{	get { return m_lbl2; }	set { m_lbl2 = value; }}
		public string lable3		{	get { return m_lbl3; }	set { m_lbl3 = value; }}
		public string lable4		{	get { return m_lbl4; }	set { m_lbl4 = value; }}
		public string lable5		{	get { return m_lbl5; }	set { m_lbl5 = value; }}
		public string check1		{	get { return m_chk1; }	set { m_chk1 = value; }}
		/// <summary>
		/// visible1 to visible18 map one to one onto m_visible1 to m_visible18; their starting
		/// values come from the field initializers below, not from these properties.
		/// </summary>
		public bool  visible1       { get { return m_visible1; } set { m_visible1 = value; } }
		public bool  visible2       { get { return m_visible2; } set { m_visible2 = value; } }
		public bool  visible3       { get { return m_visible3; } set { m_visible3 = value; } }
		public bool  visible4       { get { return m_visible4; } set { m_visible4 = value; } }
		public bool  visible5       { get { return m_visible5; } set { m_visible5 = value; } }
		public bool  visible6       { get { return m_visible6; } set { m_visible6 = value; } }
		public bool  visible7       { get { return m_visible7; } set { m_visible7 = value; } }
		public bool  visible8       { get { return m_visible8; } set { m_visible8 = value; } }
		public bool  visible9       { get { return m_visible9; } set { m_visible9 = value; } }
		public bool  visible10      { get { return m_visible10; } set { m_visible10 = value; } }
		public bool  visible11      { get { return m_visible11; } set { m_visible11 = value; } }
		public bool  visible12      { get { return m_visible12; } set { m_visible12 = value; } }
		public bool  visible13      { get { return m_visible13; } set { m_visible13 = value; } }
		public bool  visible14      { get { return m_visible14; } set { m_visible14 = value; } }
		public bool  visible15      { get { return m_visible15; } set { m_visible15 = value; } }
		public bool  visible16      { get { return m_visible16; } set { m_visible16 = value; } }
		public bool  visible17      { get { return m_visible17; } set { m_visible17 = value; } }
		public bool  visible18      { get { return m_visible18; } set { m_visible18 = value; } }

		/// <summary>
		/// Defaults: flags 1, 2, 4 and 5 start true and every other flag starts false. A caller
		/// that sets nothing gets exactly those four on; setting visible3 = true as well makes five
		/// true, and setting visible1 = false leaves three.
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
		


		
		#endregion Khai bao

		/// <summary>
		/// Creates the form with the flag defaults above already in place, because field
		/// initializers run before the constructor body.
		/// </summary>
		public xem_bao_cao_chung()
		{
			// Builds the controls; it has to come first because the next line uses ma_kh.
			InitializeComponent();
			// Upper-case casing converts letters as they are typed, so entering abc12 leaves ABC12
			// in ma_kh; digits and symbols are unchanged.
			ma_kh.CharacterCasing = CharacterCasing.Upper;
		}

		#region Code Behind

        /// <summary>
        /// These control fields sit in the Code Behind region but belong to the same form as the
        /// ones declared above.
        /// </summary>
        private CheckBox chk_tct;
		private DR_nhapW tinh_den;
		private DR_nhapW ma_kh_moi;
		private Infragistics.Win.Misc.UltraLabel lbl21;
		private Cthuvien.DR_nhapE trang_thai;
		private Infragistics.Win.Misc.UltraLabel lbl23;
		private Infragistics.Win.Misc.UltraLabel lbl22;
		private Cthuvien.DR_nhapE l_bc;
		private CheckBox chk_kh_moi;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Cthuvien.DR_nhapW ds_cn;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_xem;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		#endregion
	}
}
