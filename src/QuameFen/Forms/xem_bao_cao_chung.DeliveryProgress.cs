/*
 * Builds printable or Excel-exported reports from the form's filter fields: each report method
 * reads the date boxes and the customer, partner, region or status controls, calls a stored
 * procedure through dbsql, and packs the result into a DataSet made of a detail table and a
 * one-row header table. The header row carries the date range and the current user's unit name
 * taken from se.Fse_KTRA. The finished DataSet goes either to BC_KT with a .rpt name, which is
 * then shown, or to c_excelmau.InputExcel with an .xml template name; a mode argument of "E"
 * selects Excel. Several reports first ask PBP_KIEU_BC for a template name and keep a built-in
 * default when that lookup fails. Xem_tt_ct instead binds its query result straight to the gr_bc37
 * grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using System.Data.OracleClient;
using System.Data.Common;
using transporter.Classes;
using transporter;


namespace QuameFen.Forms
{
	public partial class xem_bao_cao_chung : Cthuvien.fnhap
	{
		/// <summary>
		/// Lists waybills with notes for the period, then shows the list in BC_KT or exports it to
		/// Excel when b_kieu is "E". For printing, the rows are laid out in two side-by-side
		/// columns, so the first half of the list fills the left fields and the second half fills
		/// the right fields of each printed row.
		/// </summary>
		void bd3_ghichu(string b_kieu)
		{

			DataSet ds= new DataSet();
			DataSet ld_bg= new DataSet();

			DataTable dt_in=new DataTable();
			DataTable dt = new DataTable();
			DataTable dt_print = new DataTable();

			int ld_tui_so=0;
			try
			{
				ld_tui_so= int.Parse(tui_so.Text);
			}
			catch
			{}

			string ld_tinh=TRAN_KT.ma_tinh_bchinh(ma_kh.Text);
			object[] p_arr ={chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text)};

			// An empty result or a failing procedure stops the report here after a message box, so
			// the layout code below always sees at least one row.
			try
			{
				ld_bg=dbsql.Fds_LKE(p_arr,"CPN_GHI_CHU_CT");
				dt=ld_bg.Tables[0];
				if(dt.Rows.Count==0)
				{MessageBox.Show("Không có số liệu");return;}
			}catch(Exception loi)
			{
				MessageBox.Show("Lỗi: "+loi.Message);return;
			}

			dt_print=new DataTable();
			dt_print.Columns.Add("stt",typeof(string));
			dt_print.Columns.Add("ngay_ht",typeof(string));
			dt_print.Columns.Add("so_hieu",typeof(string));
			dt_print.Columns.Add("kluong",typeof(string));
			dt_print.Columns.Add("dthu",typeof(string));
			dt_print.Columns.Add("ghi_chu",typeof(string));

			dt_print.Columns.Add("stt_1",typeof(string));
			dt_print.Columns.Add("ngay_ht_1",typeof(string));
			dt_print.Columns.Add("so_hieu_1",typeof(string));
			dt_print.Columns.Add("kluong_1",typeof(string));
			dt_print.Columns.Add("dthu_1",typeof(string));
			dt_print.Columns.Add("ghi_chu_1",typeof(string));

			// Half the row count decides the split. With 7 rows, ld_bien0 is 3.5 and ld_bien is 3:
			// rows 0 to 2 go left with numbers 1 to 3, and rows 3 to 5 go right with numbers 4 to
			// 6. With 6 rows, ld_bien is 3 and no row is left over.
			double ld_bien0=dt.Rows.Count/2.0;
			int ld_bien=(int)Math.Floor(ld_bien0);

			for(int i=0;i<ld_bien;i++)
			{
				DataRow dr=dt_print.NewRow();
				dr[0]=i+1;
				
				dr[1]=dt.Rows[i][0].ToString();
				dr[2]=dt.Rows[i][1].ToString();
				dr[3]=dt.Rows[i][2].ToString();
				dr[4]=dt.Rows[i][3].ToString();
				dr[5]=dt.Rows[i][4].ToString();

				// The right-hand number is the row's position in the full list, so the numbering
				// runs down the left column and then continues down the right column.
				dr[6]=i+ld_bien+1;
				
				dr[7]=dt.Rows[i+ld_bien][0].ToString();
				dr[8]=dt.Rows[i+ld_bien][1].ToString();
				dr[9]=dt.Rows[i+ld_bien][2].ToString();
				dr[10]=dt.Rows[i+ld_bien][3].ToString();
				dr[11]=dt.Rows[i+ld_bien][4].ToString();
				
				dt_print.Rows.Add(dr);dt_print.AcceptChanges();
			}

			// Only for an odd count: Ceiling(3.5) = 4 is greater than 3, so a last printed row is
			// added with its left half empty and the final source row (number 7) in the right
			// half. With a single row, the loop runs zero times and that row appears only here,
			// numbered 1.
			if(ld_bien<Math.Ceiling(ld_bien0))
			{
				DataRow dr=dt_print.NewRow();
				
				dr[6]=dt.Rows.Count;
				
				dr[7]=dt.Rows[dt.Rows.Count-1][0].ToString();
				dr[8]=dt.Rows[dt.Rows.Count-1][1].ToString();
				dr[9]=dt.Rows[dt.Rows.Count-1][2].ToString();
				dr[10]=dt.Rows[dt.Rows.Count-1][3].ToString();
				dr[11]=dt.Rows[dt.Rows.Count-1][4].ToString();
				
				dt_print.Rows.Add(dr);dt_print.AcceptChanges();
			}
			
			dt_in=dt_print.Copy();


			// The Excel template does not use the two-column layout: it gets a flat copy of the
			// procedure result named "BK", with an STT column appended at the end and filled with
			// 1..n.
			if(b_kieu=="E")
			{
				dt_print=dt.Copy();dt_print.TableName="BK";
				dt_print.Columns.Add("STT");
				for(int i=0;i<dt_print.Rows.Count;i++)
				{dt_print.Rows[i]["STT"]=(i+1);}

				ds.Tables.Add(dt_print);
			}
			else
			{
				ds.Tables.Add(dt_in);
			}

			

			DataTable dt_CH=new DataTable();dt_CH.TableName="CH";
			dt_CH.Columns.Add("tinh",typeof(string));
			dt_CH.Columns.Add("tong",typeof(string));
			dt_CH.Columns.Add("ngay_ht",typeof(string));
			dt_CH.Columns.Add("ten_dvi",typeof(string));
			dt_CH.Columns.Add("ten_bc",typeof(string));

			// One empty row is added and then filled field by field; tong is the number of
			// waybills from the procedure, not the number of printed rows.
			dt_CH.Rows.Add(new object[]{});
			dt_CH.Rows[0][0]="";
			dt_CH.Rows[0][1]=dt.Rows.Count;
			dt_CH.Rows[0][2]=ngay_d.Text+"-"+ngay_c.Text;
			se.se_nsd nsd_bcao2=se.Fse_KTRA();
			dt_CH.Rows[0][3]=nsd_bcao2.ten_dvi;
			dt_CH.Rows[0][4]="BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
			ds.Tables.Add(dt_CH);
			// Default template name, kept when the PBP_KIEU_BC lookup throws or returns no rows
			// (reading Rows[0] on an empty table throws and is caught).
			string ldr="bd3_gchu";
			try
			{
				
				DataTable dt_tt_bc=dbsql.Fdt_LKE("BD3_GCHU","PBP_KIEU_BC");
				ldr=dt_tt_bc.Rows[0]["ten_bc"].ToString();
			}
			catch{}
			
			
			string ld_file3="";
			if(b_kieu=="E")
			{
				try
				{
					float di=0;float dtr=0;
					// The two floats are parsed separately inside one try, so if ten_db parses and
					// ten_dbo does not, di keeps its parsed value and dtr stays 0.
					try{di=float.Parse(nsd_bcao2.ten_db);dtr=float.Parse(nsd_bcao2.ten_dbo);}catch{}
					c_excelmau.InputExcel(ds,ldr+".xml","output/",ref ld_file3,nsd_bcao2.ten_sv,di,dtr,0,0);
				}catch(Exception loi)
				{MessageBox.Show(loi.Message);}
			}
			else
			{
				BC_KT BC3=new BC_KT(ds,ldr+".rpt","");BC3.Show();
			}
		}

		/// <summary>
		/// Lists one customer's shipments in the same two-column print layout as bd3_ghichu, with
		/// three data fields per half instead of five, and always shows BD3_KH.rpt.
		/// </summary>
		void bd3_kh(string b_kieu_in)
		{

			DataSet ds= new DataSet();
			DataSet ld_bg= new DataSet();

			DataTable dt=new DataTable();
			DataTable dt_in = new DataTable();

			// The start date fills both date parameters, so the procedure is asked for a single
			// day, ngay_d, and the header shows only that date.
			object[] p_arr ={ma_kh.Text,chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_d.Text)};

			try
			{
				ld_bg=dbsql.Fds_LKE(p_arr,"CPN_KH_BP_NGAY");
				dt=ld_bg.Tables[0];
				if(dt.Rows.Count==0)
				{MessageBox.Show("Không có số liệu");return;}
			}catch(Exception loi)
			{
				MessageBox.Show("Lỗi: "+loi.Message);return;
			}

			DataTable dt_print=new DataTable();
			dt_print.Columns.Add("stt",typeof(string));
			dt_print.Columns.Add("so_hieu",typeof(string));
			dt_print.Columns.Add("kluong",typeof(string));
			dt_print.Columns.Add("tinh",typeof(string));
			

			dt_print.Columns.Add("stt_1",typeof(string));
			dt_print.Columns.Add("so_hieu_1",typeof(string));
			dt_print.Columns.Add("kluong_1",typeof(string));
			dt_print.Columns.Add("tinh_1",typeof(string));

			// Same split as bd3_ghichu: with 5 rows, rows 0 and 1 go left, rows 2 and 3 go right,
			// and row 4 becomes a last printed row with only its right half filled.
			double ld_bien0=dt.Rows.Count/2.0;
			int ld_bien=(int)Math.Floor(ld_bien0);

			for(int i=0;i<ld_bien;i++)
			{
				DataRow dr=dt_print.NewRow();
				dr[0]=i+1;
				
				dr[1]=dt.Rows[i][0].ToString();
				dr[2]=dt.Rows[i][1].ToString();
				dr[3]=dt.Rows[i][2].ToString();

				dr[4]=i+ld_bien+1;
				
				dr[5]=dt.Rows[i+ld_bien][0].ToString();
				dr[6]=dt.Rows[i+ld_bien][1].ToString();
				dr[7]=dt.Rows[i+ld_bien][2].ToString();
				
				dt_print.Rows.Add(dr);dt_print.AcceptChanges();
			}

			if(ld_bien<Math.Ceiling(ld_bien0))
			{
				DataRow dr=dt_print.NewRow();
				
				dr[4]=dt.Rows.Count;
				
				dr[5]=dt.Rows[dt.Rows.Count-1][0].ToString();
				dr[6]=dt.Rows[dt.Rows.Count-1][1].ToString();
				dr[7]=dt.Rows[dt.Rows.Count-1][2].ToString();
				
				dt_print.Rows.Add(dr);dt_print.AcceptChanges();
			}
			
			dt_in=dt_print.Copy();
			ds.Tables.Add(dt_in);

			// The customer name comes from the first row and first column of this lookup; if the
			// code is unknown and no row comes back, Rows[0] throws and nothing catches it, so no
			// report opens.
			DataTable ld_bang=dbsql.Fdt_LKE(ma_kh.Text,"CPN_MA_KH_TEN");
			DataTable dt_CH=new DataTable();
			
			
			dt_CH.Columns.Add("tinh",typeof(string));
			dt_CH.Columns.Add("tong",typeof(string));
			dt_CH.Columns.Add("ngay_ht",typeof(string));
			dt_CH.Columns.Add("ten_dvi",typeof(string));
			dt_CH.Columns.Add("ten_kh",typeof(string));

			dt_CH.Rows.Add(new object[]{});
			dt_CH.Rows[0][0]=ld_bang.Rows[0][0].ToString();
			dt_CH.Rows[0][1]=dt.Rows.Count;
			dt_CH.Rows[0][2]=ngay_d.Text;
			se.se_nsd nsd_bcao2=se.Fse_KTRA();
			dt_CH.Rows[0][3]=nsd_bcao2.ten_dvi;
			dt_CH.Rows[0][4]=ld_bang.Rows[0][0].ToString();
			ds.Tables.Add(dt_CH);

			BC_KT BC4=new BC_KT(ds,"BD3_KH.rpt","");BC4.Show();
		}

		/// <summary>
		/// Totals the period's figures from CPN_TINH_DOANH_THU_TH_TAT and prints them with
		/// cong_no_th_ttinh.rpt. No try block surrounds the procedure call, so a database error
		/// reaches the caller and an empty result still opens the report.
		/// </summary>
		void cong_no_th_ttinh()
		{

			DataSet ds= new DataSet();
			DataSet ld_bg= new DataSet();

			DataTable dt = new DataTable();
			DataTable dt_print = new DataTable();
			
			
			object[] p_arr ={chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),"0"};

			ld_bg=dbsql.Fds_LKE(p_arr,"CPN_TINH_DOANH_THU_TH_TAT");
			dt=ld_bg.Tables[0];
			
			dt_print=dt.Copy();
			ds.Tables.Add(dt_print);
			
			DataTable dt_ch=new DataTable();
			
			dt_ch.Columns.Add("ngay_d",typeof(string));
			dt_ch.Columns.Add("ngay_c",typeof(string));		
			dt_ch.Columns.Add("tong_1",typeof(string));
			dt_ch.Columns.Add("tong_2",typeof(string));		
			dt_ch.Columns.Add("tong_3",typeof(string));
			dt_ch.Columns.Add("tong_4",typeof(string));		
			dt_ch.Columns.Add("tong",typeof(string));
			dt_ch.Columns.Add("tong_5",typeof(string));		
			
			dt_ch.Rows.Add(new object[]{});
			dt_ch.Rows[0][0]=ngay_d.Text;
			dt_ch.Rows[0][1]=ngay_c.Text;
			// Header totals are matched by position, not by name: tong_1 to tong_3 take sluong1 to
			// sluong3, tong_4 takes so_du, tong takes tien, and tong_5 takes tong.
			dt_ch.Rows[0][2]=bang.Fn_TIM_TONG(dt,"sluong1");
			dt_ch.Rows[0][3]=bang.Fn_TIM_TONG(dt,"sluong2");
			dt_ch.Rows[0][4]=bang.Fn_TIM_TONG(dt,"sluong3");
			dt_ch.Rows[0][5]=bang.Fn_TIM_TONG(dt,"so_du");
			dt_ch.Rows[0][6]=bang.Fn_TIM_TONG(dt,"tien");
			dt_ch.Rows[0][7]=bang.Fn_TIM_TONG(dt,"tong");
			dt_ch.AcceptChanges();

			ds.Tables.Add(dt_ch);

			BC_KT BC4=new BC_KT(ds,"cong_no_th_ttinh.rpt","");BC4.Show();
		}
		
		/// <summary>
		/// Delivery progress for the period filtered by the ma_kh text, printed with
		/// tien_do_bao_phat.rpt or exported to the tien_do_bao_phat.xml template.
		/// </summary>
		void tien_do_bao_phat(string b_kieu_in)
		{

			DataSet ds= new DataSet();
			DataSet ld_bg= new DataSet();

			DataTable dt = new DataTable();
			DataTable dt_print = new DataTable();
			
			string ldr=ma_kh.Text;
			object[] p_arr ={chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_kh.Text,"0"};

			ld_bg=dbsql.Fds_LKE(p_arr,"CPN_BC_TINH_TDO_PHAT");
			dt=ld_bg.Tables[0];
			
			dt_print=dt.Copy();dt_print.TableName="BK";
			// The first column of every row is overwritten with its 1-based position, so the
			// procedure's first column must accept an integer value.
			for(int i=1;i<=dt_print.Rows.Count;i++)
			{
				dt_print.Rows[i-1][0]=i;
			}
			ds.Tables.Add(dt_print);
			
			DataTable dt_ch=new DataTable();
			dt_ch.TableName="CH";
			dt_ch.Columns.Add("ngay_d",typeof(string));
			dt_ch.Columns.Add("ngay_c",typeof(string));		
			dt_ch.Columns.Add("buu_dien",typeof(string));
			dt_ch.Columns.Add("ten_cty",typeof(string));

			dt_ch.Rows.Add(new object[]{});
			se.se_nsd nsd_in=se.Fse_KTRA();
			dt_ch.Rows[0][0]=ngay_d.Text;
			dt_ch.Rows[0][1]=ngay_c.Text;
			dt_ch.Rows[0][2]=ldr;
			dt_ch.Rows[0][3]=nsd_in.ten_dvi;
			dt_ch.AcceptChanges();

			ds.Tables.Add(dt_ch);
			
			string ld_file="tien_do_bao_phat",ld_file_out="";
			
			if(b_kieu_in=="E")
			{
				try
				{
					float di=0;float dtr=0;
					
					try{di=float.Parse(nsd_in.ten_db);dtr=float.Parse(nsd_in.ten_dbo);}catch{}
					// This export passes a fixed string and zero offsets instead of the user's
					// ten_sv, ten_db and ten_dbo values, so the parsed di and dtr do not reach
					// InputExcel here.
					c_excelmau.InputExcel(ds,ld_file+".xml","output/",ref ld_file_out,"nortedex.png",0,0,0,0);
				}catch(Exception loi)
				{MessageBox.Show(loi.Message);}
			}
			else
			{
				BC_KT BC2=new BC_KT(ds,"tien_do_bao_phat.rpt","");BC2.Show();
			}
		}
		/// <summary>
		/// Per-customer delivery details, filtered by customer, status and region. Filters whose
		/// controls are hidden fall back to fixed values, so the same method serves layouts with
		/// and without those controls.
		/// </summary>
		void tien_do_bao_phat_khct(string b_kieu_in)
		{

			DataSet ds= new DataSet();
			DataSet ld_bg= new DataSet();

			DataTable dt = new DataTable();
			DataTable dt_print = new DataTable();
			
			string ldr=ma_kh.Text;
			string ldr_kvuc="1",ldr_litem="0";
			// A hidden kvuc sends "1" and a hidden trang_thai sends "0"; a visible control with a
			// null Value throws on ToString before the procedure is called.
			if(kvuc.Visible) {ldr_kvuc=kvuc.Value.ToString();}
			if(trang_thai.Visible) {ldr_litem=trang_thai.Value.ToString();}
			object[] p_arr ={chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_kh.Text,ldr_litem,ldr_kvuc};

			ld_bg=dbsql.Fds_LKE(p_arr,"CPN_BC_KH_TDO_PHAT_1");
			dt=ld_bg.Tables[0];
			
			dt_print=dt.Copy();
			for(int i=1;i<=dt_print.Rows.Count;i++)
			{
				dt_print.Rows[i-1][0]=i;
			}dt_print.TableName="BK";
			
			ds.Tables.Add(dt_print);
			
			
			DataTable dt_ch=new DataTable();
			dt_ch.Columns.Add("ngay_d",typeof(string));
			dt_ch.Columns.Add("ngay_c",typeof(string));		
			dt_ch.Columns.Add("buu_dien",typeof(string));
			dt_ch.Columns.Add("ten_cty",typeof(string));

			dt_ch.Rows.Add(new object[]{});
			se.se_nsd nsd_bcao2=se.Fse_KTRA();
			dt_ch.Rows[0][0]=ngay_d.Text;
			dt_ch.Rows[0][1]=ngay_c.Text;
			dt_ch.Rows[0][2]=ldr;
			dt_ch.Rows[0][3]=nsd_bcao2.ten_dvi;
			dt_ch.AcceptChanges();
			dt_ch.TableName="CH";
			ds.Tables.Add(dt_ch);
			// The Excel template name can be replaced through PBP_KIEU_BC, but printing always
			// uses tien_do_bao_phat_kh.rpt whatever the lookup returns.
			string ldr_file="tien_do_bao_phat_kh";
			try
			{
				DataTable dt_tt_bc=dbsql.Fdt_LKE("tien_do_bao_phat_kh","PBP_KIEU_BC");
				ldr_file=dt_tt_bc.Rows[0]["ten_bc"].ToString();
			}
			catch{}
			
			string ld_file3="";
			if(b_kieu_in=="E")
			{
				try
				{
					float di=0;float dtr=0;
					try{di=float.Parse(nsd_bcao2.ten_db);dtr=float.Parse(nsd_bcao2.ten_dbo);}catch{}
					c_excelmau.InputExcel(ds,ldr_file+".xml","output/",ref ld_file3,nsd_bcao2.ten_sv,di,dtr,0,0);
				}catch(Exception loi)
				{MessageBox.Show(loi.Message);}
			}
			else
			{
				BC_KT BC3=new BC_KT(ds,"tien_do_bao_phat_kh.rpt","");BC3.Show();
			}
		}
		/// <summary>
		/// Per-partner delivery details filtered by the partner code and a status. Here the status
		/// is read whether or not its control is visible, and any failure leaves "0".
		/// </summary>
		void tien_do_bao_phat_dtac_ct(string b_kieu_in)
		{

			DataSet ds= new DataSet();
			DataSet ld_bg= new DataSet();

			DataTable dt = new DataTable();
			DataTable dt_print = new DataTable();
			
			string ldr=ma_dtac.Text;
			string ldr_trang_thai="0";
			try{ldr_trang_thai=trang_thai.Value.ToString();}
			catch{}
			object[] p_arr ={chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_dtac.Text,ldr_trang_thai};

			ld_bg=dbsql.Fds_LKE(p_arr,"CPN_BC_DTAC_TDO_PHAT");
			dt=ld_bg.Tables[0];
			
			dt_print=dt.Copy();dt_print.TableName="BK";
			for(int i=1;i<=dt_print.Rows.Count;i++)
			{
				dt_print.Rows[i-1][0]=i;
			}
			ds.Tables.Add(dt_print);
			
			DataTable dt_ch=new DataTable();
			dt_ch.Columns.Add("ngay_d",typeof(string));
			dt_ch.Columns.Add("ngay_c",typeof(string));		
			dt_ch.Columns.Add("buu_dien",typeof(string));
			dt_ch.Columns.Add("ten_cty",typeof(string));

			dt_ch.Rows.Add(new object[]{});
			se.se_nsd nsd_bcao2=se.Fse_KTRA();
			dt_ch.Rows[0][0]=ngay_d.Text;
			dt_ch.Rows[0][1]=ngay_c.Text;
			dt_ch.Rows[0][2]=ldr;
			dt_ch.Rows[0][3]=nsd_bcao2.ten_dvi;
			dt_ch.AcceptChanges();
			dt_ch.TableName="CH";
			ds.Tables.Add(dt_ch);
			// No PBP_KIEU_BC lookup here: the Excel template and the print file always use the
			// fixed name.
			string ldr_file="tien_do_bao_phat_dtac";
			
			string ld_file3="";
			if(b_kieu_in=="E")
			{
				try
				{
					float di=0;float dtr=0;
					try{di=float.Parse(nsd_bcao2.ten_db);dtr=float.Parse(nsd_bcao2.ten_dbo);}catch{}
					c_excelmau.InputExcel(ds,ldr_file+".xml","output/",ref ld_file3,nsd_bcao2.ten_sv,di,dtr,0,0);
				}catch(Exception loi)
				{MessageBox.Show(loi.Message);}
			}
			else
			{
				BC_KT BC3=new BC_KT(ds,"tien_do_bao_phat_dtac.rpt","");BC3.Show();
			}
		
		}
		
		/// <summary>
		/// Delivery progress summed per destination. A destination code that is typed in is first
		/// mapped through CPN_MA_TINH_MA_BCHINH, and the mapped value is what the summary procedure
		/// receives.
		/// </summary>
		void tien_do_bao_phat_th()
		{

			DataSet ds= new DataSet();
			DataSet ld_bg= new DataSet();

			DataTable dt = new DataTable();
			DataTable dt_print = new DataTable();
			
			string ldr=noi_den.Text;
			string ldr_bangke=ldr;
			
			// An empty destination skips the mapping and sends an empty filter; a non-empty code
			// with no mapping stops with a message before any report is built.
			if(ldr!="")
			{
				DataTable dt_tinh_bc=dbsql.Fdt_LKE(ldr,"CPN_MA_TINH_MA_BCHINH");
				if(dt_tinh_bc.Rows.Count==0) {MessageBox.Show("loi:tinh chua khai bao");return;}
				ldr_bangke=dt_tinh_bc.Rows[0][0].ToString();
			}
			
			object[] p_arr ={chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ldr_bangke};
			ld_bg=dbsql.Fds_LKE(p_arr,"CPN_BC_TINH_TDO_PHAT_TH");
			dt=ld_bg.Tables[0];
			
			dt_print=dt.Copy();
			for(int i=1;i<=dt_print.Rows.Count;i++)
			{
				dt_print.Rows[i-1][0]=i;
			}
			ds.Tables.Add(dt_print);
			
			DataTable dt_ch=new DataTable();
			
			dt_ch.Columns.Add("ngay_d",typeof(string));
			dt_ch.Columns.Add("ngay_c",typeof(string));		
			dt_ch.Columns.Add("buu_dien",typeof(string));
			dt_ch.Columns.Add("ten_cty",typeof(string));

			dt_ch.Rows.Add(new object[]{});
			se.se_nsd nsd_bcao2=se.Fse_KTRA();
			dt_ch.Rows[0][0]=ngay_d.Text;
			dt_ch.Rows[0][1]=ngay_c.Text;
			// The header shows the code as typed, not the mapped value sent to the procedure.
			dt_ch.Rows[0][2]=ldr;
			dt_ch.Rows[0][3]=nsd_bcao2.ten_dvi;
			dt_ch.AcceptChanges();
			ds.Tables.Add(dt_ch);

			BC_KT BC4=new BC_KT(ds,"tien_do_bao_phat_tinh_th.rpt","");BC4.Show();
		}
		/// <summary>
		/// Delivery progress summed for the ma_kh customer, shown with tien_do_bao_phat_kh_th.rpt;
		/// it has no Excel path and no empty-result check.
		/// </summary>
		void tien_do_bao_phat_kh()
		{

			DataSet ds= new DataSet();
			DataSet ld_bg= new DataSet();

			DataTable dt = new DataTable();
			DataTable dt_print = new DataTable();
			
			string ldr=ma_kh.Text;
			object[] p_arr ={chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_kh.Text};

			ld_bg=dbsql.Fds_LKE(p_arr,"CPN_BC_KH_TDO_PHAT_TH");
			dt=ld_bg.Tables[0];
			
			dt_print=dt.Copy();
			for(int i=1;i<=dt_print.Rows.Count;i++)
			{
				dt_print.Rows[i-1][0]=i;
			}
			ds.Tables.Add(dt_print);
			
			DataTable dt_ch=new DataTable();
			
			dt_ch.Columns.Add("ngay_d",typeof(string));
			dt_ch.Columns.Add("ngay_c",typeof(string));		
			dt_ch.Columns.Add("ten_kh",typeof(string));
			dt_ch.Columns.Add("ten_cty",typeof(string));

			dt_ch.Rows.Add(new object[]{});
			se.se_nsd nsd_bcao2=se.Fse_KTRA();
			dt_ch.Rows[0][0]=ngay_d.Text;
			dt_ch.Rows[0][1]=ngay_c.Text;
			dt_ch.Rows[0][2]=ldr;
			dt_ch.Rows[0][3]=nsd_bcao2.ten_dvi;
			dt_ch.AcceptChanges();
			ds.Tables.Add(dt_ch);

			BC_KT BC4=new BC_KT(ds,"tien_do_bao_phat_kh_th.rpt","");BC4.Show();
		}
		/// <summary>
		/// Delivery progress summed for the partner in ma_dtac, shown with
		/// tien_do_bao_phat_dtac_th.rpt.
		/// </summary>
		void tien_do_bao_phat_dtac()
		{

			DataSet ds= new DataSet();
			DataSet ld_bg= new DataSet();

			DataTable dt = new DataTable();
			DataTable dt_print = new DataTable();
			
			// The header's third field takes the ma_dtac text, the same code the procedure is
			// filtered by.
			string ldr=ma_dtac.Text;
			object[] p_arr ={chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_dtac.Text};

			ld_bg=dbsql.Fds_LKE(p_arr,"CPN_BC_DTAC_TDO_PHAT_TH");
			dt=ld_bg.Tables[0];
			
			dt_print=dt.Copy();
			for(int i=1;i<=dt_print.Rows.Count;i++)
			{
				dt_print.Rows[i-1][0]=i;
			}
			ds.Tables.Add(dt_print);
			
			DataTable dt_ch=new DataTable();
			
			dt_ch.Columns.Add("ngay_d",typeof(string));
			dt_ch.Columns.Add("ngay_c",typeof(string));		
			dt_ch.Columns.Add("ten_kh",typeof(string));
			dt_ch.Columns.Add("ten_cty",typeof(string));

			dt_ch.Rows.Add(new object[]{});
			se.se_nsd nsd_bcao2=se.Fse_KTRA();
			dt_ch.Rows[0][0]=ngay_d.Text;
			dt_ch.Rows[0][1]=ngay_c.Text;
			dt_ch.Rows[0][2]=ldr;
			dt_ch.Rows[0][3]=nsd_bcao2.ten_dvi;
			dt_ch.AcceptChanges();
			ds.Tables.Add(dt_ch);

			BC_KT BC=new BC_KT(ds,"tien_do_bao_phat_dtac_th.rpt","");BC.Show();
		}
		
		/// <summary>
		/// COD detail for the period and the ma_kh customer. For Excel the rows are numbered in an
		/// STT column, and for printing the procedure table is passed unchanged.
		/// </summary>
		void cod_ct(string b_kieu)
		{

			DataSet ds= new DataSet();

			DataTable dt= new DataTable();
			DataTable dt_in=new DataTable();
			DataTable dt_print = new DataTable();

			string ldr=ma_kh.Text;
			object[] sParams = {chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ldr};
			

			try
			{
				dt=dbsql.Fdt_LKE(sParams,"CPN_BC_COD_CT");
				if(dt.Rows.Count==0) {MessageBox.Show("Không có số liệu");return;}
			}catch(Exception loi)
			{MessageBox.Show("Lỗi: "+loi.Message);return;}
			if(b_kieu=="E") {
				dt_in=dt.Copy();dt_in.TableName="BK";
				
				// Unlike bd3_ghichu, no column is added, so the procedure result must already
				// contain an STT column; otherwise the indexer throws outside any try and the
				// export stops.
				for(int i=0;i<dt_in.Rows.Count;i++)
				{
					dt_in.Rows[i]["STT"]=(i+1);
				}

				ds.Tables.Add(dt_in);
			}
			else
			{
				ds.Tables.Add(dt);
			}

			DataTable dt_CH=new DataTable();dt_CH.TableName="CH";
			dt_CH.Columns.Add("ngay_d",typeof(string));
			dt_CH.Columns.Add("ngay_c",typeof(string));
			dt_CH.Columns.Add("ngay_bc",typeof(string));
			dt_CH.Columns.Add("ten_dvi",typeof(string));
			dt_CH.Columns.Add("dchi_dvi",typeof(string));
			

			dt_CH.Rows.Add(new object[]{});
			dt_CH.Rows[0][0]=ngay_d.Text;
			dt_CH.Rows[0][1]=ngay_c.Text;
			// The header carries the dates both separately and joined with a hyphen, and it also
			// carries the unit address from the session.
			dt_CH.Rows[0][2]=ngay_d.Text+"-"+ngay_c.Text;
			se.se_nsd nsd_in=se.Fse_KTRA();
			dt_CH.Rows[0][3]=nsd_in.ten_dvi;
			dt_CH.Rows[0][4]=nsd_in.dchi_dvi;
			ds.Tables.Add(dt_CH);
			
			// Here the looked-up name is used for both outputs, so a row in PBP_KIEU_BC switches
			// the .rpt file as well as the .xml template.
			string ldr_file="DT_COD_CT";
			try
			{
				DataTable dt_tt_bc=dbsql.Fdt_LKE("DT_COD_CT","PBP_KIEU_BC");
				ldr_file=dt_tt_bc.Rows[0]["ten_bc"].ToString();
			}
			catch{}
			
			string ld_file3="";
			if(b_kieu=="E")
			{
				try
				{
					float di=0;float dtr=0;
					try{di=float.Parse(nsd_in.ten_db);dtr=float.Parse(nsd_in.ten_dbo);}catch{}
					c_excelmau.InputExcel(ds,ldr_file+".xml","output/",ref ld_file3,nsd_in.ten_sv,di,dtr,0,0);
				}catch(Exception loi)
				{MessageBox.Show(loi.Message);}
			}
			else
			{
				BC_KT BC3=new BC_KT(ds,ldr_file+".rpt","");BC3.Show();
			}
		}

		/// <summary>
		/// Cost totals for the period from CPN_BC_CHI_PHI_TH, built the same way as cod_ct but with
		/// no customer filter and a header holding only the dates and the unit name.
		/// </summary>
		void chi_phi_th(string b_kieu)
		{

			DataSet ds= new DataSet();

			DataTable dt= new DataTable();
			DataTable dt_in=new DataTable();
			DataTable dt_print = new DataTable();

			object[] sParams = {chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text)};
			
			try
			{
				dt=dbsql.Fdt_LKE(sParams,"CPN_BC_CHI_PHI_TH");
				if(dt.Rows.Count==0) {MessageBox.Show("Không có số liệu");return;}
			}catch(Exception loi)
			{MessageBox.Show("Lỗi: "+loi.Message);return;}
			if(b_kieu=="E") {
				dt_in=dt.Copy();dt_in.TableName="BK";
				
				for(int i=0;i<dt_in.Rows.Count;i++)
				{
					// As in cod_ct, the procedure result must already have an STT column for the
					// Excel numbering.
					dt_in.Rows[i]["STT"]=(i+1);
				}

				ds.Tables.Add(dt_in);
			}
			else
			{
				ds.Tables.Add(dt);
			}

			DataTable dt_CH=new DataTable();dt_CH.TableName="CH";
			dt_CH.Columns.Add("ngay_d",typeof(string));
			dt_CH.Columns.Add("ngay_c",typeof(string));
			dt_CH.Columns.Add("ten_dvi",typeof(string));

			dt_CH.Rows.Add(new object[]{});
			dt_CH.Rows[0][0]=ngay_d.Text;
			dt_CH.Rows[0][1]=ngay_c.Text;
			se.se_nsd nsd_in=se.Fse_KTRA();
			dt_CH.Rows[0][2]=nsd_in.ten_dvi;
			ds.Tables.Add(dt_CH);
			
			string ldr_file="CHI_PHI_TH";
			try
			{
				DataTable dt_tt_bc=dbsql.Fdt_LKE("CHI_PHI_TH","PBP_KIEU_BC");
				ldr_file=dt_tt_bc.Rows[0]["ten_bc"].ToString();
			}
			catch{}
			
			string ld_file3="";
			if(b_kieu=="E")
			{
				try
				{
					float di=0;float dtr=0;
					try{di=float.Parse(nsd_in.ten_db);dtr=float.Parse(nsd_in.ten_dbo);}catch{}
					c_excelmau.InputExcel(ds,ldr_file+".xml","output/",ref ld_file3,nsd_in.ten_sv,di,dtr,0,0);
				}catch(Exception loi)
				{MessageBox.Show(loi.Message);}
			}
			else
			{
				BC_KT BC3=new BC_KT(ds,ldr_file+".rpt","");BC3.Show();
			}
		}

		/// <summary>
		/// Parses an integer and returns 0 for any text that int.Parse rejects, including an empty
		/// string, null and values out of Int32 range.
		/// </summary>
		int chuyen_int(string b_bien)
		{
			int ld_so;
			try{ld_so=int.Parse(b_bien);}
			catch{ld_so=0;}

			return ld_so;
		}

		private void lbl1_Click(object sender, System.EventArgs e)
		{
		
		}
		private void tt_ct_Click(object sender, System.EventArgs e)
		{
			Xem_tt_ct();	
		}
		/// <summary>
		/// Fills gr_bc37 with the tracking rows for one date and customer. An empty date becomes 0
		/// and an empty customer becomes an empty string before both are sent to
		/// CPN_BP_THEO_DOI_CHUYEN_THU_GIAO.
		/// </summary>
		private void Xem_tt_ct()
		{
			try
			{
				
				
				se.se_nsd nsd=new se.se_nsd();
				
				int ngay=0;
				if(ngay_d.Text!="")
				{
					ngay=chuyen.CNG_SO(ngay_d.Text);
				}
				string ld_ma_kh="";
				if(ma_kh.Text!="")
				{
					ld_ma_kh=ma_kh.Text;
				}
				object[] p_arr ={ngay, ld_ma_kh};
				DataTable bang_tk=dbsql.Fdt_LKE(p_arr, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
				// The grid is rebound on every search, so an empty result clears the previous
				// data from the screen.
				if (bang_tk.Rows.Count > 0)
				{
					gr_bc37.DataSource=bang_tk;
				}
				else
				{
					gr_bc37.DataSource=bang_tk;
				}
			}
			catch(Exception loi)
			{
				MessageBox.Show("Lỗi: "+loi.Message);
			}
		}
		}
}
