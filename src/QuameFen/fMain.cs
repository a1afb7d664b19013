/*
 * Main MDI window code: menu handlers that open child forms and report windows, load-time setup of
 * the menu, a desktop alert builder and an import of currency rate XML. Most handlers pass a
 * form's type name to form2.Ff_MO, create a new instance when that returns null, then attach the
 * form as an MDI child and bring it forward. On load, the window deletes day-old files from the
 * output folder, reads the user's unit through se.Fse_KTRA, and shows or hides menu items from the
 * rows of a module table. GD_N_Click picks a transaction form from the unit code and two setting
 * flags, but only when P_KTRA_QU returns an empty first cell. LoadXml turns fetched XML into a
 * ty_gia table and passes it, with today's date, to a database procedure.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using QuameFen.Forms;
using QuameFen.Forms.GD;
using QuameFen.Forms.Ma;
using Cthuvien;
using Infragistics.Win.Misc;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace QuameFen
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Opens BP_TY_LE_BT using the pattern that most form-opening handlers below repeat, with
        /// only the type name changed.
        /// </summary>
        private void tỉLệBồiThườndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The result of form2.Ff_MO is cast straight to BP_TY_LE_BT, so the name string must
            // match the cast type; if the call returns an object of another type, the cast throws
            // InvalidCastException instead of falling through to the null check.
            var fe = (BP_TY_LE_BT) form2.Ff_MO(("BP_TY_LE_BT"));
            if (fe == null) fe = new BP_TY_LE_BT();
            // MdiParent is set on both the reused and the new instance, so the form always lives
            // inside this window. Show and then Activate bring an already open form to the front
            // as well.
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void bồiThườngPhátSinhToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void bồiThườngThanhToánToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void thamSốChungToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var fe = (BP_THAM_SO_CHUNG) form2.Ff_MO(("BP_THAM_SO_CHUNG"));
            if (fe == null) fe = new BP_THAM_SO_CHUNG();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void mfãPhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (ht_ma_phong) form2.Ff_MO(("ht_ma_phong"));
            if (fe == null) fe = new ht_ma_phong();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void mãCaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (BP_MA_CA) form2.Ff_MO(("BP_MA_CA"));
            if (fe == null) fe = new BP_MA_CA();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void mãNSDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (ht_ma_nsd) form2.Ff_MO(("ht_ma_nsd"));
            if (fe == null) fe = new ht_ma_nsd();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void thamSốChungToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void mãĐườngThưToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (BP_MA_DUONG_THU) form2.Ff_MO(("BP_MA_DUONG_THU"));
            if (fe == null) fe = new BP_MA_DUONG_THU();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void mãĐườngThưĐếnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (BP_MA_DUONG_THU_DEN) form2.Ff_MO(("BP_MA_DUONG_THU_DEN"));
            if (fe == null) fe = new BP_MA_DUONG_THU_DEN();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void mãBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (BP_ma_buu_ta) form2.Ff_MO(("BP_ma_buu_ta"));
            if (fe == null) fe = new BP_ma_buu_ta();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void mãĐườngThưBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (BP_DUONGTHU_BUUTA) form2.Ff_MO(("BP_DUONGTHU_BUUTA"));
            if (fe == null) fe = new BP_DUONGTHU_BUUTA();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void mãKháchHàngGửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (BP_MA_CN_KH) form2.Ff_MO(("BP_MA_CN_KH"));
            if (fe == null) fe = new BP_MA_CN_KH();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void mãCướcNộiVùngToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void nhậnToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void nhậnGửiSốLượngNhiềuToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void quảnLýBC28NhậnGửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void quảnLýBC04BưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern for frmQLBC04; the string passed to Ff_MO and the cast type must stay
            // in step if either is renamed.
            var fe = (frmQLBC04) form2.Ff_MO(("frmQLBC04"));
            if (fe == null) fe = new frmQLBC04();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void phânHướngĐườngThưBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void quảnLýGửiPhátTạiBưuCụcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (frmQLBGPTBC) form2.Ff_MO(("frmQLBGPTBC"));
            if (fe == null) fe = new frmQLBGPTBC();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void nhậpBáoPhátBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (frmgdphat) form2.Ff_MO(("frmgdphat"));
            if (fe == null) fe = new frmgdphat();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void fMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the whole application, including any open MDI children
            // and report windows opened without a parent.
            Application.Exit();
        }

        private void đóngTúiToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var fe = (chot_sl) form2.Ff_MO(("chot_sl"));
            if (fe == null) fe = new chot_sl();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void bổSungChuyếnThưToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (ls_truyen_sl) form2.Ff_MO(("ls_truyen_sl"));
            if (fe == null) fe = new ls_truyen_sl();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }
        private void địnhVịToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (dinhvi)form2.Ff_MO(("dinhvi"));
            if (fe == null) fe = new dinhvi();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void tìmKiếmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (Timkiem)form2.Ff_MO(("Timkiem"));
            if(fe == null)fe = new Timkiem();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }
        private void truyềnSốLiệuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // dongbo_sl and nhan_sl follow the usual pattern, but ten_bao_cao is assigned after
            // the reuse check, so a reused form gets the value again before it is shown.
            var fe = (dongbo_sl) form2.Ff_MO(("dongbo_sl"));
            if (fe == null) fe = new dongbo_sl();
            // The two sync forms differ only in this value: "day_sl" here and "lay_sl" in the
            // handler for nhan_sl.
            fe.ten_bao_cao = "day_sl";
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void lấySốLiệuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fe = (nhan_sl) form2.Ff_MO(("nhan_sl"));
            if (fe == null) fe = new nhan_sl();
            fe.ten_bao_cao = "lay_sl";
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }

        private void fMain_Load(object sender, EventArgs e)
        {
            // Startup clean-up comes first: files under <startup folder>\output whose creation
            // time is more than one day old are removed.
            string path = Application.StartupPath;
            // A missing output folder yields an empty array, so the loop simply does not run.
            string[] fs = Directory.Exists(path + "\\output") ? Directory.GetFiles(path + "\\output") : new string[0];
            foreach (string f in fs)
            {
                FileInfo fi = new FileInfo(f);
                // Cut-off is now minus 24 hours. For example, a file created 30 hours ago is
                // deleted and one created 20 hours ago is kept.
                if (fi.CreationTime < DateTime.Now.AddDays(-1))
                {
                    // An IOException, for example a file still held open, skips only that file.
                    // Other exceptions, such as UnauthorizedAccessException, are not caught here
                    // and leave the Load handler.
                    try { fi.Delete(); }
                    catch (IOException) { }
                }
            }
            string ngay = DateTime.Now.ToString("yyyyMMdd");
            // The user record from se.Fse_KTRA drives every unit-specific choice in this handler.
            // Its ma_dvi is compared as an exact string.
            Cthuvien.se.se_nsd nsd = se.Fse_KTRA();
            if (nsd.ma_dvi == "490")
            {
                KH_NGUNG_DV();
            }
            else
            {
            }
            // Requires a top-level item named HT_MC with a child MC_HUYEN. These lines sit outside
            // the try block, so a missing item throws out of the Load handler.
            ToolStripMenuItem iteme = (ToolStripMenuItem) menuStrip1.Items["HT_MC"];
            // MC_HUYEN is made visible before the module rows are applied, so a row for it in the
            // table can still hide it.
            iteme.DropDown.Items["MC_HUYEN"].Visible = true;

            DataTable dt = null;
            //KIỂM TRA MODUL
            if(nsd.ma_dvi =="530")
            {
                // Unit 530 reads its module list from a different procedure than every other unit.
                // Both lists are applied by the same loop below.
                dt = Cthuvien.dbsql.Fdt_LKE("CPN_DVI_MODULE_NSD_LKE");
            }
            else
            {
                dt = Cthuvien.dbsql.Fdt_LKE("CPN_DVI_MODULE_LKE");
            }

            // These hold the current row's values: cap is the menu depth (1 to 3), modul the item
            // name, cap_tren the parent path and hien the visibility text.
            int cap = 0;
            string modul = "";
            string cap_tren = "";
            string hien = "";
            try
            {
                
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row has its own try block, so a row naming a missing menu item is
                    // skipped and the remaining rows are still applied.
                    try
                    {
                        cap = Cthuvien.chuyen.OBJ_I(dt.Rows[i]["cap"]);
                        modul = Cthuvien.chuyen.OBJ_S(dt.Rows[i]["modul"]);
                        if (modul == "BC")
                        {
                        }
                        cap_tren = Cthuvien.chuyen.OBJ_S(dt.Rows[i]["cap_tren"]);
                        hien = Cthuvien.chuyen.OBJ_S(dt.Rows[i]["an_hien"]);
                        bool h = false;
                        // Visible only when an_hien is exactly "true". The comparison is
                        // case-sensitive, so "True", "1" or an empty value all hide the item.
                        if (hien == "true") h = true;
                        // Depth 1: modul is the key of a top-level item in menuStrip1.
                        if (cap == 1)
                        {
                            ToolStripMenuItem itmm = (ToolStripMenuItem)menuStrip1.Items[modul];
                            itmm.Visible = h;
                        }
                        // Depth 2: cap_tren is the top-level item's key and modul is the key of
                        // its direct child.
                        if (cap == 2)
                        {
                            ToolStripMenuItem itml = (ToolStripMenuItem)menuStrip1.Items[cap_tren];
                            itml.DropDownItems[modul].Visible = h;
                        }
                        if (cap == 3)
                        {
                            // Depth 3: cap_tren holds two keys joined by a comma. For example,
                            // "A,B" looks up top item A, then its child B, then B's sub-item
                            // modul. Without a comma, codes[1] throws and only that row is
                            // skipped.
                            string[] codes = cap_tren.Split(new char[] { ',' });
                            ToolStripMenuItem iteml = (ToolStripMenuItem)menuStrip1.Items[codes[0]];
                            ToolStripDropDownItem ittm3 = (ToolStripDropDownItem)iteml.DropDownItems[codes[1]];
                            ittm3.DropDown.Items[modul].Visible = h;
                        }
                    }
                    catch
                    {
                    }
                }
                // These unit-based changes run after the loop, so they are not undone by the
                // table. They are skipped, though, if anything in the outer try throws first, for
                // example a null dt.
                if (nsd.ma_dvi == "290" || nsd.ma_dvi == "247" || nsd.ma_dvi == "248")
                {
                    HANG_KHONG.Text = "Nhập đơn hàng";
                }
                if(nsd.ma_dvi == "530")
                {
                    nhan_gui_huyen.Visible = true;
                }
                else
                {
                    nhan_gui_huyen.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the customer order list as one desktop alert through alert2. It does nothing when
        /// the procedure returns no rows.
        /// </summary>
        private void KH_TAO_DON()
        {
             DataTable dt = Cthuvien.dbsql.Fdt_LKE("cpn_kh_tao_don");
			 if(dt.Rows.Count >0)
			 {
				UltraDesktopAlertShowWindowInfo windowInfo = new UltraDesktopAlertShowWindowInfo();
			    // The caption and the text are built as markup strings; each line ends with <br/>
			    // so that every entry shows on its own line.
			    windowInfo.Caption = "<span style=\"font-weight:bold_x003B_\">Danh sách khách hàng tạo đơn cần xác nhận (2 ngày)</span><br/>";
                for (int i = 0; i < dt.Rows.Count; i++) {
                // Appends one line per row as ma_kh followed by tong in parentheses. For example,
                // a row with ma_kh K01 and tong 5 adds "K01 (5)".
                windowInfo.Text += dt.Rows[i]["ma_kh"].ToString()+" ("+ dt.Rows[i]["tong"].ToString()+")<br/>";
                }
                int chua_kt = 0;
                try
                {
                    // chua_kt is read from the first row only. A non-numeric or missing value
                    // leaves it at 0, which suppresses the summary line below.
                    chua_kt = int.Parse(dt.Rows[0]["chua_kt"].ToString());
                }
                catch
                {
                }
                if (chua_kt > 0)
                {
                    windowInfo.Text += "<br/><span style=\"font-weight:bold_x003B_\">Tổng còn: " + chua_kt.ToString() + " chưa khai thác đi tuyến phát</span><br/>";
                }
                // With fewer than 10 customer rows, two extra line breaks are appended. For
                // example, 3 rows give three entry lines plus two blank lines, and 12 rows give no
                // padding.
                if (dt.Rows.Count <10)
                {
                    windowInfo.Text += "<br/>";
                    windowInfo.Text += "<br/>";
                }
				// Closes any alert windows alert2 already has open, so repeated calls show one
				// list instead of stacking windows.
				alert2.CloseAll();
                alert2.Show(windowInfo);
			 }

        }
        /// <summary>
        /// Fetches XML from a URL taken from the "tygia" app setting, resolved against the startup
        /// folder, and stores its rates through CPN_BP_UPDATE_TyGia. Any failure is reported with
        /// form.P_LOI instead of being thrown.
        /// </summary>
        private void LoadXml()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, LoadXml does not fetch external entities or DTDs
                // referenced by the response.
                doc.XmlResolver = null;
                // A relative setting value resolves under the startup folder; an absolute URL in
                // the setting overrides the base entirely.
                string url = new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["tygia"]).ToString();

                transporter.tracking.tracking request = new transporter.tracking.tracking();
                // The response is stripped of "???", the exact XML declaration text and then every
                // newline, so LoadXml gets one continuous string. A declaration written
                // differently, for example without standalone, is left in place.
                String responseValue = request.GetResponse(url).Replace("???", "").Replace(
                    "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n", "");
                // The comment text is removed only when it matches this exact string.
                responseValue = responseValue.Replace("\n", "").Replace(
                    "<!--For reference only. Only one request every 5 minutes!-->", "");
                doc.LoadXml(responseValue);
                // Each Exrate element must carry the attributes CurrencyCode, CurrencyName, Buy,
                // Transfer and Sell.
                XmlNodeList nodes = doc.GetElementsByTagName("Exrate");
                List<Exrate> lstEx = null;

                if (nodes != null && nodes.Count > 0)
                {
                    lstEx = new List<Exrate>();
                    foreach (XmlNode node in nodes)
                    {
                        try
                        {
                            // A node with a missing attribute or an unparsable number is skipped,
                            // and the rest are still read.
                            Exrate ex = new Exrate();
                            ex.CurrencyCode = node.Attributes["CurrencyCode"].InnerText;
                            ex.CurrencyName = node.Attributes["CurrencyName"].InnerText;
                            // float.Parse uses the current culture, so the decimal separator in
                            // the XML has to match the machine's settings for a value to parse.
                            ex.Buy = float.Parse(node.Attributes["Buy"].InnerText);
                            ex.Transfer = float.Parse(node.Attributes["Transfer"].InnerText);
                            ex.Sell = float.Parse(node.Attributes["Sell"].InnerText);
                            lstEx.Add(ex);
                        }
                        catch
                        {
                        }
                    }
                }


                var _dsPS = new DataSet();
                // ReadXml infers tables from the document structure; the rate rows are expected in
                // the second inferred table.
                _dsPS.ReadXml(new XmlNodeReader(doc));
                try
                {
                   
                    // Tables[1] assumes at least two inferred tables. With fewer, the exception
                    // goes to the inner catch and nothing is sent to the database.
                    DataTable dtPS = _dsPS.Tables[1].Copy();
                    DataTable dt = new DataTable();
                    // bang.P_THEM_COL adds the five named columns, and the loop copies each source
                    // row into them as strings.
                    bang.P_THEM_COL(ref dt, new string[] { "CurrencyCode","CurrencyName","Buy","Transfer","Sell" });
                    for (int i = 0; i < dtPS.Rows.Count; i++)
                    {
                        // Rows.Add() appends at index i, so dt.Rows[i] addresses the row just
                        // added.
                        dt.Rows.Add();

                        dt.Rows[i]["CurrencyCode"] =
                            dtPS.Rows[i]["CurrencyCode"].ToString();

                        dt.Rows[i]["CurrencyName"] =
                            dtPS.Rows[i]["CurrencyName"].ToString();

                        dt.Rows[i]["Buy"] =
                            dtPS.Rows[i]["Buy"].ToString();

                        dt.Rows[i]["Transfer"] =
                           dtPS.Rows[i]["Transfer"].ToString();

                        dt.Rows[i]["Sell"] =
                           dtPS.Rows[i]["Sell"].ToString();
                    }
                    // The table name ty_gia and the date formatted as four-digit year, month and
                    // day are passed with the XML to the procedure, in that order inside pro.
                    dt.TableName = "ty_gia";
                    string ngay = DateTime.Now.ToString("yyyyMMdd");
                    string xml_ct = bang.bang_xml(dt);
                    object[] pro = { xml_ct, ngay };
                    dbsql.P_GOIHAM(pro, "CPN_BP_UPDATE_TyGia");
                }
                catch (Exception ex)
                {
                    // The inner catch reports failures in reshaping or saving; the outer catch
                    // reports failures in fetching or parsing the XML.
                    form.P_LOI(this, ex.ToString());
                }
            }
            catch (Exception ex)
            {
                form.P_LOI(this, ex.ToString());
            }
        }

         private void bC28ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Report handlers each create a new xem_bao_cao without looking up an open one and
            // without setting MdiParent, so every click opens a separate window. lable fields set
            // captions, visible fields hide inputs, and ten_bao_cao selects the report.
            xem_bao_cao frm = new xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 28";
            frm.lable2 = "Ngày BC";
            frm.visible2 = false;
            frm.visible3 = false;
            frm.visible4 = false;
            frm.ten_bao_cao = "BC28";
            frm.Show();
        }
         private void bC29ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // BC29, BC29gui and BC30 set the same fields and differ only in caption and
            // ten_bao_cao.
            xem_bao_cao frm = new xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 29";
            frm.lable4 = "Tháng BC";
            frm.visible2 = false;
            frm.visible1 = false;
            frm.visible4 = false;
            frm.ten_bao_cao = "BC29";
            frm.Show();
        }
         private void bC29GửiToolStripMenuItem_Click(object sender, EventArgs e)
         {
             xem_bao_cao frm = new xem_bao_cao();
             frm.lable1 = "Xem báo cáo BC 29 gửi";
             frm.lable4 = "Tháng BC";
             frm.visible2 = false;
             frm.visible1 = false;
             frm.visible4 = false;
             frm.ten_bao_cao = "BC29gui";
             frm.Show();
         }
         private void bC30ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 30 ";
            frm.lable4 = "Tháng BC";
            frm.visible2 = false;
            frm.visible1 = false;
            frm.visible4 = false;
            frm.ten_bao_cao = "BC30";
            frm.Show();
        }
         private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // BC37 labels four inputs and hides only input 2, leaving more fields open than the
            // other BC reports.
            xem_bao_cao frm = new xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 37 ";
            frm.lable2 = "Ngày CT";
            frm.lable4 = "BC nhận";
            frm.lable5 = "CT số";
            frm.visible2 = false;
            frm.ten_bao_cao = "BC37";
            frm.Show();
        }
         private void mãCướcTrọnGóiToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var fe = (BP_MA_CUOC_TN) form2.Ff_MO("BP_MA_CUOC_TN");
            if (fe == null) fe = new BP_MA_CUOC_TN();
            fe.MdiParent = this;
            fe.Show();
            fe.Activate();
        }
         private void DB_Click(object sender, EventArgs e)
         {
         }
         /// <summary>
         /// Chooses and opens the transaction form for the user's unit. The form opens only when
         /// the check from P_KTRA_QU comes back empty.
         /// </summary>
         private void GD_N_Click(object sender, EventArgs e)
         {
             Cthuvien.se.se_nsd nsd = se.Fse_KTRA();
             string kieu_560 = "";
             string kieu_141 = "";
             // kieu_560 and kieu_141 are set only when lenh.FQL_KTRA returns "C". An exception
             // from that call leaves the flag empty and is not reported.
             try
             {
                 if(lenh.FQL_KTRA("kieu_560")=="C")
                 {
                     kieu_560 = "560"; 
                 }
             }
             catch
             { }
             try
             {
                  if(lenh.FQL_KTRA("kieu_141")=="C")
                 {
                     kieu_141 = "141";
                 }
             }
             catch
             { }

            // Units 530 to 539 always get kieu_141, whatever the setting says.
            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "536" || nsd.ma_dvi == "537" || nsd.ma_dvi == "538" || nsd.ma_dvi == "539")
             {
                 kieu_141 = "141";
             }

            // The first cell of the first row decides the outcome: empty means go ahead, any other
            // text is shown to the user. The table must have at least one row, or indexing Rows[0]
            // throws.
            DataTable dt = P_KTRA_QU("CPN", "NBO", "X");
            if(dt.Rows[0][0].ToString()=="" )
            { 
                // Branches are tested in order and the first match wins. For example, unit 570
                // opens giao_dich_570 even when kieu_141 is set, and unit 533 opens giao_dich_dha
                // through its forced kieu_141.
                if (nsd.ma_dvi  == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi  == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "694" || nsd.ma_dvi == "695" || nsd.ma_dvi == "696" || nsd.ma_dvi == "697" || nsd.ma_dvi == "698" || nsd.ma_dvi == "699" || nsd.ma_dvi == "701")
                 {
                     var fe = (giao_dich_sgp) form2.Ff_MO(("giao_dich_sgp"));
                     if (fe == null) fe = new giao_dich_sgp();
                     fe.MdiParent = this;
                     fe.Show();
                     fe.Activate();
                 }
                 else if (nsd.ma_dvi == "260")
                 {
                     var fe = (giao_dich_260) form2.Ff_MO(("giao_dich_260"));
                     if (fe == null) fe = new giao_dich_260();
                     fe.MdiParent = this;
                     fe.Show();
                     fe.Activate();
                 }
                 else if (nsd.ma_dvi == "542")
                 {
                     var fe = (giao_dich_542) form2.Ff_MO(("giao_dich_542"));
                     if (fe == null) fe = new giao_dich_542();
                     fe.MdiParent = this;
                     fe.Show();
                     fe.Activate();
                 }
                 else if (nsd.ma_dvi == "570"  || nsd.ma_dvi == "571")
                 {
                     var fe = (giao_dich_570)form2.Ff_MO(("giao_dich_570"));
                     if (fe == null) fe = new giao_dich_570();
                     fe.MdiParent = this;
                     fe.Show();
                     fe.Activate();
                 }  
                else if (nsd.ma_dvi == "141" || kieu_141 == "141" || nsd.ma_dvi == "100")
                 {
                     var fe = (giao_dich_dha)form2.Ff_MO(("giao_dich_dha"));
                     if (fe == null) fe = new giao_dich_dha();
                     fe.MdiParent = this;
                     fe.Show();
                     fe.Activate();
                 }
                 else if (nsd.ma_dvi == "360")
                 {
                     var fe = (giao_dich_360)form2.Ff_MO(("giao_dich_360"));
                     if (fe == null) fe = new giao_dich_360();
                     fe.MdiParent = this;
                     fe.Show();
                     fe.Activate();
                 }
                 else if (nsd.ma_dvi == "361")
                 {
                     var fe = (giao_dich_361)form2.Ff_MO(("giao_dich_361"));
                     if (fe == null) fe = new giao_dich_361();
                     fe.MdiParent = this;
                     fe.Show();
                     fe.Activate();
                 }
                 else if (nsd.ma_dvi == "890")
                 {
                     var fe = (giao_dich_ad)form2.Ff_MO(("giao_dich_ad"));
                     if (fe == null) fe = new giao_dich_ad();
                     fe.MdiParent = this;
                     fe.Show();
                     fe.Activate();
                 }
                 else if(kieu_560 =="560")
                 {
                     var fe = (giao_dich_ad)form2.Ff_MO(("giao_dich_ad"));
                     if (fe == null) fe = new giao_dich_ad();
                     fe.MdiParent = this;
                     fe.Show();
                     fe.Activate();
                 }
                 else
                 {
                     // Default form for every other unit and flag combination.
                     var fe = (giao_dich) form2.Ff_MO(("giao_dich"));
                     if (fe == null) fe = new giao_dich();
                     fe.MdiParent = this;
                     fe.Show();
                     fe.Activate();
                 }
            }
            else
            {
                // The cell text is shown in a message box, and no transaction form is opened.
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
         }
         private void HT_MC_Click(object sender, EventArgs e)
         {
            
         }

         private void côngNợToolStripMenuItem_Click(object sender, EventArgs e)
         {
               // Customer revenue report: a date range (inputs 2 and 3) and a customer code (input
               // 4).
               xem_bao_cao frm = new xem_bao_cao();
             frm.lable2 = "Từ ngày";
             frm.lable3 = "Đến ngày";
             frm.lable4 = "Mã KH";
            frm.lable1 = "Doanh thu khách hàng ";
            frm.ten_bao_cao = "cong_no";
            frm.Show();
         }
         private void doanhThuToolStripMenuItem1_Click(object sender, EventArgs e)
         {
               xem_bao_cao frm = new xem_bao_cao();
                frm.lable1 = "Doanh thu tổng hợp theo ngày";
            frm.lable2 = "Từ ngày";
            frm.lable3 = "Đến ngày";
            frm.ten_bao_cao = "doanh_thu_th";
            frm.Show();
         }
         private void côngNợToolStripMenuItem1_Click(object sender, EventArgs e)
         {
               xem_bao_cao frm = new xem_bao_cao();
                frm.lable1 = "Doanh thu tổng hợp theo khách hàng";
            frm.lable2 = "Từ ngày";
            frm.lable3 = "Đến ngày";
            frm.ten_bao_cao = "cong_no_th";
            frm.Show();
         }
         private void bảnKêTỉnhToolStripMenuItem_Click(object sender, EventArgs e)
         {
              xem_bao_cao frm = new xem_bao_cao();
             frm.lable2 = "Ngày CT";
             frm.visible2 = false;
             // Pre-fills the first date with today's date in dd/MM/yyyy form; that format has to
             // match what xem_bao_cao expects in ngay_dau.
             frm.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
             frm.lable4 = "Mã đơn vị";
            frm.lable1 = "Bản kê đi tỉnh";
            frm.ten_bao_cao = "bd3_tinh";
            frm.Show();
         }
        
         private void bảnKêCpnToolStripMenuItem_Click(object sender, EventArgs e)
         {
              // Like the province listing, but without a pre-filled date, and input 4 takes a
              // customer code instead of a unit code.
              xem_bao_cao frm = new xem_bao_cao();
               frm.lable2 = "Ngày gửi";
            frm.visible2 = false;
            frm.lable4 = "Mã KH";
            frm.lable1 = "Bản kê khách hàng";
            frm.ten_bao_cao = "bd3_kh";
            frm.Show();
         }
    }
}
