/*
 * Menu commands of the main window open child screens and report viewers. Entry screens are looked
 * up through form2.Ff_MO by name and reused when one comes back, otherwise created, then attached
 * to this window as MDI children and shown. Report commands first call P_KTRA_QU with a group of
 * three codes and continue only when the first cell of its result is an empty string; any other
 * text is shown in a message box instead. Most report commands then read f_nsd from se.Fse_KTRA
 * and use ma_dvi and nsd to stop the command or switch extra viewer fields on. Every report viewer
 * gets its caption and labels, visibility flags and the ten_bao_cao key before Show is called.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Data;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Cthuvien;
using QuameFen.Forms;
using QuameFen;
using QuameFen.Forms.KH;
using QuameFen.Forms.GD;
using System.Diagnostics;
using transporter.Forms.KT;
using transporter.Forms.KH;


namespace QuameFen
{
    /// <summary>
    /// Màn hình Main 
    /// </summary>
    public partial class fMain : System.Windows.Forms.Form
    {
        #region Process
        #region [DOANH THU]
        /// <summary>
        /// [DOANH THU] - Điều chỉnh phí
        /// </summary>
        private void DC_PHI_Click(object sender, EventArgs e)
        {
            // Ff_MO is asked for an open form by its type name; a null result leads to a new
            // instance, so at most one copy of this screen is reused instead of opening
            // duplicates.
            dchinh_phi f = (dchinh_phi)form2.Ff_MO("dchinh_phi");
            if (f == null)
                f = new dchinh_phi();
            f.MdiParent = this;
            // On a reused form that is already visible Show changes nothing, so Activate is what
            // brings it to the front and gives it focus.
            f.Show();
            f.Activate();
        }
        /// <summary>
        /// [DOANH THU] - Báo cáo COD
        /// </summary>
        private void COD_Click(object sender, EventArgs e)
        {
            // The command goes on only when the first cell of the first row is an empty string;
            // any other text in that cell is shown to the user as the reason and nothing opens.
            DataTable p_result = P_KTRA_QU("BC", "BDT", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                // The viewer is built and its labels and visibility flags are set before the unit
                // check below, so a refused user still causes this object to be created, though it
                // is never shown.
                xem_bao_cao f1= new xem_bao_cao();
                f1.lable1 = "Báo Cáo COD";
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.visible5 = true;
                f1.visible7 = false;
                f1.lable4 = "Mã kh";
                f1.visible4 = true;
                f1.visible10 = true;

                // Only ma_dvi "370" takes part in the extra rule: there nsd "HCM" is refused, any
                // other nsd gets visible8 turned on, and every other unit keeps the flags set
                // above.
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        // Returning here skips Show, so the viewer built above never appears.
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f1.visible8 = true;
                }

                f1.ten_bao_cao = "doanh_thu_cod";
                // No MdiParent is set, so this viewer opens as a separate top-level window rather
                // than inside the main window.
                f1.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// [DOANH THU] - Cước phí bưu cục
        /// </summary>
        private void CP_PBO_Click(object sender, EventArgs e)
        {
            // Same reuse-or-create pattern as DC_PHI_Click, with no permission call before it.
            cpn_pbo_cp f = (cpn_pbo_cp)form2.Ff_MO("cpn_pbo_cp");
            if (f == null)
                f = new cpn_pbo_cp();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
        /// <summary>
        /// [DOANH THU] - Chi phí khác
        /// </summary>
        private void CHI_KHAC_Click(object sender, EventArgs e)
        {
            // Same reuse-or-create pattern, with no permission call.
            cp_nh f = (cp_nh)form2.Ff_MO("cp_nh");
            if (f == null)
                f = new cp_nh();
            f.MdiParent = this;
            f.Show();
            f.Activate();

        }
        /// <summary>
        /// [DOANH THU] - Doanh thu chi tiết theo NVKD
        /// </summary>
        private void DT_NVKD_CT_Click(object sender, EventArgs e)
        {
            // Uses the same permission codes as the COD report.
            DataTable p_result = P_KTRA_QU("BC", "BDT","X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {

                // Here the unit check runs before any viewer is created, and for ma_dvi "370" with
                // nsd "HCM" the command ends with no message at all, unlike the handlers that show
                // one.
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                        return;
                }
                // Only visible11 is switched on and visible5 and visible8 are switched off,
                // whatever the unit, because the unit check above can only stop the command and
                // sets no flags.
                xem_bao_cao f1 = new xem_bao_cao();
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.visible11 = true;
                f1.visible5 = false;
                f1.visible8 = false;
                f1.lable1 = "Doanh thu chi tiết theo nvkd ";
                f1.ten_bao_cao = "dt_nvkd_ct";
                f1.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// [DOANH THU] - KQKD chi tiết theo ngày
        /// </summary>
        private void KQKD_Click(object sender, EventArgs e)
        {
            // Permission is checked first; the viewer's caption and ten_bao_cao are fixed before
            // the unit decides the remaining fields.
            DataTable p_result = P_KTRA_QU("BC", "BDT", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao f1 = new xem_bao_cao();
                f1.lable1 = "KQKD chi tiết theo ngày ";
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.ten_bao_cao = "kqkd_ct";

                // Example: ma_dvi "370" with nsd other than "HCM" gets visible8 and visible4 on,
                // visible5 off and lable5 "Giao hàng"; any other ma_dvi gets visible5 on with
                // lable5 "NSD" and lable4 "Nơi đến", so the two branches label the fields
                // differently.
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f1.visible8 = true;
                    f1.visible4 = true;
                    f1.visible5 = false;
                    f1.lable5 = "Giao hàng";
                }
                else
                {
                    // Non-"370" units skip the nsd test entirely, so no user is refused at this
                    // point.
                    f1.visible5 = true;
                    f1.lable5 = "NSD";
                    f1.lable4 = "Nơi đến";
                }
                // Shown without MdiParent, as a separate window.
                f1.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// [DOANH THU] - Chiết khấu khách hàng tổng hợp
        /// </summary>
        private void CK_KH_TH_Click(object sender, EventArgs e)
        {
            DataTable p_result = P_KTRA_QU("BC", "BDT", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                // As in DT_NVKD_CT_Click, a refused "370"/"HCM" user is stopped silently before
                // the viewer exists.
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                        return;
                }

                // No visibility flags are set here, so every field keeps whatever default the
                // viewer form has.
                xem_bao_cao f1 = new xem_bao_cao();
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.lable4 = "Mã KH";
                f1.lable1 = "Chiết khấu khách hàng tổng hợp ";
                f1.ten_bao_cao = "ck_kh_th";
                f1.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        #endregion
        #region [BAO PHAT]
        /// <summary>
        /// [BAOPHAT] - Báo cáo Báo Phát - Tiến độ tổng hợp
        /// </summary>
        private void BPHAT_DTAC_TH_Click(object sender, EventArgs e)
        {
            // Checked with "BBP" instead of "BDT", so this report can be allowed or refused
            // separately from the revenue reports.
            DataTable p_result = P_KTRA_QU("BC", "BBP", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                // lable5 is cleared and visible4 turned off while visible9 is turned on; there is
                // no unit check, so every unit gets this same layout.
                xem_bao_cao f = new xem_bao_cao();
                f.lable2 = "Ngày";
                f.lable5 = "";
                f.visible4 = false;
                f.visible9 = true;
                f.lable1 = "Tổng hợp tiến độ báo phát theo đối tác";
                f.ten_bao_cao = "tien_do_tong_hop_dtac";
                f.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// [BAOPHAT] - Báo cáo Báo Phát - Tiến độ chi tiết
        /// </summary>
        private void BPHAT_DTAC_DT_Click(object sender, EventArgs e)
        {
            // Same permission codes as the summary progress report above.
            DataTable p_result = P_KTRA_QU("BC", "BBP", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao f = new xem_bao_cao();
                f.lable2 = "Ngày ";
                f.visible5 = false;
                f.visible4 = false;
                f.visible9 = true;
                // visible14 is set only by this handler in this file, on top of the visible9 field
                // that the summary report also turns on.
                f.visible14 = true;
                f.lable1 = "Tiến độ nhập báo phát";
                f.ten_bao_cao = "tien_do_bao_phat_dtac_ct";
                f.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        #endregion
        #region [CAP_PHAT]
        /// <summary>
        /// [CAP_PHAT] - Bảng kê
        /// </summary>
        private void SL_DI_Click(object sender, EventArgs e)
        {
            // This permission call gates an entry screen rather than a report viewer; once it
            // passes, the usual reuse-or-create pattern follows and the screen opens inside the
            // main window.
            DataTable p_result = P_KTRA_QU("CPN", "KTC", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                bke_den f = (bke_den)form2.Ff_MO("bke_den");
                if (f == null)
                    f = new bke_den();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// [CAP_PHAT] - Thông tin mã số
        /// </summary>
        private void CAP_PHAT_MA_Click(object sender, EventArgs e)
        {
            // No permission call; opens or reuses the screen directly.
            ac_ma f = (ac_ma)form2.Ff_MO("ac_ma");
            if (f == null)
                f = new ac_ma();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
        /// <summary>
        /// [CAP_PHAT] - Thông tin nhanh cấp phát
        /// </summary>
        private void CAP_PHAT_NH_Click(object sender, EventArgs e)
        {
            // Same direct reuse-or-create pattern as the item above.
            ac_ct f = (ac_ct)form2.Ff_MO("ac_ct");
            if (f == null)
                f = new ac_ct();
            f.MdiParent = this;
            f.Show();
            f.Activate();

        }
        /// <summary>
        /// [QT_DVU] - Báo cáo tình hình sử dụng hóa đơn toàn hệ thống
        /// </summary>
        private void HD_QT_CN_Click(object sender, EventArgs e)
        {
            // Checked with the same codes as the revenue reports, although it opens the
            // xem_bao_cao viewer.
            DataTable p_result = P_KTRA_QU("BC", "BDT", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                // visible6 on and visible7 off; NGAY_TON_Click uses the same viewer with visible7
                // on, which is the only flag difference between the two before the unit check.
                xem_bao_cao f = new xem_bao_cao();
                f.lable1 = "Tình hình sử dụng hóa đơn toàn hệ thống";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;

                // For ma_dvi "370", nsd "HCM" is refused with a message; any other "370" user also
                // gets visible8.
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }

                // The ten_bao_cao key set here is the only other value that tells this report
                // apart from the bill-stock reports that use the same viewer.
                f.ten_bao_cao = "BC_HD_QTOAN";
                f.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// [CAP_PHAT] -  In bill
        /// </summary>
        private void IN_BILL_Click(object sender, EventArgs e)
        {
            // Direct reuse-or-create with no permission call.
            ac_in f = (ac_in)form2.Ff_MO("ac_in");
            if (f == null)
                f = new ac_in();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
        /// <summary>
        /// [CAP_PHAT] - Báo cáo Báo cáo bill tồn theo ngày (tồn)
        /// </summary>
        private void NGAY_TON_Click(object sender, EventArgs e)
        {
            // Same permission codes and unit rule as HD_QT_CN_Click; this report differs in
            // visible7 and its ten_bao_cao key.
            DataTable p_result = P_KTRA_QU("BC", "BDT", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao f = new xem_bao_cao();
                f.lable1 = "Tổng hợp tồn bill theo số ngày tồn";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = true;

                // Refusal here happens after the viewer is configured, so it is discarded without
                // being shown.
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }

                f.ten_bao_cao = "BC_HD_TON";
                f.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }

        #endregion
        #region [KT]
        private void thToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void KT_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// [KT] - Khiếu nại
        /// </summary>
        private void KHIEU_NAI_Click(object sender, EventArgs e)
        {
            // Opens or reuses the screen with no permission call.
            frmKhieunai f = (frmKhieunai)form2.Ff_MO("frmKhieunai");
            if (f == null)
                f = new frmKhieunai();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
        /// <summary>
        /// [KT] - Báo cáo khai thác đi - tổng hợp
        /// </summary>
        private void KTHAC_DI_TH_Click(object sender, EventArgs e)
        {
            // The "CPN", "KTC", "X" codes gate all the handling-volume reports in this region.
            DataTable p_result = P_KTRA_QU("CPN", "KTC", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao_khai_thac f = new xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác đi";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";

                // Same "370"/"HCM" refusal; other "370" users get visible8.
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "sl_khai_thac_di_th";
                // This summary viewer has no MdiParent and opens as its own window, while the
                // detail variants below are attached to the main window.
                f.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// [KT] - Báo cáo khai thác đi - chi tiết
        /// </summary>
        private void KTHAC_DI_CT_Click(object sender, EventArgs e)
        {
            // Detail variant: visible3 is on, which the summary handlers leave at the viewer's
            // default.
            DataTable p_result = P_KTRA_QU("CPN", "KTC", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao_khai_thac f = new xem_bao_cao_khai_thac();
                f.lable1 = "Số liệu khai thác đi chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible3 = true;

                // MdiParent is set before the unit check, so for a refused user the attached
                // child form is disposed without being shown.
                f.MdiParent = this;

                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        f.Dispose();
                        return;
                    }
                    f.visible8 = true;
                }

                // Only the ten_bao_cao key separates this from the other handling-volume detail
                // reports.
                f.ten_bao_cao = "sl_khai_thac_di_ct";
                f.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        private void CKHAU_KH_TH_Click(object sender, EventArgs e)
        {
            CK_KH_TH_Click(sender, e);
        }
        /// <summary>
        /// [KT] - Báo cáo khai thác đến - tổng hợp
        /// </summary>
        private void KTHAC_DEN_TH_Click(object sender, EventArgs e)
        {
            // Same permission codes and unit rule as the outgoing summary; shown as a separate
            // window.
            DataTable p_result = P_KTRA_QU("CPN", "KTC", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao_khai_thac f = new xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác đến";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";

                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }

                f.ten_bao_cao = "sl_khai_thac_den_th";
                f.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// [KT] - Báo cáo khai thác đến - chi tiết
        /// </summary>
        private void KTHAC_DEN_CT_Click(object sender, EventArgs e)
        {
            // Incoming detail report: visible3 on, and MdiParent is set only after the unit check
            // passes.
            DataTable p_result = P_KTRA_QU("CPN", "KTC", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao_khai_thac f = new xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác đến chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible3 = true;

                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }

                // Attaching to the main window just before Show makes this viewer an MDI child.
                f.MdiParent = this;
                f.ten_bao_cao = "sl_khai_thac_den_ct";
                f.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        private void đồngBộToolStripMenuItem_Click(object sender, EventArgs e)
        {
            se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            se.b_dt_tinh = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
        }

        /// <summary>
        /// [KT] - Cập nhật tracking khách hàng
        /// </summary>
        private void TRACKING_UPDATE_Click(object sender, EventArgs e)
        {
            // Opens or reuses the screen with no permission call.
            tracking_update f = (tracking_update)form2.Ff_MO("tracking_update");
            if (f == null)
                f = new tracking_update();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
        /// <summary>
        /// [KT] - Báo cáo bill tồn theo ngày (tồn) chi tiết
        /// </summary>
        private void NGAY_TON_CT_Click(object sender, EventArgs e)
        {
            // Checked with the revenue codes although it sits in this region of the menu.
            DataTable p_result = P_KTRA_QU("BC", "BDT", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao f = new xem_bao_cao();
                f.lable1 = "Chi tiết tồn bill theo số ngày tồn";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                // visible8 is already on for every unit, so the "370" branch below only adds the
                // refusal for nsd "HCM".
                f.visible8 = true;
                f.visible7 = false;

                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }

                // Key for the detail bill-stock report; the summary version uses "BC_HD_TON".
                f.ten_bao_cao = "BC_HD_TON_CT";
                f.Show();
            }
            else
            {
                MessageBox.Show(p_result.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// [KT] - Báo cáo khai thác đi - đến chi tiết
        /// </summary>
        private void DI_DEN_CT_Click(object sender, EventArgs e)
        {
            // Same permission codes, unit rule and visible3 setting as the other detail
            // handling-volume reports.
            DataTable p_result = P_KTRA_QU("CPN", "KTC", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao_khai_thac f = new xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác đi - đến chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible3 = true;

                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }

                // Attached to the main window only after the unit check passes.
                f.MdiParent = this;
                f.ten_bao_cao = "sl_khai_thac_di_den_ct";
                f.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// [KT] - Báo cáo khai thác đến - xác nhận - đi chi tiết
        /// </summary>
        private void DEN_DI_CT_2_Click(object sender, EventArgs e)
        {
            // Same pattern as DI_DEN_CT_Click, with a different caption and ten_bao_cao key.
            DataTable p_result = P_KTRA_QU("CPN", "KTC", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao_khai_thac f = new xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác đến - xác nhận - đi chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible3 = true;

                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }

                // MdiParent is set after the unit check, so a refused user never gets a child form
                // attached.
                f.MdiParent = this;
                f.ten_bao_cao = "sl_khai_thac_den_di_ct_2";
                f.Show();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// Mở công cụ hỗ trợ từ xa TeamViewer
        /// </summary>
        private void teamviewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The executable is started from this fixed path; if no file is there, Start throws
            // and the catch below ends the command without a message.
            string path = "C:\\TeamViewerQS.exe";
            // Every running process with the name given here is killed first, so the new program
            // starts with no earlier instance running.
            Process[] running = Process.GetProcessesByName("TeamViewer");
            foreach (Process p in running)
            {
                try { p.Kill(); }
                catch (Exception) { }
                finally { p.Dispose(); }
            }
            // Any exception from creating or starting the process is caught and ignored, so a
            // failed start shows nothing to the user.
            try
            {
                Process proc = new Process();
                proc.EnableRaisingEvents = false;
                proc.StartInfo.FileName = path;
                // The argument is passed to the started program exactly as written.
                proc.StartInfo.Arguments = "Teamview4_support";
                proc.Start();
                proc.Dispose();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// [KT] - Báo cáo Tình hình sử dụng bill theo KH
        /// </summary>
        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            // Revenue permission codes gate this bill-usage report.
            DataTable p_result = P_KTRA_QU("BC", "BDT", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao f = new xem_bao_cao();
                f.lable1 = "Tình hình sử dụng bill theo khách hàng";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;
                // visible8 is set before the unit check, so every unit that gets past the check
                // sees that field.
                f.visible8 = true;

                // For ma_dvi "370" the only effect is the refusal for nsd "HCM"; no flags change.
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }


                // Shown without MdiParent, as a separate window.
                f.ten_bao_cao = "BC_HD_QTOAN_KH";
                f.Show();
            }
            else
            {
                MessageBox.Show(p_result.Rows[0][0].ToString());
            }
        }
        #endregion
        #region [CHI_PHI]
        private void bảngKêChiPhíChiTiếtToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// [KT] - bảng kê chi phí (menu chi phí tổng hợp)
        /// </summary>
        private void CHI_PHI_TH_Click(object sender, EventArgs e)
        {
            // This handler sets the same caption, flags and ten_bao_cao key as BKE_CP_CT_Click, so
            // both menu items open the same detail cost report.
            DataTable p_result = P_KTRA_QU("BC", "BDT", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao f = new xem_bao_cao();
                f.lable1 = "Bảng kê chi phí chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;
                // For ma_dvi "370", nsd "HCM" is refused after the viewer is built; other "370"
                // users get visible8.
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "BKE_CP_CT";
                f.Show();
            }
            else
            {
                MessageBox.Show(p_result.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// [KT] - bảng kê chi phí chi tiết
        /// </summary>
        private void BKE_CP_CT_Click(object sender, EventArgs e)
        {
            // Permission check, then the detail cost report with visible6 on and visible7 off.
            DataTable p_result = P_KTRA_QU("BC", "BDT", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao f = new xem_bao_cao();
                f.lable1 = "Bảng kê chi phí chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "BKE_CP_CT";
                f.Show();
            }
            else
            {
                MessageBox.Show(p_result.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// [KT] - Báo cáo bảng kê chi phí tổng hợp
        /// </summary>
        private void CP_TH_Click(object sender, EventArgs e)
        {
            // Same layout as the detail cost report; only the caption and the key "BKE_CP_TH"
            // differ.
            DataTable p_result = P_KTRA_QU("BC", "BDT", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao f = new xem_bao_cao();
                f.lable1 = "Bảng kê chi phí tổng hợp";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                // The key chooses the summary cost report instead of the detail one.
                f.ten_bao_cao = "BKE_CP_TH";
                f.Show();
            }
            else
            {
                MessageBox.Show(p_result.Rows[0][0].ToString());
            }
        }
        #endregion
        #region [HOA_DON]
        /// <summary>
        /// [HOA_DON] -  in hóa đơn
        /// </summary>
        private void HD_IN_Click(object sender, EventArgs e)
        {
            // Opens or reuses the screen with no permission call.
            hd_in f = (hd_in)form2.Ff_MO("hd_in");
            if (f == null)
                f = new hd_in();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
        /// <summary>
        /// Thay đổi tình trạng bill hoàn
        /// </summary>
        private void BILL_HOAN_Click(object sender, EventArgs e)
        {
            // Gated by the handling codes; once it passes, the entry screen is reused or created
            // as an MDI child.
            DataTable p_result = P_KTRA_QU("CPN", "KTC", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                bke_hoan f = (bke_hoan)form2.Ff_MO("bke_hoan");
                if (f == null)
                    f = new bke_hoan();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// bill khách hàng xuất ra ngoài
        /// </summary>
        private void BILL_KH_TEMP_Click(object sender, EventArgs e)
        {
            DataTable p_result = P_KTRA_QU("CPN", "KTC", "X");
            // f_nsd is read before the permission result is tested, so it is fetched even when
            // the command is then refused.
            se.se_nsd f_nsd = se.Fse_KTRA();
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                // The five ma_dvi values listed here open bke_kh_temp_141 and every other unit
                // opens bke_kh_temp; for example ma_dvi "146" gets bke_kh_temp_141 and "370" gets
                // bke_kh_temp.
                if (f_nsd.ma_dvi == "141" || f_nsd.ma_dvi == "148" || f_nsd.ma_dvi == "142" || f_nsd.ma_dvi == "143" || f_nsd.ma_dvi == "146")
                {
                    // Each of the two screen types is looked up by its own name, so one copy of
                    // each can be open at the same time.
                    bke_kh_temp_141 f1 = (bke_kh_temp_141)form2.Ff_MO("bke_kh_temp_141");
                    if (f1 == null)
                        f1 = new bke_kh_temp_141();
                    f1.MdiParent = this;
                    f1.Show();
                    f1.Activate();
                }
                else
                {
                    // Default screen for all units not in the list above.
                    bke_kh_temp f = (bke_kh_temp)form2.Ff_MO("bke_kh_temp");
                    if (f == null)
                        f = new bke_kh_temp();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }
            }
            else { MessageBox.Show(p_result.Rows[0][0].ToString()); }
        }
        #endregion
        #region [BCAO_MAU]
        /// <summary>
        /// [BCAO_MAU] -  Báo cáo mẫu
        /// </summary>
        private void BCAO_MAU_Click(object sender, EventArgs e)
        {
            // Opens or reuses the screen with no permission call.
            kh_mau_bc f= (kh_mau_bc)form2.Ff_MO("kh_mau_bc");
            if (f == null)
                f = new kh_mau_bc();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
        #endregion
        #region [BC]
        /// <summary>
        /// [BC] - Báo cáo sản lượng tăng trưởng
        /// </summary>
        private void BC_TANG_TRUONG_Click(object sender, EventArgs e)
        {
            DataTable p_result = P_KTRA_QU("BC", "BDT", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                // The unit check runs before the viewer is created, and here a refused "370"/"HCM"
                // user does get a message.
                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                xem_bao_cao f = new xem_bao_cao();
                f.lable1 = "Doanh thu tăng trưởng tổng hợp";

                // visible1 and visible2 are turned off and visible4 on for every unit; no unit
                // gets visible8 from this handler.
                f.visible1 = false;
                f.visible2 = false;
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible4 = true;
                f.visible6 = false;

                // Key for the summary growth report, shown as a separate window.
                f.ten_bao_cao = "tang_truong_dt_kh_th";
                f.Show();
            }
            else
            {
                MessageBox.Show(p_result.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// [BC] - Báo cáo Khai thác tổng hợp
        /// </summary>
        private void SL_KTHAC_TH_Click(object sender, EventArgs e)
        {
            // Handling permission codes gate the summary handling report.
            DataTable p_result = P_KTRA_QU("CPN", "KTC", "X");
            if (p_result.Rows[0][0].ToString().Equals(""))
            {
                xem_bao_cao_khai_thac f = new xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";

                se.se_nsd f_nsd = se.Fse_KTRA();
                if (f_nsd.ma_dvi == "370")
                {
                    if (f_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                // Same "370" rule as the other handling reports: "HCM" refused, other users get
                // visible8; then the summary key is set and the viewer shown.
                f.ten_bao_cao = "sl_khai_thac_th";
                f.Show();
            }
            else
            {
                MessageBox.Show(p_result.Rows[0][0].ToString());
            }
        }
        #endregion
        #region [BK]
        private void BK_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #endregion

    }
}
