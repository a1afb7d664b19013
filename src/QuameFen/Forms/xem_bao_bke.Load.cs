/*
 * Sets up the report filter form when it loads. It copies captions, dates and visibility flags
 * held in m_ fields onto the labels and inputs. It then adjusts which inputs and buttons show,
 * based on the report key in m_ten_bao_cao and the unit code ma_dvi of the session user returned
 * by se.Fse_KTRA. Many controls are assigned more than once, so the last assignment reached
 * decides what the user sees. It fills the drop-downs from copies of session tables and from lists
 * fetched by name through dbsql.Fdt_LKE, builds the dr_mau list row by row, defaults the date
 * range, and for one unit turns ds_cn into a multi-select list.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms
{
    public partial class xem_bao_bke : fnhap
    {

        /// <summary>
        /// Load handler. It only copies the m_ fields and does not compute them, so they must be
        /// set before the form is shown. Steps run in order and later ones override earlier
        /// visibility, so moving a block can change which controls appear.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            // Captions come straight from m_lbl1..m_lbl5 and m_chk1 with no fallback, so whatever
            // those fields hold is shown, including an empty caption.
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl4.Text = m_lbl4;
            lbl5.Text = m_lbl5;
            chk_tt.Text = m_chk1;
            lbl2.Visible = m_visible1;
            ngay_d.Visible = m_visible1;
            // The date text set here is checked again near the end: if m_ngay_d or m_ngay_c is
            // null or empty, a default replaces it.
            ngay_d.Text = m_ngay_d;
            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2;
            ngay_c.Text = m_ngay_c;
            lbl4.Visible = m_visible4;
            // For these three report keys ma_kh is hidden and noi_den and kvuc are shown;
            // otherwise ma_kh follows m_visible4. kvuc is assigned again further down from
            // m_visible18, and that later value stays unless a unit-specific block below turns it
            // back on.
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
            // For the two bd3_tinh keys, ma_kh and ma_dt are hidden and tinh_den is shown. ma_dt
            // is later reassigned from m_visible10, so its final state comes from that flag rather
            // than from this block.
            if (m_ten_bao_cao == "bd3_tinh" || m_ten_bao_cao == "bd3_tinh_th")
            {
                ma_kh.Visible = false;
                ma_dt.Visible = false;
                tinh_den.Visible = true;
            }
            else { tinh_den.Visible = false; }

            // btn_excel starts hidden and the report-key blocks below switch it on case by case,
            // so a key that matches no block keeps it hidden.
            btn_excel.Visible = false;

            lbl5.Visible = m_visible5;
            tui_so.Visible = m_visible5;
            chk_tt.Visible = m_visible3;
            // gio gets its first item here and again after the drop-down data is set up.
            gio.SelectedIndex = 0;

            ma_dtac.Visible = m_visible9;
            lbl11.Visible = m_visible9;

            ma_cbo.Visible = m_visible11;
            lbl16.Visible = m_visible11;

            loai_dt.Visible = m_visible10;
            ma_dt.Visible = m_visible10;
            lbl15.Visible = m_visible10;

            // form nhap huong
            lbl21.Visible = m_visible14;
            trang_thai.Visible = m_visible14;
            // report viewer
            lbl22.Visible = m_visible15;
            l_bc.Visible = m_visible15;
            // kh moi
            chk_kh_moi.Visible = m_visible16;
            // Session user. Its ma_dvi string is compared against fixed codes in the rest of the
            // method, and ma_ct is checked in the block at the end.
            se.se_nsd nsd = se.Fse_KTRA();
            // Only for code "370" do these inputs and labels follow m_visible8. lbl5 was set from
            // m_visible5 a few lines above, so for that unit m_visible8 decides.
            if (nsd.ma_dvi == "370")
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
            // Selects the first entry of kvuc. For code "640" with doanh_thu the list is rebound
            // later to a different source.
            kvuc.SelectedIndex = 0;
            // cong no
            if (m_ten_bao_cao == "BC37")
            {
                gr_bc37.Visible = true;
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }
            // Debt-report keys show the export button and extra options. The template list dr_mau
            // appears only when FQL_KTRA for "bc_cno_kh" returns "C". ultraButton1 shows only for
            // the listed unit codes, and code "530" also sets m_visible17, which chk_tct reads
            // just below.
            if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
            {
                btn_excel.Visible = true;
                chk_tg.Visible = true;
                if (lenh.FQL_KTRA("bc_cno_kh") == "C")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
                chk_khtong.Visible = true;
                if (nsd.ma_dvi == "370" || nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535")
                {
                    ultraButton1.Visible = true;
                    if (nsd.ma_dvi == "530")
                    {
                        m_visible17 = true;
                    }
                }
                else
                    ultraButton1.Visible = false;


            }
            // Must stay after the debt block: for code "530" with a debt report, m_visible17 was
            // just set true there, so chk_tct shows. Reading the flag earlier would miss that
            // case.
            chk_tct.Visible = m_visible17;
            // btn xuat excel
            if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "doanh_thu_tct")
            {
                btn_excel.Visible = true;
                if (nsd.ma_dvi != "370")
                {
                    ultraButton1.Visible = false;
                }
                else ultraButton1.Visible = true;

                if (nsd.ma_dvi == "141")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
            }
            // doanh_thu_th, like cong_no_th and dt_nvkd below, enables export but never assigns
            // ultraButton1, so for these keys the button keeps its designer state.
            if (m_ten_bao_cao == "doanh_thu_th")
            {
                btn_excel.Visible = true;

            }
            // Each block from here down enables export for one report key, and most hide
            // ultraButton1. A key that matches several blocks (cong_no_dtac matches here and again
            // further down) gets the effects of all of them, applied in order.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "cn_kh_ct")
            {
                btn_excel.Visible = true;
                // For cn_kh_ct, ultraButton1 shows only for codes "370" and "610". For example,
                // code "610" shows it and code "141" hides it.
                if (nsd.ma_dvi == "370" || nsd.ma_dvi == "610")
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
            // The bd3_tinh keys show ultraButton1 for "370" and "520". The tinh_den drop-down
            // shown earlier for these keys is filled further down from the session province table.
            if (m_ten_bao_cao == "bd3_tinh" || m_ten_bao_cao == "bd3_tinh_th")
            {
                btn_excel.Visible = true;
                if (nsd.ma_dvi == "370"  ||nsd.ma_dvi == "520")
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
            // bd3_doitac enables export only when ma_dvi is in this fixed list. For any other
            // unit, btn_excel keeps the hidden state set near the top.
            if (m_ten_bao_cao == "bd3_doitac" && (nsd.ma_dvi == "560" || nsd.ma_dvi == "200" || nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "230" ||
                nsd.ma_dvi == "520" || nsd.ma_dvi == "210" || nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "490" || nsd.ma_dvi == "610" || nsd.ma_dvi == "611" ||
                nsd.ma_dvi == "101" || nsd.ma_dvi == "102" || nsd.ma_dvi == "590" || nsd.ma_dvi == "640" || nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" ||
                nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "540"))
            {
                btn_excel.Visible = true;

                ultraButton1.Visible = false;

            }
            // ma_kh_moi and lbl23 show only for bd3_doitac under "610" or "611". Every other
            // combination hides them explicitly, so their designer state never carries through.
            if (m_ten_bao_cao == "bd3_doitac" && (nsd.ma_dvi == "610" || nsd.ma_dvi == "611"))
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
            // cong_no_dtac forces the dvu filter and its label on, whatever m_visible13 set a few
            // blocks earlier.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                lbl20.Visible = true;
                dvu.Visible = true;

            }


            // For code "640" with doanh_thu, kvuc is rebound to the list fetched by the name
            // "CPN_MA_KVUC_KH_XEM" and shown with its label. This overrides the m_visible18 value.
            if (nsd.ma_dvi == "640" && m_ten_bao_cao == "doanh_thu")
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
                DataTable cpn_ma_kh_xem = dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
                kvuc.DataSource = cpn_ma_kh_xem;
                kvuc.DataBind();
            }
            // Shows the template drop-down for bd3_doitac in these units. Its rows and captions
            // are built further down.
            if (m_ten_bao_cao == "bd3_doitac" && (nsd.ma_dvi == "141" || nsd.ma_dvi == "230" || nsd.ma_dvi == "560" || nsd.ma_dvi == "490"
                || nsd.ma_dvi == "210" || nsd.ma_dvi == "610" || nsd.ma_dvi == "611" || nsd.ma_dvi == "640"))
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }

            // Product-type list: P_THEM_HANG receives a row with an empty code and the caption
            // "Chọn tất" plus position 0, and SelectedIndex 0 then picks the first row.
            DataTable cpn_ma_loai_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            bang.P_THEM_HANG(ref cpn_ma_loai_sp, new string[] { "", "Chọn tất" }, 0);
            loai_bp.DataSource = cpn_ma_loai_sp;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
            loai_bp.SelectedIndex = 0;
            dich_vu.SelectedIndex = 0;
            gio.SelectedIndex = 0;
            // cong no treo
            lbl17.Visible = m_visible12;
            so_bke.Visible = m_visible12;
            // Copy() gives a separate DataTable, so the row and column edits below leave the
            // shared se.b_dt_ma_kh unchanged. The two P_BO_COT lists differ only in naming ten or
            // ten_tat, and P_DOI_VTRI then gets ma with the one not listed: codes "370" and "520"
            // pair ma with ten_tat, and every other unit pairs it with ten.
            DataTable dt_khach = se.b_dt_ma_kh.Copy();
            if (nsd.ma_dvi == "370" || nsd.ma_dvi == "520" )
            {
                bang.P_BO_HANG(ref dt_khach, "loai", "2");
                bang.P_BO_COT(ref dt_khach, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref dt_khach, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref dt_khach, "loai", "2");
                bang.P_BO_COT(ref dt_khach, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref dt_khach, "ma", "ten");
            }
            // ma_kh and ma_kh_moi are bound to the same DataTable instance, not to two copies.
            ma_kh.DataSource = dt_khach;
            ma_kh_moi.DataSource = dt_khach;
            // cong no dtac
            DataTable dt_dtac = se.b_dt_ma_kh.Copy();
            if (nsd.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref dt_dtac, "loai", "1");
                bang.P_BO_COT(ref dt_dtac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref dt_dtac, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref dt_dtac, "loai", "1");
                bang.P_BO_COT(ref dt_dtac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref dt_dtac, "ma", "ten");
            }


            ma_dtac.DataSource = dt_dtac;
            // Province list for tinh_den: copied from se.b_dt_tinh, columns ma and kvuc are passed
            // to P_BO_COT, and ma_tinh is paired with ten.
            DataTable cpn_ma_tinh_den = se.b_dt_tinh.Copy();
            bang.P_BO_COT(ref cpn_ma_tinh_den, new string[] { "ma", "kvuc" });
            bang.P_DOI_VTRI(ref cpn_ma_tinh_den, "ma_tinh", "ten");
            tinh_den.DataSource = cpn_ma_tinh_den;
            // tiến độ báo phát dtac
            DataTable dt_dt = se.b_dt_ma_kh.Copy();
            if (nsd.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref dt_dt, "loai", "2");
                bang.P_BO_COT(ref dt_dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref dt_dt, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref dt_dt, "loai", "2");
                bang.P_BO_COT(ref dt_dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref dt_dt, "ma", "ten");
            }
            ma_dt.DataSource = dt_dt;
            // ed1
            DataTable cpn_ma_cbo = se.b_dt_cbo;
            bang.P_DOI_VTRI(ref cpn_ma_cbo, "ma", "ten");
            ma_cbo.DataSource = cpn_ma_cbo;
            // dr_mau

            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Rows.Add();
            dt.Rows[0]["ma"] = "";
            dt.Rows.Add();
            dt.Rows[1]["ma"] = "1";
            // "141" with a debt key adds row 2 here. The second "141" block further down sets the
            // same captions and adds a row only if fewer than three exist, so the table stays at
            // three rows.
            if (nsd.ma_dvi == "141" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê quận/huyện";
            } 
            if (nsd.ma_dvi == "110" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê cod";
                dt.Rows[1]["ten"] = "Bảng kê km";
            }
            if ((nsd.ma_dvi == "170" || nsd.ma_dvi == "350") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }
            if (nsd.ma_dvi == "171" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê ghi chú";
            }
            if (nsd.ma_dvi == "141" && m_ten_bao_cao == "doanh_thu")
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê nhân viên nhận";
            }
            if (nsd.ma_dvi == "630" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê có báo phát";
            }
            if (nsd.ma_dvi == "750" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }
            if (nsd.ma_dvi == "320" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê trong nước";
                dt.Rows[1]["ten"] = "Bảng kê quốc tế";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê YASUDA";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê Bộ tài chính";
                dt.Rows.Add();
                dt.Rows[4]["ma"] = "4";
                dt.Rows[4]["ten"] = "Bảng kê HITACHI";
                dt.Rows.Add();
                dt.Rows[5]["ma"] = "5";
                dt.Rows[5]["ten"] = "Bảng kê địa chỉ";
                dt.Rows.Add();
                dt.Rows[6]["ma"] = "6";
                dt.Rows[6]["ten"] = "Bảng kê tách huyện xã";
                dt.Rows.Add();
                dt.Rows[7]["ma"] = "7";
                dt.Rows[7]["ten"] = "Bảng kê CEG";
            }
            if ((nsd.ma_dvi == "570" ||nsd.ma_dvi == "571") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê báo phát";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê tách VAT";
            }
            if ((nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê có chiết khấu";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê viết hóa đơn";
            }
            if (nsd.ma_dvi == "100" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (nsd.ma_dvi == "531" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (nsd.ma_dvi == "532" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (nsd.ma_dvi == "760" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (nsd.ma_dvi == "761" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (nsd.ma_dvi == "730" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (nsd.ma_dvi == "148" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê huyện xã";
            }
            // "360" with a debt key adds a third row here. The later "360" block rewrites rows 0
            // and 1 with the same captions and adds nothing, leaving three rows.
            if (nsd.ma_dvi == "360" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê dịch vụ";
            }
            if (nsd.ma_dvi == "610" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê COD-ghi chú";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê bưu điện";

                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê có báo phát";
            }
            if (nsd.ma_dvi == "611" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê COD-ghi chú";
            }
            if ((nsd.ma_dvi == "141" || nsd.ma_dvi == "230" || nsd.ma_dvi == "560") && m_ten_bao_cao == "bd3_doitac")
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ ";
            }
            if (nsd.ma_dvi == "490" && m_ten_bao_cao == "bd3_doitac")
            {
                dt.Rows[0]["ten"] = "Bảng kê SPX HCM";
                dt.Rows[1]["ten"] = "Bảng kê ";
            }
            if (nsd.ma_dvi == "210" && m_ten_bao_cao == "bd3_doitac")
            {
                dt.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt.Rows[1]["ten"] = "Bảng kê ngày tháng ";
            }
            if (nsd.ma_dvi == "640" && m_ten_bao_cao == "bd3_doitac")
            {
                dt.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt.Rows[1]["ten"] = "Bảng kê điều hành";
            }
            if (nsd.ma_dvi == "610" && m_ten_bao_cao == "bd3_doitac")
            {
                dt.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt.Rows[1]["ten"] = "Bảng kê tổng hợp ";
            }
            if (nsd.ma_dvi == "611" && m_ten_bao_cao == "bd3_doitac")
            {
                dt.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt.Rows[1]["ten"] = "Bảng kê tổng hợp ";
            }
            if (nsd.ma_dvi == "231" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê Sunshine";
                dt.Rows[1]["ten"] = "Bảng kê Muôn phương";
            }
            if ((nsd.ma_dvi == "250" || nsd.ma_dvi == "252") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê quốc tế";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê rút gọn";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê địa chỉ";
                dt.Rows.Add();
                dt.Rows[4]["ma"] = "4";
                dt.Rows[4]["ten"] = "Bảng kê COD";
            }
            if (nsd.ma_dvi == "230" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt.Rows[1]["ten"] = "Bảng kê người nhận, địa chỉ";
            }
            if (nsd.ma_dvi == "490" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt.Rows[1]["ten"] = "Bảng kê ghi chú";
            }
            if (nsd.ma_dvi == "101" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê Ánh sáng";
                dt.Rows[1]["ten"] = "Bảng kê TDT";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê COD";

                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê chi tiết";
            }
            if (nsd.ma_dvi == "141" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                // Keeps the count at three when the earlier "141" block already added row 2.
                // Without the check, a fourth row with no values would be appended and row 2
                // overwritten.
                if (dt.Rows.Count < 3) dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê quận/huyện";
            }
            if (nsd.ma_dvi == "160" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }
            if (nsd.ma_dvi == "360" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }
            if ((nsd.ma_dvi == "740" || nsd.ma_dvi == "741") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê đầy đủ";
            }
            if (nsd.ma_dvi == "680" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê PMS";
            }
            if (nsd.ma_dvi == "560" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê ";
                dt.Rows[1]["ten"] = "Bảng kê chiết khấu";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê tổng hợp";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê địa chỉ";
            }
            // Debt reports for these units show kvuc and its label, overriding the m_visible18
            // value set earlier.
            if ((nsd.ma_dvi == "320" || nsd.ma_dvi == "570" | nsd.ma_dvi == "571") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
            }
            // Binding happens after all the blocks, so every renamed or appended row is present.
            // SelectedIndex 0 picks the row coded "". For units that match no block, both rows
            // have no caption value.
            dr_mau.DataSource = dt;
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            dr_mau.SelectedIndex = 0;

            // gán ngày
            if (string.IsNullOrEmpty(m_ngay_d)) ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            // Defaults apply only when the m_ value is null or empty, and they replace the text
            // copied at the start. The start date becomes the first of the current month and the
            // end date becomes today, so on the 15th the range runs from the 1st to the 15th of
            // the same month.
            if (string.IsNullOrEmpty(m_ngay_c)) ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // form nhập hướng
            trang_thai.SelectedIndex = 0;
            // dvi nhan
            if (nsd.ma_dvi == "530")
            {
                // Unit "530" users with an empty ma_ct get a multi-select list of units fetched by
                // the name "CPN_DVI_TBO_LKE". When that list has no rows, ds_cn is left as
                // designed.
                if (nsd.ma_ct == "")
                {
                    DataTable cpn_dvi_tbo = dbsql.Fdt_LKE("CPN_DVI_TBO_LKE");
                    if (cpn_dvi_tbo.Rows.Count > 0)
                    {
                        if (cpn_ma_loai_sp.Rows.Count > 0)
                        {
                            ds_cn.DataSource = cpn_dvi_tbo;
                            ds_cn.DisplayMember = "ten";
                            ds_cn.ValueMember = "ma";
                            ds_cn.Value = nsd.ma_dvi;
                        }

                        // Adds an unbound bool column "Selected" to the first band at the first
                        // visible position. Its header checkbox is always shown, which lets the
                        // user tick or clear all rows at once.
                        UltraGridColumn column = this.ds_cn.DisplayLayout.Bands[0].Columns.Add();
                        column.Key = "Selected";
                        column.Header.Caption = string.Empty;
                        column.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
                        column.DataType = typeof(bool);
                        // Unless you want the new column to be the first visible column,
                        // set the VisiblePosition property of the other columns to values greater
                        // than or equal to one,
                        column.Header.VisiblePosition = 0;
                        // CheckStateMember ties each row's tick to the new column.
                        // EditorValueSource CheckedItems makes the control's value the set of
                        // checked rows, shown joined by " / ". ItemCheckArea.Item lets a click
                        // anywhere on the item toggle it.
                        ds_cn.CheckedListSettings.CheckStateMember = "Selected";
                        ds_cn.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
                        ds_cn.CheckedListSettings.ListSeparator = " / ";
                        ds_cn.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
                        // Display and value both switch to "ma" here, replacing the "ten" display
                        // set a few lines up, so the text shows unit codes. Value and Text are
                        // then set to the user's own ma_dvi as the starting selection.
                        ds_cn.DisplayMember = "ma";
                        ds_cn.ValueMember = "ma";
                        ds_cn.Value = nsd.ma_dvi;
                        ds_cn.Text = nsd.ma_dvi;
                    }
                }
            }

        }
    }
}
