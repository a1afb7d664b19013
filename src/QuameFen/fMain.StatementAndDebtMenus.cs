/*
 * Menu click handlers of the main MDI form that open report viewers and data screens. Most
 * handlers first call P_KTRA_QU with a group, an operation and "X", and go on only when the first
 * cell of the returned table is empty; any other text there is shown to the user as the refusal.
 * The session record from Fse_KTRA supplies ma_dvi, which picks unit-specific form classes or
 * viewer options, and nsd, which is compared when ma_dvi is "370". Report handlers fill a viewer's
 * lable, visible and check properties and ten_bao_cao before calling Show. Screen handlers reuse
 * whatever form2.Ff_MO returns for a name, construct a new form only on null, then set MdiParent,
 * Show and Activate.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using System.Management;

using Cthuvien;
using QuameFen.Forms;
using static Cthuvien.se;
using QuameFen.Forms.GD;
using transporter.Forms.GD;

namespace QuameFen {
    public partial class fMain : System.Windows.Forms.Form {
        /// <summary>
        /// Opens the xem_bao_cao viewer for report "tien_do_bao_phat_khct", with lable4 as the
        /// customer-code prompt and visible14 on. When ma_dvi is "682", visible18 is also turned
        /// on. This handler assigns no MdiParent to the viewer.
        /// </summary>
        private void BPHAT_KH_CT_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BC";
            string nghiep_vu = "BBP";
            string ma_ct = "X";
            // Only cell [0][0] of the returned table is read, so the call must return at least one
            // row. Without a row, Rows[0] throws before any form is built.
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            // An empty string in that cell means go ahead. Any other text is the refusal and is
            // shown unchanged by the else branch. The same test recurs in almost every handler in
            // this file.
            if (dt.Rows[0][0].ToString() == "") {
                xem_bao_cao M = new xem_bao_cao();
                M.lable2 = "Ngày ";
                M.lable5 = "";
                M.visible8 = false;
                M.visible5 = false;
                M.visible14 = true;
                M.lable4 = "Mã KH";
                // Fse_KTRA returns the session record. Its ma_dvi field selects per-unit options
                // here, and its nsd field is compared in the handlers that follow.
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "682") { M.visible18 = true; }
                M.lable1 = "Tiến độ nhập báo phát";
                M.ten_bao_cao = "tien_do_bao_phat_khct";
                // All labels, visibility flags and ten_bao_cao are assigned before Show. Every
                // viewer handler in the file keeps that order.
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Ff_MO("dinhvi") is tried first, and a new dinhvi is constructed only when it returns
        /// null. The form obtained either way is parented to this MDI container, shown, and given
        /// focus by Activate.
        /// </summary>
        private void DINH_VI_Click(object sender, EventArgs e) {
            dinhvi form_current = (dinhvi)form2.Ff_MO("dinhvi");
            if (form_current == null) form_current = new dinhvi();
            form_current.MdiParent = this;
            form_current.Show();
            form_current.Activate();
        }

        /// <summary>
        /// When ma_dvi is "530", the Timkiem_530 variant opens. Every other unit gets Timkiem. Both
        /// branches follow the same reuse-or-create, MdiParent, Show and Activate sequence.
        /// </summary>
        private void TIM_KIEM_Click(object sender, EventArgs e) {
            se_nsd nsd = Fse_KTRA();
            if (nsd.ma_dvi == "530") {
                Timkiem_530 form_current = (Timkiem_530)form2.Ff_MO("Timkiem_530");
                if (form_current == null) form_current = new Timkiem_530();
                form_current.MdiParent = this;
                form_current.Show();
                form_current.Activate();
            }
            else {
                Timkiem form_current = (Timkiem)form2.Ff_MO("Timkiem");
                if (form_current == null) form_current = new Timkiem();
                form_current.MdiParent = this;
                form_current.Show();
                form_current.Activate();
            }
        }

        /// <summary>
        /// Opens the xem_bao_bke viewer for report "bd3_tinh", gated by P_KTRA_QU("BKE", "BKE",
        /// "X"). The viewer has a single "Ngày CT" date that defaults to today, and "Túi số" as
        /// lable5.
        /// </summary>
        private void BK_TINH_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BKE";
            string nghiep_vu = "BKE";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                xem_bao_bke M = new xem_bao_bke();
                M.lable2 = "Ngày CT";
                M.visible5 = false;
                M.visible6 = false;
                M.visible7 = false;
                M.visible9 = true;
                se_nsd nsd = Fse_KTRA();

                // For unit "370" this line overrides defaults assigned just above: visible7 goes
                // back to true, visible8 becomes true, visible2 false, and visible5 is set false
                // again. It must stay after those defaults, or they would overwrite it.
                if (nsd.ma_dvi == "370") { M.visible7 = true; M.visible5 = false; M.visible8 = true; M.visible2 = false; }
                M.lable5 = "Túi số";
                M.MdiParent = this;
                // Today's local date is formatted with a two-digit day and month, for example the
                // 5th gives "05/MM/yyyy".
                M.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
                M.lable1 = "Bản kê đi tỉnh";
                M.ten_bao_cao = "bd3_tinh";
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Opens the customer statement viewer "bd3_kh" once P_KTRA_QU("BKE", "BKE", "X") passes. A
        /// user whose ma_dvi is "370" and whose nsd is "HCM" then gets the fixed refusal message
        /// instead.
        /// </summary>
        private void BK_KH_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BKE";
            string nghiep_vu = "BKE";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "370") {
                    // The nsd test is nested under ma_dvi "370", so an "HCM" user in any other
                    // unit passes.
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                }

                xem_bao_bke M = new xem_bao_bke();
                M.lable2 = "Ngày gửi";
                M.visible2 = false;
                M.visible5 = true;
                M.visible6 = false;
                M.MdiParent = this;
                M.lable5 = "Túi số";
                M.lable4 = "Mã KH";
                M.lable1 = "Bản kê khách hàng";
                M.ten_bao_cao = "bd3_kh";
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Gated with operation "DTC" instead of "BKE". Opens "bd3_doitac" in xem_bao_bke with a
        /// from/to date pair, "Chuyến thư" as lable5, and several extra controls (visible9, 12, 13,
        /// 18) enabled.
        /// </summary>
        private void BK_DTAC_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BKE";
            string nghiep_vu = "DTC";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "370") {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                }
                xem_bao_bke M = new xem_bao_bke();
                M.lable2 = "Từ ngày";
                M.lable3 = "Đến ngày";
                M.visible2 = true;
                M.visible5 = true;
                M.visible6 = false;
                M.visible4 = false;
                M.visible9 = true;
                M.visible12 = true;
                M.visible13 = true;
                M.MdiParent = this;
                M.visible18 = true;
                M.lable5 = "Chuyến thư";
                // Both ends of the range start at today, so the default query spans a single day
                // until the user edits them.
                M.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
                M.ngay_cuoi = DateTime.Now.ToString("dd/MM/yyyy");
                M.lable1 = "Bản kê đối tác";
                M.ten_bao_cao = "bd3_doitac";
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Opens "bd3_gchu" in xem_bao_bke. For ma_dvi "370" with nsd "HCM", this handler returns
        /// without showing any message.
        /// </summary>
        private void BK_GCHU_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BKE";
            string nghiep_vu = "BKE";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "370") {
                    if (nsd.nsd == "HCM") { return; }
                }
                xem_bao_bke M = new xem_bao_bke();
                M.lable2 = "Từ ngày";
                M.visible2 = true;
                M.MdiParent = this;
                // Month-to-date default: "01/" followed by the current month and year. On the 15th
                // of a month the range becomes 01/MM/yyyy through 15/MM/yyyy.
                M.ngay_dau = "01/" + DateTime.Now.ToString("MM/yyyy");
                M.ngay_cuoi = DateTime.Now.ToString("dd/MM/yyyy");
                M.lable4 = "";
                M.lable1 = "Bản kê có ghi chú";
                M.ten_bao_cao = "bd3_gchu";
                M.Show();

            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Opens HT_ma_dvi without a P_KTRA_QU check, using the reuse-or-create sequence.
        /// </summary>
        private void MA_DVI_Click(object sender, EventArgs e) {
            HT_ma_dvi form_current = (HT_ma_dvi)form2.Ff_MO("HT_ma_dvi");
            if (form_current == null) form_current = new HT_ma_dvi();
            form_current.MdiParent = this;
            form_current.Show();
            form_current.Activate();
        }

        private void VUNG_CUOC_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Opens the cod screen with the reuse-or-create sequence and no permission gate.
        /// </summary>
        private void MC_COD_Click(object sender, EventArgs e) {
            cod form_current = (cod)form2.Ff_MO("cod");
            if (form_current == null) form_current = new cod();
            form_current.MdiParent = this;
            form_current.Show();
            form_current.Activate();
        }

        /// <summary>
        /// Gated by P_KTRA_QU("HT", "HHT", "X"). The name passed to Ff_MO, "cpn_ma_vung_dv",
        /// matches the class taken from transporter.Forms.Ma.
        /// </summary>
        private void VUNG_DV_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "HT";
            string nghiep_vu = "HHT";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                transporter.Forms.Ma.cpn_ma_vung_dv form_current = (transporter.Forms.Ma.cpn_ma_vung_dv)form2.Ff_MO("cpn_ma_vung_dv");
                if (form_current == null) form_current = new transporter.Forms.Ma.cpn_ma_vung_dv();
                form_current.MdiParent = this;
                form_current.Show();
                form_current.Activate();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Gated by P_KTRA_QU("CPN", "NTN", "X") before opening kh_cuoc_dv from
        /// transporter.Forms.KH. CN_TH_BILL below uses the same operation code.
        /// </summary>
        private void CUOC_DV_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "CPN";
            string nghiep_vu = "NTN";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                transporter.Forms.KH.kh_cuoc_dv form_current = (transporter.Forms.KH.kh_cuoc_dv)form2.Ff_MO("kh_cuoc_dv");
                if (form_current == null) form_current = new transporter.Forms.KH.kh_cuoc_dv();
                form_current.MdiParent = this;
                form_current.Show();
                form_current.Activate();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        private void KIEU_QL_Click(object sender, EventArgs e) {
            transporter.Forms.Ma.kieu_ql form_current = (transporter.Forms.Ma.kieu_ql)form2.Ff_MO("kieu_ql");
            if (form_current == null) form_current = new transporter.Forms.Ma.kieu_ql();
            form_current.MdiParent = this;
            form_current.Show();
            form_current.Activate();
        }

        private void THANH_TOAN_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Gated by P_KTRA_QU("HT", "HND", "X") before opening the ht_ma_nsd screen.
        /// </summary>
        private void HT_NSD_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "HT";
            string nghiep_vu = "HND";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                ht_ma_nsd form_current = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
                if (form_current == null) form_current = new ht_ma_nsd();
                form_current.MdiParent = this;
                form_current.Show();
                form_current.Activate();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Chooses one of four bke_di screens by ma_dvi: "680" to "689" get bke_di_sgp, "260" and
        /// "261" get bke_di_260, "100" to "102" get bke_di_100, and anything else gets bke_di. For
        /// example, "685" opens bke_di_sgp and "103" falls through to bke_di.
        /// </summary>
        private void SL_DEN_Click(object sender, EventArgs e) {
            // The session is read before the permission check here, but ma_dvi is only used after
            // the check passes.
            se_nsd nsd = Fse_KTRA();
            DataTable dt;
            string ma_dvi = "CPN";
            string nghiep_vu = "KTC";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                // The lists are tested in order and do not overlap, so each ma_dvi string reaches
                // exactly one branch.
                if ((nsd.ma_dvi == "680") ||
                    (nsd.ma_dvi == "681") ||
                    (nsd.ma_dvi == "682") ||
                    (nsd.ma_dvi == "683") ||
                    (nsd.ma_dvi == "684") ||
                    (nsd.ma_dvi == "685") ||
                    (nsd.ma_dvi == "686") ||
                    (nsd.ma_dvi == "687") ||
                    (nsd.ma_dvi == "688") ||
                    (nsd.ma_dvi == "689")

                    ) {
                    transporter.Forms.KT.bke_di_sgp form_current = (transporter.Forms.KT.bke_di_sgp)form2.Ff_MO("bke_di_sgp");
                    if (form_current == null) form_current = new transporter.Forms.KT.bke_di_sgp();
                    form_current.MdiParent = this;
                    form_current.Show();
                    form_current.Activate();
                }
                else if ((nsd.ma_dvi == "260") || (nsd.ma_dvi == "261")) {
                    transporter.Forms.KT.bke_di_260 form_current = (transporter.Forms.KT.bke_di_260)form2.Ff_MO("bke_di_260");
                    if (form_current == null) form_current = new transporter.Forms.KT.bke_di_260();
                    form_current.MdiParent = this;
                    form_current.Show();
                    form_current.Activate();
                }
                else if ((nsd.ma_dvi == "100") || (nsd.ma_dvi == "101") || (nsd.ma_dvi == "102")) {
                    transporter.Forms.KT.bke_di_100 form_current = (transporter.Forms.KT.bke_di_100)form2.Ff_MO("bke_di_100");
                    if (form_current == null) form_current = new transporter.Forms.KT.bke_di_100();
                    form_current.MdiParent = this;
                    form_current.Show();
                    form_current.Activate();
                } else {
                    transporter.Forms.KT.bke_di form_current = (transporter.Forms.KT.bke_di)form2.Ff_MO("bke_di");
                    if (form_current == null) form_current = new transporter.Forms.KT.bke_di();
                    form_current.MdiParent = this;
                    form_current.Show();
                    form_current.Activate();
                }

            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Opens "dt_nvkd" in xem_bao_cao with a customer-code field, a "Số tháng" field in lable5,
        /// and visible16 on. For ma_dvi "370" with nsd "HCM", it returns without a message.
        /// </summary>
        private void DT_NV_KD_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BC";
            string nghiep_vu = "BDT";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "370") {
                    if (nsd.nsd == "HCM") { return; }
                }


                xem_bao_cao M = new xem_bao_cao();
                M.lable2 = "Từ ngày";
                M.lable3 = "Đến ngày";
                M.lable4 = "Mã KH";
                M.visible16 = true;
                M.lable1 = "Doanh thu theo nvkd ";
                M.lable5 = "Số tháng";
                M.visible5 = true;
                M.ten_bao_cao = "dt_nvkd";
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// After P_KTRA_QU("BC", "BCN", "X") passes, unit "370" gets xem_bao_cao_queen and every
        /// other unit gets xem_bao_cao. Both receive the identical set of labels, flags, check1
        /// text and report "cn_kh_th". A change to one block has to be repeated in the other to
        /// keep the two screens alike.
        /// </summary>
        private void CN_KH_TH_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BC";
            string nghiep_vu = "BCN";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            // The session is fetched before the gate result is tested, because the branch below
            // needs ma_dvi as soon as the gate passes.
            se_nsd nsd = Fse_KTRA();
            if (dt.Rows[0][0].ToString() == "") {
                if (nsd.ma_dvi == "370") {
                    xem_bao_cao_queen M = new xem_bao_cao_queen();
                    M.lable2 = "Từ ngày";
                    M.lable3 = "Đến ngày";
                    M.lable1 = "Công nợ tổng hợp theo đối tượng ";
                    M.visible5 = false;
                    M.visible4 = false;
                    M.check1 = "Khách hàng công nợ";
                    M.visible3 = true;
                    M.visible9 = false;
                    M.visible10 = true;
                    M.ten_bao_cao = "cn_kh_th";
                    M.Show();
                } else {
                    xem_bao_cao M = new xem_bao_cao();
                    M.lable2 = "Từ ngày";
                    M.lable3 = "Đến ngày";
                    M.lable1 = "Công nợ tổng hợp theo đối tượng ";
                    M.visible5 = false;
                    M.visible4 = false;
                    M.check1 = "Khách hàng công nợ";
                    M.visible3 = true;
                    M.visible9 = false;
                    M.visible10 = true;
                    M.ten_bao_cao = "cn_kh_th";
                    M.Show();
                }
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Opens "cn_kh_ct" in xem_bao_cao_cn, parented to this form, with no unit-based branching
        /// after the BCN gate.
        /// </summary>
        private void CN_KH_CT_Click(object sender, EventArgs e) {
            string ma_dvi = "BC";
            string nghiep_vu = "BCN";
            string ma_ct = "X";
            DataTable dt;
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                xem_bao_cao_cn M = new xem_bao_cao_cn();
                M.lable1 = "Công nợ chi tiết theo đối tượng ";
                M.lable2 = "Từ ngày";
                M.lable3 = "Đến ngày";
                M.visible5 = false;
                M.visible4 = false;
                M.visible9 = false;
                M.MdiParent = this;
                M.visible10 = true;
                M.ten_bao_cao = "cn_kh_ct";
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }

        }

        /// <summary>
        /// Opens the internal-debt summary "cn_nb_th" in xem_bao_cao, with lable4 as a code prompt
        /// and visible5 off. The "370"/"HCM" pair is refused with the fixed message.
        /// </summary>
        private void CN_NB_TH_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BC";
            string nghiep_vu = "BCN";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "370") {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                }
                xem_bao_cao M = new xem_bao_cao();
                M.lable2 = "Từ ngày";
                M.lable3 = "Đến ngày";
                M.lable4 = "Mã";
                M.lable1 = "Công nợ nội bộ tổng hợp";
                M.visible5 = false;
                M.ten_bao_cao = "cn_nb_th";
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }

        }

        /// <summary>
        /// Gated by P_KTRA_QU("CPN", "NCN", "X") before opening cn_noibo from transporter.Forms.KH.
        /// </summary>
        private void CN_NB_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "CPN";
            string nghiep_vu = "NCN";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                transporter.Forms.KH.cn_noibo form_current = (transporter.Forms.KH.cn_noibo)form2.Ff_MO("cn_noibo");
                if (form_current == null) form_current = new transporter.Forms.KH.cn_noibo();
                form_current.MdiParent = this;
                form_current.Show();
                form_current.Activate();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Uses the same "NCN" gate as CN_NB, then applies the "370"/"HCM" refusal, then opens
        /// cpn_tt.
        /// </summary>
        private void THANHTOAN_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "CPN";
            string nghiep_vu = "NCN";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "370") {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                }

                // Inside namespace QuameFen, Forms.GD resolves to QuameFen.Forms.GD before any
                // using directive is considered. This picks cpn_tt from that namespace rather than
                // from transporter.Forms.GD.
                Forms.GD.cpn_tt form_current = (Forms.GD.cpn_tt)form2.Ff_MO("cpn_tt");
                if (form_current == null) form_current = new Forms.GD.cpn_tt();
                form_current.MdiParent = this;
                form_current.Show();
                form_current.Activate();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }

        }

        /// <summary>
        /// Opens "dt_nv_th" with only the caption and the from/to labels set. Every other viewer
        /// option keeps its default.
        /// </summary>
        private void DT_NV_TH_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BC";
            string nghiep_vu = "BDT";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "370") {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                }
                xem_bao_cao M = new xem_bao_cao();
                M.lable1 = "Doanh thu tổng hợp theo nghiệp vụ";
                M.lable2 = "Từ ngày";
                M.lable3 = "Đến ngày";
                M.ten_bao_cao = "dt_nv_th";
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Has no permission gate and branches only on ma_dvi: "290" opens duong_sat, "375" to
        /// "377" open hang_khong_vsa, "247" to "249" open hang_khong_welvaza, and every other value
        /// opens hang_khong.
        /// </summary>
        private void HANG_KHONG_Click(object sender, EventArgs e) {
            se_nsd nsd = Fse_KTRA();
            if (nsd.ma_dvi == "290") {
                duong_sat form_current = (duong_sat)form2.Ff_MO("duong_sat");
                if (form_current == null) form_current = new duong_sat();
                form_current.MdiParent = this;
                form_current.Show();
                form_current.Activate();
            }
            else if (nsd.ma_dvi == "375" || nsd.ma_dvi == "376" || nsd.ma_dvi == "377") {
                hang_khong_vsa form_current = (hang_khong_vsa)form2.Ff_MO("hang_khong_vsa");
                if (form_current == null) form_current = new hang_khong_vsa();
                form_current.MdiParent = this;
                form_current.Show();
                form_current.Activate();
            }
            else if (nsd.ma_dvi == "247" || nsd.ma_dvi == "248" || nsd.ma_dvi == "249") {
                hang_khong_welvaza form_current = (hang_khong_welvaza)form2.Ff_MO("hang_khong_welvaza");
                if (form_current == null) form_current = new hang_khong_welvaza();
                form_current.MdiParent = this;
                form_current.Show();
                form_current.Activate();
            }
            else {
                hang_khong form_current = (hang_khong)form2.Ff_MO("hang_khong");
                if (form_current == null) form_current = new hang_khong();
                form_current.MdiParent = this;
                form_current.Show();
                form_current.Activate();
            }
        }

        /// <summary>
        /// Opens dchinh_tgia from transporter.Forms.KH with the reuse-or-create sequence and no
        /// gate.
        /// </summary>
        private void DC_TGIA_Click(object sender, EventArgs e) {
            transporter.Forms.KH.dchinh_tgia form_current = (transporter.Forms.KH.dchinh_tgia)form2.Ff_MO("dchinh_tgia");
            if (form_current == null) form_current = new transporter.Forms.KH.dchinh_tgia();
            form_current.MdiParent = this;
            form_current.Show();
            form_current.Activate();
        }

        /// <summary>
        /// Opens "doanh_thu_th_cd" with "Đơn vị" and "Nơi đến" inputs. The "370" block refuses
        /// "HCM" and, for other users of that unit, turns on visible8.
        /// </summary>
        private void TH_CD_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BC";
            string nghiep_vu = "BDT";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                xem_bao_cao M = new xem_bao_cao();
                M.lable1 = "Doanh thu tổng hợp";
                M.lable2 = "Từ ngày";
                M.lable3 = "Đến ngày";
                M.visible5 = true;
                M.visible7 = false;
                M.lable5 = "Đơn vị";
                M.lable4 = "Nơi đến";
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "370") {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    // Reached only by unit "370" users whose nsd is not "HCM".
                    M.visible8 = true;
                }
                M.ten_bao_cao = "doanh_thu_th_cd";
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Gated by P_KTRA_QU("CPN", "NBP", "X"). Unit "375" opens lo_trinh_375, and all other
        /// units open lo_trinh.
        /// </summary>
        private void LO_TRINH_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "CPN";
            string nghiep_vu = "NBP";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            se_nsd nsd = Fse_KTRA();
            if (dt.Rows[0][0].ToString() == "") {
                if (nsd.ma_dvi == "375") {
                    lo_trinh_375 form_current = (lo_trinh_375)form2.Ff_MO("lo_trinh_375");
                    if (form_current == null) form_current = new lo_trinh_375();
                    form_current.MdiParent = this;
                    form_current.Show();
                    form_current.Activate();
                }
                else {
                    lo_trinh form_current = (lo_trinh)form2.Ff_MO("lo_trinh");
                    if (form_current == null) form_current = new lo_trinh();
                    form_current.MdiParent = this;
                    form_current.Show();
                    form_current.Activate();
                }
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// The Ff_MO key here is "nhom_cp", not the class name. Whatever is returned under that key
        /// is cast to chi_phi before use.
        /// </summary>
        private void CP_NHOM_Click(object sender, EventArgs e) {
            chi_phi form_current = (chi_phi)form2.Ff_MO("nhom_cp");
            if (form_current == null) form_current = new chi_phi();
            form_current.MdiParent = this;
            form_current.Show();
            form_current.Activate();
        }

        /// <summary>
        /// Opens the payment summary "tt_th_ngay". For unit "370", visible8 is set first, and then
        /// an "HCM" user is refused before Show is reached.
        /// </summary>
        private void CN_PTTT_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BC";
            string nghiep_vu = "BCN";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                xem_bao_cao M = new xem_bao_cao();
                M.lable2 = "Từ ngày";
                M.lable3 = "Đến ngày";
                M.lable4 = "Mã CN";
                M.lable1 = "Tổng hợp doanh thu thanh toán";
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "370") {
                    M.visible8 = true;
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                }

                M.visible5 = false;
                M.visible3 = true;
                M.ten_bao_cao = "tt_th_ngay";
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Detailed counterpart of CN_PTTT, opening "tt_ct_ngay". The "370" block refuses "HCM"
        /// first and sets visible8 only for the other users of that unit.
        /// </summary>
        private void TT_CT_NGAY_Click(object sender, EventArgs e) {
            DataTable dt;
            string ma_dvi = "BC";
            string nghiep_vu = "BCN";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                xem_bao_cao M = new xem_bao_cao();
                M.lable2 = "Từ ngày";
                M.lable3 = "Đến ngày";
                M.lable4 = "Mã CN";
                M.lable1 = "Chi tiết doanh thu thanh toán";
                M.visible5 = false;
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "370") {
                    if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    M.visible8 = true;
                }
                M.visible3 = true;
                M.ten_bao_cao = "tt_ct_ngay";
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Opens "bk_cl_ngay" in xem_bao_bke without consulting P_KTRA_QU. Only the "370"/"HCM"
        /// pair can stop it, and that check runs after the viewer has been constructed.
        /// </summary>
        private void BK_CL_Click(object sender, EventArgs e) {
            xem_bao_bke M = new xem_bao_bke();
            M.lable2 = "Từ ngày";
            M.lable3 = "Đến ngày";
            M.lable4 = "Mã CN";
            M.lable1 = "BẢNG KÊ CẮT LẠI";
            M.visible5 = false;
            M.MdiParent = this;

            se_nsd nsd = Fse_KTRA();
            if (nsd.ma_dvi == "370") {
                M.visible8 = true;
                // The viewer is already built at this point, so it is disposed before returning
                // rather than left unshown.
                if (nsd.nsd == "HCM") { M.Dispose(); return; }
            }

            M.visible3 = true;
            M.ten_bao_cao = "bk_cl_ngay";
            M.Show();
        }

        /// <summary>
        /// Gated by P_KTRA_QU("CPN", "NTN", "X"), the same gate as CUOC_DV. After the "370"/"HCM"
        /// refusal, it opens "cn_th_bill" with the customer-debt checkbox text.
        /// </summary>
        private void CN_TH_BILL_Click(object sender, EventArgs e) {
            DataTable dt;

            string ma_dvi = "CPN";
            string nghiep_vu = "NTN";
            string ma_ct = "X";
            dt = P_KTRA_QU(ma_dvi, nghiep_vu, ma_ct);
            if (dt.Rows[0][0].ToString() == "") {
                se_nsd nsd = Fse_KTRA();
                if (nsd.ma_dvi == "370") {
                    if (nsd.nsd == "HCM") {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                xem_bao_cao M = new xem_bao_cao();
                M.lable2 = "Từ ngày";
                M.lable3 = "Đến ngày";
                M.lable4 = "Mã CN";
                M.lable1 = "Công nợ tổng hợp theo ngày nhập bill ";
                M.visible5 = false;
                M.check1 = "Khách hàng công nợ";
                M.visible3 = true;
                M.ten_bao_cao = "cn_th_bill";
                M.Show();
            }
            else { MessageBox.Show(dt.Rows[0][0].ToString()); }
        }
    }

}
