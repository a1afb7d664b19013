using Cthuvien;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ad_dc_moi : giao_dich
	{
		private void ktra_kh(UltraGrid gr, string b_cot)
		{
			se.se_nsd nsd = se.Fse_KTRA();
			string text = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

			if (nsd.ma_dvi == "156" && text.IndexOf("-") != -1)
			{
				text = text.Substring(0, text.IndexOf("-"));
				gr_lke.ActiveRow.Cells["ma_kh"].Value = text;
				b_ma_kh_spx = text;
			}

			string num = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
			string text2 = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
			if (nsd.ma_dvi == "631")
			{
				if (text.Length == 6 && ((text.Substring(0, 2) == "KG" || text.Substring(0, 2) == "VT")))
				{
				}
				else
				{
					int num2 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", text);
					if (num2 >= 0)
					{
						MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[num2]["mo_ta"].ToString());
						return;
					}
				}
			}
			if (nsd.ma_dvi == "520")
			{
				try
				{
					object[] parameter_lke = new object[]
					{
						num,
						text
					};
					DataTable dataTable = dbsql.Fdt_LKE(parameter_lke, "CPN_KTRA_BP_KH");
					if (dataTable.Rows[0][0].ToString() == "0" && text2 == "")
					{
						MessageBox.Show("Lỗi: Trùng bill khách hàng " + text);
						return;
					}							
				}
				catch
				{
				}
				if (b_so_id_sdbs != "0")
				{
					int num2 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", text);
					if (num2 >= 0)
					{
						ten_ctu.Text = se.b_dt_ma_kh.Rows[num2]["ten_tat"].ToString();
					}
				}
			}
			if (nsd.ma_dvi != "520")
			{
				DataTable dataTable = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", text);
				bang.P_BO_COT(ref dataTable, "ma_kh");
				this.dr_phong.DataSource = dataTable;
				this.dr_phong.DisplayMember = "ma";
				this.dr_phong.ValueMember = "ten";
			}
			else
			{
				if (se.b_dt_ma_kh.Rows.Count < 1)
				{
					se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
				}
				DataTable dt = se.b_dt_ma_kh.Copy();
				bang.P_BO_HANG(ref dt, "loai", "1");


				bang.P_BO_COT(ref dt, new string[]
				{
					"ma_dvi",
					"dchi",
					"mst",
					"so_dt",
					"cmt",
					"ma_nh",
					"tk_nh",
					"ck",
					"ma_ct",
					"hoahong",
					"ten_npt",
					"bang_cuoc",
					"mabc",
					"giaonhan",
					"loai",
					"nnhan_hcm",
					"dchi_hcm",
					"dthoai_hcm",
					"nnhan_dng",
					"dchi_dng",
					"dthoai_dng",
					"lien_he",
					"kvuc",
					"ten_e",
					"ten_tat",
					"cong_no"
				});
				bang.P_DOI_VTRI(ref dt, "ma", "ten");
				this.dr_phong.DataSource = dt;
				this.dr_phong.DisplayMember = "ma";
				this.dr_phong.ValueMember = "ten";
			}
			DataTable dataTable2 = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", text);
			string text3 = lenh.FHOI_THAMSO("ktra_vat", text);
			if (text3 == "C")
			{
				this.chk_vat.Checked = true;
			}
			else
			{
				this.chk_vat.Checked = false;
			}
			try
			{
				if (dataTable2.Rows[0]["giaonhan"].ToString().Trim() != "")
				{
					gr.ActiveRow.Cells["ng_nhan"].Value = dataTable2.Rows[0]["giaonhan"].ToString();
				}
			}
			catch
			{
			}
			try
			{
				this.ten_huyen.Text = dataTable2.Rows[0]["ten"].ToString();
				next_cell(gr, this.b_so_cot);
			}
			catch (Exception)
			{
				if (nsd.ma_dvi == "210")
				{
					gr_lke.ActiveRow.Cells["tinh"].Activate();
					gr_lke.PerformAction(UltraGridAction.EnterEditMode);
				}
			}
		}

		private void ktra_ttoan(UltraGrid gr, string b_cot)
		{
			se.se_nsd nsd = se.Fse_KTRA();
			string text = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
			if (!(text == "C") && !(text == "T") && !(text == "P"))
			{
				gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
			}
			if (text == "N")
			{
				string text3 = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
				if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(text3))
				{
					if (!(nsd.ma_dvi == "150"))
					{
						gr_lke.ActiveRow.Cells["ghi_chu"].Value = text3 + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
					}
				}
				else
				{
					double num = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
					text3 = "Thu " + chuyen.CH_CSO(num.ToString(), -1) + ";";
					if (!(nsd.ma_dvi == "150") && !(nsd.ma_dvi == "550"))
					{
						gr_lke.ActiveRow.Cells["ghi_chu"].Value = text3;
					}
				}
			}
			next_cell(gr, this.b_so_cot);
		}

		private void ktra_kluong(UltraGrid gr, string b_cot)
		{
			se.se_nsd nsd = se.Fse_KTRA();
			string text = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
			if (text == "" || text == "0")
			{
				gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
			}
			if (this.trang_thai.Text == "Treo")
			{
				this.next_cell(gr, this.b_so_cot);
				return;
			}
			if (this.chk_dtac.Checked)
			{
				try
				{
					if (this.ma_bcuoc.SelectedValue.ToString() == "")
					{
						MessageBox.Show("Lỗi: Chọn đối tác");
						return;
					}
				}
				catch
				{
					if (lenh.FQL_KTRA("khai_thac") != "C")
					{
						MessageBox.Show("Lỗi: chưa chọn tuyến phát");
						return;
					}
				}
			}
			try
			{
				if (this.trang_thai.Text == "Treo")
				{
					this.next_cell(gr, this.b_so_cot);
				}
				else if (nsd.ma_dvi != "631")
				{
					this.cuoc_chinh1();
					string ma_kh_dong = gr_lke.ActiveRow.Cells["ma_kh"].Text;
					if (nsd.ma_dvi == "250" && (ma_kh_dong == "TTHY" || ma_kh_dong == "TTCM" || ma_kh_dong == "TTHCM" || ma_kh_dong == "TTBG" || ma_kh_dong == "TTBN"))
					{
						this.next_cell(gr, this.b_so_cot);
					}
					else if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "150" || nsd.ma_dvi == "540" || nsd.ma_dvi == "330" || nsd.ma_dvi == "310" || nsd.ma_dvi == "631" || nsd.ma_dvi == "160")
					{
						this.next_cell(gr, this.b_so_cot);
					}
					else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0.0)
					{
						this.next_cell(gr, this.b_so_cot);
					}
				}
				else
				{
					this.next_cell(gr, this.b_so_cot);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("lỗi: khối lượng " + ex.Message);
			}
		}

		private void ktra_tinh(UltraGrid gr, string b_cot)
		{
			if (this.ma_nt.Text == "")
			{
				this.ma_nt.Text = "VND";
			}
			se.Fse_KTRA();
			if (this.tn_qt.Visible)
			{
				if (this.tn_qt.Text == "TN")
				{
					this.P_KTRA_TN(gr, b_cot);
				}
				else
				{
					this.P_KTRA_QT(gr, b_cot);
				}
			}
			else if (ma_nt.Text == "VND")
			{
				P_KTRA_TN(gr, b_cot);
			}
			else
			{
				P_KTRA_QT(gr, b_cot);
			}

			string val = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			DataTable dataTable = new DataTable();

			if (b_nhap_dchi_moi == "1")
			{
				dataTable = b_dt_xa_all;
				gr_lke.ActiveRow.Cells["dchi_moi"].Value = "1";
			}
			else
			{
				dataTable = se.b_dt_huyen.Copy();
				gr_lke.ActiveRow.Cells["dchi_moi"].Value = "0";
			}


			DataTable dataTable2 = bang.Fdt_LOC(dataTable, "ma_tinh", val);
			try
			{
				bang.P_BO_COT(ref dataTable2, "ma_tinh");
			}
			catch
			{
			}
			try
			{
				bang.P_BO_COT(ref dataTable2, "ma_bc");
			}
			catch
			{
			}
			this.dr_huyen.DataSource = dataTable2;
			this.dr_huyen.DisplayMember = "ten";
			this.dr_huyen.ValueMember = "ten";
		}

		private void ktra_huyen()
		{
			string val = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			DataTable dataTable = new DataTable();
			if (b_nhap_dchi_moi == "1")
			{
				dataTable = b_dt_xa_all;
			}
			else
			{
				dataTable = se.b_dt_huyen.Copy();
			}


			DataTable dataTable2 = bang.Fdt_LOC(dataTable, "ma_tinh", val);
			string val2 = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
			int num = bang.Fi_TIM_ROW(dataTable2, "ten", val2);
			if (num < 0)
			{
				if (this.tn_qt.Text == "TN")
				{
					if (b_nhap_dchi_moi == "1")
					{
						MessageBox.Show("loi:Sai xã :loi");
					}
					else
					{
						MessageBox.Show("loi:Sai huyện :loi");
					}
				}
				else
				{
					this.next_cell(gr_lke, this.b_so_cot);
				}
			}
			else
			{
				try
				{
					if (b_nhap_dchi_moi == "1")
					{
						object[] parameter_lke = new object[]
						{
							val2,
							val
						};
						DataTable dataTable3 = dbsql.Fdt_LKE(parameter_lke, "CPN_GET_HUYEN");
						if (dataTable3.Rows.Count > 0)
						{
							if (dataTable3.Rows[0]["huyen"].ToString() == "")
							{
								gr_lke.ActiveRow.Cells["huyen"].Value = "0";
							}
							else
							{
								gr_lke.ActiveRow.Cells["huyen"].Value = dataTable3.Rows[0]["huyen"].ToString();
							}
							gr_lke.ActiveRow.Cells["tinh_cu"].Value = dataTable3.Rows[0]["ma_tinh"].ToString();
							gr_lke.ActiveRow.Cells["huyen_cu"].Value = dataTable3.Rows[0]["ten_huyen"].ToString();						
						}
					}
					else
					{
						string text = dataTable2.Rows[num]["huyen"].ToString();
						if (text == "")
						{
							text = "0";
						}
						gr_lke.ActiveRow.Cells["huyen"].Value = text;
						gr_lke.ActiveRow.Cells["tinh_cu"].Value = "";
						gr_lke.ActiveRow.Cells["huyen_cu"].Value = "";
					}
				}
				catch
				{
				}
				next_cell(gr_lke, this.b_so_cot);
			}
		}

		private string ktra_huyen_tinh(string b_tinh, string b_huyen)
		{
			DataTable dataTable = new DataTable();
			if (b_nhap_dchi_moi == "1")
			{
				dataTable = b_dt_xa_all;
			}
			else
			{
				dataTable = se.b_dt_huyen.Copy();
			}

			DataTable dataTable2 = bang.Fdt_LOC(dataTable, "ma_tinh", b_tinh);
			int num = bang.Fi_TIM_ROW(dataTable2, "ten", b_huyen);
			if (num < 0)
			{
				return "false";
			}

			return "true";
		}

		private void huyen_lke()
		{
			string val = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			DataTable dataTable = new DataTable();
			if (b_nhap_dchi_moi == "1")
			{
				dataTable = b_dt_xa_all;
			}
			else
			{
				dataTable = se.b_dt_huyen.Copy();
			}

			DataTable dataTable2 = bang.Fdt_LOC(dataTable, "ma_tinh", val);
			bang.P_BO_COT(ref dataTable2, "ma_tinh");
			this.dr_huyen.DataSource = dataTable2;
			this.dr_huyen.DisplayMember = "ten";
			this.dr_huyen.ValueMember = "ten";
		}

		private void P_KTRA_TN(UltraGrid gr, string b_cot)
		{
			string text = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			int num = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", text.ToUpper());
			if (num >= 0)
			{
				text = se.b_dt_tinh.Rows[num]["ma"].ToString();
				gr.ActiveRow.Cells["ma_tinh"].Value = text;
				this.ten_huyen.Text = se.b_dt_tinh.Rows[num]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
				if (this.b_enter)
				{
					this.next_cell(gr, this.b_so_cot);
					return;
				}
			}
			else
			{
				MessageBox.Show("Tỉnh chưa khai báo");				
				gr_lke.ActiveRow.Cells["tinh"].Activate();
			}
		}

		private void P_KTRA_QT(UltraGrid gr, string b_cot)
		{
			int num = 0;
			string text = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
			se.se_nsd nsd = se.Fse_KTRA();
			if (nsd.ma_dvi == "156")
			{
				if (text.IndexOf("-") != -1)
				{
					text = text.Substring(0, text.IndexOf("-"));
					this.gr_lke.ActiveRow.Cells["tinh"].Value = text;
					this.b_ma_nuoc_spx = text;
				}
			}
			try
			{
				text = this.dr_den.SelectedRow.Cells["ma"].Text;
			}
			catch
			{
			}
			for (int i = 0; i < this.dr_tinh.Rows.Count; i++)
			{
				if (this.dr_tinh.Rows[i].Cells["ma"].Value.ToString().Contains(text + "-"))
				{
					this.next_cell(gr, this.b_so_cot);
					this.ten_huyen.Text = this.dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
					num = 1;
					break;
				}
			}
			if (num == 0)
			{
				MessageBox.Show("Lỗi: mã nước không hợp lệ");
			}
			else
			{
				gr.ActiveRow.Cells[b_cot].Value = text;
			}
		}

		private void ktra_lbp(UltraGrid gr, string b_cot)
		{
			try
			{
				this.ten_huyen.Text = "";
				if (this.b_sp == "")
				{
					DataTable dataTable = se.b_dt_sp.Copy();
					this.ten_huyen.Text = "";
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						Infragistics.Win.Misc.UltraLabel nhan = this.ten_huyen;
						nhan.Text = nhan.Text + dataTable.Rows[i]["ma"].ToString() + "-" + dataTable.Rows[i]["ten"].ToString() + "; ";
						this.b_ma_sp = this.b_ma_sp + "," + dataTable.Rows[i]["ma"].ToString();
					}
					this.b_sp = this.ten_huyen.Text;
					this.b_ma_sp += ",";
				}
				else
				{
					this.ten_huyen.Text = this.b_sp;
				}
				se.se_nsd nsd = se.Fse_KTRA();
				if (nsd.ma_dvi == "610" || nsd.ma_dvi == "611" || nsd.ma_dvi == "590")
				{
					string val = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
					int num = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", val);
					if (num >= 0)
					{
						this.ten_huyen.Text = se.b_dt_ma_kh.Rows[num]["ten"].ToString() + " : " + this.ten_huyen.Text;
					}
				}
			}
			catch
			{
				MessageBox.Show("Lỗi:Sai mã bưu phẩm");
			}
		}

		private void ktra_bill_dtac(UltraGrid gr, string b_cot)
		{
			try
			{
				this.ten_huyen.Text = "";
				if (this.b_sp == "")
				{
					DataTable dataTable = se.b_dt_sp.Copy();
					this.ten_huyen.Text = "";
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						Infragistics.Win.Misc.UltraLabel nhan = this.ten_huyen;
						nhan.Text = nhan.Text + dataTable.Rows[i]["ma"].ToString() + "-" + dataTable.Rows[i]["ten"].ToString() + "; ";
						this.b_ma_sp = this.b_ma_sp + "," + dataTable.Rows[i]["ma"].ToString();
					}
					this.b_sp = this.ten_huyen.Text;
					this.b_ma_sp += ",";
				}
				else
				{
					this.ten_huyen.Text = this.b_sp;
				}
				this.next_cell(gr, this.b_so_cot);
			}
			catch
			{
				MessageBox.Show("Lỗi:Sai mã bưu phẩm");
			}
		}

		private void ktra_loai_bp(UltraGrid gr, string b_cot)
		{
			try
			{
				string text = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
				if (!(text == ""))
				{
					if (!this.b_ma_sp.Contains("," + text + ","))
					{
						MessageBox.Show("lỗi: loại bưu phẩm");
						return;
					}
					this.next_cell(gr, this.b_so_cot);
				}
			}
			catch
			{
				MessageBox.Show("Lỗi: Loại bưu phẩm");
			}
		}

		private void ktra_dv(UltraGrid gr, string b_cot)
		{
			try
			{
				string text = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
				se.se_nsd nsd = se.Fse_KTRA();
				if (nsd.ma_dvi == "570" && text.ToString().Contains("01,13"))
				{
					MessageBox.Show("Lỗi: dịch vụ " + text);
					return;
				}
				string num = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
				string[] array = Regex.Split(text, ",");
				DataTable dataTable = new DataTable();
				if (text.Trim() != "")
				{
					try
					{
						dataTable = bang.Fdt_LOC(se.dv_gt, "so_hieu", num);
					}
					catch
					{
					}
					for (int i = 0; i < array.Length; i++)
					{
						if (array[i].Trim() != "" && !this.b_ma_dv.Contains(string.Format(",{0},", array[i])) && bang.Fi_TIM_ROW(dataTable, "ma", array[i]) < 0 && !(array[i] == "COD"))
						{
							MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", array[i]));
							return;
						}
					}
					this.cuoc_bs1();
				}
				se.se_nsd nsd2 = se.Fse_KTRA();
				if (nsd2.ma_dvi == "520")
				{
					string text3 = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
					DataTable dataTable3 = se.b_dt_dv.Copy();
					for (int j = 0; j < array.Length; j++)
					{
						int num2 = bang.Fi_TIM_ROW(dataTable3, "ma", array[j].ToString());
						if (num2 >= 0)
						{
							text3 = text3 + "," + dataTable3.Rows[num2]["ten"].ToString();
						}
					}
					gr.ActiveRow.Cells["ghi_chu"].Value = text3;
				}
				if (this.b_loi_dv == "")
				{
					this.next_cell(this.gr_lke, this.b_so_cot);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
			}
		}
	}
}
