/*
 * Sizes and places a shared report-viewer form against the primary screen, then shows, hides and
 * fills its filter controls. The choices depend on the report name in m_ten_bao_cao, the unit code
 * of the session user from se.Fse_KTRA(), and the m_lbl… and m_visible… fields set before the form
 * loads. The handler first scales widths, fonts and grid columns, then stretches the form to
 * nearly full screen, then applies captions and visibility flags. After that come per-report and
 * per-unit overrides, and finally the lookup lists, default dates and the unit multi-select are
 * bound. A later assignment to the same control wins, so the order of the blocks decides each
 * control's final visibility.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win;
using CrystalDecisions.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms
{
public partial class xem_bao_cao_chung : Cthuvien.fnhap
{
    /// <summary>
    /// Every block below reads fields and controls already present on the form, so the report name
    /// and the m_ fields must be set before the form loads.
    /// </summary>
    private void xem_bao_cao_Load(object sender, EventArgs e)
    {
        int kich_thuoc_man_hinh = Screen.PrimaryScreen.Bounds.Height;
        int kich_thuoc_form = this.Height;

        // phóng màn hình

        if (Screen.PrimaryScreen.Bounds.Width >= 1366)
        {
            // tyle works out to screen width × 1351 / 1366 / 1364; at 1366 pixels that is
            // 1351/1364 ≈ 0.990, and at 1920 pixels it is about 1.392.
            float tyle = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
            float tile1 = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) / float.Parse("595");
            // Only the horizontal axis is scaled; the height factor is 1, so vertical positions
            // and heights keep their designed values.
            System.Drawing.SizeF Scale1365 = new System.Drawing.SizeF(tyle, (float)1);
            this.Scale(Scale1365);

            // Only the form's direct child controls are visited by this loop.
            foreach (Control _ctrl in this.Controls)
            {
                // Each font is rebuilt in Times New Roman at the old point size times tyle, so 9
                // pt becomes about 12.5 pt on a 1920-pixel-wide screen.
                _ctrl.Font = new Font("Times New Roman", _ctrl.Font.SizeInPoints * tyle);

                if (_ctrl is GR_lke)
                {
                    // First-band column widths are multiplied by tyle and floored to whole pixels,
                    // so a 100-pixel column becomes 139 at 1920 pixels wide.
                    for (int a = 0; a < (_ctrl as GR_lke).DisplayLayout.Bands[0].Columns.Count; a++)
                    {
                        (_ctrl as GR_lke).DisplayLayout.Bands[0].Columns[a].Width = int.Parse(Math.Floor((double)((_ctrl as GR_lke).DisplayLayout.Bands[0].Columns[a].Width * tyle)).ToString());
                    }
                }
                // UltraGrid controls get the same first-band column scaling.
                if (_ctrl is UltraGrid)
                {
                    for (int a = 0; a < (_ctrl as UltraGrid).DisplayLayout.Bands[0].Columns.Count; a++)
                    {
                        (_ctrl as UltraGrid).DisplayLayout.Bands[0].Columns[a].Width = int.Parse(Math.Floor((double)((_ctrl as UltraGrid).DisplayLayout.Bands[0].Columns[a].Width * tyle)).ToString());
                    }
                }
            }
        }
        else
        {
            float wtyle, htyle;
            wtyle = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
            htyle = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595;
            form.P_KTHUOC(this, 1364, 603);
            // When gr_xem is wider than the screen less 5 pixels, its new width is floor(1142/1280
            // × screen width), because the grid's own width cancels out of wtyle; on a 1280-pixel
            // screen the grid ends up about 1142 pixels wide.
            if (gr_xem.Width > Screen.PrimaryScreen.Bounds.Width - 5)
            {
                // Parsing with the invariant culture keeps "1280.000" from being misread where the
                // decimal separator is a comma.
                wtyle = float.Parse("1142") / float.Parse("1280.000", System.Globalization.CultureInfo.InvariantCulture) * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_xem.Width.ToString());
                gr_xem.Width = int.Parse(Math.Floor((double)(gr_xem.Width * wtyle)).ToString());
            }
        }

        kich_thuoc_man_hinh = Screen.PrimaryScreen.Bounds.Height;
        kich_thuoc_form = this.Height;
        int _chieu_rong_man_hinh = Screen.PrimaryScreen.Bounds.Width;
        int rong_form = this.Width;
        // Adding (screen height − form height − 105) sets the form height to the screen height
        // minus 105 on screens under 800 pixels tall, and minus 95 otherwise; a 768-pixel screen
        // gives 663.
        if (kich_thuoc_man_hinh < 800)
            this.Height = this.Height + (kich_thuoc_man_hinh - kich_thuoc_form - 105);
        else this.Height = this.Height + (kich_thuoc_man_hinh - kich_thuoc_form - 95);

        // The width blocks likewise leave the form as wide as the screen less a margin: 5 from
        // 1920 up, 10 for 1600–1899, 15 for 1360–1599, 45 for 1028–1359 and 75 below 1028. A
        // 1366-pixel screen gives 1351. Widths from 1900 to 1919 match no band and keep the width
        // reached so far.
        if (_chieu_rong_man_hinh >= 1920)
        {
            this.Width = this.Width + (_chieu_rong_man_hinh - rong_form - 5);
        }
        if (_chieu_rong_man_hinh < 1900 & _chieu_rong_man_hinh >= 1600)
        {
            this.Width = this.Width + (_chieu_rong_man_hinh - rong_form - 10);
        }
        if (_chieu_rong_man_hinh >= 1360 & _chieu_rong_man_hinh < 1600)
        {
            this.Width = this.Width + (_chieu_rong_man_hinh - rong_form - 15);
        }
        if (_chieu_rong_man_hinh < 1360 & _chieu_rong_man_hinh >= 1028)
        {
            this.Width = this.Width + (_chieu_rong_man_hinh - rong_form - 45);
        }
        if (_chieu_rong_man_hinh < 1028)
        {
            this.Width = this.Width + (_chieu_rong_man_hinh - rong_form - 75);
        }
        // The form is moved to the top-left corner after sizing, so the near-full-screen size
        // starts at the screen's origin.
        this.Top = 0; this.Left = 0;
        // Captions and visibility come from the m_ fields. ngay_d and ngay_c take m_ngay_d and
        // m_ngay_c here and only get defaults further down when those are empty.
        lbl1.Text = m_lbl1;
        lbl2.Text = m_lbl2;
        lbl3.Text = m_lbl3;
        lbl4.Text = m_lbl4;
        lbl5.Text = m_lbl5;
        chk_tt.Text = m_chk1;
        lbl2.Visible = m_visible1;
        ngay_d.Visible = m_visible1;
        ngay_d.Text = m_ngay_d;
        lbl3.Visible = m_visible2;
        ngay_c.Visible = m_visible2;
        ngay_c.Text = m_ngay_c;
        lbl4.Visible = m_visible4;
        // For these report names the customer picker gives way to noi_den and kvuc. kvuc.Visible
        // is reassigned from m_visible18 a few lines below, so this true does not last.
        if (m_ten_bao_cao == "doanh_thu_th" || m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "tien_do_tong_hop_tinh")
        {
            ma_kh.Visible = false;
            noi_den.Visible = true;
            kvuc.Visible = true;
        }
        else
        {
            ma_kh.Visible = m_visible4;
            noi_den.Visible = false;
        }
        // Province reports show tinh_den and hide ma_kh and ma_dt. ma_dt.Visible is then
        // reassigned from m_visible10 further down, which replaces this false.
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
        btn_excel.Visible = false;
        lbl5.Visible = m_visible5;
        tui_so.Visible = m_visible5;
        chk_tt.Visible = m_visible3;
        gio.SelectedIndex = 0;
        ma_dtac.Visible = m_visible9;
        lbl11.Visible = m_visible9;
        ma_cbo.Visible = m_visible11;
        lbl16.Visible = m_visible11;
        loai_dt.Visible = m_visible10;
        ma_dt.Visible = m_visible10;
        lbl15.Visible = m_visible10;
        lbl21.Visible = m_visible14;
        trang_thai.Visible = m_visible14;
        lbl22.Visible = m_visible15;
        l_bc.Visible = m_visible15;
        chk_kh_moi.Visible = m_visible16;
        // The unit code ma_dvi of the session user steers most of the per-unit branches in the
        // rest of the handler.
        se.se_nsd _nsd = Cthuvien.se.Fse_KTRA();
        // Only unit 370 ties the province, service, hour, item-type and delivery filters and their
        // labels to m_visible8; for other units these controls keep whatever visibility they
        // already had.
        if (_nsd.ma_dvi == "370")
        {
            tinh.Visible = m_visible8;
            dich_vu.Visible = m_visible8;
            gio.Visible = m_visible8;
            loai_bp.Visible = m_visible8;
            giao_hang.Visible = m_visible8;
            lbl5.Visible = m_visible8;
            lbl8.Visible = m_visible8;
            lbl7.Visible = m_visible8;
            lbl9.Visible = m_visible8;
            lbl10.Visible = m_visible8;
        }
        lbl18.Visible = m_visible18;
        ma_nv.Visible = m_visible18;
        lbl19.Visible = m_visible18;
        lbl20.Visible = m_visible13;
        dvu.Visible = m_visible13;
        kvuc.Visible = m_visible18;
        kvuc.SelectedIndex = 0;

        if (m_ten_bao_cao == "BC37")
        {
            gr_bc37.Visible = true;
            tt_ct.Visible = true;
            ultraButton2.Visible = true;
        }
        // Debt reports enable Excel export and their extra options. lbl_mau and dr_mau appear only
        // when lenh.FQL_KTRA("bc_cno_kh") returns "C".
        if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
        {
            btn_excel.Visible = true;
            chk_tg.Visible = true;
            if (Cthuvien.lenh.FQL_KTRA("bc_cno_kh") == "C")
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }
            chk_khtong.Visible = true;
            if (_nsd.ma_dvi == "530")
            {
                m_visible17 = true;
            }
            ultraButton1.Visible = true;
        }
        // Assigned only after the debt-report block, because that block forces m_visible17 to true
        // for unit 530.
        chk_tct.Visible = m_visible17;
        // From here, each report-name check mostly turns btn_excel on and sets ultraButton1 for
        // that report and unit. A later matching block can override an earlier one.
        if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "doanh_thu_tct")
        {
            btn_excel.Visible = true;
            if (_nsd.ma_dvi != "370")
            {
                ultraButton1.Visible = false;
            }
            else ultraButton1.Visible = true;

            if (_nsd.ma_dvi == "141")
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }
        }
        if (m_ten_bao_cao == "doanh_thu_th")
        {
            btn_excel.Visible = true;
        }
        if (m_ten_bao_cao == "cong_no_dtac")
        {
            btn_excel.Visible = true;
            ultraButton1.Visible = false;
        }
        if (m_ten_bao_cao == "cn_kh_ct")
        {
            btn_excel.Visible = true;
            if (_nsd.ma_dvi == "370" || _nsd.ma_dvi == "610")
            {
                ultraButton1.Visible = true;
            }
            else ultraButton1.Visible = false;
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
            if (_nsd.ma_dvi == "370" || _nsd.ma_dvi == "520")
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
        // For bd3_doitac, Excel export is switched on only for the listed unit codes; other units
        // keep btn_excel hidden from the earlier reset.
        if (m_ten_bao_cao == "bd3_doitac" & (_nsd.ma_dvi == "560" || _nsd.ma_dvi == "200" || _nsd.ma_dvi == "141" || _nsd.ma_dvi == "148" || _nsd.ma_dvi == "230" || _nsd.ma_dvi == "520" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "250" || _nsd.ma_dvi == "251" || _nsd.ma_dvi == "490" || _nsd.ma_dvi == "610" || _nsd.ma_dvi == "611" || _nsd.ma_dvi == "101" || _nsd.ma_dvi == "102" || _nsd.ma_dvi == "590" || _nsd.ma_dvi == "640" || _nsd.ma_dvi == "530" || _nsd.ma_dvi == "533" || _nsd.ma_dvi == "534" || _nsd.ma_dvi == "535" || _nsd.ma_dvi == "160" || _nsd.ma_dvi == "260" || _nsd.ma_dvi == "261" || _nsd.ma_dvi == "262" || _nsd.ma_dvi == "540"))
        {
            btn_excel.Visible = true;
            ultraButton1.Visible = false;
        }
        // ma_kh_moi and lbl23 are shown only for bd3_doitac at units 610 and 611 and are hidden in
        // every other case.
        if (m_ten_bao_cao == "bd3_doitac" & (_nsd.ma_dvi == "610" || _nsd.ma_dvi == "611"))
        {
            ma_kh_moi.Visible = true;
            lbl23.Visible = true;
        }
        else
        {
            ma_kh_moi.Visible = false; lbl23.Visible = false;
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
        // For unit 640 on doanh_thu, kvuc is rebound to the CPN_MA_KVUC_KH_XEM list.
        // kvuc.SelectedIndex was set to 0 earlier, against its previous list.
        if (_nsd.ma_dvi == "640" & m_ten_bao_cao == "doanh_thu")
        {
            kvuc.Visible = true;
            lbl19.Visible = true;
            DataTable lt_kvuc_kh = dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
            kvuc.DataSource = lt_kvuc_kh;
            kvuc.DataBind();

        }
        if (m_ten_bao_cao == "bd3_doitac" & (_nsd.ma_dvi == "141" || _nsd.ma_dvi == "230" || _nsd.ma_dvi == "560" || _nsd.ma_dvi == "490" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "610" || _nsd.ma_dvi == "611" || _nsd.ma_dvi == "640"))
        {
            lbl_mau.Visible = true;
            dr_mau.Visible = true;
        }
        // An empty-code "Chọn tất" row is inserted at position 0 through bang.P_THEM_HANG, and
        // SelectedIndex 0 makes that row the default item-type choice.
        DataTable lt_bp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
        object[] items;
        items = new object[2]{"","Chọn tất" };
        bang.P_THEM_HANG(ref lt_bp, items, 0);
        loai_bp.DataSource = lt_bp;
        loai_bp.DisplayMember = "ten";
        loai_bp.ValueMember = "ma";
        loai_bp.SelectedIndex = 0;
        dich_vu.SelectedIndex = 0;
        gio.SelectedIndex = 0;
        lbl17.Visible = m_visible12;
        so_bke.Visible = m_visible12;
        // The customer list starts from a copy of se.b_dt_ma_kh and passes through P_BO_HANG on
        // loai "2", P_BO_COT and P_DOI_VTRI. Units 370 and 520 differ only in passing ten instead
        // of ten_tat to P_BO_COT and in giving ten_tat to P_DOI_VTRI.
        DataTable lt_kh = se.b_dt_ma_kh.Copy();
        if (_nsd.ma_dvi == "370" || _nsd.ma_dvi == "520")
        {
            bang.P_BO_HANG(ref lt_kh, "loai", "2");
            bang.P_BO_COT(ref lt_kh, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no");
            bang.P_DOI_VTRI(ref lt_kh, "ma", "ten_tat");
        }
        else
        {
            bang.P_BO_HANG(ref lt_kh, "loai", "2");
            bang.P_BO_COT(ref lt_kh, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
            bang.P_DOI_VTRI(ref lt_kh, "ma", "ten");
        }
        ma_kh.DataSource = lt_kh;
        ma_kh_moi.DataSource = lt_kh;

        // The partner list repeats the pattern with loai "1". Here only unit 370, not 520, uses
        // the ten_tat variant.
        DataTable lt_doi_tac = se.b_dt_ma_kh.Copy();
        if (_nsd.ma_dvi == "370")
        {
            bang.P_BO_HANG(ref lt_doi_tac, "loai", "1");
            bang.P_BO_COT(ref lt_doi_tac, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no");
            bang.P_DOI_VTRI(ref lt_doi_tac, "ma", "ten_tat");
        }
        else
        {
            bang.P_BO_HANG(ref lt_doi_tac, "loai", "1");
            bang.P_BO_COT(ref lt_doi_tac, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
            bang.P_DOI_VTRI(ref lt_doi_tac, "ma", "ten");
        }
        ma_dtac.DataSource = lt_doi_tac;
        DataTable lt_tinh = se.b_dt_tinh.Copy();
        bang.P_BO_COT(ref lt_tinh, "ma", "kvuc");
        bang.P_DOI_VTRI(ref lt_tinh, "ma_tinh", "ten");
        tinh_den.DataSource = lt_tinh;

        // The list for ma_dt uses loai "2" like the customer list, but only unit 370 takes the
        // ten_tat variant.
        DataTable lt_nptac = se.b_dt_ma_kh.Copy();
        if (_nsd.ma_dvi == "370")
        {
            bang.P_BO_HANG(ref lt_nptac, "loai", "2");
            bang.P_BO_COT(ref lt_nptac, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no");
            bang.P_DOI_VTRI(ref lt_nptac, "ma", "ten_tat");
        }
        else
        {
            bang.P_BO_HANG(ref lt_nptac, "loai", "2");
            bang.P_BO_COT(ref lt_nptac, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
            bang.P_DOI_VTRI(ref lt_nptac, "ma", "ten");
        }
        ma_dt.DataSource = lt_nptac;
        DataTable lt_cbo = se.b_dt_cbo;
        bang.P_DOI_VTRI(ref lt_cbo, "ma", "ten");
        ma_cbo.DataSource = lt_cbo;
        // lt_chon holds two template choices with codes "" and "1". Their names are filled only
        // for unit 141 on doanh_thu or for the listed units on bd3_doitac; otherwise ten stays
        // null. bd3_doitac appends a non-empty dr_mau value to its template name, so code "1"
        // selects the "_1" variant.
        DataTable lt_chon = new DataTable();
        lt_chon.Columns.Add("ma", typeof(string));
        lt_chon.Columns.Add("ten", typeof(string));
        lt_chon.Rows.Add();
        lt_chon.Rows[lt_chon.Rows.Count - 1]["ma"] = "";
        lt_chon.Rows.Add();
        lt_chon.Rows[lt_chon.Rows.Count - 1]["ma"] = "1";

        if (_nsd.ma_dvi == "141" & m_ten_bao_cao == "doanh_thu")
        {
            lt_chon.Rows[0]["ten"] = "Bảng kê";
            lt_chon.Rows[1]["ten"] = "Bảng kê nhân viên nhận";
        }
        if ((_nsd.ma_dvi == "141" || _nsd.ma_dvi == "230" || _nsd.ma_dvi == "560" || _nsd.ma_dvi == "490" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "610" || _nsd.ma_dvi == "611" || _nsd.ma_dvi == "640") & m_ten_bao_cao == "bd3_doitac")
        {
            lt_chon.Rows[0]["ten"] = "Bảng kê";
            lt_chon.Rows[1]["ten"] = "Bảng kê địa chỉ ";
        }
        // For the three debt reports at units 320, 570 and 571, the area filter kvuc and its label
        // are shown.
        if ((_nsd.ma_dvi == "320" || _nsd.ma_dvi == "570" | _nsd.ma_dvi =="571") & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
        {
            kvuc.Visible = true;
            lbl19.Visible = true;
        }

        // Debt reports fill dr_mau from CPN_LOAI_TIEU_DE queried with the key "cong_no"; every
        // other report gets the two-row lt_chon list.
        object[] _object = new object[] { "cong_no" };
        DataTable dt = new DataTable();
        dt = dbsql.Fdt_LKE(_object, "CPN_LOAI_TIEU_DE");
        if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
        {
            dr_mau.DataSource = dt;
        }
        else
            dr_mau.DataSource = lt_chon;
        dr_mau.DisplayMember = "ten";
        dr_mau.ValueMember = "ma";
        dr_mau.SelectedIndex = 0;
        // Empty incoming dates default to the first day of the current month and to today, both in
        // dd/MM/yyyy form.
        if (string.IsNullOrEmpty(m_ngay_d)) ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
        if (string.IsNullOrEmpty(m_ngay_c)) ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
        trang_thai.SelectedIndex = 0;

        // For unit 530 with an empty ma_ct, ds_cn becomes a multi-select list of the
        // CPN_DVI_TBO_LKE rows.
        if (_nsd.ma_dvi == "530")
        {
            if (_nsd.ma_ct == "")
            {
                DataTable lt_bc = dbsql.Fdt_LKE("CPN_DVI_TBO_LKE");
                if (lt_bc.Rows.Count > 0)
                {
                    if (lt_bp.Rows.Count > 0)
                    {
                        ds_cn.DataSource = lt_bc;
                        ds_cn.DisplayMember = "ten";
                        ds_cn.ValueMember = "ma";
                        ds_cn.Value = _nsd.ma_dvi;
                    }
                    // An unbound bool "Selected" column is added at position 0 and used as the
                    // check state, with a checkbox in its header. Once DisplayMember switches to
                    // "ma", the editor shows the checked codes joined by " / ". The user's own
                    // unit code starts as both value and text.
                    UltraGridColumn col = ds_cn.DisplayLayout.Bands[0].Columns.Add();

                    col.Key = "Selected";
                    col.Header.Caption = string.Empty;
                    col.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                    col.DataType = typeof(bool);
                    col.Header.VisiblePosition = 0;
                    ds_cn.CheckedListSettings.CheckStateMember = "Selected";
                    ds_cn.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
                    ds_cn.CheckedListSettings.ListSeparator = " / ";
                    ds_cn.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
                    ds_cn.DisplayMember = "ma";
                    ds_cn.ValueMember = "ma";
                    ds_cn.Value = _nsd.ma_dvi;
                    ds_cn.Text = _nsd.ma_dvi;


                }

            }


        }

        // Unit 531 gets the same checked list from CPN_DVI_TBO_LKE_1, without the ma_ct condition.
        if (_nsd.ma_dvi == "531")
        {
            DataTable lt_bc = dbsql.Fdt_LKE("CPN_DVI_TBO_LKE_1");
            if (lt_bc.Rows.Count > 0)
            {
                ds_cn.DataSource = lt_bc;
                ds_cn.DisplayMember = "ten";
                ds_cn.ValueMember = "ma";
                ds_cn.Value = _nsd.ma_dvi;
                UltraGridColumn col = ds_cn.DisplayLayout.Bands[0].Columns.Add();

                col.Key = "Selected";
                col.Header.Caption = string.Empty;
                col.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                col.DataType = typeof(bool);
                col.Header.VisiblePosition = 0;
                ds_cn.CheckedListSettings.CheckStateMember = "Selected";
                ds_cn.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
                ds_cn.CheckedListSettings.ListSeparator = " / ";
                ds_cn.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
                ds_cn.DisplayMember = "ma";
                ds_cn.ValueMember = "ma";
                ds_cn.Value = _nsd.ma_dvi;
                ds_cn.Text = _nsd.ma_dvi;

            }

        }
    }
}
}
