/*
 * Field-by-field checks for the shipment entry grid gr_lke, run as the user leaves each cell. Each
 * check reads the active row, validates it against lookup tables held in se (customers, provinces,
 * districts, product types, services) or against stored procedures called through dbsql, and
 * writes derived cells back. Several checks also refill the dr_phong and dr_huyen dropdowns. Most
 * checks advance the cursor with next_cell only when the value passes, so a failed check leaves
 * focus on the bad cell. Much of the behaviour branches on the signed-in user's ma_dvi.
 */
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
			string b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

			// For unit 156 the code is cut at the first dash, so "AB12-Shop" becomes "AB12". The
			// short code is written back to the row and kept in b_ma_kh_spx.
			if (nsd.ma_dvi == "156" && b_ma_kh.IndexOf("-") != -1)
			{
				b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("-"));
				gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
				b_ma_kh_spx = b_ma_kh;
			}

			string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
			string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
			if (nsd.ma_dvi == "631")
			{
				// For unit 631, six-character codes starting with KG or VT pass as they are. Any
				// other code found in the customer table is refused with a message showing that
				// row's mo_ta.
				if (b_ma_kh.Length == 6 && ((b_ma_kh.Substring(0, 2) == "KG" || b_ma_kh.Substring(0, 2) == "VT")))
				{
				}
				else
				{
					int b_vtri = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
					if (b_vtri >= 0)
					{
						MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[b_vtri]["mo_ta"].ToString());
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
						b_so_hieu,
						b_ma_kh
					};
					DataTable b_kq = dbsql.Fdt_LKE(parameter_lke, "CPN_KTRA_BP_KH");
					// CPN_KTRA_BP_KH returning "0" is treated as a duplicate bill only while so_id
					// is empty, so rows that are already saved are not refused. Any exception from
					// the call, including an empty result, is swallowed and the check goes on.
					if (b_kq.Rows[0][0].ToString() == "0" && b_so_id == "")
					{
						MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_ma_kh);
						return;
					}							
				}
				catch
				{
				}
				if (b_so_id_sdbs != "0")
				{
					int b_vtri = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
					if (b_vtri >= 0)
					{
						ten_ctu.Text = se.b_dt_ma_kh.Rows[b_vtri]["ten_tat"].ToString();
					}
				}
			}
			if (nsd.ma_dvi != "520")
			{
				// Outside unit 520 the dr_phong dropdown lists only the rows of b_dt_phong_kh that
				// belong to this customer.
				DataTable b_dt_phong = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_ma_kh);
				bang.P_BO_COT(ref b_dt_phong, "ma_kh");
				this.dr_phong.DataSource = b_dt_phong;
				this.dr_phong.DisplayMember = "ma";
				this.dr_phong.ValueMember = "ten";
			}
			else
			{
				if (se.b_dt_ma_kh.Rows.Count < 1)
				{
					// The shared customer table is loaded lazily from CPN_MA_KH_DS the first time
					// it is found empty.
					se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
				}
				// Working on a copy keeps the shared se.b_dt_ma_kh intact while P_BO_HANG and
				// P_BO_COT change the table by ref.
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
			// If the customer code is not found, b_dt_kh has no rows, and each Rows[0] access
			// below throws into its own catch.
			DataTable b_dt_kh = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma_kh);
			string b_ktra_vat = lenh.FHOI_THAMSO("ktra_vat", b_ma_kh);
			if (b_ktra_vat == "C")
			{
				this.chk_vat.Checked = true;
			}
			else
			{
				this.chk_vat.Checked = false;
			}
			try
			{
				// A non-blank giaonhan value on the customer fills ng_nhan; a blank one leaves the
				// cell unchanged.
				if (b_dt_kh.Rows[0]["giaonhan"].ToString().Trim() != "")
				{
					gr.ActiveRow.Cells["ng_nhan"].Value = b_dt_kh.Rows[0]["giaonhan"].ToString();
				}
			}
			catch
			{
			}
			try
			{
				// The cursor advances only when the customer row exists. Otherwise, for unit 210,
				// focus jumps to the tinh cell in edit mode.
				this.ten_huyen.Text = b_dt_kh.Rows[0]["ten"].ToString();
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
			string b_pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
			// Any payment mode other than C, T, P or N is reset to C. The N branch below still
			// tests the value read before this reset.
			if (!(b_pt_tt == "C") && !(b_pt_tt == "T") && !(b_pt_tt == "P") && !(b_pt_tt == "N"))
			{
				gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
			}
			// For mode N, the first pass prepends "Thu <tien_hd>;" to the note. Once the note
			// contains it, a later pass replaces the whole note with tien_hd plus cuoc_cod.
			// Example: tien_hd 100000 and cuoc_cod 20000 give "Thu 100000;" first, then "Thu
			// 120000;" (both passed through CH_CSO for formatting).
			if (b_pt_tt == "N")
			{
				string b_ghi_chu = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
				if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu))
				{
					if (!(nsd.ma_dvi == "150"))
					{
						gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
					}
				}
				else
				{
					double b_tien = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
					b_ghi_chu = "Thu " + chuyen.CH_CSO(b_tien.ToString(), -1) + ";";
					if (!(nsd.ma_dvi == "150") && !(nsd.ma_dvi == "550"))
					{
						gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu;
					}
				}
			}
			next_cell(gr, this.b_so_cot);
		}

		private void ktra_kluong(UltraGrid gr, string b_cot)
		{
			se.se_nsd nsd = se.Fse_KTRA();
			string b_kl = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
			// A blank or zero converted weight defaults to the actual weight in kluong.
			if (b_kl == "" || b_kl == "0")
			{
				gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
			}
			// Rows with status Treo skip the partner and freight checks.
			if (this.trang_thai.Text == "Treo")
			{
				this.next_cell(gr, this.b_so_cot);
				return;
			}
			if (this.chk_dtac.Checked)
			{
				try
				{
					// If SelectedValue is null, ToString throws. The catch then lets the row pass
					// only when FQL_KTRA("khai_thac") returns "C".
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
					// The main freight is recalculated before the advance decision. For most units
					// the cursor moves on only when cuoc_chinh comes out above zero, so a zero
					// charge keeps focus on the weight.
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
				// Errors from the freight calculation are shown to the user instead of
				// propagating.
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
			// When tn_qt is visible, its TN/QT choice picks domestic or international validation.
			// When it is hidden, the currency decides: VND means domestic.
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

			string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			DataTable b_dt = new DataTable();

			// With b_nhap_dchi_moi set to "1", the commune list b_dt_xa_all is used and the row is
			// flagged dchi_moi = "1". Otherwise a copy of the district table is used and the flag
			// is "0".
			if (b_nhap_dchi_moi == "1")
			{
				b_dt = b_dt_xa_all;
				gr_lke.ActiveRow.Cells["dchi_moi"].Value = "1";
			}
			else
			{
				b_dt = se.b_dt_huyen.Copy();
				gr_lke.ActiveRow.Cells["dchi_moi"].Value = "0";
			}


			DataTable b_dt_loc = bang.Fdt_LOC(b_dt, "ma_tinh", b_tinh);
			// Each column removal is wrapped separately, because a source table may lack ma_tinh
			// or ma_bc. A missing column must not stop the dropdown from being bound.
			try
			{
				bang.P_BO_COT(ref b_dt_loc, "ma_tinh");
			}
			catch
			{
			}
			try
			{
				bang.P_BO_COT(ref b_dt_loc, "ma_bc");
			}
			catch
			{
			}
			this.dr_huyen.DataSource = b_dt_loc;
			this.dr_huyen.DisplayMember = "ten";
			this.dr_huyen.ValueMember = "ten";
		}

		private void ktra_huyen()
		{
			string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			DataTable b_dt = new DataTable();
			if (b_nhap_dchi_moi == "1")
			{
				b_dt = b_dt_xa_all;
			}
			else
			{
				b_dt = se.b_dt_huyen.Copy();
			}


			DataTable b_dt_loc = bang.Fdt_LOC(b_dt, "ma_tinh", b_tinh);
			string b_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
			int b_vtri = bang.Fi_TIM_ROW(b_dt_loc, "ten", b_huyen);
			// An unknown name blocks only domestic rows, with a commune or district message
			// depending on the address mode. International rows simply advance.
			if (b_vtri < 0)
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
							b_huyen,
							b_tinh
						};
						// In new-address mode, CPN_GET_HUYEN maps the commune name and province to
						// a district code, stored as "0" when blank, and to the old province and
						// district kept in tinh_cu and huyen_cu.
						DataTable b_kq = dbsql.Fdt_LKE(parameter_lke, "CPN_GET_HUYEN");
						if (b_kq.Rows.Count > 0)
						{
							if (b_kq.Rows[0]["huyen"].ToString() == "")
							{
								gr_lke.ActiveRow.Cells["huyen"].Value = "0";
							}
							else
							{
								gr_lke.ActiveRow.Cells["huyen"].Value = b_kq.Rows[0]["huyen"].ToString();
							}
							gr_lke.ActiveRow.Cells["tinh_cu"].Value = b_kq.Rows[0]["ma_tinh"].ToString();
							gr_lke.ActiveRow.Cells["huyen_cu"].Value = b_kq.Rows[0]["ten_huyen"].ToString();						
						}
					}
					else
					{
						// In old-address mode the district code comes straight from the matched
						// row, and the old-address cells are cleared.
						string b_ma_huyen = b_dt_loc.Rows[b_vtri]["huyen"].ToString();
						if (b_ma_huyen == "")
						{
							b_ma_huyen = "0";
						}
						gr_lke.ActiveRow.Cells["huyen"].Value = b_ma_huyen;
						gr_lke.ActiveRow.Cells["tinh_cu"].Value = "";
						gr_lke.ActiveRow.Cells["huyen_cu"].Value = "";
					}
				}
				catch
				{
				}
				// The cursor advances even if the lookup above failed silently.
				next_cell(gr_lke, this.b_so_cot);
			}
		}

		/// <summary>
		/// Applies the same name-in-province test as ktra_huyen, for the current address mode,
		/// without touching the grid. It returns the strings "true" or "false" rather than a bool.
		/// </summary>
		private string ktra_huyen_tinh(string b_tinh, string b_huyen)
		{
			DataTable b_dt = new DataTable();
			if (b_nhap_dchi_moi == "1")
			{
				b_dt = b_dt_xa_all;
			}
			else
			{
				b_dt = se.b_dt_huyen.Copy();
			}

			DataTable b_dt_loc = bang.Fdt_LOC(b_dt, "ma_tinh", b_tinh);
			int b_vtri = bang.Fi_TIM_ROW(b_dt_loc, "ten", b_huyen);
			if (b_vtri < 0)
			{
				return "false";
			}

			return "true";
		}

		/// <summary>
		/// Rebinds dr_huyen to the current province's list using the same source table choice as
		/// ktra_tinh. Unlike ktra_tinh, it does not guard the column removal.
		/// </summary>
		private void huyen_lke()
		{
			string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			DataTable b_dt = new DataTable();
			if (b_nhap_dchi_moi == "1")
			{
				b_dt = b_dt_xa_all;
			}
			else
			{
				b_dt = se.b_dt_huyen.Copy();
			}

			DataTable b_dt_loc = bang.Fdt_LOC(b_dt, "ma_tinh", b_tinh);
			bang.P_BO_COT(ref b_dt_loc, "ma_tinh");
			this.dr_huyen.DataSource = b_dt_loc;
			this.dr_huyen.DisplayMember = "ten";
			this.dr_huyen.ValueMember = "ten";
		}

		private void P_KTRA_TN(UltraGrid gr, string b_cot)
		{
			string b_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			// The typed province is matched in upper case against ma_tinh. The matched row's ma is
			// stored in the ma_tinh cell.
			int b_vtri = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_tinh.ToUpper());
			if (b_vtri >= 0)
			{
				b_tinh = se.b_dt_tinh.Rows[b_vtri]["ma"].ToString();
				gr.ActiveRow.Cells["ma_tinh"].Value = b_tinh;
				this.ten_huyen.Text = se.b_dt_tinh.Rows[b_vtri]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
				// The cursor advances only when b_enter is set. On a miss, focus goes back to
				// tinh.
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
			int b_tim_thay = 0;
			string b_ma_nuoc = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
			se.se_nsd nsd = se.Fse_KTRA();
			if (nsd.ma_dvi == "156")
			{
				if (b_ma_nuoc.IndexOf("-") != -1)
				{
					b_ma_nuoc = b_ma_nuoc.Substring(0, b_ma_nuoc.IndexOf("-"));
					this.gr_lke.ActiveRow.Cells["tinh"].Value = b_ma_nuoc;
					this.b_ma_nuoc_spx = b_ma_nuoc;
				}
			}
			try
			{
				// A row selected in dr_den overrides the typed country code. When nothing is
				// selected, the exception is ignored and the typed code is kept.
				b_ma_nuoc = this.dr_den.SelectedRow.Cells["ma"].Text;
			}
			catch
			{
			}
			for (int i = 0; i < this.dr_tinh.Rows.Count; i++)
			{
				// Codes in dr_tinh are matched as a prefix followed by a dash, so "AB" matches
				// "AB-..." but not "ABC-...". Only the first matching row is used.
				if (this.dr_tinh.Rows[i].Cells["ma"].Value.ToString().Contains(b_ma_nuoc + "-"))
				{
					this.next_cell(gr, this.b_so_cot);
					this.ten_huyen.Text = this.dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
					b_tim_thay = 1;
					break;
				}
			}
			if (b_tim_thay == 0)
			{
				MessageBox.Show("Lỗi: mã nước không hợp lệ");
			}
			else
			{
				// The code that matched, possibly taken from dr_den, replaces the cell text.
				gr.ActiveRow.Cells[b_cot].Value = b_ma_nuoc;
			}
		}

		private void ktra_lbp(UltraGrid gr, string b_cot)
		{
			try
			{
				this.ten_huyen.Text = "";
				// The product list is built only once and cached. b_sp holds the display text.
				// b_ma_sp holds the codes, wrapped in commas: codes A and B appended to an empty
				// b_ma_sp give ",A,B,".
				if (this.b_sp == "")
				{
					DataTable b_dt_sp = se.b_dt_sp.Copy();
					this.ten_huyen.Text = "";
					for (int i = 0; i < b_dt_sp.Rows.Count; i++)
					{
						this.ten_huyen.Text = this.ten_huyen.Text + b_dt_sp.Rows[i]["ma"].ToString() + "-" + b_dt_sp.Rows[i]["ten"].ToString() + "; ";
						this.b_ma_sp = this.b_ma_sp + "," + b_dt_sp.Rows[i]["ma"].ToString();
					}
					this.b_sp = this.ten_huyen.Text;
					this.b_ma_sp += ",";
				}
				else
				{
					this.ten_huyen.Text = this.b_sp;
				}
				se.se_nsd nsd = se.Fse_KTRA();
				// For units 610, 611 and 590 the customer name is shown in front of the product
				// list.
				if (nsd.ma_dvi == "610" || nsd.ma_dvi == "611" || nsd.ma_dvi == "590")
				{
					string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
					int b_vtri = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
					if (b_vtri >= 0)
					{
						this.ten_huyen.Text = se.b_dt_ma_kh.Rows[b_vtri]["ten"].ToString() + " : " + this.ten_huyen.Text;
					}
				}
			}
			catch
			{
				MessageBox.Show("Lỗi:Sai mã bưu phẩm");
			}
		}

		/// <summary>
		/// Shows the same cached product list as ktra_lbp, then advances the cursor.
		/// </summary>
		private void ktra_bill_dtac(UltraGrid gr, string b_cot)
		{
			try
			{
				this.ten_huyen.Text = "";
				if (this.b_sp == "")
				{
					DataTable b_dt_sp = se.b_dt_sp.Copy();
					this.ten_huyen.Text = "";
					for (int i = 0; i < b_dt_sp.Rows.Count; i++)
					{
						this.ten_huyen.Text = this.ten_huyen.Text + b_dt_sp.Rows[i]["ma"].ToString() + "-" + b_dt_sp.Rows[i]["ten"].ToString() + "; ";
						this.b_ma_sp = this.b_ma_sp + "," + b_dt_sp.Rows[i]["ma"].ToString();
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
				string b_loai_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
				if (!(b_loai_bp == ""))
				{
					// The comma-wrapped lookup makes a code match only in full, so "1" does not
					// match inside ",12,".
					if (!this.b_ma_sp.Contains("," + b_loai_bp + ","))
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
				string b_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
				se.se_nsd nsd = se.Fse_KTRA();
				// Unit 570 refuses any entry containing the sequence "01,13".
				if (nsd.ma_dvi == "570" && b_dv.ToString().Contains("01,13"))
				{
					MessageBox.Show("Lỗi: dịch vụ " + b_dv);
					return;
				}
				string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
				// Services are entered as a comma-separated list. Each code must appear in
				// b_ma_dv, be listed for this bill in se.dv_gt, or be COD. The first code that
				// fails stops the check.
				string[] b_ds_dv = Regex.Split(b_dv, ",");
				DataTable b_dt_dvgt = new DataTable();
				if (b_dv.Trim() != "")
				{
					try
					{
						b_dt_dvgt = bang.Fdt_LOC(se.dv_gt, "so_hieu", b_so_hieu);
					}
					catch
					{
					}
					for (int i = 0; i < b_ds_dv.Length; i++)
					{
						if (b_ds_dv[i].Trim() != "" && !this.b_ma_dv.Contains(string.Format(",{0},", b_ds_dv[i])) && bang.Fi_TIM_ROW(b_dt_dvgt, "ma", b_ds_dv[i]) < 0 && !(b_ds_dv[i] == "COD"))
						{
							MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", b_ds_dv[i]));
							return;
						}
					}
					// Supplementary charges are recalculated only when at least one service was
					// entered.
					this.cuoc_bs1();
				}
				se.se_nsd nsd2 = se.Fse_KTRA();
				if (nsd2.ma_dvi == "520")
				{
					// For unit 520, the name of each recognised service is appended to the note
					// after a comma.
					string b_ghi_chu = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
					DataTable b_dt_dv = se.b_dt_dv.Copy();
					for (int j = 0; j < b_ds_dv.Length; j++)
					{
						int b_vtri = bang.Fi_TIM_ROW(b_dt_dv, "ma", b_ds_dv[j].ToString());
						if (b_vtri >= 0)
						{
							b_ghi_chu = b_ghi_chu + "," + b_dt_dv.Rows[b_vtri]["ten"].ToString();
						}
					}
					gr.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu;
				}
				// The cursor moves on only while b_loi_dv is empty.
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
