/*
 * Drives a WinForms screen for building dispatch lists: it lists pending items for a partner and
 * date in gr_lke, and lists existing documents for the period in gr_ctu_xn. The load handler sizes
 * the form to the screen and fills default dates. It also sets up unit-specific template and
 * customer dropdowns from the session unit code (nsd.ma_dvi). Clicking a document in gr_ctu_xn
 * calls CHUYEN_HANG, which reloads gr_lke with that document's lines and copies its header into
 * the form. b_so_id_ctu records which document gr_lke currently shows, and "0" means none.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Cthuvien;
using UltraWinGrid = Infragistics.Win.UltraWinGrid;
namespace transporter.Forms.KT
{
	public partial class bke_di : Cthuvien.fnhap
	{
		public bool b_enter = true;
		/// <summary>
		/// Id of the document whose lines are in gr_lke; P_LKE resets it to "0" and CHUYEN_HANG
		/// sets it to the chosen document.
		/// </summary>
		public string b_so_id_ctu="0";
		public string b_so_id_sdbs="0";
		public string b_so_hieu_enter="0";
		public string b_loi_excel="0";
		public int b_so_cot=17;
		public string b_bstt="K";
		public DataTable b_dt_excel=new DataTable();
		/// <summary>
		/// Filled once in the load handler from the BP_MA_BCUOC_DT list.
		/// </summary>
		public DataTable b_dt_bcuoc=new DataTable();

		private UltraWinGrid.UltraGrid gr_lke;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		private UltraWinGrid.UltraGrid gr_ctu;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton btn_xn;
		private Infragistics.Win.Misc.UltraLabel lbl_ct;
		private Infragistics.Win.Misc.UltraButton btn_moi;
		private Infragistics.Win.Misc.UltraButton ultraButton3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Cthuvien.so tui_so;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu_xn;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
		private Cthuvien.ngay ngay_ht;
		private Cthuvien.nut btnchon;
		private Cthuvien.nut btn_bo;
		private System.Windows.Forms.TextBox so_hieu;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Cthuvien.nd ten_ctu;
		private Infragistics.Win.Misc.UltraButton btn_ton;
		private System.Windows.Forms.CheckBox chk_lactuyen;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Cthuvien.nd gio;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Cthuvien.ma so_id_ctu;
		private Infragistics.Win.Misc.UltraButton btn_excel;
		private Cthuvien.ngay ngay_dk_den;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Cthuvien.DR_nhapE dr_mau;
		private Infragistics.Win.Misc.UltraLabel lbl_mau;
		private System.Windows.Forms.CheckBox chk_tn;
		private UltraWinGrid.UltraDropDown dr_den;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource4;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_kh;
		private Infragistics.Win.Misc.UltraButton btn_nh_excel;
		private Cthuvien.DR_nhapW ma_dtac;
		private Cthuvien.so kluong_bke;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_phat;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_phat;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor dv_bs;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp_phat;
		private Infragistics.Win.Misc.UltraLabel ten_huyen;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor bill_dtac;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
		private Cthuvien.DR_nhapW dR_nhapW1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor tong;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
		private System.Windows.Forms.ComboBox knoi;
		private Infragistics.Win.Misc.UltraLabel lbl_knoi;
		private Cthuvien.so phi_kn;
		private Infragistics.Win.Misc.UltraLabel lbl_phi_kn;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private System.Windows.Forms.Panel panel1;
		private Cthuvien.DR_nhapE loai_tp;
		private System.ComponentModel.IContainer components = null;

		public bke_di()
		{

			InitializeComponent();
		}

		#region"su kien form
		//nhan_bke
		private void nhan_bke_Load(object sender,System.EventArgs e)
		{
			// The session user's unit code ma_dvi drives every unit-specific branch below.
			Cthuvien.se.se_nsd nsd=Cthuvien.se.Fse_KTRA();
			form.P_KTHUOC(this,1366,768);
			// Screen and form sizes are read before any resizing, so width2 and height2 keep the
			// form's original size for the grid maths below.
			int height1=Screen.PrimaryScreen.Bounds.Height;
			int height2=this.Height;
			int width1=Screen.PrimaryScreen.Bounds.Width;
			int width2=this.Width;
			// The form and both grids grow by the same amount so the grids fill the extra height;
			// e.g. a 1080-pixel screen and a 700-pixel form give 1080-700-120 = 260 extra pixels
			// each.
			this.Height=this.Height +(height1-height2-120);
			this.Width=this.Width +(width1-width2-5);
			gr_lke.Height=gr_lke.Height +(height1-height2-120);
			gr_ctu_xn.Height=gr_ctu_xn.Height +(height1-height2-120);
			// gr_ctu_xn takes the original width left beside gr_lke, less 10 pixels, and is
			// aligned to the right edge with a 5-pixel margin.
			gr_ctu_xn.Width=width2 -gr_lke.Width-10;
			gr_ctu_xn.Left=width2 -gr_ctu_xn.Width-5;
			// The panel has to be placed after gr_lke has grown, so it sits 5 pixels below the
			// grid's new bottom.
			panel1.Top=gr_lke.Top +gr_lke.Height+5;
			this.Top=0;
			this.Left=0;
			//mac dinh
			ngay_ht.Text=DateTime.Now.ToString("dd/MM/yyyy");
			gio.Text=DateTime.Now.ToString("HH:mm");
			// Units 180 to 186 default the expected arrival date to today; every other unit
			// defaults to tomorrow.
			if(nsd.ma_dvi=="180" || nsd.ma_dvi=="181" || nsd.ma_dvi=="182" || nsd.ma_dvi=="183" || nsd.ma_dvi=="184" || nsd.ma_dvi=="185"
				|| nsd.ma_dvi=="186")
				ngay_dk_den.Text=DateTime.Now.ToString("dd/MM/yyyy");
			else ngay_dk_den.Text=DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
			loai_tp.SelectedIndex=0;
			//load so bien ban
			b_dt_bcuoc=Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
			P_TUYEN_PHAT();//lay thong tin tuyen_phat
			P_LKE_XN();//load ct chua xn
			//mau chuyen cho ma thanh toan
			DataTable dt_mau=new DataTable();
			dt_mau.Columns.Add("ma",System.Type.GetType("System.String"));
			dt_mau.Columns.Add("ten",System.Type.GetType("System.String"));
			dt_mau.Rows.Add();dt_mau.Rows[0]["ma"]="";
			dt_mau.Rows.Add();dt_mau.Rows[1]["ma"]="1";
			if(nsd.ma_dvi=="630")
			{
				dr_mau.Visible=true;lbl_mau.Visible=true;
				dt_mau.Rows[0]["ten"]="Bảng kê tuyến phát";dt_mau.Rows[1]["ten"]="Bảng kê EMS";
				dr_mau.DataSource=dt_mau;dr_mau.DisplayMember="ten";dr_mau.ValueMember="ma";dr_mau.SelectedIndex=0;
			}
			if(nsd.ma_dvi=="500")
			{
				dr_mau.Visible=true;lbl_mau.Visible=true;
				dt_mau.Rows[0]["ten"]="Bảng kê tuyến phát";dt_mau.Rows[1]["ten"]="Bảng kê EMS";
				dr_mau.DataSource=dt_mau;dr_mau.DisplayMember="ten";dr_mau.ValueMember="ma";dr_mau.SelectedIndex=0;
			}
			if(nsd.ma_dvi=="740")
			{
				dr_mau.Visible=true;lbl_mau.Visible=true;
				// Unit 740 adds a third template row with value "2", so this unit has three
				// choices.
				dt_mau.Rows[0]["ten"]="Bảng kê ";dt_mau.Rows[1]["ten"]="Bảng kê 247";dt_mau.Rows.Add();dt_mau.Rows[2]["ten"]="Bảng kê HCM ";dt_mau.Rows[2]["ma"]="2";
				dr_mau.DataSource=dt_mau;dr_mau.DisplayMember="ten";dr_mau.ValueMember="ma";dr_mau.SelectedIndex=0;
			}
			if(nsd.ma_dvi=="741")
			{
				dr_mau.Visible=true;lbl_mau.Visible=true;
				dt_mau.Rows[0]["ten"]="Bảng kê ";dt_mau.Rows[1]["ten"]="Bảng kê 247";
				dr_mau.DataSource=dt_mau;dr_mau.DisplayMember="ten";dr_mau.ValueMember="ma";dr_mau.SelectedIndex=0;
			}
			if(nsd.ma_dvi=="300")
			{
				dr_mau.Visible=true;lbl_mau.Visible=true;
				dt_mau.Rows[0]["ten"]="Bảng kê ";dt_mau.Rows[1]["ten"]="Bảng kê 247";
				dt_mau.Rows.Add();dt_mau.Rows[2]["ma"]="2";dt_mau.Rows[2]["ten"]="Bảng kê EMS";
				dr_mau.DataSource=dt_mau;dr_mau.DisplayMember="ten";dr_mau.ValueMember="ma";dr_mau.SelectedIndex=0;
			}

			if(nsd.ma_dvi=="680" || nsd.ma_dvi=="681" || nsd.ma_dvi=="682" || nsd.ma_dvi=="683" || nsd.ma_dvi=="684" || nsd.ma_dvi=="685" || nsd.ma_dvi=="694")
			{
				dr_mau.Visible=true;lbl_mau.Visible=true;
				dt_mau.Rows[0]["ten"]="Bảng kê ngang";dt_mau.Rows[1]["ten"]="Bảng kê đứng";
				dr_mau.DataSource=dt_mau;dr_mau.DisplayMember="ten";dr_mau.ValueMember="ma";dr_mau.SelectedIndex=0;
			}
			if(nsd.ma_dvi=="141" || nsd.ma_dvi=="146" || nsd.ma_dvi=="143")
			{
				dr_mau.Visible=true;lbl_mau.Visible=true;
				dt_mau.Rows[0]["ten"]="Bảng kê ";dt_mau.Rows[1]["ten"]="Bảng kê 247";
				dt_mau.Rows.Add();dt_mau.Rows[2]["ten"]="Bảng kê 3 ";dt_mau.Rows[2]["ma"]="2";
				dr_mau.DataSource=dt_mau;dr_mau.DisplayMember="ten";dr_mau.ValueMember="ma";dr_mau.SelectedIndex=0;
			}
			//tach tuyen nt- nn
			if(nsd.ma_dvi=="530" || nsd.ma_dvi=="531" || nsd.ma_dvi=="532" || nsd.ma_dvi=="533" || nsd.ma_dvi=="534"
				|| nsd.ma_dvi=="535" || nsd.ma_dvi=="350" || nsd.ma_dvi=="360" || nsd.ma_dvi=="148" || nsd.ma_dvi=="142"
				|| nsd.ma_dvi=="141" || nsd.ma_dvi=="140" || nsd.ma_dvi=="146" || nsd.ma_dvi=="143" || nsd.ma_dvi=="400" || nsd.ma_dvi=="150"
				|| nsd.ma_dvi=="340" || nsd.ma_dvi=="220" || nsd.ma_dvi=="660" || nsd.ma_dvi=="100"
				|| nsd.ma_dvi == "101" || nsd.ma_dvi == "102" || nsd.ma_dvi == "820"|| nsd.ma_dvi == "890"
				|| nsd.ma_dvi == "950" || nsd.ma_dvi == "480"|| nsd.ma_dvi == "150" || nsd.ma_dvi == "560")
			{
				chk_tn.Visible=true;
				//an cot khach hang can
				DataTable dt_nsd=Cthuvien.se.b_dt_ma_kh.Copy();
				bang.P_BO_HANG(ref dt_nsd,"loai","2");bang.P_BO_HANG(ref dt_nsd,"loai","3");
				bang.P_BO_COT(ref dt_nsd,"ma_dvi,dchi,mst,so_dt,cmt,ma_nh,tk_nh,ck,ma_ct,hoahong,ten_npt,bang_cuoc,mabc,giaonhan,loai,nnhan_hcm,dchi_hcm,dthoai_hcm,nnhan_dng,dchi_dng,dthoai_dng,lien_he,kvuc,ten_e,ten_tat,cong_no,dchi_lh,mat_khau".Split(','));
				dr_kh.DataSource=dt_nsd;
				gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent=dr_kh;
				//day du lieu tuyen ntinh-huyen
				DataTable dt_den=Cthuvien.dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
				dr_den.DataSource=dt_den;
				try
				{
					// Each checkbox is moved to the left edge of the matching cell in the first
					// grid row. If gr_lke has no rows, Rows[0] throws, the empty catch skips the
					// remaining alignment, and CT_MOI is not called either.
					Rectangle compression=Rectangle.Round(gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect);
					kluong_phat.Left=compression.Left;
					Rectangle compression1=Rectangle.Round(gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect);
					tinh.Left=compression1.Left;
					Rectangle compression2=Rectangle.Round(gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect);
					huyen.Left=compression2.Left;
					Rectangle compression3=Rectangle.Round(gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect);
					cod.Left=compression3.Left;
					Rectangle compression4=Rectangle.Round(gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect);
					cuoc_phat.Left=compression4.Left;
					Rectangle compression5=Rectangle.Round(gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect);
					dv_bs.Left=compression5.Left;
					Rectangle compression6=Rectangle.Round(gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect);
					cuoc_bs.Left=compression6.Left;
					Rectangle compression7=Rectangle.Round(gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect);
					ghi_chu.Left=compression7.Left;
					CT_MOI();
				}
				catch{}
			}
			DataTable b_dt_ten_huyen=Cthuvien.se.b_dt_sp.Copy();
			ten_huyen.Text="";
			// Only the next line is the loop body, so the label gets one "ma-ten; " pair per row
			// of b_dt_sp. The connection controls after it are set up once, for every unit.
			for(int vt=0;vt<b_dt_ten_huyen.Rows.Count;vt++)
				ten_huyen.Text=ten_huyen.Text +b_dt_ten_huyen.Rows[vt]["ma"].ToString()+"-"+b_dt_ten_huyen.Rows[vt]["ten"].ToString()+"; ";
				lbl_knoi.Visible=true;
				knoi.Visible=true;
				lbl_phi_kn.Visible=true;
				phi_kn.Visible=true;
				DataTable b_dt_kn=Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
				knoi.DataSource = b_dt_kn;
				knoi.DisplayMember = "ten";
				knoi.ValueMember = "ma";
		}
		/// <summary>
		/// Makes a gr_lke column editable only while its check editor is ticked. The editor's Name
		/// is used as the column key, so an editor passed here must be named exactly like a grid
		/// column.
		/// </summary>
		private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col,UltraWinGrid.UltraGrid gr)
		{
			if(chk_col.Checked==false) gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation= UltraWinGrid.Activation.NoEdit;
			else gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation=UltraWinGrid.Activation.AllowEdit;
		}
		// liet ke
		private void P_LKE()
		{
			try
			{
				// Clears the current document id, because this list shows pending items rather
				// than the lines of a saved document.
				b_so_id_ctu="0";
				String b_ma_dtac=ma_dtac.Value.ToString();
				// The date text is converted to a number that CPN_BP_TON receives together with
				// the partner code.
				int ngay=Cthuvien.chuyen.CNG_SO(ngay_ht.Text);// ngay chan
				DataTable dt=dbsql.Fdt_LKE(new object[]{b_ma_dtac,ngay},"CPN_BP_TON");
				bang.bang_ultra(ref ultraDataSource1,dt,0);
				gr_lke.DataSource=ultraDataSource1;
			}catch(Exception ex){ultraDataSource1.Rows.Clear();MessageBox.Show(ex.Message);}
		}
		private void P_LKE_XN()
		{
			// The query key is built from the document date as year plus period, so changing
			// ngay_ht changes which documents are listed.
			string nam_cs=chuyen.CNG_CSO(ngay_ht.Text);//nam + chuki
			int b_vtri=0;;String b_loai_tp="0";
			// If reading the index throws, b_vtri stays 0. Index 1 to 3 maps to the strings "1" to
			// "3", and index 0, -1 or any other value maps to "0".
			try{b_vtri=loai_tp.SelectedIndex;}catch{}
			if(b_vtri==1)b_loai_tp="1";
			else if(b_vtri==2) b_loai_tp="2";
			else if(b_vtri==3) b_loai_tp="3";
			else b_loai_tp="0";
			DataTable dt=dbsql.Fdt_LKE(new object[]{nam_cs,b_loai_tp},"CPN_BP_DI_XN_LKE_2_1");
			// Bound as a plain DataTable, not through an UltraDataSource like gr_lke, and
			// CHUYEN_HANG reads it back with grid2.Fdt_GRID_BANG.
			gr_ctu_xn.DataSource=dt;
		}
		//chuyen hang
		private void CHUYEN_HANG(String b_so_id_ct)
		{
			// Province and weight cells are locked while a saved document is displayed.
			gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation=UltraWinGrid.Activation.NoEdit;
			gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation=UltraWinGrid.Activation.NoEdit;
			b_so_id_ctu=b_so_id_ct;
			object[] args_xn=new Object[]{b_so_id_ctu};
			DataTable dt_xn=Cthuvien.dbsql.Fdt_LKE(args_xn,"CPN_CTU_DI_CUOC_PHAT_XN_CT");
			Cthuvien.bang.bang_ultra(ref ultraDataSource1,dt_xn);
			gr_lke.DataSource=ultraDataSource1;
			// The header fields are taken from the document's row in the gr_ctu_xn list, found by
			// so_id_ctu.
			DataTable dt_bangkek=grid2.Fdt_GRID_BANG(this.gr_ctu_xn);
			int vt=bang.Fi_TIM_ROW(dt_bangkek,"so_id_ctu",b_so_id_ctu);
			try 
			{
				// If the index does not point to a row, or the id is shorter than 14 characters,
				// the exception is swallowed. The header fields may then be left as they were, or
				// only partly filled if the id alone is too short.
				System.Data.DataRow rowdt=dt_bangkek.Rows[vt];
				Cthuvien.form.P_ROW_TEXT(this,rowdt,"ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke");
				// Shows the six characters at positions 8 to 13 of the id, e.g. characters 9 to 14
				// of a 16-character id.
				so_id_ctu.Text=b_so_id_ct.Substring(8,6);
			}
			catch(Exception){}
			// CT_XEM runs whether or not the header copy succeeded.
			CT_XEM();
		}
		#endregion
		private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
		{
			// The id is trimmed before it is passed on, because it is used as a query argument and
			// matched against the so_id_ctu column in CHUYEN_HANG.
			b_so_id_ctu=gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
			CHUYEN_HANG(b_so_id_ctu);
		}
		private void ngay_kh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
	}
}
