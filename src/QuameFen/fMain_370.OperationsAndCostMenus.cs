/*
 * Menu click handlers of the main window that open report viewers and work forms. Report handlers
 * first call P_KTRA_QU with a group code and read the first cell of the first row. An empty string
 * lets the handler go on; any other text is shown in a message box and nothing opens. Viewer
 * handlers fill captions and flags on a new xem_bao_cao or xem_bao_cao_khai_thac, read the se_nsd
 * returned by se.Fse_KTRA() to refuse or widen the view for one unit and user pair, and set
 * ten_bao_cao before Show. Work-form handlers ask form2.Ff_MO for a form by name, build a new one
 * only on null, attach it to this window as an MDI child, then show and activate it.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Diagnostics;
using Cthuvien;
using QuameFen;
using QuameFen.Forms;

namespace QuameFen
{
    public partial class fMain_370 : Form
    {
        /// <summary>
        /// Builds the COD viewer with a customer-code caption. The viewer is created before the
        /// unit check, so when the check refuses, the new form is dropped without ever being shown.
        /// </summary>
        private void COD_Click(object sender, EventArgs e)
        {
            // Every report handler here relies on the table holding at least one row, because
            // Rows[0] is read without a count check.
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            // The comparison uses the cell's string form, so a DBNull cell also reads as empty and
            // lets the handler go on.
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable1 = "Báo Cáo COD";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible5 = true;
                nb.visible7 = false;
                nb.lable4 = "Mã kh";
                nb.visible4 = true;
                nb.visible10 = true;
                // Example: ma_dvi "370" with nsd "HCM" shows the refusal text and returns. ma_dvi
                // "370" with any other nsd turns on visible8. Any other ma_dvi leaves visible8 as
                // the viewer has it.
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                // ten_bao_cao is set after all flags and only then is the viewer shown. No
                // MdiParent is assigned, so it opens as its own top-level window rather than
                // inside this one.
                nb.ten_bao_cao = "doanh_thu_cod";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Reuses a form object returned by form2.Ff_MO for the name cpn_pbo_cp and builds a new
        /// one only when that call gives null. No permission check runs before it opens.
        /// </summary>
        private void CP_PBO_Click(object sender, EventArgs e)
        {
            // The cast expects Ff_MO to return that exact form type or null; any other object
            // would throw InvalidCastException here.
            QuameFen.Forms.GD.cpn_pbo_cp n = (QuameFen.Forms.GD.cpn_pbo_cp)form2.Ff_MO("cpn_pbo_cp");
            if (n == null) n = new Forms.GD.cpn_pbo_cp();
            // MdiParent is set before Show so the form first appears inside this window. Activate
            // then brings a reused form to the front.
            n.MdiParent = this;
            // form theảo tác
            n.Show();
            n.Activate();
        }

        /// <summary>
        /// Same open-or-reuse path as the other work forms, for cp_nh, with no permission check.
        /// </summary>
        private void CHI_KHAC_Click(object sender, EventArgs e)
        {
            Forms.cp_nh n = (Forms.cp_nh)form2.Ff_MO("cp_nh");
            if (n == null) n = new Forms.cp_nh();
            n.MdiParent = this;
            // form theảo tác
            n.Show();
            n.Activate();
        }

        /// <summary>
        /// Unlike COD, the unit check here runs before the viewer exists, so a refused user creates
        /// no form. The return is silent, with no message box.
        /// </summary>
        private void DT_NVKD_CT_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { return; }
                }
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                // visible5 and visible8 are forced false and there is no later branch that turns
                // visible8 on, so every unit gets the same viewer setup for this report.
                nb.visible11 = true;
                nb.visible5 = false;
                nb.visible8 = false;
                nb.lable1 = "Doanh thu chi tiết theo nvkd ";
                nb.ten_bao_cao = "dt_nvkd_ct";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens report key BKE_CP_CT with the same captions and flags as BKE_CP_CT_Click, so both
        /// menu entries lead to one viewer setup and a change must be made in both.
        /// </summary>
        private void CHI_PHI_TH_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable1 = "Bảng kê chi phí chi tiết";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible6 = true;
                nb.visible7 = false;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.ten_bao_cao = "BKE_CP_CT";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens or reuses frmKhieunai as an MDI child without a permission check.
        /// </summary>
        private void KHIEU_NAI_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.GD.frmKhieunai frm = (QuameFen.Forms.GD.frmKhieunai)form2.Ff_MO("frmKhieunai");
            if (frm == null) frm = new QuameFen.Forms.GD.frmKhieunai();
            frm.MdiParent = this;
            // form theảo tác
            frm.Show();
            frm.Activate();
        }
        private void KT_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Here the unit branch configures more than visible8. For 370 it shows visible4, hides
        /// visible5 and gives lable5 its own caption. Other units get visible5 on and different
        /// texts for lable4 and lable5.
        /// </summary>
        private void KQKD_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable1 = "KQKD chi tiết theo ngày ";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";

                // ten_bao_cao is set before the unit branch. This has no effect on the refusal
                // path, which returns before Show.
                nb.ten_bao_cao = "kqkd_ct";
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                    nb.visible4 = true;
                    nb.visible5 = false;
                    nb.lable5 = "Giao hàng";
                    
                }
                else
                {
                    nb.visible5 = true;
                    nb.lable5 = "NSD";
                    nb.lable4 = "Nơi đến";
                }
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Also reached through CKHAU_KH_TH_Click, so changes here affect both menu entries. The
        /// refused case returns silently before any viewer is built.
        /// </summary>
        private void CK_KH_TH_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { return; }
                }
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.lable4 = "Mã KH";
                nb.lable1 = "Chiết khấu khách hàng tổng hợp ";
                nb.ten_bao_cao = "ck_kh_th";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Uses code BBP instead of BDT, so access to this report is judged separately from the BDT
        /// reports. There is no unit check: every user who passes P_KTRA_QU gets the viewer.
        /// </summary>
        private void BPHAT_DTAC_TH_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BBP", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable2 = "Ngày";
                // lable5 is set to an empty caption and visible4 turned off; only lable1 and
                // lable2 carry text for this report.
                nb.lable5 = "";
                nb.visible4 = false;
                nb.visible9 = true;
                nb.lable1 = "Tổng hợp tiến độ báo phát theo đối tác";
                nb.ten_bao_cao = "tien_do_tong_hop_dtac";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Detail counterpart of BPHAT_DTAC_TH_Click under the same BBP check. It also turns
        /// visible14 on and visible5 off, and likewise has no unit check.
        /// </summary>
        private void BPHAT_DTAC_DT_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BBP", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable2 = "Ngày ";
                nb.visible5 = false;
                nb.visible4 = false;
                nb.visible9 = true;
                nb.visible14 = true;
                nb.lable1 = "Tiến độ nhập báo phát";
                nb.ten_bao_cao = "tien_do_bao_phat_dtac_ct";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Checks group CPN with code KTC, then opens or reuses bke_den from the transporter
        /// namespace. The name passed to Ff_MO and the cast type must stay in step, or the cast
        /// fails on reuse.
        /// </summary>
        private void SL_DI_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("CPN", "KTC", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                transporter.Forms.KT.bke_den n = (transporter.Forms.KT.bke_den)form2.Ff_MO("bke_den");
                if (n == null) n = new transporter.Forms.KT.bke_den();
                n.MdiParent = this;
                // form theảo tác
                n.Show();
                n.Activate();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }

        }

        /// <summary>
        /// Opens or reuses ac_ma with no permission check.
        /// </summary>
        private void CAP_PHAT_MA_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.ac_ma n = (QuameFen.Forms.ac_ma)form2.Ff_MO("ac_ma");
            if (n == null) n = new Forms.ac_ma();
            n.MdiParent = this;
            // form theảo tác
            n.Show();
            n.Activate();
        }

        /// <summary>
        /// Opens or reuses ac_ct with no permission check.
        /// </summary>
        private void CAP_PHAT_NH_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.ac_ct n = (QuameFen.Forms.ac_ct)form2.Ff_MO("ac_ct");
            if (n == null) n = new Forms.ac_ct();
            n.MdiParent = this;
            // form theảo tác
            n.Show();
            n.Activate();
        }

        /// <summary>
        /// Follows the COD pattern with report key BC_HD_QTOAN, turning visible6 on and visible7
        /// off before the unit branch.
        /// </summary>
        private void HD_QT_CN_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable1 = "Tình hình sử dụng hóa đơn toàn hệ thống";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible6 = true;
                nb.visible7 = false;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.ten_bao_cao = "BC_HD_QTOAN";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens or reuses ac_in with no permission check.
        /// </summary>
        private void IN_BILL_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.ac_in n = (QuameFen.Forms.ac_in)form2.Ff_MO("ac_in");
            if (n == null) n = new Forms.ac_in();
            n.MdiParent = this;
            // form theảo tác
            n.Show();
            n.Activate();
        }

        /// <summary>
        /// The 370/HCM refusal is checked before the viewer is built. Unlike the other early
        /// checks, this one shows the refusal text instead of returning silently.
        /// </summary>
        private void BC_TANG_TRUONG_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                }
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                
                nb.lable1 = "Doanh thu tăng trưởng tổng hợp";
                // visible1 and visible2 are turned off only in this handler, while the two date
                // captions are still set.
                nb.visible1 = false;
                nb.visible2 = false;
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible4 = true;
                
                nb.visible6 = false;
                
               
                nb.ten_bao_cao = "tang_truong_dt_kh_th";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Uses xem_bao_cao_khai_thac and the CPN/KTC check instead of xem_bao_cao and BDT. The
        /// unit branch behaves as in the BDT reports.
        /// </summary>
        private void SL_KTHAC_TH_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("CPN", "KTC", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac nb = new Forms.xem_bao_cao_khai_thac();
                nb.lable1 = "Báo cáo khai thác";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
              
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.ten_bao_cao = "sl_khai_thac_th";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Differs from NGAY_TON_CT_Click in setting visible7 true and leaving visible8 to the unit
        /// branch; the report key is BC_HD_TON.
        /// </summary>
        private void NGAY_TON_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable1 = "Tổng hợp tồn bill theo số ngày tồn";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible6 = true;
                nb.visible7 = true;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.ten_bao_cao = "BC_HD_TON";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        private void thToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Outgoing summary in the khai_thac series: CPN/KTC check, unit branch, then report key
        /// sl_khai_thac_di_th in a top-level window.
        /// </summary>
        private void KTHAC_DI_TH_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("CPN", "KTC", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac nb = new Forms.xem_bao_cao_khai_thac();
                nb.lable1 = "Báo cáo khai thác đi";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.ten_bao_cao = "sl_khai_thac_di_th";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// MdiParent is set before the unit check, so the refusal path disposes the viewer instead
        /// of only returning, releasing a form already tied to this window.
        /// </summary>
        private void KTHAC_DI_CT_Click(object sender, EventArgs e)
        {
            
            DataTable ktra = P_KTRA_QU("CPN", "KTC", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac nb = new Forms.xem_bao_cao_khai_thac();
                nb.lable1 = "Số liệu khai thác đi chi tiết";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible3 = true;
                nb.MdiParent = this;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); nb.Dispose(); return; }
                    nb.visible8 = true;
                }
                nb.ten_bao_cao = "sl_khai_thac_di_ct";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Second menu entry that runs CK_KH_TH_Click with the same sender and event arguments.
        /// </summary>
        private void CKHAU_KH_TH_Click(object sender, EventArgs e)
        {
            CK_KH_TH_Click(sender, e);
        }

        /// <summary>
        /// Incoming summary counterpart of KTHAC_DI_TH_Click, with report key sl_khai_thac_den_th
        /// and no MDI attachment.
        /// </summary>
        private void KTHAC_DEN_TH_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("CPN", "KTC", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac nb = new Forms.xem_bao_cao_khai_thac();
                nb.lable1 = "Báo cáo khai thác đến";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.ten_bao_cao = "sl_khai_thac_den_th";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Attaches the viewer as an MDI child only after the unit check passes, so on refusal the
        /// form is never linked to this window.
        /// </summary>
        private void KTHAC_DEN_CT_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("CPN", "KTC", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac nb = new Forms.xem_bao_cao_khai_thac();
                nb.lable1 = "Báo cáo khai thác đến chi tiết";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible3 = true;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.MdiParent = this;
                nb.ten_bao_cao = "sl_khai_thac_den_ct";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Reloads two tables kept on se from dbsql.Fdt_LKE, one per key. The old tables are
        /// replaced, not merged, and no permission check or confirmation follows.
        /// </summary>
        private void đồngBộToolStripMenuItem_Click(object sender, EventArgs e)
        {
            se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            se.b_dt_tinh = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
        }

        /// <summary>
        /// Opens or reuses tracking_update with no permission check.
        /// </summary>
        private void TRACKING_UPDATE_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.tracking_update n = (QuameFen.Forms.tracking_update)form2.Ff_MO("tracking_update");
            if (n == null) n = new Forms.tracking_update();
            n.MdiParent = this;
            // form theảo tác
            n.Show();
            n.Activate();
        }

        /// <summary>
        /// visible8 is set true before the unit branch, so every unit that passes gets it. The 370
        /// branch only adds the refusal; its second assignment changes nothing.
        /// </summary>
        private void NGAY_TON_CT_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable1 = "Chi tiết tồn bill theo số ngày tồn";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible6 = true;
                nb.visible8 = true;
                nb.visible7 = false;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.ten_bao_cao = "BC_HD_TON_CT";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Same shape as KTHAC_DEN_CT_Click, with MDI attachment after the unit check; only the
        /// caption and report key differ.
        /// </summary>
        private void DI_DEN_CT_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("CPN", "KTC", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac nb = new Forms.xem_bao_cao_khai_thac();
                nb.lable1 = "Báo cáo khai thác đi - đến chi tiết";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible3 = true;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.MdiParent = this;
                nb.ten_bao_cao = "sl_khai_thac_di_den_ct";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Third in the detail series, with key sl_khai_thac_den_di_ct_2 and the same MDI
        /// attachment after the unit check.
        /// </summary>
        private void DEN_DI_CT_2_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("CPN", "KTC", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac nb = new Forms.xem_bao_cao_khai_thac();
                nb.lable1 = "Báo cáo khai thác đến - xác nhận - đi chi tiết";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible3 = true;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.MdiParent = this;
                nb.ten_bao_cao = "sl_khai_thac_den_di_ct_2";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Stops every running process found under one fixed name, then starts an executable at a
        /// fixed path on drive C with one argument. Failures in both steps are swallowed, so the
        /// user sees nothing when the file is missing or a process cannot be stopped.
        /// </summary>
        private void teamviewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
             string path = @"C:\TeamViewerQS.exe";
             // GetProcessesByName matches the name without the .exe extension and returns an empty
             // array when none runs, in which case the loop does nothing.
             Process[] allProcesses = Process.GetProcessesByName("TeamViewer");
             foreach (var process in allProcesses)
             {
                 // Kill can throw when the process has already exited or cannot be ended. The
                 // empty catch moves on, and finally disposes each Process object either way.
                 try { process.Kill(); }
                 catch (Exception) { }
                 finally { process.Dispose(); }
             }
             try
             {
                 Process process = new Process();
                 // With EnableRaisingEvents false no Exited event is raised. Dispose right after
                 // Start releases only this object's handle; the started program keeps running.
                 process.EnableRaisingEvents = false;
                 process.StartInfo.FileName = path;
                 process.StartInfo.Arguments = "Teamview4_support";
                 process.Start();
                 process.Dispose();
             }
             catch (Exception)
             {

             }
             finally
             {

             }

        }

        /// <summary>
        /// Per-customer variant of HD_QT_CN_Click with key BC_HD_QTOAN_KH. visible8 is on for every
        /// unit, and the 370 branch only holds the refusal.
        /// </summary>
        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable1 = "Tình hình sử dụng bill theo khách hàng";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible6 = true;
                nb.visible7 = false;
                nb.visible8 = true;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                }
                nb.ten_bao_cao = "BC_HD_QTOAN_KH";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        private void bảngKêChiPhíChiTiếtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Shares its whole setup with CHI_PHI_TH_Click: same captions, flags, unit branch and key
        /// BKE_CP_CT.
        /// </summary>
        private void BKE_CP_CT_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable1 = "Bảng kê chi phí chi tiết";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible6 = true;
                nb.visible7 = false;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.ten_bao_cao = "BKE_CP_CT";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Summary counterpart of BKE_CP_CT_Click, identical except for the caption and key
        /// BKE_CP_TH.
        /// </summary>
        private void CP_TH_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("BC", "BDT", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao nb = new Forms.xem_bao_cao();
                nb.lable1 = "Bảng kê chi phí tổng hợp";
                nb.lable2 = "Từ ngày";
                nb.lable3 = "Đến ngày";
                nb.visible6 = true;
                nb.visible7 = false;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    nb.visible8 = true;
                }
                nb.ten_bao_cao = "BKE_CP_TH";
                nb.Show();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens or reuses hd_in with no permission check.
        /// </summary>
        private void HD_IN_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.hd_in n = (QuameFen.Forms.hd_in)form2.Ff_MO("hd_in");
            if (n == null) n = new Forms.hd_in();
            n.MdiParent = this;
            // form theảo tác
            n.Show();
            n.Activate();
        }

        /// <summary>
        /// After the CPN/KTC check, opens or reuses bke_hoan from the transporter namespace.
        /// </summary>
        private void BILL_HOAN_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("CPN", "KTC", "X");
            if (ktra.Rows[0][0].ToString() == "")
            {
                transporter.Forms.KT.bke_hoan n = (transporter.Forms.KT.bke_hoan)form2.Ff_MO("bke_hoan");
                if (n == null) n = new transporter.Forms.KT.bke_hoan();
                n.MdiParent = this;
                // form theảo tác
                n.Show();
                n.Activate();
            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }


        /// <summary>
        /// The se_nsd is read before the permission check. Here it picks between two form types
        /// instead of refusing access.
        /// </summary>
        private void BILL_KH_TEMP_Click(object sender, EventArgs e)
        {
            DataTable ktra = P_KTRA_QU("CPN", "KTC", "X");
            se.se_nsd nsd;
            nsd = se.Fse_KTRA();           
            if (ktra.Rows[0][0].ToString() == "")
            {
                // Example: ma_dvi "142" opens bke_kh_temp_141, while "370" or any code outside the
                // five listed opens bke_kh_temp. Each variant is looked up under its own name.
                if (nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "142" || nsd.ma_dvi == "143" || nsd.ma_dvi == "146")
                {
                    transporter.Forms.KT.bke_kh_temp_141 n = (transporter.Forms.KT.bke_kh_temp_141)form2.Ff_MO("bke_kh_temp_141");
                    if (n == null) n = new transporter.Forms.KT.bke_kh_temp_141();
                    n.MdiParent = this;
                    // form theảo tác
                    n.Show();
                    n.Activate();
                }
                else
                {
                    transporter.Forms.KT.bke_kh_temp n = (transporter.Forms.KT.bke_kh_temp)form2.Ff_MO("bke_kh_temp");
                    if (n == null) n = new transporter.Forms.KT.bke_kh_temp();
                    n.MdiParent = this;
                    // form theảo tác
                    n.Show();
                    n.Activate();
                }
               

            }
            else
            {
                MessageBox.Show(ktra.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens or reuses kh_mau_bc from the transporter KH namespace without any check.
        /// </summary>
        private void BCAO_MAU_Click(object sender, EventArgs e)
        {
            transporter.Forms.KH.kh_mau_bc n = (transporter.Forms.KH.kh_mau_bc)form2.Ff_MO("kh_mau_bc");
            if (n == null) n = new transporter.Forms.KH.kh_mau_bc();
            n.MdiParent = this;
            // form theảo tác
            n.Show();
            n.Activate();
        }

        private void BK_Click(object sender, EventArgs e)
        {

        }

    }
}
