/*
 * More menu handlers of the fMain_370 MDI form: report viewers, screens reused through
 * Cthuvien.form2.Ff_MO, a timer that raises desktop alerts, two helpers that build summary alerts
 * from database listings, support links read from application settings, and template workbooks.
 * Report handlers check P_KTRA_QU, read the session from Cthuvien.se.Fse_KTRA, fill the viewer's
 * labels, flags and ten_bao_cao, then Show it. The session's ma_dvi selects unit-specific forms,
 * options and templates. The pair ma_dvi "370" with nsd "HCM" is refused in most report handlers.
 * Templates are opened through the shell first, and Excel automation is used only when that
 * throws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using Cthuvien;
using System.Deployment.Application;
using QuameFen.Forms;
using transporter.Forms.KH;
using transporter.Forms.KT;
using Infragistics.Win.Misc;
using Infragistics.Win;
using System.Net.NetworkInformation;

namespace QuameFen
{
    public partial class fMain_370 : Form
    {
        /// <summary>
        /// Gated by P_KTRA_QU("BC", "BDT", "X"). Opens "cong_no_ps" with a customer code, a "Nơi
        /// phát" input and a checkbox captioned for unpaid bills, parented to this form.
        /// </summary>
        private void BC_DTPS_KH_Click(object sender, EventArgs e)
        {
            DataTable dtQu = P_KTRA_QU("BC", "BDT", "X");
            // An empty first cell lets the handler continue. Any other text is shown as the
            // refusal in the else branch.
            if (dtQu.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                // The two ifs are nested without braces, so the refusal fires only when ma_dvi is
                // "370" and nsd is "HCM" together.
                if (nsd.ma_dvi == "370")
                    if (nsd.nsd == "HCM")
                    { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                xem_bao_cao c = new xem_bao_cao();
                c.visible3 = true;
                c.visible6 = true;
                c.visible7 = false;
                // Only the six codes "250" through "255" enable visible17. For example, "256"
                // leaves it at the viewer's default.
                if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253"
                    || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                { c.visible17 = true; }
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.lable4 = "Mã KH";
                c.MdiParent = this;
                c.lable5 = "Nơi phát";
                c.check1 = "Bill chưa thanh toán";
                c.lable1 = "Doanh thu phát sinh khách hàng chi tiết ";
                c.ten_bao_cao = "cong_no_ps";

                c.Show();
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// Same configuration as BC_DTPS_KH except for the caption and report "cong_no_treo". When
        /// shared options change, the two handlers need to change together.
        /// </summary>
        private void toolStripMenuItem4_Click_1(object sender, EventArgs e)
        {
            DataTable dtQu = P_KTRA_QU("BC", "BDT", "X");
            if (dtQu.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                    if (nsd.nsd == "HCM")
                    { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                xem_bao_cao c = new xem_bao_cao();
                c.visible3 = true;
                c.visible6 = true;
                c.visible7 = false;
                if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253"
                    || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                { c.visible17 = true; }
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.lable4 = "Mã KH";
                c.MdiParent = this;
                c.lable5 = "Nơi phát";
                c.check1 = "Bill chưa thanh toán";
                c.lable1 = "Doanh thu khách hàng Treo chi tiết ";
                c.ten_bao_cao = "cong_no_treo";

                c.Show();
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// Opens "cong_no_th_tinh" with visible4 and visible6 on. No MdiParent is assigned in this
        /// handler.
        /// </summary>
        private void BC_DT_TINH_Click(object sender, EventArgs e)
        {
            DataTable dtQu = P_KTRA_QU("BC", "BDT", "X");
            if (dtQu.Rows[0][0].ToString() == "")
            {

                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                    if (nsd.nsd == "HCM")
                    { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                xem_bao_cao c = new xem_bao_cao();
                c.lable1 = "Doanh thu tổng hợp theo tỉnh";
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.visible4 = true;
                c.visible6 = true;
                c.ten_bao_cao = "cong_no_th_tinh";

                c.Show();
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }
        }
        /// <summary>
        /// Runs on each tick. For units "650", "680", "730", "150" and "660", it reads listing
        /// "cpn_chat_moi" and raises desktop alerts. For units "530" to "534" and "539", it then
        /// calls KH_TAO_DON.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            // Any exception from the listing or the alerts is caught and dropped. A failed query
            // therefore skips that tick's alerts without leaving the handler.
            try
            {
                if (nsd.ma_dvi == "650" || nsd.ma_dvi == "680" || nsd.ma_dvi == "730"
                    || nsd.ma_dvi == "150" || nsd.ma_dvi == "660")
                {
                    // Fdt_LKE is called with only the listing name here, while KH_NGUNG_DV uses
                    // the overload with a leading 0.
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE("cpn_chat_moi");
                    if (dt.Rows.Count > 0)
                    {
                        // alert1.Show is called once per row, in row order. Each alert has the
                        // caption "Khách hàng " followed by the nsd column, and the nd column as
                        // its body. With no rows, nothing is shown.
                        for (int k = 0; k < dt.Rows.Count; k++)
                        {
                            alert1.Show("Khách hàng " + dt.Rows[k]["nsd"].ToString(),
                                 dt.Rows[k]["nd"].ToString());
                        }
                    }
                }
            }
            catch { }
            // This call sits outside the try, so an exception thrown from KH_TAO_DON leaves the
            // tick handler.
            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "533"
                || nsd.ma_dvi == "534" || nsd.ma_dvi == "539")
            { KH_TAO_DON();
            }
        }
        /// <summary>
        /// Builds one alert2 window from listing "cpn_kh_ngung_dv": a bold caption, then one line
        /// per row in the form ma_kh (so_ngay) ending in a line break. For example, rows (K01, 12)
        /// and (K02, 30) give "K01 (12)&lt;br/&gt;K02 (30)&lt;br/&gt;".
        /// </summary>
        private void KH_NGUNG_DV()
        {
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(0, "cpn_kh_ngung_dv");
            UltraDesktopAlertShowWindowInfo info = new UltraDesktopAlertShowWindowInfo();
            info.Caption = "<span style=\"font-weight:bold_x003B_\">Top 20 khách hàng không phát sinh dịch vụ</span><br/>";
            for (int k = 0; k < dt.Rows.Count; k++)
            {
                // Text is grown by concatenation in row order, so the order of the alert lines
                // follows the listing's row order.
                info.Text = info.Text + dt.Rows[k]["ma_kh"].ToString() +
                    " (" + dt.Rows[k]["so_ngay"].ToString() + ")<br/>";
            }
            alert2.Show(info);
        }
        /// <summary>
        /// Builds a two-line alert2 summary from the first row of listing "CPN_TBAO_TH", using its
        /// treo and chua_phat columns. The listing must return at least one row, or Rows[0] throws.
        /// </summary>
        private void BANG_THONG_BAO()
        {
            DataTable dt = Cthuvien.dbsql.Fdt_LKE("CPN_TBAO_TH");
            UltraDesktopAlertShowWindowInfo info = new UltraDesktopAlertShowWindowInfo();
            info.Caption = "<span style=\"font-weight:bold_x003B_\">Bảng thông tin tổng hợp 30 Ngày</span><br/>";
            info.Text = info.Text + "Bill treo:" + dt.Rows[0]["treo"].ToString() + "<br/>";
            info.Text = info.Text + "Bill chưa phát hơn 4 ngày:" + dt.Rows[0]["chua_phat"].ToString() + "<br/>";
            // This uses the same alert2 component as KH_NGUNG_DV, with the info object built fresh
            // on each call.
            alert2.Show(info);
        }

        /// <summary>
        /// Monthly counterpart of the payment summary, opening "tt_th_thang". For unit "370",
        /// visible8 is set first and then an "HCM" user is refused before Show.
        /// </summary>
        private void CN_PTTT_THANG_Click(object sender, EventArgs e)
        {

            DataTable dtQu = P_KTRA_QU("BC", "BCN", "X");
            if (dtQu.Rows[0][0].ToString() == "")
            {
                xem_bao_cao c = new xem_bao_cao();
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.lable4 = "Mã CN";
                c.lable1 = "Tổng hợp doanh thu thanh toán theo tháng";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                { c.visible8 = true; if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; } }

                c.visible5 = false;
                c.visible3 = true;
                c.ten_bao_cao = "tt_th_thang";
                c.Show();
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }

        }

        /// <summary>
        /// Opens so_phat from transporter.Forms.KT with no permission gate, reusing what Ff_MO
        /// returns for "so_phat" when it is not null.
        /// </summary>
        private void SO_PHAT_Click(object sender, EventArgs e)
        {
            transporter.Forms.KT.so_phat item = (transporter.Forms.KT.so_phat)Cthuvien.form2.Ff_MO("so_phat");
            if (item == null)
                item = new transporter.Forms.KT.so_phat();
            item.MdiParent = this;
            item.Show();
            item.Activate();
        }

        /// <summary>
        /// Opens bke_hoan_thanh with the same reuse-or-create, MdiParent, Show and Activate
        /// sequence.
        /// </summary>
        private void BILL_HT_Click(object sender, EventArgs e)
        {
            transporter.Forms.KT.bke_hoan_thanh item = (transporter.Forms.KT.bke_hoan_thanh)Cthuvien.form2.Ff_MO("bke_hoan_thanh");
            if (item == null)
                item = new transporter.Forms.KT.bke_hoan_thanh();
            item.MdiParent = this;
            item.Show();
            item.Activate();
        }

        /// <summary>
        /// Gated by P_KTRA_QU("CPN", "KTC", "X"). Opens "sl_hoan_ct" in xem_bao_cao_khai_thac with
        /// visible3 on. For unit "370", an "HCM" user is refused and any other user gets visible8.
        /// </summary>
        private void HOAN_CT_Click(object sender, EventArgs e)
        {
            DataTable dtQu = P_KTRA_QU("CPN", "KTC", "X");
            if (dtQu.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_khai_thac c = new xem_bao_cao_khai_thac();
                c.lable1 = "Báo cáo hoàn chi tiết";
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.visible3 = true;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                { if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; } c.visible8 = true; }
                c.ten_bao_cao = "sl_hoan_ct";
                c.Show();
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }
        }


        /// <summary>
        /// Sets only the caption, report "kqkd_ct" and the "370" handling. Every other viewer
        /// option keeps its default.
        /// </summary>
        private void DT_CP_CT_Click(object sender, EventArgs e)
        {

            DataTable dtQu = P_KTRA_QU("BC", "BDT", "X");
            if (dtQu.Rows[0][0].ToString() == "")
            {
                xem_bao_cao c = new xem_bao_cao();
                c.lable1 = "Báo Cáo KQKD chi tiết";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                { if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; } c.visible8 = true; }
                c.ten_bao_cao = "kqkd_ct";
                c.Show();
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }

        }
        /// <summary>
        /// Summary counterpart of DT_CP_CT, opening report "kqkd_th" with the same gate and "370"
        /// handling.
        /// </summary>
        private void DT_CP_TH_Click(object sender, EventArgs e)
        {

            DataTable dtQu = P_KTRA_QU("BC", "BDT", "X");
            if (dtQu.Rows[0][0].ToString() == "")
            {
                xem_bao_cao c = new xem_bao_cao();
                c.lable1 = "Báo Cáo KQKD tổng hợp";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                { if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; } c.visible8 = true; }
                c.ten_bao_cao = "kqkd_th";
                c.Show();
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }

        }

        private void BC_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the first support link from application settings and hands it to Process.Start.
        /// Any failure, including a missing setting that leaves URL null, is caught and ignored, so
        /// the menu item then does nothing.
        /// </summary>
        private void teamviewer30ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = System.Configuration.ConfigurationManager.AppSettings["hotro.teamviewer"];
            try
            {
                Process.Start(URL);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same pattern as the handler above, using the second support-link setting.
        /// </summary>
        private void ultraviewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = System.Configuration.ConfigurationManager.AppSettings["hotro.ultraviewer"];
            try
            {
                Process.Start(URL);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Picks a bill-import template under StartupPath\bc by ma_dvi and opens it. For example,
        /// "741" maps to file_mau_740.xls, and "685" gets the default file_mau.xls because the 680
        /// branch lists only "680" to "684".
        /// </summary>
        private void HTO_NHAP_BILL_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string fileExcel = "";
            if (nsd.ma_dvi == "650")
            { fileExcel = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_650.xls"; }
            else if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171"
                || nsd.ma_dvi == "760" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120"
                || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182"
                || nsd.ma_dvi == "183" || nsd.ma_dvi == "184")
            { fileExcel = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_740.xls"; }

            else if (nsd.ma_dvi == "150")
            { fileExcel = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_150.xls"; }
            else if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683"
                    || nsd.ma_dvi == "684")
            { fileExcel = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_680.xls"; }
            else if (nsd.ma_dvi == "730")
            { fileExcel = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_730.xls"; }
            else { fileExcel = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau.xls"; }
            // Process.Start with a document path asks the shell to open it with the application
            // registered for that file type.
            try
            {
                Process.Start(fileExcel);
            }
            catch (Exception ex)
            {
                // Reached only when the shell start threw. The template is then opened through
                // Excel automation instead.
                Microsoft.Office.Interop.Excel.Application excel = null;
                try
                {
                    // Creates a new Excel instance through COM. Opening the workbook, showing it
                    // at 100% zoom and maximizing follow in that order.
                    excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Open(fileExcel, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    excel.Visible = true;
                    excel.ActiveWindow.Zoom = 100;
                    excel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    // If anything fails after Excel was created, that instance is quit, and the
                    // original exception is rethrown out of the click handler.
                    if (excel != null) excel.Quit();
                    throw;
                }
                finally
                {
                    // Forcing a collection and waiting for finalizers releases the runtime
                    // wrappers created for the COM objects in this block. On success, Excel itself
                    // stays open for the user.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }
        /// <summary>
        /// Opens the fixed template bill_dtac_mau.xls, using the same shell-first,
        /// Excel-automation-fallback sequence as HTO_NHAP_BILL.
        /// </summary>
        private void HTO_BILL_DTAC_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string fileExcel = "";
            fileExcel = System.Windows.Forms.Application.StartupPath + "\\bc\\bill_dtac_mau.xls";
            try
            {
                Process.Start(fileExcel);
            }
            catch (Exception ex)
            {
                Microsoft.Office.Interop.Excel.Application excel = null;
                try
                {
                    excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Open(fileExcel, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    excel.Visible = true;
                    excel.ActiveWindow.Zoom = 100;
                    excel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    // Same cleanup as in HTO_NHAP_BILL: quit the instance that was created, then
                    // rethrow.
                    if (excel != null) excel.Quit();
                    throw;
                }
                finally
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }



        /// <summary>
        /// Opens bao_phat_mau.xls with the same shell-first, Excel-automation-fallback sequence.
        /// </summary>
        private void HTO_BA_PHAT_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string fileExcel = "";
            fileExcel = System.Windows.Forms.Application.StartupPath + "\\bc\\bao_phat_mau.xls";
            try
            {
                Process.Start(fileExcel);
            }
            catch (Exception ex)
            {
                Microsoft.Office.Interop.Excel.Application excel = null;
                try
                {
                    excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Open(fileExcel, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    excel.Visible = true;
                    excel.ActiveWindow.Zoom = 100;
                    excel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    if (excel != null) excel.Quit();
                    throw;
                }
                finally
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        /// <summary>
        /// Configures the same report "doanh_thu_th_cd" as TH_CD on fMain, including the
        /// "370"/"HCM" refusal and visible8 for the other users of that unit.
        /// </summary>
        private void TCT_DT_Click(object sender, EventArgs e)
        {
            DataTable dtQu = P_KTRA_QU("BC", "BDT", "X");
            if (dtQu.Rows[0][0].ToString() == "")
            {
                xem_bao_cao c = new xem_bao_cao();
                c.lable1 = "Doanh thu tổng hợp";
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.visible5 = true;
                c.visible7 = false;
                c.lable5 = "Đơn vị";
                c.lable4 = "Nơi đến";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                    c.visible8 = true;
                }
                c.ten_bao_cao = "doanh_thu_th_cd";

                c.Show();
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Gated by P_KTRA_QU("BC", "BCN", "X"). Opens "cn_kh_th_tct" with the customer-debt
        /// checkbox text and no unit-based branching.
        /// </summary>
        private void TCN_CN_Click(object sender, EventArgs e)
        {
            DataTable dtQu = P_KTRA_QU("BC", "BCN", "X");
            if (dtQu.Rows[0][0].ToString() == "")
            {
                xem_bao_cao c = new xem_bao_cao();
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.lable1 = "Công nợ tổng hợp TCT theo đối tượng ";
                c.visible5 = false;
                c.visible4 = false;
                c.check1 = "Khách hàng công nợ"; 
                c.visible3 = true;
                c.visible9 = false;
                c.visible10 = true;

                c.ten_bao_cao = "cn_kh_th_tct";

                c.Show();
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }

        }

        /// <summary>
        /// After the BDT gate passes, ma_dvi "720" takes a reduced setup. Other units take a path
        /// that handles "370", "250" and "682" specially. Both paths open report "doanh_thu_tct".
        /// </summary>
        private void TCT_DT_CT_Click(object sender, EventArgs e)
        {
            DataTable dtQu = P_KTRA_QU("BC", "BDT", "X");
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (dtQu.Rows[0][0].ToString() == "")
            {
                if (nsd.ma_dvi != "720")
                {
                    xem_bao_cao c = new xem_bao_cao();
                    c.lable1 = "Doanh thu chi tiết theo ngày ";

                    c.lable2 = "Từ ngày";
                    c.lable3 = "Đến ngày";
                    // Only "250" sets visible17 here, unlike the 250 to 255 range used in
                    // BC_DTPS_KH.
                    if (nsd.ma_dvi == "250") { c.visible17 = true; }

                    c.ten_bao_cao = "doanh_thu_tct";
                    // For unit "370", an "HCM" user is refused. Other users of that unit get
                    // visible8 and visible4, visible5 off, and "Giao hàng" as lable5.
                    if (nsd.ma_dvi == "370")
                    {
                        if (nsd.nsd == "HCM")
                        { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
                        c.visible8 = true; c.visible4 = true; c.visible5 = false;
                        c.lable5 = "Giao hàng";
                    }
                    else
                    {
                        // Units other than "370" and "720" get the NSD and destination inputs. For
                        // example, "682" also gets visible18, while "681" does not.
                        c.visible5 = true;
                        c.visible13 = true;
                        if (nsd.ma_dvi == "682")
                        {

                            c.visible18 = true;
                        }
                        c.lable5 = "NSD";
                        c.lable4 = "Nơi đến";
                    }
                    c.Show();

                }
                else
                {
                    // The "720" branch uses the same defaults as the general non-370 path, without
                    // the unit checks for "250" and "682".
                    xem_bao_cao c = new xem_bao_cao();
                    c.lable1 = "Doanh thu chi tiết theo ngày ";
                    c.lable2 = "Từ ngày";
                    c.lable3 = "Đến ngày";
                    c.ten_bao_cao = "doanh_thu_tct";
                    c.visible5 = true; c.visible13 = true;

                    c.lable5 = "NSD";
                    c.lable4 = "Nơi đến";
                    c.Show();
                }
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }

        }
        /// <summary>
        /// Opens xac_nhan_ho with the reuse-or-create sequence and no permission gate.
        /// </summary>
        private void XN_HO_Click(object sender, EventArgs e)
        {
            xac_nhan_ho item = (xac_nhan_ho)Cthuvien.form2.Ff_MO("xac_nhan_ho");
            if (item == null)
                item = new xac_nhan_ho();
            item.MdiParent = this;
            item.Show();
            item.Activate();
        }

        /// <summary>
        /// Opens tien_ich from transporter.Forms.KH with the reuse-or-create sequence.
        /// </summary>
        private void Bill_dtac_bill_goc_Click(object sender, EventArgs e)
        {
            transporter.Forms.KH.tien_ich item = (transporter.Forms.KH.tien_ich)Cthuvien.form2.Ff_MO("tien_ich");
            if (item == null)
                item = new transporter.Forms.KH.tien_ich();
            item.MdiParent = this;
            item.Show();
            item.Activate();
        }

        /// <summary>
        /// Opens the .xlsx version of bill_dtac_mau, using the same shell-first,
        /// Excel-automation-fallback sequence.
        /// </summary>
        private void billĐốiTácbillGốcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string fileExcel = "";

            fileExcel = System.Windows.Forms.Application.StartupPath + "\\bc\\bill_dtac_mau.xlsx";
            try
            {
                Process.Start(fileExcel);
            }
            catch (Exception ex)
            {
                Microsoft.Office.Interop.Excel.Application excel = null;
                try
                {
                    excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Open(fileExcel, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    excel.Visible = true;
                    excel.ActiveWindow.Zoom = 100;
                    excel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    if (excel != null) excel.Quit();
                    throw;
                }
                finally
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        /// <summary>
        /// Gated by P_KTRA_QU("BKE", "BKE", "X"). Opens "bd3_tinh_th" in xem_bao_bke with a single
        /// date defaulting to today in dd/MM/yyyy form.
        /// </summary>
        private void BD3_TINH_TH_Click(object sender, EventArgs e)
        {
            DataTable dtQu = P_KTRA_QU("BKE", "BKE", "X");
            if (dtQu.Rows[0][0].ToString() == "")
            {
                xem_bao_bke c = new xem_bao_bke();
                c.lable2 = "Ngày CT";
                c.MdiParent = this;
                c.visible5 = false;
                c.visible6 = false;
                c.visible7 = false;
                c.visible9 = true;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                c.ngay_dau = System.DateTime.Now.ToString("dd/MM/yyyy");
                c.lable1 = "Sản lượng đi tỉnh tổng hợp";
                c.ten_bao_cao = "bd3_tinh_th";
                c.Show();
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }

        }

        /// <summary>
        /// Shows a new Login form and hides this main form. Hiding does not close or dispose it.
        /// </summary>
        private void LOGIN_Click(object sender, EventArgs e)
        {
            Login f1 = new Login();
            f1.Show();
            this.Visible = false;
        }

        /// <summary>
        /// Opens bke_kh_temp_yc from transporter.Forms.KT with the reuse-or-create sequence.
        /// </summary>
        private void đốiSoátYCKHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            transporter.Forms.KT.bke_kh_temp_yc item = (transporter.Forms.KT.bke_kh_temp_yc)Cthuvien.form2.Ff_MO("bke_kh_temp_yc");
            if (item == null)
                item = new transporter.Forms.KT.bke_kh_temp_yc();
            item.MdiParent = this;
            item.Show();
            item.Activate();
        }

        /// <summary>
        /// Gated by P_KTRA_QU("CPN", "KTC", "X"). Units "530" through "539" open nhap_kho_530, and
        /// every other unit opens nhap_kho.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            DataTable dtQu = P_KTRA_QU("CPN", "KTC", "X");
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (dtQu.Rows[0][0].ToString() == "")
            {
                if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "533"
                     || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "536"
                                    || nsd.ma_dvi == "537" || nsd.ma_dvi == "538" || nsd.ma_dvi == "539")
                {
                    transporter.Forms.KT.nhap_kho_530 item = (transporter.Forms.KT.nhap_kho_530)Cthuvien.form2.Ff_MO("nhap_kho_530");
                    if (item == null)
                        item = new transporter.Forms.KT.nhap_kho_530();
                    item.MdiParent = this;
                    item.Show();
                    item.Activate();
                }
                else
                {
                    transporter.Forms.KT.nhap_kho item = (transporter.Forms.KT.nhap_kho)Cthuvien.form2.Ff_MO("nhap_kho");
                    if (item == null)
                        item = new transporter.Forms.KT.nhap_kho();
                    item.MdiParent = this;
                    item.Show();
                    item.Activate();
                }
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }

        }

        /// <summary>
        /// Opens "knai_ct" in xem_bao_cao_khai_thac behind the KTC gate. For unit "370", an "HCM"
        /// user is refused and any other user gets visible8.
        /// </summary>
        private void khiếuNạiToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DataTable dtQu = P_KTRA_QU("CPN", "KTC", "X");
            if (dtQu.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_khai_thac c = new xem_bao_cao_khai_thac();
                c.lable1 = "Báo cáo khiếu nại";
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                { if (nsd.nsd == "HCM") { MessageBox.Show("loi:khong vuot quyen:loi"); return; } c.visible8 = true; }
                c.ten_bao_cao = "knai_ct";
                c.Show();
            }
            else { MessageBox.Show(dtQu.Rows[0][0].ToString()); }
        }

        /// <summary>
        /// Opens "cong_no_nvgn_ct" directly, with no P_KTRA_QU call and no unit check. No MdiParent
        /// is assigned.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            xem_bao_cao c = new xem_bao_cao();
            c.lable1 = "Doanh thu chi tiết theo NVGN";
            c.lable2 = "Từ ngày";
            c.lable3 = "Đến ngày";
            c.lable4 = "Mã NVGN";
            c.visible4 = true;
            c.visible6 = true;
            c.ten_bao_cao = "cong_no_nvgn_ct";
            c.Show();
        }



        /// <summary>
        /// Opens the VTAI_LOAI_XE form class, looked up by that same name, with the reuse-or-create
        /// sequence.
        /// </summary>
        private void VTAI_LOAI_XE_Click(object sender, EventArgs e)
        {
            VTAI_LOAI_XE item = (VTAI_LOAI_XE)Cthuvien.form2.Ff_MO("VTAI_LOAI_XE");
            if (item == null)
                item = new VTAI_LOAI_XE();
            item.MdiParent = this;
            item.Show();
            item.Activate();
        }
    }
}
