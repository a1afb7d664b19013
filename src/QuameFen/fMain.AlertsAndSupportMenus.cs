/*
 * Menu and timer handlers of the main window: most open a report viewer, a work form or an Excel
 * template. Report handlers first call P_KTRA_QU with a group, a code and "X". An empty first cell
 * lets them go on, and any other text is shown as the message instead. Most then read
 * se.Fse_KTRA(), stop user HCM under ma_dvi 370, and fill the viewer's lableN captions, visibleN
 * switches and ten_bao_cao key before showing it. Form handlers reuse what form2.Ff_MO returns or
 * build a new instance. Template handlers open a file under bc in the start folder, with Excel
 * interop as the fallback.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;
using Cthuvien;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OracleClient;
using System.Diagnostics;
using System.Reflection;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;


namespace QuameFen
{
    public partial class fMain : System.Windows.Forms.Form
    {

        #region QKD

        /// <summary>
        /// Opens the viewer for report key cong_no_ps with a date range, two more captioned inputs
        /// and a checkbox caption; visible3 and visible6 are on and visible7 is off.
        /// </summary>
        private void BC_DTPS_KH_Click(object sender, System.EventArgs e)
        {
            // P_KTRA_QU must return at least one row, because Rows[0] throws on an empty table. An
            // empty first cell means go ahead; any other text is shown unchanged in the else
            // branch.
            DataTable dt = P_KTRA_QU("BC", "BDT", "X");

            if (dt.Rows[0][0].ToString() == "")
            {
                se.se_nsd nsd = se.Fse_KTRA();
                // The user HCM under ma_dvi 370 is stopped with a message before any form is
                // built; the same user name under another ma_dvi passes.
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao c = new Forms.xem_bao_cao();

                c.visible3 = true;
                c.visible6 = true;
                c.visible7 = false;

                // These are six exact string matches, so "252" turns visible17 on and "256" leaves
                // it at whatever the viewer sets by default.
                if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                {
                    c.visible17 = true;
                }

                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.lable4 = "Mã KH";
                // MdiParent makes the viewer a child inside this window. Handlers below that leave
                // it unset show their viewer as a separate window.
                c.MdiParent = this;
                c.lable5 = "Nơi phát";
                c.check1 = "Bill chưa thanh toán";

                c.lable1 = "Doanh thu phát sinh khách hàng chi tiết ";
                c.ten_bao_cao = "cong_no_ps";
 

                c.Show();

            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }



        /// <summary>
        /// Same steps as BC_DTPS_KH_Click; only the title and the report key cong_no_treo differ.
        /// </summary>
        private void toolStripMenuItem4_Click_1(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("BC", "BDT", "X");

            if (dt.Rows[0][0].ToString() == "")
            {
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao c = new Forms.xem_bao_cao();

                c.visible3 = true;
                c.visible6 = true;
                c.visible7 = false;

                if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                {
                    c.visible17 = true;
                }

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
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Province summary cong_no_th_tinh: it shows visible4 and visible6, sets no MdiParent and
        /// does not apply the 250–255 switch.
        /// </summary>
        private void BC_DT_TINH_Click(object sender, System.EventArgs e)
        {
            DataTable dt = P_KTRA_QU("BC", "BDT", "X");

            if (dt.Rows[0][0].ToString() == "")
            {
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao c = new Forms.xem_bao_cao();

                c.lable1 = "Doanh thu tổng hợp theo tỉnh";
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.visible4 = true;
                c.visible6 = true;
                c.ten_bao_cao = "cong_no_th_tinh";




                c.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }

        #endregion





        #region TIEN ICH LINH WINP


        /// <summary>
        /// Runs on each timer tick. Only ma_dvi 650, 680, 660, 730 and 150 run the cpn_chat_moi
        /// query. Each returned row raises one alert1 popup, captioned with the row's nsd value and
        /// carrying its nd text, so three rows give three popups on that tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            // Any exception from the query or the popups is dropped inside this try, so the
            // KH_TAO_DON check below still runs on every tick.
            try
            {

                if (nsd.ma_dvi == "650" || nsd.ma_dvi == "680" || nsd.ma_dvi == "660" || nsd.ma_dvi == "730" || nsd.ma_dvi == "150")
                {
                    DataTable dt = new DataTable();
                    dt = dbsql.Fdt_LKE("cpn_chat_moi");
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Columns nsd and nd must exist in the result. A missing one throws,
                            // the catch drops the error, and the rest of the rows are skipped for
                            // that tick.
                            alert1.Show("Khách hàng " + dt.Rows[i]["nsd"].ToString(), dt.Rows[i]["nd"].ToString());
                        }
                    }
                }

            }
            catch
            {

            }
            // ma_dvi 530 to 534 and 539 call KH_TAO_DON, outside the try, so its exceptions are
            // not dropped here; 535 to 538 do not call it.
            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "539")
            {
                KH_TAO_DON();
            }

        }

        /// <summary>
        /// Builds one desktop alert from cpn_kh_ngung_dv, read through the Fdt_LKE overload that
        /// takes 0 first. Each row adds ma_kh, so_ngay in brackets and a &lt;br/&gt; break, so rows
        /// (A1, 12) and (B2, 40) give "A1 (12)&lt;br/&gt;B2 (40)&lt;br/&gt;". The caption and text
        /// are markup that alert2 shows.
        /// </summary>
        private void KH_NGUNG_DV()
        {
            DataTable dt = new DataTable();
            dt = dbsql.Fdt_LKE(0, "cpn_kh_ngung_dv");
            Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo alert = new Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo();
            alert.Caption = "<span style=\"font-weight:bold;\">Top 20 khách hàng không phát sinh dịch vụ</span><br/>";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                alert.Text += dt.Rows[i]["ma_kh"].ToString() + " (" + dt.Rows[i]["so_ngay"].ToString() + ")<br/>";
            }

            alert2.Show(alert);
        }


        /// <summary>
        /// Reads only the first row of CPN_TBAO_TH, so the query must return at least one row. Its
        /// treo and chua_phat columns become the two lines of the alert2 popup.
        /// </summary>
        private void BANG_THONG_BAO()
        {
            DataTable dt = new DataTable();
            dt = dbsql.Fdt_LKE("CPN_TBAO_TH");
            Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo alert = new Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo();
            alert.Caption = "<span style=\"font-weight:bold;\">Bảng thông tin tổng hợp 30 Ngày</span><br/>";

            alert.Text += "Bill treo:" + dt.Rows[0]["treo"].ToString() + "<br/>";
            alert.Text += "Bill chưa phát hơn 4 ngày:" + dt.Rows[0]["chua_phat"].ToString() + "<br/>";
            alert2.Show(alert);
        }
        #endregion


        /// <summary>
        /// Monthly payment summary tt_th_thang under the BCN code. For ma_dvi 370, visible8 is set
        /// before the HCM check; on refusal the form is dropped unshown, so that order does not
        /// change what appears.
        /// </summary>
        private void CN_PTTT_THANG_Click(object sender, System.EventArgs e)
        {
            DataTable dt = P_KTRA_QU("BC", "BCN", "X");

            if (dt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao c = new Forms.xem_bao_cao();
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.lable4 = "Mã CN";
                c.lable1 = "Tổng hợp doanh thu thanh toán theo tháng";
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    c.visible8 = true;
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                c.visible5 = false;
                c.visible3 = true;

                c.ten_bao_cao = "tt_th_thang";

                c.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }



        #region KHAI THAC VAN DON




        /// <summary>
        /// Reuses the so_phat form that form2.Ff_MO returns, or builds one when it returns null.
        /// Show and then Activate bring it to the front in both cases. The other work-form handlers
        /// below follow the same steps.
        /// </summary>
        private void SO_PHAT_Click(object sender, System.EventArgs e)
        {
            // The cast expects Ff_MO to return either a so_phat or null for this name; any other
            // form type would throw here.
            transporter.Forms.KT.so_phat c = (transporter.Forms.KT.so_phat)form2.Ff_MO("so_phat");
            if (c == null) c = new transporter.Forms.KT.so_phat();
            c.MdiParent = this;
            c.Show();
            c.Activate();

        }

        private void BILL_HT_Click(object sender, System.EventArgs e)
        {
            transporter.Forms.KT.bke_hoan_thanh c = (transporter.Forms.KT.bke_hoan_thanh)form2.Ff_MO("bke_hoan_thanh");
            if (c == null) c = new transporter.Forms.KT.bke_hoan_thanh();
            c.MdiParent = this;
            c.Show();
            c.Activate();

        }

        /// <summary>
        /// Uses the CPN/KTC check and the xem_bao_cao_khai_thac viewer. The form is built before
        /// the HCM check, so a refused user sees only the message and the form is never shown.
        /// </summary>
        private void HOAN_CT_Click(object sender, System.EventArgs e)
        {
            DataTable dt = P_KTRA_QU("CPN", "KTC", "X");

            if (dt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac c = new Forms.xem_bao_cao_khai_thac();

                c.lable1 = "Báo cáo hoàn chi tiết";
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.visible3 = true;
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    c.visible8 = true;
                }
                c.ten_bao_cao = "sl_hoan_ct";

                c.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }

        /// <summary>
        /// DT_CP_CT_Click and DT_CP_TH_Click differ only in title and key (kqkd_ct, kqkd_th).
        /// ma_dvi 370 users other than HCM also get visible8.
        /// </summary>
        private void DT_CP_CT_Click(object sender, System.EventArgs e)
        {
            DataTable dt = P_KTRA_QU("BC", "BDT", "X");

            if (dt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao c = new Forms.xem_bao_cao();

                c.lable1 = "Báo Cáo KQKD chi tiết";

                se.se_nsd nsd = se.Fse_KTRA();

                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    c.visible8 = true;
                }
                c.ten_bao_cao = "kqkd_ct";

                c.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }

        private void DT_CP_TH_Click(object sender, System.EventArgs e)
        {
            DataTable dt = P_KTRA_QU("BC", "BDT", "X");

            if (dt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao c = new Forms.xem_bao_cao();

                c.lable1 = "Báo Cáo KQKD tổng hợp";

                se.se_nsd nsd = se.Fse_KTRA();

                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    c.visible8 = true;
                }
                c.ten_bao_cao = "kqkd_th";

                c.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }

        #endregion



        #region CHUC NANG

        private void BC_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the target from app setting hotro.teamviewer and lets the shell open it. A missing
        /// setting yields null, which Process.Start rejects, and that exception is dropped like any
        /// other.
        /// </summary>
        private void teamviewer30ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = System.Configuration.ConfigurationManager.AppSettings["hotro.teamviewer"];
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Same steps as the handler above, reading app setting hotro.ultraviewer.
        /// </summary>
        private void ultraviewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = System.Configuration.ConfigurationManager.AppSettings["hotro.ultraviewer"];
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Picks the import template by ma_dvi, and the first match wins: 650, then the
        /// twelve-value 740 group, 150, 680–684, 730, and otherwise file_mau.xls. For example,
        /// "681" opens file_mau_680.xls and "685" falls through to file_mau.xls.
        /// </summary>
        private void HTO_NHAP_BILL_Click(object sender, System.EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string bao_phat;
            if (nsd.ma_dvi == "650")
            {
                bao_phat = Application.StartupPath + @"\bc\file_mau_650.xls";
            }
            else if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "760" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184")
            {
                bao_phat = Application.StartupPath + @"\bc\file_mau_740.xls";
            }
            else if (nsd.ma_dvi == "150")
            {
                bao_phat = Application.StartupPath + @"\bc\file_mau_150.xls";

            }
            else if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684")
            {
                bao_phat = Application.StartupPath + @"\bc\file_mau_680.xls";
            }
            else if (nsd.ma_dvi == "730")
            {
                bao_phat = Application.StartupPath + @"\bc\file_mau_730.xls";
            }
            else
            {
                bao_phat = Application.StartupPath + @"\bc\file_mau.xls";
            }
            String path = bao_phat;


            try
            {
                // Process.Start opens the file with the program the shell associates with its
                // extension. The Excel interop path below runs only when this call throws.
                System.Diagnostics.Process.Start(path);
            }
            catch (System.Exception)
            {
                Excel.Application xl = null;
                try
                {


                    // Fallback: starts Excel through COM and opens the workbook. It then makes the
                    // window visible, sets the zoom to 100 and maximises both the workbook window
                    // and the application window.
                    xl = new Excel.ApplicationClass();
                    Excel._Workbook workbook = xl.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing);

                    xl.Visible = true;
                    xl.ActiveWindow.Zoom = 100;
                    xl.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
                    xl.WindowState = Excel.XlWindowState.xlMaximized;
                }
                catch (System.Exception)
                {

                    // On failure, the Excel instance started here is closed before the exception
                    // is rethrown; Program's ThreadException handler then shows its message.
                    if (xl != null) xl.Quit();
                    throw;
                }
                finally
                {
                    // Runs whether or not the open succeeded: it forces a full collection and
                    // waits for pending finalizers before the handler returns.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
            }

        }

        /// <summary>
        /// Same open-then-fallback steps as HTO_NHAP_BILL_Click, with the fixed template
        /// bill_dtac_mau.xls for every ma_dvi.
        /// </summary>
        private void HTO_BILL_DTAC_Click(object sender, System.EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string bao_phat;

            bao_phat = Application.StartupPath + @"\bc\bill_dtac_mau.xls";

            String path = bao_phat;

            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch (System.Exception)
            {
                Excel.Application xl = null;
                try
                {
                    xl = new Excel.ApplicationClass();
                    Excel._Workbook workbook = xl.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing);

                    xl.Visible = true;
                    xl.ActiveWindow.Zoom = 100;
                    xl.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
                    xl.WindowState = Excel.XlWindowState.xlMaximized;
                }
                catch (System.Exception)
                {

                    if (xl != null) xl.Quit();
                    throw;
                }
                finally
                {
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
            }
        }


        /// <summary>
        /// Same open-then-fallback steps, with the fixed template bao_phat_mau.xls for every
        /// ma_dvi.
        /// </summary>
        private void HTO_BA_PHAT_Click(object sender, System.EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string bao_phat;

            bao_phat = Application.StartupPath + @"\bc\bao_phat_mau.xls";
            String path = bao_phat;

            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch (System.Exception)
            {
                Excel.Application xl = null;
                try
                {
                    xl = new Excel.ApplicationClass();
                    Excel._Workbook workbook = xl.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing);

                    xl.Visible = true;
                    xl.ActiveWindow.Zoom = 100;
                    xl.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
                    xl.WindowState = Excel.XlWindowState.xlMaximized;
                }
                catch (System.Exception)
                {

                    if (xl != null) xl.Quit();
                    throw;
                }
                finally
                {
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
            }
        }

        #endregion

        #region TCT




        /// <summary>
        /// Summary report doanh_thu_th_cd: visible5 on, visible7 off, and captions set for lable4
        /// and lable5. ma_dvi 370 users other than HCM also get visible8.
        /// </summary>
        private void TCT_DT_Click(object sender, System.EventArgs e)
        {
            DataTable dt = P_KTRA_QU("BC", "BDT", "X");

            if (dt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao c = new Forms.xem_bao_cao();

                c.lable1 = "Doanh thu tổng hợp";
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                c.visible5 = true;
                c.visible7 = false;

                c.lable5 = "Đơn vị";
                c.lable4 = "Nơi đến";
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    c.visible8 = true;
                }

                c.ten_bao_cao = "doanh_thu_th_cd";

                c.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Report cn_kh_th_tct under the BCN code. Unlike most handlers here, it makes no ma_dvi or
        /// user check after P_KTRA_QU passes.
        /// </summary>
        private void TCN_CN_Click(object sender, System.EventArgs e)
        {
            DataTable dt = P_KTRA_QU("BC", "BCN", "X");

            if (dt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao c = new Forms.xem_bao_cao();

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
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }



        /// <summary>
        /// Daily detail report doanh_thu_tct, set up in three ways by ma_dvi. 720 gets a fixed
        /// layout with visible5 and visible13 and no HCM check. 370 stops HCM, then shows visible8
        /// and visible4 and hides visible5. Any other value gets visible5 and visible13, plus
        /// visible18 for 682. visible17 is added only for 250, not for the 250–255 range used in
        /// the reports above.
        /// </summary>
        private void TCT_DT_CT_Click(object sender, System.EventArgs e)
        {
            DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            // Fse_KTRA is read before the P_KTRA_QU result is tested, so it runs even when the
            // check refuses.
            se.se_nsd nsd = se.Fse_KTRA();

            if (dt.Rows[0][0].ToString() == "")
            {

                if (nsd.ma_dvi != "720")
                {
                    QuameFen.Forms.xem_bao_cao c = new Forms.xem_bao_cao();
                    c.lable1 = "Doanh thu chi tiết theo ngày ";
                    c.lable2 = "Từ ngày";
                    c.lable3 = "Đến ngày";
                    if (nsd.ma_dvi == "250")
                    {
                        c.visible17 = true;
                    }
                    c.ten_bao_cao = "doanh_thu_tct";

                    if (nsd.ma_dvi == "370")
                    {
                        if (nsd.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        c.visible8 = true;
                        c.visible4 = true;
                        c.visible5 = false;
                        c.lable5 = "Giao hàng";
                    }
                    else
                    {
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
                    QuameFen.Forms.xem_bao_cao c = new Forms.xem_bao_cao();
                    c.lable1 = "Doanh thu chi tiết theo ngày ";
                    c.lable2 = "Từ ngày";
                    c.lable3 = "Đến ngày";
                    c.ten_bao_cao = "doanh_thu_tct";
                    c.visible5 = true;
                    c.visible13 = true;
                    c.lable5 = "NSD";
                    c.lable4 = "Nơi đến";

                    c.Show();
                }




            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }


        #endregion


        /// <summary>
        /// Reuses or creates the xac_nhan_ho form as a child of this window.
        /// </summary>
        private void XN_HO_Click(object sender, System.EventArgs e)
        {
            xac_nhan_ho c = (xac_nhan_ho)form2.Ff_MO("xac_nhan_ho");
            if (c == null) c = new xac_nhan_ho();


            c.MdiParent = this;
            c.Show();
            c.Activate();
        }



        /// <summary>
        /// Reuses or creates the tien_ich form as a child of this window.
        /// </summary>
        private void Bill_dtac_bill_goc_Click(object sender, System.EventArgs e)
        {
            transporter.Forms.KH.tien_ich c = (transporter.Forms.KH.tien_ich)form2.Ff_MO("tien_ich");
            if (c == null) c = new transporter.Forms.KH.tien_ich();


            c.MdiParent = this;
            c.Show();
            c.Activate();
        }

        /// <summary>
        /// Same steps as HTO_BILL_DTAC_Click, but it opens the .xlsx template bill_dtac_mau.xlsx.
        /// </summary>
        private void billĐốiTácbillGốcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string bao_phat;

            bao_phat = Application.StartupPath + @"\bc\bill_dtac_mau.xlsx";
            String path = bao_phat;

            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch (System.Exception)
            {
                Excel.Application xl = null;
                try
                {
                    xl = new Excel.ApplicationClass();
                    Excel._Workbook workbook = xl.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing, Type.Missing,
                                                                 Type.Missing, Type.Missing);

                    xl.Visible = true;
                    xl.ActiveWindow.Zoom = 100;
                    xl.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
                    xl.WindowState = Excel.XlWindowState.xlMaximized;
                }
                catch (System.Exception)
                {

                    if (xl != null) xl.Quit();
                    throw;
                }
                finally
                {
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
            }
        }

        /// <summary>
        /// Opens the xem_bao_bke viewer for bd3_tinh_th under the BKE check: visible9 on, visible5
        /// to visible7 off, and ngay_dau preset to today.
        /// </summary>
        private void BD3_TINH_TH_Click(object sender, System.EventArgs e)
        {
            DataTable dt = P_KTRA_QU("BKE", "BKE", "X");

            if (dt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_bke c = new Forms.xem_bao_bke();
                c.lable2 = "Ngày CT";
                c.visible5 = false;
                c.visible6 = false;
                c.visible7 = false;
                c.visible9 = true;
                c.MdiParent = this;
                se.se_nsd nsd = se.Fse_KTRA();
                // The pattern gives a two-digit day, a two-digit month and a four-digit year, day
                // first. Each '/' is replaced by the current culture's date separator.
                c.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
                c.lable1 = "Sản lượng đi tỉnh tổng hợp";
                c.ten_bao_cao = "bd3_tinh_th";

                c.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }

        /// <summary>
        /// Shows a fresh Login and only hides this window. A successful sign-in there opens a new
        /// main form. Closing that Login without signing in calls Application.Exit, which also ends
        /// this hidden window.
        /// </summary>
        private void LOGIN_Click(object sender, EventArgs e)
        {
            Login frm = new Login();
            frm.Show();
            this.Visible = false;
        }

        private void đốiSoátYCKHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            transporter.Forms.KT.bke_kh_temp_yc c = (transporter.Forms.KT.bke_kh_temp_yc)form2.Ff_MO("bke_kh_temp_yc");
            if (c == null) c = new transporter.Forms.KT.bke_kh_temp_yc();


            c.MdiParent = this;
            c.Show();
            c.Activate();
        }



        /// <summary>
        /// Chooses the form by ma_dvi: any of 530 through 539 opens nhap_kho_530, and every other
        /// value opens nhap_kho. This range includes 535–538, which the timer's KH_TAO_DON check
        /// leaves out.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, System.EventArgs e)
        {
            DataTable dt = P_KTRA_QU("CPN", "KTC", "X");
            se.se_nsd nsd = se.Fse_KTRA();
            if (dt.Rows[0][0].ToString() == "")
            {
                if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "536" || nsd.ma_dvi == "537" || nsd.ma_dvi == "538" || nsd.ma_dvi == "539")
                {
                    transporter.Forms.KT.nhap_kho_530 c = (transporter.Forms.KT.nhap_kho_530)form2.Ff_MO("nhap_kho_530");
                    if (c == null) c = new transporter.Forms.KT.nhap_kho_530();
                    c.MdiParent = this;
                    c.Show();
                    c.Activate();


                }
                else
                {
                    transporter.Forms.KT.nhap_kho c = (transporter.Forms.KT.nhap_kho)form2.Ff_MO("nhap_kho");
                    if (c == null) c = new transporter.Forms.KT.nhap_kho();
                    c.MdiParent = this;
                    c.Show();
                    c.Activate();

                }
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }

        #region Khiếu nại
        /// <summary>
        /// Report knai_ct in the xem_bao_cao_khai_thac viewer under the CPN/KTC check. ma_dvi 370
        /// users other than HCM also get visible8.
        /// </summary>
        private void khiếuNạiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("CPN", "KTC", "X");

            if (dt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac c = new Forms.xem_bao_cao_khai_thac();

                c.lable1 = "Báo cáo khiếu nại";
                c.lable2 = "Từ ngày";
                c.lable3 = "Đến ngày";
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    c.visible8 = true;
                }

                c.ten_bao_cao = "knai_ct";

                c.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }
        #endregion




        /// <summary>
        /// Opens cong_no_nvgn_ct with no P_KTRA_QU call, no ma_dvi or user check, and no MdiParent.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.xem_bao_cao c = new Forms.xem_bao_cao();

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
        /// Reuses or creates the VTAI_LOAI_XE form, whose class has the same name as this handler,
        /// as a child of this window.
        /// </summary>
        private void VTAI_LOAI_XE_Click(object sender, EventArgs e)
        {
            VTAI_LOAI_XE c = (VTAI_LOAI_XE)form2.Ff_MO("VTAI_LOAI_XE");
            if (c == null) c = new VTAI_LOAI_XE();
            c.MdiParent = this;
            c.Show();
            c.Activate();
        }
    }
}
