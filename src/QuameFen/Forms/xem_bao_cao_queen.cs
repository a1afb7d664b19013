/*
 * Sets up the filter controls of this form when it loads. Fields set before load supply the label
 * texts, the visibility flags and the report key m_ten_bao_cao. The session record from
 * Cthuvien.se.Fse_KTRA supplies the unit code ma_dvi. A long run of separate if statements then
 * shows or hides filters and buttons for each report key and unit, and because they run in
 * sequence, the last assignment to a control wins. Lookup combos are filled from copies of session
 * tables trimmed by the bang helpers, and the template chooser dr_mau gets rows chosen per unit
 * and report.
 */
namespace QuameFen.Forms
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinGrid;
	using Cthuvien;

	public partial class xem_bao_cao_queen : Cthuvien.fnhap
	{
        /// <summary>
        /// Runs in a fixed order: labels and base visibility from the m_ fields first, then unit
        /// and report overrides, then combo data, then template rows, then date defaults, and last
        /// the unit 530 multi-select. Moving an override block above the base assignments it
        /// overrides would undo it. For example, kvuc is forced visible at the top for doanh_thu
        /// but reset from m_visible18 further down.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            /*Initial control label*/
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl4.Text = m_lbl4;
            lbl5.Text = m_lbl5;
            chk_tt.Text = m_chk1;
            //
            lbl2.Visible = m_visible1;
            // The value copied from m_ngay_d here is replaced near the end of this method by the
            // first day of the current month, so the field has no lasting effect on the start
            // date. ngay_c is likewise replaced by today's date.
            ngay_d.Visible = m_visible1;
            ngay_d.Text = m_ngay_d;
            //
            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2;
            ngay_c.Text = m_ngay_c;
            //

            lbl4.Visible = m_visible4;
            // For the three revenue-style keys, the customer picker is hidden and noi_den and kvuc
            // are shown. For every other key, ma_kh follows m_visible4. kvuc's visibility set here
            // does not last, because it is reassigned from m_visible18 below.
            if ((m_ten_bao_cao == "doanh_thu_th") || (m_ten_bao_cao == "doanh_thu") || m_ten_bao_cao == "tien_do_tong_hop_tinh")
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
            // For the two bd3_tinh keys, the province picker tinh_den replaces the customer and
            // partner pickers. The ma_dt = false set here is later overwritten by m_visible10, so
            // ma_dt ends up following that flag.
            if ((m_ten_bao_cao == "bd3_tinh") || (m_ten_bao_cao == "bd3_tinh_th"))
            {
                ma_kh.Visible = false;
                ma_dt.Visible = false;
                tinh_den.Visible = true;
            }
            else
            {
                tinh_den.Visible = false;
            }
            //
            btn_excel.Visible = false;
            //
            lbl5.Visible = m_visible5;
            // lbl5 set here can be overwritten by the unit 370 block below, where it follows
            // m_visible8 instead of m_visible5.
            tui_so.Visible = m_visible5;
            chk_tt.Visible = m_visible3;
            //
            gio.SelectedIndex = 0;

            ma_dtac.Visible = m_visible9;
            lbl11.Visible = m_visible9;

            ma_cbo.Visible = m_visible11;
            lbl16.Visible = m_visible11;

            loai_dt.Visible = m_visible10;
            // This overrides the ma_dt visibility chosen in the bd3_tinh block above, because it
            // runs later.
            ma_dt.Visible = m_visible10;
            lbl15.Visible = m_visible10;

            lbl21.Visible = m_visible14;
            trang_thai.Visible = m_visible14;

            lbl22.Visible = m_visible15;
            l_bc.Visible = m_visible15;

            chk_kh_moi.Visible = m_visible16;


            /*End-Initial control label*/
            se.se_nsd ts = Cthuvien.se.Fse_KTRA();
            // The session record ts is read once and its ma_dvi drives every unit-specific branch
            // that follows. For unit 370, the delivery-related filters and their labels all follow
            // m_visible8.
            if (ts.ma_dvi == "370")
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
            //
            lbl18.Visible = m_visible18;
            // ma_nv and lbl19 share m_visible18 with kvuc below. lbl19 can also be forced visible
            // later for certain units and reports.
            ma_nv.Visible = m_visible18;
            lbl19.Visible = m_visible18;
            // 
            lbl20.Visible = m_visible13;
            dvu.Visible = m_visible13;
            //
            kvuc.Visible = m_visible18;
            kvuc.SelectedIndex = 0;
            //
            if (m_ten_bao_cao == "BC37")
            {
                // Only the BC37 report shows its group box, the tt_ct control and ultraButton2. No
                // branch hides them, so they otherwise keep their designer state.
                gr_bc37.Visible = true;
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }
            // For the three debt keys, the Excel button, chk_tg and chk_khtong are shown. The
            // template chooser is shown only when FQL_KTRA("bc_cno_kh") returns "C". ultraButton1
            // is shown only for the listed unit codes; every other unit gets it hidden explicitly.
            if ((m_ten_bao_cao == "cong_no") || (m_ten_bao_cao == "cong_no_ps") || m_ten_bao_cao == "cong_no_treo")
            {
                btn_excel.Visible = true;
                chk_tg.Visible = true;
                if (lenh.FQL_KTRA("bc_cno_kh") == "C")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
                chk_khtong.Visible = true;
                if ((ts.ma_dvi == "370") || (ts.ma_dvi == "530" || ts.ma_dvi == "531" || ts.ma_dvi == "532" || ts.ma_dvi == "533" || ts.ma_dvi == "534") || ts.ma_dvi == "535")
                {
                    ultraButton1.Visible = true;
                    if (ts.ma_dvi == "530")
                    {
                        // m_visible17 is changed here, before chk_tct reads it on the next
                        // statement after this block. Moving that read earlier would ignore this
                        // change for unit 530.
                        m_visible17 = true;
                    }
                }
                else
                    ultraButton1.Visible = false;
            }
            chk_tct.Visible = m_visible17;

            // For the two doanh_thu keys, ultraButton1 is shown only for unit 370. Unit 141 also
            // gets the template chooser, whose captions are filled further down.
            if ((m_ten_bao_cao == "doanh_thu") || (m_ten_bao_cao == "doanh_thu_tct"))
            {
                btn_excel.Visible = true;
                if (ts.ma_dvi != "370")
                {
                    ultraButton1.Visible = false;
                }
                else
                    ultraButton1.Visible = true;
                if (ts.ma_dvi == "141")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
            }
            // doanh_thu_th only enables Excel and leaves ultraButton1 as earlier code set it. The
            // same holds for cong_no_th and dt_nvkd below.
            if (m_ten_bao_cao == "doanh_thu_th")
            {
                btn_excel.Visible = true;
            }
            // cong_no_dtac is handled in two places. Here it gets Excel and no ultraButton1, and
            // further down it gets the dvu filter and its label.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "cn_kh_ct")
            {
                btn_excel.Visible = true;
                if (ts.ma_dvi == "370" || ts.ma_dvi == "610")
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
            // For the two bd3_tinh keys, ultraButton1 is shown only for units 370 and 520.
            if (m_ten_bao_cao == "bd3_tinh" || m_ten_bao_cao == "bd3_tinh_th")
            {
                btn_excel.Visible = true;
                if ((ts.ma_dvi == "370") || (ts.ma_dvi == "520"))
                {
                    ultraButton1.Visible = true;
                }
                else
                {
                    ultraButton1.Visible = false;
                }
            }
            // Each of the following single-key blocks enables Excel and hides ultraButton1. They
            // are independent ifs, so at most one of them matches a given key.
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
            // bd3_doitac gets Excel only for the unit codes listed. For any other unit it keeps
            // the hidden state set at the start of this section.
            if ((m_ten_bao_cao == "bd3_doitac") && (ts.ma_dvi == "560" || ts.ma_dvi == "200" || ts.ma_dvi == "141" || ts.ma_dvi == "148" || ts.ma_dvi == "230" || ts.ma_dvi == "520" || ts.ma_dvi == "210" || ts.ma_dvi == "250" || ts.ma_dvi == "251" || ts.ma_dvi == "490" || ts.ma_dvi == "610" || ts.ma_dvi == "611" || ts.ma_dvi == "101" || ts.ma_dvi == "102" || ts.ma_dvi == "590" || ts.ma_dvi == "640" || ts.ma_dvi == "530" || ts.ma_dvi == "533" || ts.ma_dvi == "534" || ts.ma_dvi == "535" || ts.ma_dvi == "160" || ts.ma_dvi == "260" || ts.ma_dvi == "261" || ts.ma_dvi == "262" || ts.ma_dvi == "540"))
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // The second customer picker ma_kh_moi and its label are shown only for bd3_doitac in
            // units 610 and 611, and are hidden in every other case.
            if ((m_ten_bao_cao == "bd3_doitac") && (ts.ma_dvi == "610" || ts.ma_dvi == "611"))
            {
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
            // This second cong_no_dtac block shows the dvu filter regardless of m_visible13.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                lbl20.Visible = true;
                dvu.Visible = true;
            }

            // For unit 640's doanh_thu report, kvuc is rebound to a list loaded by Fdt_LKE. This
            // replaces whatever data kvuc had when its SelectedIndex was set above.
            if ((ts.ma_dvi == "640" & m_ten_bao_cao == "doanh_thu"))
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
                DataTable b_kvuc = dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
                kvuc.DataSource = b_kvuc;
                kvuc.DataBind();
            }
            // The template chooser is shown for bd3_doitac only in these units. Each of them,
            // except 611, gets bd3_doitac-specific captions in the template section below.
            if (m_ten_bao_cao == "bd3_doitac" & (ts.ma_dvi == "141" || ts.ma_dvi == "230" || ts.ma_dvi == "560" || ts.ma_dvi == "490" || ts.ma_dvi == "210" || ts.ma_dvi == "610" || ts.ma_dvi == "611" || ts.ma_dvi == "640"))
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }
            /*Initial data control*/
            DataTable dt_loai = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // An extra row with empty code and an all-selecting caption is passed to P_THEM_HANG
            // with index 0. SelectedIndex 0 on loai_bp then picks that row by default.
            Object[] b_dong = { "", "Chọn tất" };
            bang.P_THEM_HANG(ref dt_loai, b_dong, 0);


            loai_bp.DataSource = dt_loai;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
            loai_bp.SelectedIndex = 0;

            //
            dich_vu.SelectedIndex = 0;
            // gio is set to its first item a second time. This repeats the earlier assignment
            // after the data setup.
            gio.SelectedIndex = 0;
            //
            lbl17.Visible = m_visible12;
            so_bke.Visible = m_visible12;
            //
            DataTable b_dt_ma_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            if (ts.ma_dvi == "370" || ts.ma_dvi == "520")
            {
                // The two branches differ only in which name column survives. For units 370 and
                // 520, "ten" is dropped and "ten_tat" kept, and P_DOI_VTRI receives "ma" with
                // "ten_tat". Otherwise the reverse applies.
                bang.P_BO_HANG(ref b_dt_ma_kh, "loai", "2");
                bang.P_BO_COT(ref b_dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_ma_kh, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref b_dt_ma_kh, "loai", "2");
                bang.P_BO_COT(ref b_dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_ma_kh, "ma", "ten");
            }
            ma_kh.DataSource = b_dt_ma_kh;
            // ma_kh and ma_kh_moi are bound to the same table instance, so both list identical
            // rows and columns.
            ma_kh_moi.DataSource = b_dt_ma_kh;
            //
            DataTable b_dt_dtac = Cthuvien.se.b_dt_ma_kh.Copy();
            if (ts.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref b_dt_dtac, "loai", "1");
                bang.P_BO_COT(ref b_dt_dtac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_dtac, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref b_dt_dtac, "loai", "1");
                bang.P_BO_COT(ref b_dt_dtac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_dtac, "ma", "ten");
            }

            ma_dtac.DataSource = b_dt_dtac;
            //
            DataTable b_dt_tinh = Cthuvien.se.b_dt_tinh.Copy();
            bang.P_BO_COT(ref b_dt_tinh, new string[2] { "ma", "kvuc" });
            bang.P_DOI_VTRI(ref b_dt_tinh, "ma_tinh", "ten");
            tinh_den.DataSource = b_dt_tinh;

            // ma_dt gets the same trimming as ma_kh, with loai "2". Only unit 370 keeps "ten_tat"
            // here.
            DataTable b_dt_dtacct = Cthuvien.se.b_dt_ma_kh.Copy();
            if (ts.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref b_dt_dtacct, "loai", "2");
                bang.P_BO_COT(ref b_dt_dtacct, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_dtacct, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref b_dt_dtacct, "loai", "2");
                bang.P_BO_COT(ref b_dt_dtacct, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_dtacct, "ma", "ten");
            }

            ma_dt.DataSource = b_dt_dtacct;

            // Unlike the other lookups, this table is taken from the session without Copy before
            // P_DOI_VTRI is applied.
            DataTable b_dt_cbo = Cthuvien.se.b_dt_cbo;
            bang.P_DOI_VTRI(ref b_dt_cbo, "ma", "ten");
            ma_cbo.DataSource = b_dt_cbo;

            // The template table always starts with two rows, with codes "" and "1". Their
            // captions stay null unless a unit and report branch below fills them.
            DataTable b_dr_mau = new DataTable();
            b_dr_mau.Columns.Add("ma", typeof(string));
            b_dr_mau.Columns.Add("ten", typeof(string));
            b_dr_mau.Rows.Add();
            b_dr_mau.Rows[0]["ma"] = "";

            b_dr_mau.Rows.Add();
            b_dr_mau.Rows[1]["ma"] = "1";


            // For unit 141 with a debt report, a third row with code "2" is added. The later unit
            // 141 block checks the row count so it does not add a fourth.
            if (ts.ma_dvi == "141" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[2]["ma"] = "2";
                b_dr_mau.Rows[2]["ten"] = "Bảng kê quận/huyện";
            }
            if (ts.ma_dvi == "110" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê cod";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê km";
            }
            if ((ts.ma_dvi == "170" || ts.ma_dvi == "350") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }
            if (ts.ma_dvi == "171" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê ghi chú";
            }
            if (ts.ma_dvi == "141" && m_ten_bao_cao == "doanh_thu")
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê nhân viên nhận";
            }
            if (ts.ma_dvi == "630" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê có báo phát";
            }
            if (ts.ma_dvi == "750" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }
            // Unit 320 with a debt report ends with eight rows, codes "" and "1" through "7". Each
            // Rows.Add must come before its index is written, or Rows[n] would be out of range.
            if (ts.ma_dvi == "320" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê trong nước";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê quốc tế";

                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[2]["ma"] = "2";
                b_dr_mau.Rows[2]["ten"] = "Bảng kê YASUDA";

                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[3]["ma"] = "3";
                b_dr_mau.Rows[3]["ten"] = "Bảng kê Bộ tài chính";

                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[4]["ma"] = "4";
                b_dr_mau.Rows[4]["ten"] = "Bảng kê HITACHI";

                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[5]["ma"] = "5";
                b_dr_mau.Rows[5]["ten"] = "Bảng kê địa chỉ";

                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[6]["ma"] = "6";
                b_dr_mau.Rows[6]["ten"] = "Bảng kê tách huyện xã";

                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[7]["ma"] = "7";
                b_dr_mau.Rows[7]["ten"] = "Bảng kê CEG";
            }
            if (ts.ma_dvi == "570" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê địa chỉ";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[2]["ma"] = "2";
                b_dr_mau.Rows[2]["ten"] = "Bảng kê báo phát";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[3]["ma"] = "3";
                b_dr_mau.Rows[3]["ten"] = "Bảng kê tách VAT";
            }
            // Units 530, 533, 534 and 535 with a debt report get four rows, codes "" through "3".
            if ((ts.ma_dvi == "530" || ts.ma_dvi == "533" || ts.ma_dvi == "534" || ts.ma_dvi == "535") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[2]["ma"] = "2";
                b_dr_mau.Rows[2]["ten"] = "Bảng kê có chiết khấu";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[3]["ma"] = "3";
                b_dr_mau.Rows[3]["ten"] = "Bảng kê viết hóa đơn";
            }
            if (ts.ma_dvi == "100" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (ts.ma_dvi == "531" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (ts.ma_dvi == "532" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (ts.ma_dvi == "760" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (ts.ma_dvi == "761" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (ts.ma_dvi == "730" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (ts.ma_dvi == "148" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê huyện xã";
            }
            // Unit 360 gains a third row here. The later 360 block rewrites only rows 0 and 1, so
            // this row survives and the count stays at three.
            if (ts.ma_dvi == "360" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê địa chỉ";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[2]["ma"] = "2";
                b_dr_mau.Rows[2]["ten"] = "Bảng kê dịch vụ";
            }
            if (ts.ma_dvi == "610" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê COD-ghi chú";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[2]["ma"] = "2";
                b_dr_mau.Rows[2]["ten"] = "Bảng kê bưu điện";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[3]["ma"] = "3";
                b_dr_mau.Rows[3]["ten"] = "Bảng kê có báo phát";
            }
            if (ts.ma_dvi == "611" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê COD-ghi chú";
            }
            if (((ts.ma_dvi == "141" || ts.ma_dvi == "230") || ts.ma_dvi == "560") && m_ten_bao_cao == "bd3_doitac")
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê địa chỉ ";
            }
            if (ts.ma_dvi == "490" && m_ten_bao_cao == "bd3_doitac")
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê SPX HCM";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê ";
            }
            if (ts.ma_dvi == "210" && m_ten_bao_cao == "bd3_doitac")
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê ngày tháng ";
            }
            if (ts.ma_dvi == "640" && m_ten_bao_cao == "bd3_doitac")
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê điều hành";
            }
            if (ts.ma_dvi == "610" && m_ten_bao_cao == "bd3_doitac")
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê tổng hợp ";
            }
            if (ts.ma_dvi == "611" && m_ten_bao_cao == "bd3_doitac")
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê tổng hợp ";
            }
            if (ts.ma_dvi == "231" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê Sunshine";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê Muôn phương";
            }
            // Units 250 and 252 with a debt report get five rows, codes "" through "4".
            if ((ts.ma_dvi == "250" || ts.ma_dvi == "252") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê quốc tế";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[2]["ma"] = "2";
                b_dr_mau.Rows[2]["ten"] = "Bảng kê rút gọn";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[3]["ma"] = "3";
                b_dr_mau.Rows[3]["ten"] = "Bảng kê địa chỉ";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[4]["ma"] = "4";
                b_dr_mau.Rows[4]["ten"] = "Bảng kê COD";
            }
            if (ts.ma_dvi == "230" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê người nhận, địa chỉ";
            }
            if (ts.ma_dvi == "490" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê ghi chú";
            }
            if (ts.ma_dvi == "101" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê Ánh sáng";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê TDT";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[2]["ma"] = "2";
                b_dr_mau.Rows[2]["ten"] = "Bảng kê COD";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[3]["ma"] = "3";
                b_dr_mau.Rows[3]["ten"] = "Bảng kê chi tiết";
            }
            // This block rewrites what the first unit 141 block already set. The Rows.Count < 3
            // guard matters here: that block already added row 2, so an unguarded Add would leave
            // an empty fourth row.
            if (ts.ma_dvi == "141" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                if (b_dr_mau.Rows.Count < 3)
                    b_dr_mau.Rows.Add();
                b_dr_mau.Rows[2]["ma"] = "2";
                b_dr_mau.Rows[2]["ten"] = "Bảng kê quận/huyện";
            }
            if (ts.ma_dvi == "160" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }
            if (ts.ma_dvi == "360" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }
            if ((ts.ma_dvi == "740" || ts.ma_dvi == "741") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê đầy đủ";
            }
            // Unit 560 with a debt report ends with four rows, codes "" through "3".
            if (ts.ma_dvi == "560" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                b_dr_mau.Rows[0]["ten"] = "Bảng kê ";
                b_dr_mau.Rows[1]["ten"] = "Bảng kê chiết khấu";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[2]["ma"] = "2";
                b_dr_mau.Rows[2]["ten"] = "Bảng kê tổng hợp";
                b_dr_mau.Rows.Add();
                b_dr_mau.Rows[3]["ma"] = "3";
                b_dr_mau.Rows[3]["ten"] = "Bảng kê địa chỉ";
            }
            // For units 320 and 570 with a debt report, kvuc and lbl19 are shown regardless of
            // m_visible18.
            if ((ts.ma_dvi == "320" || ts.ma_dvi == "570") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
            }
            // The chooser is bound only after every branch has run, so it shows the final row set.
            // SelectedIndex 0 selects the row whose code is "".
            dr_mau.DataSource = b_dr_mau;
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            dr_mau.SelectedIndex = 0;
            //
            ngay_d.Text = "01/" + System.DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            //
            trang_thai.SelectedIndex = 0;

            // The multi-select unit list is built only for unit 530 when the session's ma_ct is
            // empty. Any other session leaves ds_cn untouched.
            if (ts.ma_dvi == "530")
            {
                if (ts.ma_ct == "")
                {
                    DataTable dt_ds = dbsql.Fdt_LKE("CPN_DVI_TBO_LKE");
                    if (dt_ds.Rows.Count > 0)
                    {
                        // Binding is gated on dt_loai having rows, while the outer check tests
                        // dt_ds. Because dt_loai was given an extra row above, this condition
                        // holds whenever P_THEM_HANG added that row.
                        if (dt_loai.Rows.Count > 0)
                        {
                            ds_cn.DataSource = dt_ds;
                            ds_cn.DisplayMember = "ten";
                            ds_cn.ValueMember = "ma";
                            ds_cn.Value = ts.ma_dvi;
                        }
                        // An unbound boolean column keyed "Selected" is added at the first
                        // position, with a header checkbox that is always shown. It holds the
                        // check state of each row.
                        UltraGridColumn ColumnChkStt = ds_cn.DisplayLayout.Bands[0].Columns.Add();
                        ColumnChkStt.Key = "Selected";
                        ColumnChkStt.Header.Caption = string.Empty;
                        ColumnChkStt.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
                        ColumnChkStt.DataType = typeof(bool);
                        ColumnChkStt.Header.VisiblePosition = 0;
                        // The checked-list settings make the editor's value come from the checked
                        // rows, joined with " / ". Clicking anywhere on an item toggles its check.
                        ds_cn.CheckedListSettings.CheckStateMember = "Selected";
                        ds_cn.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
                        ds_cn.CheckedListSettings.ListSeparator = " / ";
                        ds_cn.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;

                        // sua hien thi combo
                        ds_cn.DisplayMember = "ma";
                        // Display and value members are both switched to "ma", then Value and Text
                        // are set to the user's unit code, so the combo shows that code rather
                        // than a name.
                        ds_cn.ValueMember = "ma";
                        ds_cn.Value = ts.ma_dvi;
                        ds_cn.Text = ts.ma_dvi;
                        // het sua hien thi combo
                    }
                }
            }
        }

	}
}
