/*
 * Sets up the report viewer form when it first loads. It rescales the form and its grids to the
 * primary screen and stretches the form to nearly fill that screen. It then decides which filter
 * controls, buttons and labels are visible, using three sources in sequence: the m_ fields the
 * caller fills before showing the form, the report key in m_ten_bao_cao, and the unit code read
 * from se.Fse_KTRA(). Later assignments overwrite earlier ones, so the order of the blocks
 * matters. Finally it binds the lookup lists, defaults the date range and, for some units, builds
 * a checked list of branches in ds_cn.
 */
namespace QuameFen.Forms
{
	using System;
	using Cthuvien;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.OracleClient;
	using Infragistics.Win.UltraWinGrid;
	using Excel = Microsoft.Office.Interop.Excel;

    public partial class xem_bao_cao : fnhap
    {
		/// <summary>
		/// Runs once per Load, and every m_ field it reads must already be assigned, because a
		/// later change to those fields is not copied into the controls.
		/// </summary>
		private void xem_bao_cao_Load(object sender, System.EventArgs e)
        {
			int hscreen = Screen.PrimaryScreen.Bounds.Height;
			int hform = Height;

			#region Xu ly thiet lap voi man hinh thay doi

			// Screens narrower than 1366 pixels get a fixed base size and at most a shrink of
			// gr_xem. Screens 1366 pixels or wider get a horizontal Scale of the whole form, its
			// fonts and its grid columns.
			if (Screen.PrimaryScreen.Bounds.Width < 1366)
			{
				float form_w = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1351")) / float.Parse("1366") / float.Parse("1364");
				float form_h = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * (float.Parse("8")) / float.Parse("10") / float.Parse("595");

				form.P_KTHUOC(this, 1364, 603);

				if (gr_xem.Width > Screen.PrimaryScreen.Bounds.Width - 5)
				{
					// This factor brings gr_xem to 1142/1280 of the screen width whatever its
					// earlier width. On a 1024-pixel screen it is 1142/1280*1024/gr_xem.Width, so
					// the grid ends up about 913 pixels wide. Parsing "1280.000" with
					// InvariantCulture keeps the dot from being read as a group separator under
					// cultures that use it that way.
					form_w = float.Parse("1142") / float.Parse("1280.000", System.Globalization.CultureInfo.InvariantCulture) * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_xem.Width.ToString());

					gr_xem.Width = int.Parse(Math.Floor((double)gr_xem.Width * form_w).ToString());
				}
			}
			else
			{
				// The width factor is screen width * 1351/1366/1364. At 1366 pixels it is
				// 1351/1364, about 0.990. At 1920 pixels it is about 1.392, so a 1364-wide layout
				// grows to roughly 1899 pixels.
				float form_w = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
				float form_h = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
				SizeF size1 = new SizeF(form_w, 1);

				Scale(size1);
				foreach (Control ctl in this.Controls)
				{
					// Each top-level control's font is rebuilt in Times New Roman at its point
					// size times form_w, so 9 points become about 12.5 at 1920 pixels. Controls
					// nested inside containers are not visited by this loop.
					ctl.Font = new Font("Times New Roman", ctl.Font.SizeInPoints * form_w);
					if (ctl is GR_lke)
					{
						// Only the columns of band 0 are multiplied by form_w and floored, so a
						// 100-pixel column becomes 139 at 1920 pixels. Columns in other bands keep
						// their widths.
						for (int i = 0; i < (ctl as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
						{
							(ctl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse((Math.Floor((double)((ctl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * form_w))).ToString());
						}
					}
					if (ctl is Infragistics.Win.UltraWinGrid.UltraGrid)
					{
						for (int i = 0; i < (ctl as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
						{
							(ctl as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse((Math.Floor((double)((ctl as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * form_w))).ToString());
						}
					}
				}
			}
			#endregion

			// The sizes are read again because the scaling above may have changed Width and
			// Height.
			hscreen = Screen.PrimaryScreen.Bounds.Height;
			hform = Height;
			int wscreen = Screen.PrimaryScreen.Bounds.Width;
			int wform = Width;

			// Since hform equals Height here, adding hscreen - hform - 105 sets Height to hscreen
			// - 105, giving 663 on a 768-pixel screen. From 800 pixels up the margin is 95, so a
			// 1080-pixel screen gives 985.
			if (hscreen < 800)
			{
				Height = Height + (hscreen - hform - 105);
			}
			else
			{
				Height = Height + (hscreen - hform - 95);
			}
			// Each width band sets Width to the screen width minus a margin of 5, 10, 15, 45 or 75
			// pixels, so a 1366-pixel screen gives a Width of 1351.
			if (wscreen >= 1920)
			{
				Width = Width + (wscreen - wform - 5);
			}
			if (wscreen < 1900 & wscreen >= 1600)
			{
				Width = Width + (wscreen - wform - 10);
			}
			if (wscreen >= 1360 & wscreen < 1600)
			{
				Width = Width + (wscreen - wform - 15);
			}
			if (wscreen < 1360 & wscreen >= 1028)
			{
				Width = Width + (wscreen - wform - 45);
			}
			if (wscreen < 1028)
			{
				Width = Width + (wscreen - wform - 75);
			}

			Top = 0;
			Left = 0;
			// hform still holds the height from before the resize, so gr_dthu grows 20 pixels less
			// than the form, or 10 less below 800 pixels. For example, a 603-pixel form on a 1080
			// screen grows 382 and gr_dthu grows 362.
			gr_dthu.Height += (hscreen - hform - 115);
			gr_dthu.Left = 1;
			gr_dthu.Visible = false;

			lbl1.Text = this.m_lbl1;
			lbl2.Text = this.m_lbl2;
			lbl3.Text = this.m_lbl3;
			lbl4.Text = this.m_lbl4;
			lbl5.Text = this.m_lbl5;
			chk_tt.Text = this.m_chk1;

			lbl2.Visible = this.m_visible1;
			ngay_d.Visible = this.m_visible1;
			ngay_d.Text = this.m_ngay_d;

			lbl3.Visible = this.m_visible2;
			ngay_c.Visible = this.m_visible2;
			ngay_c.Text = this.m_ngay_c;

			lbl4.Visible = this.m_visible4;

			// These reports show noi_den and kvuc instead of ma_kh. kvuc is reassigned from
			// m_visible18 and ma_dt from m_visible10 further down, so those later lines decide the
			// final state.
			if (m_ten_bao_cao == "doanh_thu_th" || m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "tien_do_tong_hop_tinh")
			{
				ma_kh.Visible = false;
				noi_den.Visible = true;
				kvuc.Visible = true;
			}
			else
			{
				ma_kh.Visible = this.m_visible4;
				noi_den.Visible = false;
			}

			if (m_ten_bao_cao == "bd3_tinh" || m_ten_bao_cao == "bd3_tinh_th")
			{
				ma_kh.Visible = false;
				ma_dt.Visible = false;
				tinh_den.Visible = true;
			}
			else
			{
				tinh_den.Visible = false;
			}

			// btn_excel starts hidden and only the report-specific blocks below turn it on.
			btn_excel.Visible = false;
			lbl5.Visible = this.m_visible5;
			tui_so.Visible = this.m_visible5;
			chk_tt.Visible = this.m_visible3;
			gio.SelectedIndex = 0;

			ma_dtac.Visible = this.m_visible9;
			lbl11.Visible = this.m_visible9;

			ma_cbo.Visible = this.m_visible11;
			lbl16.Visible = this.m_visible11;

			loai_dt.Visible = this.m_visible10;
			ma_dt.Visible = this.m_visible10;
			lbl15.Visible = this.m_visible10;

			lbl21.Visible = m_visible14;
			trang_thai.Visible = m_visible14;

			lbl22.Visible = m_visible15;
			l_bc.Visible = m_visible15;

			chk_kh_moi.Visible = m_visible16;
			// Controls that overlap gr_xem, other than DataGridView and Panel instances, are
			// brought above it. The loop walks an ArrayList copy because BringToFront reorders
			// Controls while it is being enumerated.
			foreach (Control c in new System.Collections.ArrayList(Controls)) if (!(c is DataGridView || c is Panel) && c.Bounds.IntersectsWith(gr_xem.Bounds)) c.BringToFront();
			#region Form thay doi hien thi theo don vi xem
			// mdvi is read once, and its ma_dvi and ma_ct steer the unit-specific branches from
			// here to the end of the method.
			var mdvi = se.Fse_KTRA();
			if (mdvi.ma_dvi == "370")
			{
				// For unit "370" these filters follow m_visible8, which overrides the lbl5
				// visibility set from m_visible5 above.
				tinh.Visible = this.m_visible8;
				dich_vu.Visible = this.m_visible8;
				gio.Visible = this.m_visible8;
				loai_bp.Visible = this.m_visible8;
				giao_hang.Visible = this.m_visible8;
				lbl5.Visible = this.m_visible8;
				lbl8.Visible = this.m_visible8;
				lbl7.Visible = this.m_visible8;
				lbl9.Visible = this.m_visible8;
				lbl10.Visible = this.m_visible8;
			}

			lbl18.Visible = m_visible18;
			ma_nv.Visible = m_visible18;
			lbl19.Visible = m_visible18;
			lbl20.Visible = m_visible13;
			dvu.Visible = m_visible13;

			// This overrides the kvuc.Visible = true set for the doanh_thu reports. Only unit 640
			// with doanh_thu, or units 320, 570 and 571 with a debt report, turn it back on below.
			kvuc.Visible = m_visible18;
			kvuc.SelectedIndex = 0;
			#endregion

			#region Form thay doi hien thi theo bao cao
			if (m_ten_bao_cao == "BC37")
			{
				gr_bc37.Visible = true;
				tt_ct.Visible = true;
				ultraButton2.Visible = true;

			}
			if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
			{

				btn_excel.Visible = true;
				chk_tg.Visible = true;
				// On debt reports the template selector appears only when lenh.FQL_KTRA returns
				// "C" for the key "bc_cno_kh".
				if (lenh.FQL_KTRA("bc_cno_kh") == "C")
				{
					lbl_mau.Visible = true;
					dr_mau.Visible = true;
				}
				chk_khtong.Visible = true;
				// Units 530 through 539 see pt_tt and its label, and every other unit has both
				// hidden.
				if (mdvi.ma_dvi == "530" || mdvi.ma_dvi == "531" || mdvi.ma_dvi == "532" || mdvi.ma_dvi == "533" || mdvi.ma_dvi == "534" || mdvi.ma_dvi == "535" || mdvi.ma_dvi == "536" || mdvi.ma_dvi == "537" || mdvi.ma_dvi == "538" || mdvi.ma_dvi == "539")
				{
					ultraLabel2.Visible = true;
					pt_tt.Visible = true;
				}
				else
				{
					ultraLabel2.Visible = false;
					pt_tt.Visible = false;
				}

				// m_visible17 has to be set before chk_tct reads it below. Only unit 530 on a debt
				// report changes it here.
				if (mdvi.ma_dvi == "530")
				{
					m_visible17 = true;

				}



				ultraButton1.Visible = true;

				if (mdvi.ma_dvi == "141" || mdvi.ma_dvi == "142" || mdvi.ma_dvi == "143" || mdvi.ma_dvi == "148")
				{
					//định nghĩa dt với bảng don_vi so sánh với đơn vị đăng nhập 
					DataTable dt = dbsql.Fdt_LKE("CPN_DVI_TBO_LKE");//danh sách các don_vi trực thuộc ở tỉnh
					// When the procedure returns no rows, the binding is skipped and ds_cn is left
					// as it was.
					if (dt.Rows.Count > 0)
					{

						if (dt.Rows.Count > 0)
						{
							ds_cn.DataSource = dt;
							ds_cn.DisplayMember = "ten";
							ds_cn.ValueMember = "ma";
						}
						// An unbound bool column keyed "Selected" is added at position 0 and used
						// as CheckStateMember, so ticking a row checks that item. With
						// EditorValueSource set to CheckedItems, Value holds the checked items and
						// Text joins them with " / ". Switching the members to "ma" after binding
						// makes that text show codes rather than names.
						UltraGridColumn c = ds_cn.DisplayLayout.Bands[0].Columns.Add();
						c.Key = "Selected";
						c.Header.Caption = string.Empty;
						c.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.WhenUsingCheckEditor;
						c.DataType = typeof(bool);
						c.Header.VisiblePosition = 0;
						ds_cn.CheckedListSettings.CheckStateMember = "Selected";
						ds_cn.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
						ds_cn.CheckedListSettings.ListSeparator = " / ";
						ds_cn.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
						ds_cn.DisplayMember = "ma";
						ds_cn.ValueMember = "ma";
						// The unit's own code is preset as the selected value.
						ds_cn.Value = mdvi.ma_dvi;
						ds_cn.Text = mdvi.ma_dvi;
					}
				}
				// Unit 531 reads a different branch list but builds the same checked list. Here
				// Value is also assigned once before the check column exists.
				if (mdvi.ma_dvi == "531")
				{
					//định nghĩa dt với bảng don_vi so sánh với đơn vị đăng nhập 
					DataTable dt = dbsql.Fdt_LKE("CPN_DVI_TBO_LKE_1");//danh sách các don_vi trực thuộc ở tỉnh
					if (dt.Rows.Count > 0)
					{

						ds_cn.DataSource = dt;
						ds_cn.DisplayMember = "ten";
						ds_cn.ValueMember = "ma";
						ds_cn.Value = mdvi.ma_dvi;
						UltraGridColumn c = ds_cn.DisplayLayout.Bands[0].Columns.Add();
						c.Key = "Selected";
						c.Header.Caption = string.Empty;
						c.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.WhenUsingCheckEditor;
						c.DataType = typeof(bool);
						c.Header.VisiblePosition = 0;
						ds_cn.CheckedListSettings.CheckStateMember = "Selected";
						ds_cn.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
						ds_cn.CheckedListSettings.ListSeparator = " / ";
						ds_cn.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
						ds_cn.DisplayMember = "ma";
						ds_cn.ValueMember = "ma";
						ds_cn.Value = mdvi.ma_dvi;
						ds_cn.Text = mdvi.ma_dvi;
					}
				}
			}
			chk_tct.Visible = m_visible17;

			// From here on, each report key enables Excel export and usually sets ultraButton1.
			// Report keys that are not listed leave ultraButton1 as it was.
			if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "doanh_thu_tct")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = true;
				if (mdvi.ma_dvi == "141")
				{
					lbl_mau.Visible = true;
					dr_mau.Visible = true;
				}
			}

			// For this report lbl_mau is reused as the caption shown with ma_cbo.
			if (m_ten_bao_cao == "doanh_thu_th")
			{
				btn_excel.Visible = true;
				lbl_mau.Visible = true;
				lbl_mau.Text = "Mã Cán Bộ";
				ma_cbo.Visible = true;
			}

			if (m_ten_bao_cao == "cong_no_dtac")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}

			if (m_ten_bao_cao == "cn_kh_ct")
			{
				btn_excel.Visible = true;
				if (mdvi.ma_dvi == "370" || mdvi.ma_dvi == "610")
				{
					ultraButton1.Visible = true;
				}
				else
					ultraButton1.Visible = false;
			}

			if (m_ten_bao_cao == "cong_no_th")
			{
				btn_excel.Visible = true;
			}

			if (m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}

			if (m_ten_bao_cao == "bd3_tinh" || m_ten_bao_cao == "bd3_tinh_th")
			{
				btn_excel.Visible = true;
				if (mdvi.ma_dvi == "370" || mdvi.ma_dvi == "520")
				{
					ultraButton1.Visible = true;
				}
				else
				{
					ultraButton1.Visible = false;
				}
			}

			if (m_ten_bao_cao == "tt_ct_ngay")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;

			}

			if (m_ten_bao_cao == "tt_th_ngay" || m_ten_bao_cao == "tt_th_thang")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}

			if (m_ten_bao_cao == "bd3_gchu")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}

			if (m_ten_bao_cao == "bk_cl_ngay")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}

			if (m_ten_bao_cao == "cn_th_bill")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}

			if (m_ten_bao_cao == "tien_do_bao_phat")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;

			}

			if (m_ten_bao_cao == "tien_do_bao_phat_khct")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;

			}

			if (m_ten_bao_cao == "dt_nvkd_ct")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;

			}
			// This unit list is wider than the one used for the template selector further down and
			// in dt_loai_dr_mau, so changing one list does not change the others.
			if (m_ten_bao_cao == "bd3_doitac" & (mdvi.ma_dvi == "560" || mdvi.ma_dvi == "200" || mdvi.ma_dvi == "141" || mdvi.ma_dvi == "148" || mdvi.ma_dvi == "230" || mdvi.ma_dvi == "520" || mdvi.ma_dvi == "210" || mdvi.ma_dvi == "250" || mdvi.ma_dvi == "251" || mdvi.ma_dvi == "490" || mdvi.ma_dvi == "610" || mdvi.ma_dvi == "611" || mdvi.ma_dvi == "101" || mdvi.ma_dvi == "102" || mdvi.ma_dvi == "590" || mdvi.ma_dvi == "640" || mdvi.ma_dvi == "530" || mdvi.ma_dvi == "533" || mdvi.ma_dvi == "534" || mdvi.ma_dvi == "535" || mdvi.ma_dvi == "160" || mdvi.ma_dvi == "260" || mdvi.ma_dvi == "261" || mdvi.ma_dvi == "262" || mdvi.ma_dvi == "540"))
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			// Hiển thị điều kiện mã khách hàng mới ở đồng tông
			if (m_ten_bao_cao == "bd3_doitac" && (mdvi.ma_dvi == "610" || mdvi.ma_dvi == "611"))
			{
				// The new-customer filter is shown only for units 610 and 611 on bd3_doitac.
				ma_kh_moi.Visible = true;
				lbl23.Visible = true;
			}
			else
			{
				ma_kh_moi.Visible = false;
				lbl23.Visible = false;
			}

			if (m_ten_bao_cao == "kqkd_ct")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}

			if (m_ten_bao_cao == "dt_nvkd")
			{
				btn_excel.Visible = true;

			}
			if (m_ten_bao_cao == "ck_kh_th")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}

			if (m_ten_bao_cao == "cong_no_dtac")
			{
				lbl20.Visible = true;
				dvu.Visible = true;
			}

			// kvuc is rebound here after its SelectedIndex was already set to 0 above, and
			// SelectedIndex is not set again after this binding.
			if (mdvi.ma_dvi == "640" & m_ten_bao_cao == "doanh_thu")
			{

				kvuc.Visible = true;
				lbl19.Visible = true;
				DataTable dt_kvuc = dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
				kvuc.DataSource = dt_kvuc;
				kvuc.DataBind();
			}


			if (m_ten_bao_cao == "bd3_doitac" & (mdvi.ma_dvi == "141" || mdvi.ma_dvi == "230" || mdvi.ma_dvi == "560" || mdvi.ma_dvi == "490" || mdvi.ma_dvi == "210" || mdvi.ma_dvi == "610" || mdvi.ma_dvi == "611" || mdvi.ma_dvi == "640"))
			{
				lbl_mau.Visible = true;
				dr_mau.Visible = true;

			}

			#endregion





			//dịch vụ
			DataTable ma_loaisp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
			// A row with an empty ma is placed at index 0, so SelectedIndex 0 below selects that
			// entry.
			bang.P_THEM_HANG(ref ma_loaisp, new object[] { "", "Chọn tất" }, 0);
			loai_bp.DataSource = ma_loaisp;
			loai_bp.DisplayMember = "ten";
			loai_bp.ValueMember = "ma";
			loai_bp.SelectedIndex = 0;

			dich_vu.SelectedIndex = 0;
			gio.SelectedIndex = 0;

			lbl17.Visible = m_visible12;
			so_bke.Visible = m_visible12;
			

			//nhóm khách hàng
			DataTable dt_khoan = se.b_dt_ma_kh.Copy();

			// Every lookup starts from a DataTable.Copy of the shared customer table, so row and
			// column removal affects only this list. Units 370 and 520 drop ten and keep ten_tat,
			// while all other units drop ten_tat and keep ten, and P_DOI_VTRI is given ma together
			// with the kept name column.
			if (mdvi.ma_dvi == "370" || mdvi.ma_dvi == "520")
			{
				bang.P_BO_HANG(ref dt_khoan, "loai", "2");
				bang.P_BO_COT(ref dt_khoan, new string[] {
                    "ma_dvi", "dchi", "mst", "so_dt", "cmt","ma_nh", "tk_nh", "ck", "ma_ct",
                    "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                    "lien_he", "kvuc","ten_e", "ten","cong_no"
                });
				bang.P_DOI_VTRI(ref dt_khoan, "ma", "ten_tat");
			}
			else
			{
				bang.P_BO_HANG(ref dt_khoan, "loai", "2");
				bang.P_BO_COT(ref dt_khoan, new string[] {
                    "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                    "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                    "lien_he", "kvuc","ten_e", "ten_tat","cong_no"
                });
				bang.P_DOI_VTRI(ref dt_khoan, "ma", "ten");
			}

			// ma_kh and ma_kh_moi are bound to the same DataTable instance.
			ma_kh.DataSource = dt_khoan;
			ma_kh_moi.DataSource = dt_khoan;
			//data table doi tac
			DataTable dt_dtac = se.b_dt_ma_kh.Copy();
			// The partner list passes loai "1" and keeps ten_tat only for unit 370, whereas the
			// customer list also keeps ten_tat for unit 520.
			if (mdvi.ma_dvi == "370")
			{
				bang.P_BO_HANG(ref dt_dtac, "loai", "1");
				bang.P_BO_COT(ref dt_dtac, new string[] {
                    "ma_dvi", "dchi", "mst", "so_dt", "cmt","ma_nh", "tk_nh", "ck", "ma_ct",
                    "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                    "lien_he", "kvuc","ten_e", "ten","cong_no"
                });
				bang.P_DOI_VTRI(ref dt_dtac, "ma", "ten_tat");
			}
			else
			{
				bang.P_BO_HANG(ref dt_dtac, "loai", "1");
				bang.P_BO_COT(ref dt_dtac, new string[] {
                    "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                    "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                    "lien_he", "kvuc","ten_e", "ten_tat","cong_no"
                });
				bang.P_DOI_VTRI(ref dt_dtac, "ma", "ten");
			}


			ma_dtac.DataSource = dt_dtac;

			DataTable dt_tinh = se.b_dt_tinh.Copy();
			bang.P_BO_COT(ref dt_tinh, new string[] { "ma", "kvuc" });
			bang.P_DOI_VTRI(ref dt_tinh, "ma_tinh", "ten");
			tinh_den.DataSource = dt_tinh;

			//nhóm đối tác
			DataTable dt_nhomdt = se.b_dt_ma_kh.Copy();
			// ma_dt gets its own copy, filtered on loai "2" like the customer list, but only unit
			// 370 switches it to ten_tat.
			if (mdvi.ma_dvi == "370")
			{
				bang.P_BO_HANG(ref dt_nhomdt, "loai", "2");
				bang.P_BO_COT(ref dt_nhomdt, new string[] {
                    "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                    "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                    "lien_he", "kvuc","ten_e", "ten","cong_no"
                });
				bang.P_DOI_VTRI(ref dt_nhomdt, "ma", "ten_tat");
			}
			else
			{
				bang.P_BO_HANG(ref dt_nhomdt, "loai", "2");
				bang.P_BO_COT(ref dt_nhomdt, new string[] {
                    "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                    "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                    "lien_he", "kvuc","ten_e", "ten_tat","cong_no"
                });

				bang.P_DOI_VTRI(ref dt_nhomdt, "ma", "ten");
			}
			ma_dt.DataSource = dt_nhomdt;

			//cbo
			DataTable dt_cbo = se.b_dt_cbo;
			// dt_cbo is se.b_dt_cbo itself rather than a Copy, so any change P_DOI_VTRI makes to
			// that table is made on the shared instance.
			bang.P_DOI_VTRI(ref dt_cbo, "ma", "ten");
			ma_cbo.DataSource = dt_cbo;
			// This is a two-row template list with ma values "" and "1". Its ten values are filled
			// only for unit 141 on doanh_thu or the listed units on bd3_doitac, and otherwise both
			// stay DBNull.
			DataTable dt_loai_dr_mau = new DataTable();
			dt_loai_dr_mau.Columns.Add("ma", typeof(string));
			dt_loai_dr_mau.Columns.Add("ten", typeof(string));
			dt_loai_dr_mau.Rows.Add();
			dt_loai_dr_mau.Rows[0]["ma"] = "";
			dt_loai_dr_mau.Rows.Add();
			dt_loai_dr_mau.Rows[1]["ma"] = "1";
			if (mdvi.ma_dvi == "141" && (m_ten_bao_cao == "doanh_thu"))
			{
				dt_loai_dr_mau.Rows[0]["ten"] = "Bảng kê";
				dt_loai_dr_mau.Rows[1]["ten"] = "Bảng kê nhân viên nhận";
			}
			if ((mdvi.ma_dvi == "141" || mdvi.ma_dvi == "230" || mdvi.ma_dvi == "560" || mdvi.ma_dvi == "490" || mdvi.ma_dvi == "210" || mdvi.ma_dvi == "610" || mdvi.ma_dvi == "611" || mdvi.ma_dvi == "640") && (m_ten_bao_cao == "bd3_doitac"))
			{
				dt_loai_dr_mau.Rows[0]["ten"] = "Bảng kê";
				dt_loai_dr_mau.Rows[1]["ten"] = "Bảng kê địa chỉ ";
			}

			// Units 320, 570 and 571 see kvuc on debt reports. Mixing | with || still yields a
			// plain or over the three codes here.
			if ((mdvi.ma_dvi == "320" || mdvi.ma_dvi == "570" | mdvi.ma_dvi == "571") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
			{ kvuc.Visible = true;
				lbl19.Visible = true;
			}

			// CPN_LOAI_TIEU_DE is queried with "cong_no" on every load, but its table is bound to
			// dr_mau only for the three debt reports.
			object[] psbcaodoitac = new object[] { "cong_no" };
			DataTable dt_loai_dr_mau1 = new DataTable();
			dt_loai_dr_mau1 = dbsql.Fdt_LKE(psbcaodoitac, "CPN_LOAI_TIEU_DE");
			if ((m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
			{
				dr_mau.DataSource = dt_loai_dr_mau1;
			}
			else
			{
				dr_mau.DataSource = dt_loai_dr_mau;
			}


			dr_mau.DisplayMember = "ten";
			dr_mau.ValueMember = "ma";
			// SelectedIndex 0 picks the first row, which in the fallback list is the row with the
			// empty code.
			dr_mau.SelectedIndex = 0;
			// A null or empty caller date falls back to the first of the current month or to
			// today, both in dd/MM/yyyy. This replaces the empty text assigned above.
			if (string.IsNullOrEmpty(m_ngay_d)) ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
			if (string.IsNullOrEmpty(m_ngay_c)) ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");

			/*---Gan mac dinh cho trang thai don tren form */
			trang_thai.SelectedIndex = 0;

			/*--Khoi tao luoi chi nhanh khi vao man hinh lan dau*/
			
			if (mdvi.ma_dvi == "530")
			{
				// Unit 530 with an empty ma_ct gets the branch list on every load, whatever the
				// report, using the same checked-list setup as the debt-report block.
				if (mdvi.ma_ct == "")
				{
					DataTable dt = dbsql.Fdt_LKE("CPN_DVI_TBO_LKE");//danh sách các don_vi trực thuộc ở tỉnh
					if (dt.Rows.Count > 0)
					{
						if (ma_loaisp.Rows.Count > 0)
						{
							ds_cn.DataSource = dt;
							ds_cn.DisplayMember = "ten";
							ds_cn.ValueMember = "ma";
							ds_cn.Value = mdvi.ma_dvi;
						}
						UltraGridColumn c = ds_cn.DisplayLayout.Bands[0].Columns.Add();
						c.Key = "Selected";
						c.Header.Caption = string.Empty;
						c.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.WhenUsingCheckEditor;
						c.DataType = typeof(bool);
						c.Header.VisiblePosition = 0;
						ds_cn.CheckedListSettings.CheckStateMember = "Selected";
						ds_cn.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
						ds_cn.CheckedListSettings.ListSeparator = " / ";
						ds_cn.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
						ds_cn.DisplayMember = "ma";
						ds_cn.ValueMember = "ma";
						ds_cn.Value = mdvi.ma_dvi;
						ds_cn.Text = mdvi.ma_dvi;
					}

				}
			}
		}
    }
}
