/*
 * Builds two more debt statements for the xem_bao_bke screen. cong_no_2020 runs the same steps as
 * cong_no: filter values become procedure arguments, a procedure is chosen by unit, the columns
 * are summed and unit-specific rounding shifts are applied to the lines. It then writes a one-row
 * "CH" header by index and either exports to a spreadsheet for b_kieu "E" or opens a BC_KT report.
 * cong_no_dtac builds a shorter statement for a partner code and service, with a seven-column
 * header and no rounding step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using transporter;

namespace QuameFen.Forms
{
	/// <summary>
	/// Summary description for xem_bao_bke.
	/// </summary>
	public partial class xem_bao_bke : Cthuvien.fnhap
	{
		/// <summary>
		/// Unlike cong_no, unit 680 stays on the default procedure here whatever template is
		/// picked. The local names also differ: r_thu holds the ppnl sum, r_ppnl the main charge
		/// plus ppnl plus surcharge, r_dt_lam_tron the one-eleventh share of revenue, and
		/// r_tong_cc_pp the rest.
		/// </summary>
		private void cong_no_2020(string b_kieu)
		{
			try
			{
				DataSet d_taso= new DataSet();
				DataTable d_table=new System.Data.DataTable();
				DataTable d_table1=new System.Data.DataTable();
				// kiem tra don vị
				Cthuvien.se.se_nsd se=Cthuvien.se.Fse_KTRA();
				// As text flags, thu and kho are "1" when their boxes are checked, tct is "C" for
				// chk_tct, and loai_bk is "C", "T" or "K" by m_ten_bao_cao.
				string thu="0";
				if (this.chk_tt.Checked) thu="1";
				string kho="0";
				if (this.chk_khtong.Checked) kho="1";
				string tct="K";
				if (this.chk_tct.Checked) tct="C";
				string loai_bk="K";
				if (this.m_ten_bao_cao=="cong_no_ps") loai_bk="C";
				if (this.m_ten_bao_cao=="cong_no_treo") loai_bk="T";
				// These are positional arguments, and their order must match the procedure's
				// parameters.
				object[] obj ={chuyen.CNG_SO(this.ngay_d.Text),chuyen.CNG_SO(this.ngay_c.Text),this.ma_kh.Text,thu,this.kvuc.Value.ToString(),kho,tct, loai_bk};

				// Later assignments override the default: units 250 and 100, the 530 group and,
				// further down, 230.
				string ma_qtri="CPN_BC_CONG_NO_CTIET";
				if (se.ma_dvi=="250") ma_qtri="CPN_BC_CONG_NO_CTIET_250";
				if (se.ma_dvi=="100") ma_qtri="CPN_BC_CONG_NO_CTIET_100";
				if (se.ma_dvi=="530" || se.ma_dvi=="533" || se.ma_dvi=="534" || se.ma_dvi=="535" || se.ma_dvi=="531") ma_qtri="CPN_BC_CONG_NO_CTIET_530_1";

				// These are the checked ds_cn rows' ma codes, each ended with "/", sent as a ninth
				// argument only by units 530, 531, 533, 534 and 535.
				String chuoi_cn="";
				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ds_cn.CheckedRows)
				{

					chuoi_cn=chuoi_cn+row.Cells["ma"].Value.ToString()+"/";
				}
				object[] objcn =
                    {
                         chuyen.CNG_SO(this.ngay_d.Text)
                        ,chuyen.CNG_SO(this.ngay_c.Text)
                        ,this.ma_kh.Text
                        ,thu
                        ,this.kvuc.Value.ToString()
                        ,kho
                        ,tct
                        ,loai_bk
                        ,chuoi_cn
                    };

				if (se.ma_dvi=="230") ma_qtri="VTAI_BC_CONG_NO_CTIET";

				if (se.ma_dvi=="530" || se.ma_dvi=="533" || se.ma_dvi=="534" || se.ma_dvi=="535" || se.ma_dvi=="531") 
				{
					d_table=dbsql.Fdt_LKE(objcn, ma_qtri);
				}
				else
				{
					d_table=dbsql.Fdt_LKE(obj, ma_qtri);
				}
				string b_ngay="";
				double r_kl=0;
				double r_cuoc_chinh=0;
				double r_cuoc_chinh_tt=0;
				double r_cuoc_hx=0;
				double r_phu_phi=0;
				double r_tong=0;
				
				double r_thu=0;
				double r_vat=0;
				double r_phi=0;

				double r_dthu=0;
				double r_ppnl=0;
				double r_cuoc_phu_phi=0;
				double r_ppnl_tn=0;
				double r_ppnl_qt=0;

				double r_tong_qt=0;
				double r_phi_qt=0;
				double r_vat_qt=0;
				double r_dthu_qt=0;
				double r_tong_phi_qt=0;
				double r_tong_phi_qd=0;
				double r_tong_vat_xl=0;
				double r_tong_dt_xl=0;
				double r_tong_cc_bs=0;
				double r_dt_lam_tron=0;
				double r_tong_cc_pp=0;
				double r_dthu_tt=0;
				double r_cc_pp=0;
				double r_cod=0;
				
				// Each sum covers all returned lines, and r_phi alone is rounded.
				r_kl=bang.Fn_TIM_TONG(d_table,"kluong");
				r_cuoc_chinh=bang.Fn_TIM_TONG(d_table,"cuoc_chinh");
				r_cuoc_chinh_tt=bang.Fn_TIM_TONG(d_table,"cuoc_chinh_tt");
				r_cuoc_hx=bang.Fn_TIM_TONG(d_table,"cuoc_hx");
				r_phu_phi=bang.Fn_TIM_TONG(d_table,"phu_phi");
				r_tong=bang.Fn_TIM_TONG(d_table,"tong");
				
				r_thu=bang.Fn_TIM_TONG(d_table,"ppnl");
				r_vat=bang.Fn_TIM_TONG(d_table,"vat");
				r_phi=Math.Round(bang.Fn_TIM_TONG(d_table,"phi"));
				r_dthu=bang.Fn_TIM_TONG(d_table,"dthu");
				r_ppnl_tn=bang.Fn_TIM_TONG(d_table,"ppnl_tn");
				r_ppnl_qt=bang.Fn_TIM_TONG(d_table,"ppnl_qt");

				r_ppnl=r_cuoc_chinh+r_thu+r_phu_phi;

				r_cuoc_phu_phi=r_cuoc_chinh+r_phu_phi;

				r_tong_qt=bang.Fn_TIM_TONG(d_table,"tong_cuoc_qt");
				r_phi_qt=bang.Fn_TIM_TONG(d_table,"p_phi_qt");
				r_vat_qt=bang.Fn_TIM_TONG(d_table,"vat_qt");
				r_dthu_qt=bang.Fn_TIM_TONG(d_table,"dthu_qt");
				r_tong_phi_qt=bang.Fn_TIM_TONG(d_table,"tong_phi_qt");
				r_tong_phi_qd=bang.Fn_TIM_TONG(d_table,"tong_phi_qd");

				r_cod=bang.Fn_TIM_TONG(d_table,"cod");

				// Yêu cầu chỉnh dthu làm tròn số 13/11/2022
				r_tong_vat_xl=Math.Round(r_tong_phi_qd*0.10,0);
				// r_tong_vat_xl is one tenth of r_tong_phi_qd, rounded halves to even, so 1245
				// gives 124 and r_tong_dt_xl adds it back to reach 1369.
				r_tong_dt_xl=r_tong_phi_qd+r_tong_vat_xl;
				

				r_tong_cc_bs=bang.Fn_TIM_TONG(d_table,"cc_bs");

				// This is one eleventh of revenue, with halves going away from zero: r_dthu 1160
				// gives 105.45, so the share is 105 and r_tong_cc_pp is 1055.
				r_dt_lam_tron=Math.Round(r_dthu/11,0,MidpointRounding.AwayFromZero);   // lam tròn số

				r_dthu_tt=r_dthu;
				r_tong_cc_pp=r_dthu-r_dt_lam_tron;

				// làm tròn số liệu trên công nợ của bưu điện 
				// đồng bộ thuế vat , doanh thu, với phi theo quy đinh bưu điện nên có nhưng chênh lệch rất nhỏ.
				// Bưu điện dòng tròn số liệu trên công nợ 1/1/2023
				if (se.ma_dvi=="100")
				{
					// Unit 100 takes the share from the rounded vat sum instead, and r_tong_cc_pp
					// is again the remainder.
					r_dt_lam_tron=Math.Round(r_vat);
					r_tong_cc_pp=r_dthu-r_dt_lam_tron;
				}

				// For unit 689, the rounded gap between the tong sum and r_tong_cc_pp sets how
				// many leading rows gain or lose one unit in tong and cuoc_chinh, each rounded to
				// a whole number first. r_tong 997.6 against 1000 gives 1000 - 998 = 2, so rows 0
				// and 1 gain 1. No row changes if the gap is not below the row count.
				if (se.ma_dvi=="689")
				{
					if (r_tong<r_tong_cc_pp)
					{
						int dem=(int)Math.Round(r_tong_cc_pp-Math.Round(r_tong));
						if (dem<d_table.Rows.Count)
						{
							for (int j=0;j<dem;j++)
							{
								if (j<d_table.Rows.Count)
								{
									// Cells that are not numbers throw into the outer catch.
									d_table.Rows[j]["tong"]=int.Parse(Math.Round(double.Parse(d_table.Rows[j]["tong"].ToString())).ToString())+1;
									d_table.Rows[j]["cuoc_chinh"]=int.Parse(Math.Round(double.Parse(d_table.Rows[j]["cuoc_chinh"].ToString())).ToString())+1;
								}
								else
								{
									j=dem;
								}
							}
						}
					}
					if (r_tong>r_tong_cc_pp)
					{
						int dem=(int)Math.Round(Math.Round(r_tong)-r_tong_cc_pp);
						if (dem<d_table.Rows.Count)
						{
							for (int j=0;j<dem;j++)
							{
								if (j<d_table.Rows.Count)
								{
									d_table.Rows[j]["tong"]=int.Parse(Math.Round(double.Parse(d_table.Rows[j]["tong"].ToString())).ToString())-1;
									d_table.Rows[j]["cuoc_chinh"]=int.Parse(Math.Round(double.Parse(d_table.Rows[j]["cuoc_chinh"].ToString())).ToString())-1;
								}
								else
								{
									j=dem;
								}
							}
						}
					}


				}
				else if (se.ma_dvi=="530" || se.ma_dvi=="531" || se.ma_dvi==" 532" || se.ma_dvi=="533" || se.ma_dvi=="534" || se.ma_dvi=="535")
				{
					if (r_phi<r_tong_cc_pp)
					{
					}
					if (r_phi>r_tong_cc_pp)
					{

					}
				}
				else if (se.ma_dvi=="170" || se.ma_dvi=="171")
				{
					if (r_tong<r_tong_cc_pp)
					{
					}
					if (r_tong>r_tong_cc_pp)
					{

					}
				}
				else if (se.ma_dvi=="141")
				{
					// Unit 141 moves single units between vat and ppnl on the first rows so the
					// vat total meets r_dt_lam_tron, leaving each row's vat plus ppnl unchanged. A
					// vat or ppnl cell with a fraction makes int.Parse throw.
					if (r_vat<r_dt_lam_tron)
					{
						int dem=(int)Math.Round(r_dt_lam_tron-r_vat);
						if (dem<d_table.Rows.Count)
						{
							for (int j=0;j<dem;j++)
							{
								if (j<d_table.Rows.Count)
								{
									d_table.Rows[j]["vat"]=int.Parse(d_table.Rows[j]["vat"].ToString())+1;
									d_table.Rows[j]["ppnl"]=int.Parse(d_table.Rows[j]["ppnl"].ToString())-1;
								}
								else
								{
									j=dem;
								}
							}
						}
					}
					if (r_vat>r_dt_lam_tron)
					{
						int dem=(int)Math.Round(r_vat-r_dt_lam_tron);
						if (dem<d_table.Rows.Count)
						{
							for (int j=0;j<dem;j++)
							{
								if (j<d_table.Rows.Count)
								{
									d_table.Rows[j]["vat"]=int.Parse(d_table.Rows[j]["vat"].ToString())-1;
									d_table.Rows[j]["ppnl"]=int.Parse(d_table.Rows[j]["ppnl"].ToString())+1;
								}
								else
								{
									j=dem;
								}
							}
						}
					}
				}

				// This is summed after the shifts above, so it counts any moved units.
				r_cc_pp=bang.Fn_TIM_TONG(d_table,"cc_ppnl");
                // Lines are numbered from 1, and ngay_ht is turned from yyyyMMdd into dd/MM/yyyy;
                // a date string shorter than eight characters throws to the outer catch.
                for (int j=0; j <d_table.Rows.Count; j++)
                {
                    
                    d_table.Rows[j]["stt"] = j + 1;
                    b_ngay = d_table.Rows[j]["ngay_ht"].ToString();
                    d_table.Rows[j]["ngay_ht"] = b_ngay.Substring(6, 2) + "/" + b_ngay.Substring(4, 2) + "/" + b_ngay.Substring(0, 4);
                }

				d_table1=d_table.Copy();
				d_table1.TableName="BK";
				d_taso.Tables.Add(d_table1);
				object[] obj_ch ={this.ma_kh.Text};
				DataTable d_kh=new DataTable();
				DataTable dt_chcai=new DataTable();
				
				try
				{
					// These are the customer details; on failure the message shows and no
					// statement is produced.
					d_kh=dbsql.Fdt_LKE(obj_ch, "CPN_MA_KH_CT");
					dt_chcai.TableName="CH";
					dt_chcai.Columns.Add("ngay_d",typeof(string));
					dt_chcai.Columns.Add("ngay_c",typeof(string));
					dt_chcai.Columns.Add("ma_kh",typeof(string));
					dt_chcai.Columns.Add("ten_kh",typeof(string));
					dt_chcai.Columns.Add("dchi",typeof(string));
					dt_chcai.Columns.Add("ngay_bc",typeof(string));
					dt_chcai.Columns.Add("ten_cty",typeof(string));
					dt_chcai.Columns.Add("dchi_cty",typeof(string));
					dt_chcai.Columns.Add("ngaybc",typeof(string));
					dt_chcai.Columns.Add("ten_tat",typeof(string));
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message); return;
				}

				// The spreadsheet layout adds columns 10 to 46 in this order, which the index
				// writes below rely on.
				if (b_kieu=="E")
				{
					dt_chcai.Columns.Add("kluong",typeof(string));
					dt_chcai.Columns.Add("cuoc_chinh",typeof(string));
					dt_chcai.Columns.Add("phu_phi",typeof(string));
					dt_chcai.Columns.Add("tong",typeof(string));
					dt_chcai.Columns.Add("ppnl",typeof(string));
					dt_chcai.Columns.Add("vat",typeof(string));
					dt_chcai.Columns.Add("dthu",typeof(string));
					dt_chcai.Columns.Add("mst",typeof(string));
					dt_chcai.Columns.Add("tong_phi",typeof(string));
					dt_chcai.Columns.Add("so_dt",typeof(string));
					dt_chcai.Columns.Add("tong_cc_pp",typeof(string));
					dt_chcai.Columns.Add("ppnl_tn",typeof(string));
					dt_chcai.Columns.Add("ppnl_qt",typeof(string));
					dt_chcai.Columns.Add("cuoc_chinh_tt",typeof(string));
					dt_chcai.Columns.Add("cuoc_hx",typeof(string));
					dt_chcai.Columns.Add("dthu_chu",typeof(string));
					dt_chcai.Columns.Add("tong_cuoc_qt",typeof(string));
					dt_chcai.Columns.Add("p_phi_qt",typeof(string));
					dt_chcai.Columns.Add("vat_qt",typeof(string));
					dt_chcai.Columns.Add("dthu_qt",typeof(string));
					dt_chcai.Columns.Add("tong_phi_qt",typeof(string));
					dt_chcai.Columns.Add("tong_phi_qd",typeof(string));
					dt_chcai.Columns.Add("tong_vat_xl",typeof(string));
					dt_chcai.Columns.Add("tong_dt_xl",typeof(string));
					dt_chcai.Columns.Add("tong_cc_bs",typeof(string));
					dt_chcai.Columns.Add("dt_lam_tron",typeof(string));
					dt_chcai.Columns.Add("phi_lam_tron",typeof(string));
					dt_chcai.Columns.Add("vat_lam_tron",typeof(string));
					dt_chcai.Columns.Add("dt_lam_tron_chu",typeof(string));
					dt_chcai.Columns.Add("tong_cc_ppnl",typeof(string));
					dt_chcai.Columns.Add("lien_he",typeof(string));
					dt_chcai.Columns.Add("cod",typeof(string));
					dt_chcai.Columns.Add("phi",typeof(string));
					dt_chcai.Columns.Add("dchi_lh",typeof(string));
					dt_chcai.Columns.Add("tong_dt_cod",typeof(string));
					dt_chcai.Columns.Add("tong_dt_cod_chu",typeof(string));
					dt_chcai.Columns.Add("tong_phi_chu",typeof(string));
				}
				else
				{
					// The report layout adds six columns, at indices 10 to 15.
					dt_chcai.Columns.Add("mst",typeof(string));
					dt_chcai.Columns.Add("so_dt",typeof(string));
					dt_chcai.Columns.Add("lien_he",typeof(string));
					dt_chcai.Columns.Add("tong_vat_xl",typeof(string));
					dt_chcai.Columns.Add("tong_dt_xl",typeof(string));
					dt_chcai.Columns.Add("dthu_chu",typeof(string));
				}


				// This is the single header row, with every cell empty until written.
				dt_chcai.Rows.Add();

				if (b_kieu=="E")
				{
					// Each try swallows its own failure, leaving that block's remaining cells
					// empty while the next blocks still run.
					try
					{
						dt_chcai.Rows[0][10]=chuyen.SO_CSO(r_kl,1);
						dt_chcai.Rows[0][11]=chuyen.SO_CSO(r_cuoc_chinh,1);
						dt_chcai.Rows[0][12]=chuyen.SO_CSO(r_phu_phi,1);
						dt_chcai.Rows[0][13]=chuyen.SO_CSO(r_tong,1);
						dt_chcai.Rows[0][14]=chuyen.SO_CSO(r_thu,1);
						dt_chcai.Rows[0][15]=chuyen.SO_CSO(r_vat,1);
						dt_chcai.Rows[0][16]=chuyen.SO_CSO(r_dthu,1);
					}
					catch {}
					try
					{
						dt_chcai.Rows[0][17]=d_kh.Rows.Count>0 ? d_kh.Rows[0]["mst"].ToString() : "";
						dt_chcai.Rows[0][18]=chuyen.SO_CSO(r_ppnl,1);
						dt_chcai.Rows[0][19]=d_kh.Rows.Count>0 ? d_kh.Rows[0]["so_dt"].ToString() : "";
						dt_chcai.Rows[0][20]=chuyen.SO_CSO(r_cuoc_phu_phi,1);
						dt_chcai.Rows[0][21]=chuyen.SO_CSO(r_ppnl_tn,1);
						dt_chcai.Rows[0][22]=chuyen.SO_CSO(r_ppnl_qt,1);
						dt_chcai.Rows[0][23]=chuyen.SO_CSO(r_cuoc_chinh_tt,1);
						dt_chcai.Rows[0][24]=chuyen.SO_CSO(r_cuoc_hx,1);
						dt_chcai.Rows[0][25]=chuyen.Fs_SO_CHU("VND",r_dthu.ToString(),"đồng");
					}
					catch{}
					try
					{
						dt_chcai.Rows[0][26]=chuyen.SO_CSO(r_tong_qt,2);
						dt_chcai.Rows[0][27]=chuyen.SO_CSO(r_phi_qt,2);
						dt_chcai.Rows[0][28]=chuyen.SO_CSO(r_vat_qt,2);
						dt_chcai.Rows[0][29]=chuyen.SO_CSO(r_dthu_qt,2);
						dt_chcai.Rows[0][30]=chuyen.SO_CSO(r_tong_phi_qt,2);
						dt_chcai.Rows[0][31]=chuyen.SO_CSO(r_tong_phi_qd,1);
						dt_chcai.Rows[0][32]=chuyen.SO_CSO(r_tong_vat_xl,1);
						dt_chcai.Rows[0][33]=chuyen.SO_CSO(r_tong_dt_xl,1);
						dt_chcai.Rows[0][34]=chuyen.SO_CSO(r_tong_cc_bs,1);

						// Writes go by position: index 35 gets r_dthu_tt, index 36 gets
						// r_tong_cc_pp and index 37 gets r_dt_lam_tron.
						dt_chcai.Rows[0][35]=chuyen.SO_CSO(r_dthu_tt,1);
						dt_chcai.Rows[0][36]=chuyen.SO_CSO(r_tong_cc_pp,1); 
						dt_chcai.Rows[0][37]=chuyen.SO_CSO(r_dt_lam_tron,1);
						// For units 680, 682, 170 and the 530 group, r_dthu_tt becomes r_tong plus
						// its tenth rounded halves to even, so 12345 gives 13579. This then
						// overwrites index 35 and provides the words in index 38.
						if (se.ma_dvi=="680" || se.ma_dvi=="682" || se.ma_dvi=="170" )
						{
							r_dthu_tt=r_tong+Math.Round(r_tong*0.1);
						}
						if (se.ma_dvi=="530" || se.ma_dvi=="531" || se.ma_dvi=="532" || se.ma_dvi=="533" || se.ma_dvi=="534" || se.ma_dvi=="535"  )
						{
							r_dthu_tt=r_tong+Math.Round(r_tong*0.1);
						}
						dt_chcai.Rows[0][35]=chuyen.SO_CSO(r_dthu_tt,1);
						dt_chcai.Rows[0][38]=chuyen.Fs_SO_CHU("VND",r_dthu_tt.ToString(),"đồng");
						dt_chcai.Rows[0][39]=chuyen.SO_CSO(r_cc_pp,1);
						dt_chcai.Rows[0][40]=d_kh.Rows.Count>0 ? d_kh.Rows[0]["lien_he"].ToString() : "";
						// r_cod and r_phi are stored as raw numbers, converted by the string
						// column.
						dt_chcai.Rows[0][41]=r_cod;
						dt_chcai.Rows[0][42]=r_phi;
					}
					catch{}
					try
					{
						dt_chcai.Rows[0][43]=d_kh.Rows.Count>0 ? d_kh.Rows[0]["dchi_lh"].ToString() : "";
						dt_chcai.Rows[0][44]=chuyen.SO_CSO(r_dthu-r_cod,1);
						dt_chcai.Rows[0][45]=chuyen.Fs_SO_CHU("VND",(r_dthu-r_cod).ToString(),"đồng");
						// This is r_ppnl plus one tenth of it, written in words.
						dt_chcai.Rows[0][46]=chuyen.Fs_SO_CHU("VND",(r_ppnl+r_ppnl*0.1).ToString(),"đồng");
					}
					catch{}
                }
				else
				{
					// There is no row-count check here, so a customer without details throws to
					// the outer catch.
					dt_chcai.Rows[0][10]=d_kh.Rows[0]["mst"].ToString();
					dt_chcai.Rows[0][11]=d_kh.Rows[0]["so_dt"].ToString();
					dt_chcai.Rows[0][12]=d_kh.Rows[0]["lien_he"].ToString();
					dt_chcai.Rows[0][13]=chuyen.SO_CSO(r_tong_vat_xl,1);
					dt_chcai.Rows[0][14]=chuyen.SO_CSO(r_tong_dt_xl,1);
					dt_chcai.Rows[0][15]=chuyen.Fs_SO_CHU("VND",r_dthu.ToString(),"đồng");
				}




				dt_chcai.Rows[0][0]=this.ngay_d.Text;
				dt_chcai.Rows[0][1]=this.ngay_c.Text;
				dt_chcai.Rows[0][2]=this.ma_kh.Text;
				try
				{
					// The name and address wording depends on the unit. A missing customer row
					// throws and skips the rest of this block, including the date in column 5.
					if (se.ma_dvi=="740" || se.ma_dvi=="741")
					{
						dt_chcai.Rows[0][3]="Tên khách hàng (Customer's name): "+d_kh.Rows[0]["ten"].ToString();
						dt_chcai.Rows[0][4]="Địa chỉ (Address): "+d_kh.Rows[0]["dchi"].ToString();
						dt_chcai.Rows[0]["mst"]="Mã số thuế /Tax code: "+d_kh.Rows[0]["mst"].ToString();
						dt_chcai.Rows[0]["ngay_d"]="Cước phí từ ngày "+this.ngay_d.Text+" đến ngày " +this.ngay_c.Text;
					}
					else if (se.ma_dvi=="760" || se.ma_dvi=="761")
					{
						dt_chcai.Rows[0][3]="Kính gửi:"+d_kh.Rows[0]["ten"].ToString();
						dt_chcai.Rows[0][4]="Địa chỉ:"+d_kh.Rows[0]["dchi"].ToString();
						dt_chcai.Rows[0]["mst"]="MST:"+d_kh.Rows[0]["mst"].ToString();
					}
					else
					{
						dt_chcai.Rows[0][3]=d_kh.Rows[0]["ten"].ToString();
						dt_chcai.Rows[0][4]=d_kh.Rows[0]["dchi"].ToString();
					}
					// These ngay_d sentences replace the typed from date; for 760/761 the last
					// assignment wins.
					if (se.ma_dvi=="170" || se.ma_dvi=="171")
					{
						dt_chcai.Rows[0]["ngay_d"]="Cước phí từ ngày "+this.ngay_d.Text+" đến ngày " +this.ngay_c.Text;
					}
					if (se.ma_dvi=="180" || se.ma_dvi=="181" || se.ma_dvi=="182")
					{
						dt_chcai.Rows[0]["ngay_d"]="Từ ngày "+this.ngay_d.Text+" đến ngày " +this.ngay_c.Text;
					}
					if (se.ma_dvi=="760" || se.ma_dvi=="761")
					{
						dt_chcai.Rows[0]["ngay_d"]="Bảng kê chi tiết công nợ "+this.ngay_d.Text+ " - " +this.ngay_c.Text;
					}
					dt_chcai.Rows[0][5]=System.DateTime.Now.ToString("dd/MM/yyyy");
				}
				catch{}
				// Unit 320's spelled-out date is set outside the try, so it survives a failed
				// customer read.
				if (se.ma_dvi=="320")
				{
					dt_chcai.Rows[0][5]=" Ngày "+System.DateTime.Now.ToString("dd")+" tháng "+System.DateTime.Now.ToString("MM")+" năm "+System.DateTime.Now.ToString("yyyy");
				}
				try
				{
					// Column 9's ten_tat stays empty when there is no customer row; columns 6 to 8
					// are already written by then.
					dt_chcai.Rows[0][6]=se.ten_dvi;
					dt_chcai.Rows[0][7]=se.dchi_dvi;
					dt_chcai.Rows[0][8]="Từ "+this.ngay_d.Text+" đến "+this.ngay_c.Text;
					dt_chcai.Rows[0][9]=d_kh.Rows[0]["ten_tat"].ToString();
				}
				catch{}

				dt_chcai.AcceptChanges();
				d_taso.Tables.Add(dt_chcai);

				string ten_rpt="cong_no";
				try
				{
					// The template name comes from PBP_KIEU_BC for DT_KH_CT, with "cong_no" as the
					// default. A non-first dr_mau index is then appended, so index 1 gives
					// "cong_no_1".
					DataTable d_kieu=dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
					ten_rpt=d_kieu.Rows[0]["ten_bc"].ToString();
				}
				catch{}
				try
				{
					string s_kieu=this.dr_mau.SelectedIndex.ToString();
					if (s_kieu!="0")
					{
						ten_rpt=ten_rpt+"_"+s_kieu;
					}
				}
				catch
				{
				}
				string ketqua="";
				if (b_kieu=="E")
				{
					try
					{

						float chieu_x_max=0;
						float chieu_y_max=0;
						float chieu_x=0;
						float chieu_h=0;
						try
						{
							// The layout values are parsed from session fields; the first failure
							// leaves that value and the later ones at 0.
							chieu_x_max =float.Parse(se.ten_db);
							chieu_y_max =float.Parse(se.ten_dbo);
							chieu_x =float.Parse(se.ip);
						}
						catch{}

						try
						{
							string duong_dan_logo=se.ten_sv;
							if (ten_rpt== "DT_KH_CT_231_1") duong_dan_logo= "az.png";
							if (ten_rpt== "DT_KH_CT_101_1") duong_dan_logo= "TDT.png";
							// The 530 group gets chieu_h 20. Unit 531 still uses InputExcel, while
							// 530, 533, 534 and 535 use InputExcel_goc.
							if (se.ma_dvi=="530" || se.ma_dvi=="533" || se.ma_dvi=="534" || se.ma_dvi=="535" || se.ma_dvi=="531" ) 
							{
								chieu_h=20;
							}

							if (se.ma_dvi=="530" || se.ma_dvi=="533" || se.ma_dvi=="534" || se.ma_dvi=="535" ) 
								c_excelmau.InputExcel_goc(d_taso,ten_rpt+".xml","output/",ref ketqua,duong_dan_logo,chieu_x_max,chieu_y_max,chieu_x,chieu_h);
							else
								c_excelmau.InputExcel(d_taso,ten_rpt+".xml","output/",ref ketqua,duong_dan_logo,chieu_x_max,chieu_y_max,chieu_x,chieu_h);
							
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message);
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
				}
				else
				{
					// The .rpt report opens in a non-modal window over the same data set.
					BC_KT  frm=new BC_KT(d_taso,ten_rpt+".rpt","");
					frm.Show();
				}
			}
			catch(Exception)
			{
				// Any unhandled error, whatever its cause, ends in this one no-data message.
				MessageBox.Show("Lỗi: Không có số liệu");
			}
		}
		/// <summary>
		/// Builds the partner statement for ma_dtac and the dvu service text. The lines are fetched
		/// before ma_dtac is checked, so an empty code still runs the procedure and then only shows
		/// a prompt.
		/// </summary>
		private void cong_no_dtac(string b_kieu)
		{
			DataSet d_taso= new DataSet();
			DataTable d_table=new System.Data.DataTable();
			DataTable d_table1=new System.Data.DataTable();
			object[] obj_qtri ={chuyen.CNG_SO(this.ngay_d.Text),chuyen.CNG_SO(this.ngay_c.Text),this.ma_dtac.Text,this.dvu.Text};
			string b_ngay="";
			try
			{
				// A failed fetch shows its message and returns before anything is built.
				d_table=dbsql.Fdt_LKE(obj_qtri, "CPN_BC_CONG_NO_CTIET_DTAC_1");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}

			// Lines are numbered from 1, and ngay_ht is turned from yyyyMMdd into dd/MM/yyyy. This
			// loop has no catch, so a short date string raises out of the method.
			for (int j=0; j <d_table.Rows.Count; j++)
			{
				d_table.Rows[j]["stt"] = j + 1;
				b_ngay = d_table.Rows[j]["ngay_ht"].ToString();
				d_table.Rows[j]["ngay_ht"] = b_ngay.Substring(6, 2) + "/" + b_ngay.Substring(4, 2) + "/" + b_ngay.Substring(0, 4);
			}
			d_table1=d_table.Copy();

			d_table1.TableName="BK";
			d_taso.Tables.Add(d_table1);

			if (this.ma_dtac.Text=="")
			{
				MessageBox.Show("Nhập mã đối tác");
			}
			else
			{
				try
				{
                    object[] obj_ch = { this.ma_dtac.Text };
					DataTable d_kh=new DataTable();
					// The partner name and address come from CPN_MA_KH_CTIET and stay empty when
					// no row returns.
					d_kh=dbsql.Fdt_LKE(obj_ch, "CPN_MA_KH_CTIET");
					DataTable dt_chcai=new System.Data.DataTable();
					// The header has seven columns, written below by index 0 to 6.
					dt_chcai.Columns.Add("ngay_d",typeof(string));
					dt_chcai.Columns.Add("ngay_c",typeof(string));
					dt_chcai.Columns.Add("ma_kh",typeof(string));
					dt_chcai.Columns.Add("ten_kh",typeof(string));
					dt_chcai.Columns.Add("dchi",typeof(string));
					dt_chcai.Columns.Add("ngay_bc",typeof(string));
					dt_chcai.Columns.Add("ten_cty",typeof(string));

					dt_chcai.Rows.Add();
					dt_chcai.Rows[0][0]=this.ngay_d.Text;
					dt_chcai.Rows[0][1]=this.ngay_c.Text;
					dt_chcai.Rows[0][2]=this.ma_dtac.Text;
					try
					{
						dt_chcai.Rows[0][3]=d_kh.Rows[0]["ten"].ToString();
						dt_chcai.Rows[0][4]=d_kh.Rows[0]["dchi"].ToString();
					}
					catch{}


					dt_chcai.Rows[0][5]=System.DateTime.Now.ToString("dd/MM/yyyy");
					// The session is read here for the unit name in column 6 and for the export
					// settings.
					Cthuvien.se.se_nsd se=Cthuvien.se.Fse_KTRA();
					dt_chcai.Rows[0][6]=se.ten_dvi;

					dt_chcai.AcceptChanges();
					dt_chcai.TableName="CH";
					d_taso.Tables.Add(dt_chcai);
					string ten_rpt="cong_no_dtac";
					try
					{
						// The template comes from PBP_KIEU_BC for CONG_NO_DTAC, with
						// "cong_no_dtac" as the default, and no template-index suffix is added.
						DataTable d_kieu=dbsql.Fdt_LKE("CONG_NO_DTAC", "PBP_KIEU_BC");
						ten_rpt=d_kieu.Rows[0]["ten_bc"].ToString();
					}
					catch
					{
					}
					string ketqua="";
					if (b_kieu=="E")
					{
						try
						{

							// Only two layout values come from the session, and chieu_x and
							// chieu_h are passed as 0.
							float chieu_x_max=0;
							float chieu_y_max=0;
							try
							{
								chieu_x_max =float.Parse(se.ten_db);
								chieu_y_max =float.Parse(se.ten_dbo);
							}
							catch{}
							c_excelmau.InputExcel(d_taso,ten_rpt+".xml","output/",ref ketqua,se.ten_sv,chieu_x_max,chieu_y_max,0,0);

					
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message);
						}
					}
					else
					{
						// Any b_kieu other than "E" opens the .rpt report in a non-modal window.
						BC_KT  frm=new BC_KT(d_taso,ten_rpt+".rpt","");
						frm.Show();
					}
				}
				catch (Exception ex)
				{
					// Any failure while building the header or report shows its message, and
					// nothing else is shown.
					MessageBox.Show(ex.Message);
				}
			}
		}
	}
}
