/*
 * Runs the main MDI window's menus. Handlers that open a form by name cast the result of
 * form2.Ff_MO for that name, build a new instance when it is null, make this window its MdiParent,
 * then show and activate it. Report entries instead create a fresh xem_bao_cao on each click, set
 * its lableN and visibleN fields and its ten_bao_cao key, and show it as a separate window. On
 * load the window deletes day-old files from the output folder, then applies a module table from
 * dbsql to show or hide menu items at three depths, plus a few settings tied to nsd.ma_dvi.
 * GD_N_Click checks the result of P_KTRA_QU, then chooses one transaction form from ma_dvi and two
 * configuration flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using QuameFen.Forms.GD;
using System.IO;
using System.Xml;

namespace QuameFen
 {
    public partial class fMain_370 : Form
    {
               /// <summary>
               /// The open-or-reuse steps used by the single-form handlers: a new BP_TY_LE_BT is
               /// built only when form2.Ff_MO returns null for the key "BP_TY_LE_BT". Whenever
               /// Ff_MO returns an open instance, repeated clicks reach that instance and do not
               /// stack copies.
               /// </summary>
               private void tỉLệBồiThườndToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   // The direct cast throws InvalidCastException if Ff_MO returns a non-null
                   // object of another type, so the string key and the cast type must be changed
                   // together when either is renamed.
                   BP_TY_LE_BT f = (BP_TY_LE_BT)form2.Ff_MO("BP_TY_LE_BT");
                   if (f == null) f = new BP_TY_LE_BT();
                   // Setting MdiParent keeps the form inside this window's client area instead of
                   // opening it as a separate top-level window.
                   f.MdiParent = this;
                   f.Show();
                   // Activate after Show brings an already open instance, possibly hidden behind
                   // other children, to the front and gives it focus. Show alone does nothing to a
                   // form that is already visible.
                   f.Activate();
               }

               private void bồiThườngPhátSinhToolStripMenuItem_Click(object sender, EventArgs e)
               {

               }

               private void bồiThườngThanhToánToolStripMenuItem_Click(object sender, EventArgs e)
               {

               }

               private void thamSốChungToolStripMenuItem1_Click(object sender, EventArgs e)
               {
                   // The fully qualified type is used for both the cast and the constructor, while
                   // the key passed to Ff_MO is still the short class name.
                   QuameFen.Forms.Ma.BP_THAM_SO_CHUNG f = (QuameFen.Forms.Ma.BP_THAM_SO_CHUNG)form2.Ff_MO("BP_THAM_SO_CHUNG");
                   if (f == null) f = new QuameFen.Forms.Ma.BP_THAM_SO_CHUNG();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void mfãPhongToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   // Each handler passes its own class name, with the same casing, as the key to
                   // Ff_MO. Here it is the lower-case ht_ma_phong.
                   ht_ma_phong f = (ht_ma_phong)form2.Ff_MO("ht_ma_phong");
                   if (f == null) f = new ht_ma_phong();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void mãCaToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   BP_MA_CA f = (BP_MA_CA)form2.Ff_MO("BP_MA_CA");
                   if (f == null) f = new BP_MA_CA();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void mãNSDToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   ht_ma_nsd f = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
                   if (f == null) f = new ht_ma_nsd();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void thamSốChungToolStripMenuItem_Click(object sender, EventArgs e)
               {

               }

               private void mãĐườngThưToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   BP_MA_DUONG_THU f = (BP_MA_DUONG_THU)form2.Ff_MO("BP_MA_DUONG_THU");
                   if (f == null) f = new BP_MA_DUONG_THU();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void mãĐườngThưĐếnToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   BP_MA_DUONG_THU_DEN f = (BP_MA_DUONG_THU_DEN)form2.Ff_MO("BP_MA_DUONG_THU_DEN");
                   if (f == null) f = new BP_MA_DUONG_THU_DEN();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void mãBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   BP_ma_buu_ta f = (BP_ma_buu_ta)form2.Ff_MO("BP_ma_buu_ta");
                   if (f == null) f = new BP_ma_buu_ta();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void mãĐườngThưBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   // Same open-or-reuse steps for BP_DUONGTHU_BUUTA under QuameFen.Forms.Ma, keyed
                   // by its short name.
                   QuameFen.Forms.Ma.BP_DUONGTHU_BUUTA f = (QuameFen.Forms.Ma.BP_DUONGTHU_BUUTA)form2.Ff_MO("BP_DUONGTHU_BUUTA");
                   if (f == null) f = new QuameFen.Forms.Ma.BP_DUONGTHU_BUUTA();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void mãKháchHàngGửiToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                   if (f == null) f = new BP_MA_CN_KH();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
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
                   // Same steps for frmQLBC04. The key "frmQLBC04" must stay equal to the class
                   // name used in the cast.
                   QuameFen.Forms.GD.frmQLBC04 f = (QuameFen.Forms.GD.frmQLBC04)form2.Ff_MO("frmQLBC04");
            if (f == null) f = new QuameFen.Forms.GD.frmQLBC04();
            f.MdiParent = this;
            f.Show();
            f.Activate();
               }

               private void phânHướngĐườngThưBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
               {
               
               }

               private void quảnLýGửiPhátTạiBưuCụcToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   QuameFen.Forms.GD.frmQLBGPTBC f = (QuameFen.Forms.GD.frmQLBGPTBC)form2.Ff_MO("frmQLBGPTBC");
                                   if (f == null) f = new QuameFen.Forms.GD.frmQLBGPTBC();
                                   f.MdiParent = this;
                                   f.Show();
                                   f.Activate();
               }

               private void nhậpBáoPhátBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   QuameFen.Forms.GD.frmgdphat f = (QuameFen.Forms.GD.frmgdphat)form2.Ff_MO("frmgdphat");
                                   if (f == null) f = new QuameFen.Forms.GD.frmgdphat();
                                   f.MdiParent = this;
                                   f.Show();
                                   f.Activate();
               }

               private void fMain_FormClosed(object sender, FormClosedEventArgs e)
               {
                   // Application.Exit closes every open form and ends the message loop. Windows
                   // opened without an MDI parent, such as the report viewers further down,
                   // therefore do not keep the process alive after this window closes.
                   Application.Exit();
               }

               

               private void đóngTúiToolStripMenuItem_Click(object sender, EventArgs e)
               {

               }

               #region

               private void toolStripMenuItem1_Click(object sender, EventArgs e)
               {
                   // The forms in this region follow the same open-or-reuse steps, using their
                   // class names under QuameFen.Forms as keys.
                   QuameFen.Forms.chot_sl f = (QuameFen.Forms.chot_sl)form2.Ff_MO("chot_sl");
                   if (f == null) f = new QuameFen.Forms.chot_sl();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void bổSungChuyếnThưToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   QuameFen.Forms.ls_truyen_sl f = (QuameFen.Forms.ls_truyen_sl)form2.Ff_MO("ls_truyen_sl");
                   if (f == null) f = new QuameFen.Forms.ls_truyen_sl();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void địnhVịToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   QuameFen.Forms.dinhvi f = (QuameFen.Forms.dinhvi)form2.Ff_MO("dinhvi");
                   if (f == null) f = new QuameFen.Forms.dinhvi();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void tìmKiếmToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   Timkiem f = (Timkiem)form2.Ff_MO("Timkiem");
                   if (f == null) f = new Timkiem();
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void truyềnSốLiệuToolStripMenuItem_Click(object sender, EventArgs e)
               {

                   dongbo_sl f = (dongbo_sl)form2.Ff_MO("dongbo_sl");
                   if (f == null) f = new dongbo_sl();
                   // ten_bao_cao is assigned after the null check, so a reused dongbo_sl instance
                   // also receives "day_sl". It is set before Show, so a new instance already has
                   // it when its Load event runs.
                   f.ten_bao_cao = "day_sl";
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }

               private void lấySốLiệuToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   nhan_sl f = (nhan_sl)form2.Ff_MO("nhan_sl");
                   if (f == null) f = new nhan_sl();
                   // Same ordering for nhan_sl with the key "lay_sl": reused or new, the form gets
                   // the value before it is shown.
                   f.ten_bao_cao = "lay_sl";
                   f.MdiParent = this;
                   f.Show();
                   f.Activate();
               }
              



        #endregion


               private void fMain_Load(object sender, EventArgs e)
        {

            //Xóa các file output
                   string path = Application.StartupPath;
            // Checking that the folder exists first yields an empty array when output is missing,
            // so the cleanup loop does nothing instead of GetFiles throwing
            // DirectoryNotFoundException.
            string[] fs = Directory.Exists(path + "\\output") ? Directory.GetFiles(path + "\\output") : new string[0];
            foreach (string f in fs)
            {
                FileInfo fi = new FileInfo(f);

                // A file qualifies when it was created more than 24 hours before now. For example,
                // at 10:00 a file created at 09:00 the previous day is deleted, while one created
                // at 11:00 the previous day stays.
                if (fi.CreationTime < DateTime.Now.AddDays(-1))
                {
                    // IOException, such as a file held open by another process, is swallowed so
                    // one locked file does not stop the remaining files from being checked. That
                    // file is checked again on the next start.
                    try { fi.Delete(); }
                    catch (IOException) { }
                }

            }
            //end xóa các file

            string ngay = DateTime.Now.ToString("yyyyMMdd");

            //Load
            se.se_nsd nsd = se.Fse_KTRA();

            // KH_TAO_DON runs only for users whose nsd.ma_dvi is "490". It shows an alert only
            // when its query returns rows.
            if (nsd.ma_dvi == "490")
            {
                KH_NGUNG_DV();
            }
            
            

               
            // This runs outside the try below, so menuStrip1 must contain HT_MC with a MC_HUYEN
            // drop-down item. The string indexer returns null for a missing name, and the next
            // line would then throw and end the Load handler.
            ToolStripMenuItem fileMenu = (ToolStripMenuItem)this.menuStrip1.Items["HT_MC"];
            // MC_HUYEN is made visible before the module rows are applied, so a row naming it can
            // still hide it again.
            fileMenu.DropDown.Items["MC_HUYEN"].Visible = true;

            DataTable dt = null;
            // Users with ma_dvi "530" get the module list from CPN_DVI_MODULE_NSD_LKE and all
            // others from CPN_DVI_MODULE_LKE. Both results must supply the cap, modul, cap_tren
            // and an_hien columns read below.
            if (nsd.ma_dvi == "530")
            {
                dt = dbsql.Fdt_LKE("CPN_DVI_MODULE_NSD_LKE");
            }
            else
            {
                dt = dbsql.Fdt_LKE("CPN_DVI_MODULE_LKE");
            }
            //Thay đổi menu
            int cap = 0;
            String modul = "";
            String cap_tren = "";
            String hien = "";
            try
            {
                // Each row sets the Visible flag of one menu item, addressed at the depth given by
                // cap. Rows with a cap other than 1, 2 or 3 change nothing, and a later row for
                // the same item overrides an earlier one.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cap = chuyen.OBJ_I(dt.Rows[i]["cap"]);
                    modul = chuyen.OBJ_S(dt.Rows[i]["modul"]);
                    cap_tren = chuyen.OBJ_S(dt.Rows[i]["cap_tren"]);
                    hien = chuyen.OBJ_S(dt.Rows[i]["an_hien"]);
                    Boolean an_hien = false;
                    // Only the exact lower-case string "true" shows the item. "True", "1" or an
                    // empty value all leave an_hien false and hide it.
                    if (hien == "true") an_hien = true;
                    // Depth 1: modul names a top-level item of menuStrip1. A name that is not
                    // found yields null, the Visible assignment throws, and the empty catch moves
                    // on to the next row.
                    if (cap == 1)
                    {
                        try
                        {
                            ToolStripMenuItem fileMenu1 = (ToolStripMenuItem)this.menuStrip1.Items[modul];
                            fileMenu1.Visible = an_hien;
                        }
                        catch
                        { }
                    }
                    // Depth 2: cap_tren names the top-level item and modul names the child inside
                    // its drop-down. A missing name at either level is skipped through the catch.
                    if (cap == 2)
                    {
                        try
                        {
                            ToolStripMenuItem fileMenu2 = (ToolStripMenuItem)this.menuStrip1.Items[cap_tren];
                            fileMenu2.DropDownItems[modul].Visible = an_hien;
                        }
                        catch
                        { }
                    }
                    if (cap == 3)
                    {
                        try
                        {
                            // Depth 3: cap_tren holds the top-level and second-level names
                            // separated by a comma. With cap_tren "A,B" and modul "C", this sets
                            // menuStrip1.Items["A"].DropDownItems["B"].DropDown.Items["C"].Visible.
                            // A cap_tren without a comma makes codes[1] throw
                            // IndexOutOfRangeException, which the catch absorbs.
                            String[] codes = cap_tren.Split(new char[] { ',' });
                            ToolStripMenuItem fileMenu3 = (ToolStripMenuItem)this.menuStrip1.Items[codes[0]];
                            ToolStripDropDownItem fileMenu2_3 = (ToolStripDropDownItem)fileMenu3.DropDownItems[codes[1]];

                            fileMenu2_3.DropDown.Items[modul].Visible = an_hien;
                        }
                        catch
                        { }
                    }
                }

                

                // These settings share the try with the loop, so an exception that escapes the
                // loop, for instance from a null dt, also skips the HANG_KHONG caption change and
                // the nhan_gui_huyen visibility.
                if (nsd.ma_dvi == "290" || nsd.ma_dvi == "247" || nsd.ma_dvi == "248")
                {
                    this.HANG_KHONG.Text = "Nhập đơn hàng";
                }

                // nhan_gui_huyen is visible only for ma_dvi "530" and explicitly hidden for every
                // other unit, whatever its designer default.
                if (nsd.ma_dvi == "530")
                {
                    nhan_gui_huyen.Visible = true;
                }
                else
                {
                    nhan_gui_huyen.Visible = false;
                }

            }

            catch (Exception ex)
            {
               
            }
            
        }

        /// <summary>
        /// Builds a desktop alert from cpn_kh_tao_don with one line per row in the form "ma_kh
        /// (tong)". For example, rows (K1, 3) and (K2, 5) give "K1 (3)&lt;br/&gt;K2
        /// (5)&lt;br/&gt;". When the query returns no rows, nothing is shown.
        /// </summary>
        private void KH_TAO_DON()
        {
            DataTable dt = dbsql.Fdt_LKE("cpn_kh_tao_don");
            if (dt.Rows.Count > 0)
            {
                 Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo win = new Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo();
                 win.Caption = "<span style=\"font-weight:bold_x003B_\">Danh sách khách hàng tạo đơn cần xác nhận (2 ngày)</span><br/>";
                 for(int i=0;i<dt.Rows.Count;i++)
                 {
                     win.Text += dt.Rows[i]["ma_kh"].ToString() + " ("+dt.Rows[i]["tong"].ToString()+")<br/>";
                 }
                 int chua=0;
                 try
                 {
                     // chua_kt is read from the first row only, so that row must carry the total.
                     // A value that fails to parse leaves chua at 0, and the extra line below is
                     // skipped.
                     chua=int.Parse(dt.Rows[0]["chua_kt"].ToString());
                 }
                 catch { }
                 if (chua > 0)
                 {
                     win.Text += "<br/><span style=\"font-weight:bold_x003B_\">Tổng còn: " + chua.ToString() + " chưa khai thác đi tuyến phát</span><br/>";
                 }

                 // With fewer than 10 rows, two more line breaks are appended to the text. At 10
                 // rows or more, nothing is added.
                 if (dt.Rows.Count < 10)
                 {
                     win.Text += "<br/>";
                     win.Text +="<br/>";
                 }
                 // CloseAll before Show keeps only the newest alert from alert2 on screen when
                 // this method runs again.
                 alert2.CloseAll();
                 alert2.Show(win);
             }
         }
       

        /// <summary>
        /// Fetches XML from the address in the tygia app setting and turns its second inferred
        /// table into a five-column table. That table goes, with today's date as yyyyMMdd, to
        /// CPN_BP_UPDATE_TyGia through dbsql.P_GOIHAM. Exceptions from any step are passed to
        /// form.P_LOI with their full text.
        /// </summary>
        private void LoadXml()
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                // With XmlResolver set to null, LoadXml does not resolve external DTDs or entities
                // referenced by the fetched text.
                xDoc.XmlResolver = null;
                String url = new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["tygia"]).ToString();
                transporter.tracking.tracking isvr = new transporter.tracking.tracking();
                String xml = isvr.GetResponse(url);
                // These Replace calls match exact literal text only. A declaration or comment that
                // differs in any character, including its line ending, stays in the string and
                // reaches LoadXml.
                xml = xml.Replace("???", "");
                xml = xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n", "");
                // Removing every newline joins the document into one line, so text content that
                // spanned lines loses its breaks.
                xml = xml.Replace("\n", "").Replace("<!--For reference only. Only one request every 5 minutes!-->", "");

                xDoc.LoadXml(xml);
                XmlNodeList list = xDoc.GetElementsByTagName("Exrate");
                List<Exrate> xExrate = null;
                if (list != null && list.Count > 0)
                {
                    xExrate = new List<Exrate>();

                    foreach (XmlNode node in list)
                    {
                        try
                        {
                        }

                        catch
                        {

                        }
                    }

                }
                DataSet ds = new DataSet();
                // ReadXml infers tables from the element structure through the XmlNodeReader, and
                // only Tables[1], the second inferred table, is used. If there are fewer tables or
                // the expected columns are missing, the inner catch reports the exception.
                ds.ReadXml(new XmlNodeReader(xDoc));
                try
                {
                    DataTable dto=ds.Tables[1].Copy();
                    DataTable dtt = new DataTable();
                    // bang.P_THEM_COL receives the empty dtt by ref and adds the five named
                    // columns before any row is added.
                    bang.P_THEM_COL(ref dtt, new string[] { "CurrencyCode", "CurrencyName", "Buy", "Transfer", "Sell" });
                    for (int i = 0; i < dto.Rows.Count; i++)
                    {
                        // Rows.Add() appends an empty row. Because dtt starts with no rows, that
                        // row sits at index i, which the lines below fill with each source value
                        // converted by ToString.
                        dtt.Rows.Add();

                        dtt.Rows[i]["CurrencyCode"] = dto.Rows[i]["CurrencyCode"].ToString();
                        dtt.Rows[i]["CurrencyName"] = dto.Rows[i]["CurrencyName"].ToString();

                        dtt.Rows[i]["Buy"] = dto.Rows[i]["Buy"].ToString();
                        dtt.Rows[i]["Transfer"] = dto.Rows[i]["Transfer"].ToString();
                        dtt.Rows[i]["Sell"] = dto.Rows[i]["Sell"].ToString();
                    }
                    dtt.TableName = "ty_gia";
                    String ngay = DateTime.Now.ToString("yyyyMMdd");
                    string bang1 = bang.bang_xml(dtt);
                    // The serialized table comes first and the date second, which is the argument
                    // order handed to dbsql.P_GOIHAM for CPN_BP_UPDATE_TyGia.
                    object[] val = { bang1, ngay };
                    
                    //Thuc hien goi ham
                    dbsql.P_GOIHAM(val,  "CPN_BP_UPDATE_TyGia");




                    
                }
                catch (Exception ex)
                {
               
                    // This catch covers the table copy and the update call. The outer catch
                    // reports failures while fetching, cleaning or parsing the XML.
                    form.P_LOI(this, ex.ToString());
                }
            }
            catch (Exception ex)
            {
                form.P_LOI(this, ex.ToString());
            }
        }

               /// <summary>
               /// Report handlers create a new xem_bao_cao on every click, without form2.Ff_MO and
               /// without MdiParent, so each click opens another top-level window. ten_bao_cao
               /// selects the report, and the lableN and visibleN fields are set per report.
               /// </summary>
               private void bC28ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
            f.lable1 = "Xem báo cáo BC 28";
            f.lable2 = "Ngày BC";
            // BC28 sets lable1 and lable2 and turns off visible2, visible3 and visible4. visible1
            // keeps whatever value the form gives it.
            f.visible2 = false;
            f.visible3 = false;
            f.visible4 = false;
            f.ten_bao_cao = "BC28";
            f.Show();
        }

        private void bC29ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
            f.lable1 = "Xem báo cáo BC 29";
            // BC29 sets lable4 and turns off visible1, visible2 and visible4. BC29gui and BC30
            // below repeat the same settings with a different lable1 and ten_bao_cao.
            f.lable4 = "Tháng BC";
            f.visible2 = false;
            f.visible1 = false;
            f.visible4 = false;
            f.ten_bao_cao = "BC29";
            f.Show();
        }

        private void bC29GửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
            f.lable1 = "Xem báo cáo BC 29 gửi";
            f.lable4 = "Tháng BC";
            f.visible2 = false;
            f.visible1 = false;
            f.visible4 = false;

            f.ten_bao_cao = "BC29gui";
            f.Show();
        }

        private void bC30ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
            f.lable1 = "Xem báo cáo BC 30 ";
            f.lable4 = "Tháng BC";
            f.visible2 = false;
            f.visible1 = false;
            f.visible4 = false;
            f.ten_bao_cao = "BC30";
            f.Show();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // BC37 is the only report here that sets lable5, and it turns off only visible2.
            QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
            f.lable1 = "Xem báo cáo BC 37 ";
            f.lable2 = "Ngày CT";
            f.lable4 = "BC nhận";
            f.lable5 = "CT số";
            f.visible2 = false;
            f.ten_bao_cao = "BC37";
            f.Show();
        }
               
        

                private void mãCướcTrọnGóiToolStripMenuItem1_Click(object sender, EventArgs e)
                {
                    // Same open-or-reuse steps for BP_MA_CUOC_TN, reached through the form2.Ff_MO
                    // key.
                    BP_MA_CUOC_TN f = (BP_MA_CUOC_TN)form2.Ff_MO("BP_MA_CUOC_TN");
                    if (f == null) f = new BP_MA_CUOC_TN();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }

               private void DB_Click(object sender, EventArgs e)
               {
                   
               }

               /// <summary>
               /// Opens exactly one transaction form, or shows a message instead. The two flags are
               /// read first, P_KTRA_QU is checked next, and only then is ma_dvi matched against
               /// the branches in order.
               /// </summary>
               private void GD_N_Click(object sender, EventArgs e)
               {
                   
                   Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                   string kieu_560 = "";
                   string kieu_141 = "";
                   try
                   {
                       // kieu_560 becomes "560" only when lenh.FQL_KTRA("kieu_560") returns "C".
                       // Any other value, or an exception, leaves it empty.
                       if (lenh.FQL_KTRA("kieu_560") == "C")
                       {
                           kieu_560 = "560";
                       }


                   }
                   catch
                   { }

                   try
                   {
                       // The same rule for kieu_141: only a "C" result sets it to "141".
                       if (lenh.FQL_KTRA("kieu_141") == "C")
                       {
                           kieu_141 = "141";
                       }


                   }
                   catch
                   { }



                   // These ma_dvi values force kieu_141 to "141" regardless of the setting read
                   // above.
                   if (nsd.ma_dvi == "530" ||   nsd.ma_dvi == "533" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "536" || nsd.ma_dvi == "537" || nsd.ma_dvi == "538" || nsd.ma_dvi == "539")
                   {
                       kieu_141 = "141";
                   }
                   //Them kiểm tra xem có được phép gửi đến vùng X mã NBO hay ko?
                   DataTable dt = P_KTRA_QU("CPN", "NBO", "X");

                   // A form opens only when the first cell of the first row is empty. Any other
                   // text is shown in the else branch and no form opens. The table must hold at
                   // least one row for this read to succeed.
                   if (dt.Rows[0][0].ToString() == "")
                   {

                       // Branches are tested in order and the first match wins. For example,
                       // ma_dvi "141" with kieu_560 "560" opens giao_dich_dha, because that test
                       // comes before the kieu_560 one. ma_dvi "530" also reaches giao_dich_dha
                       // through the kieu_141 value forced above.
                       if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "694" || nsd.ma_dvi == "695" || nsd.ma_dvi == "696" || nsd.ma_dvi == "697" || nsd.ma_dvi == "698" || nsd.ma_dvi == "699" || nsd.ma_dvi == "701")
                       {
                           QuameFen.Forms.GD.giao_dich_sgp f = (QuameFen.Forms.GD.giao_dich_sgp)form2.Ff_MO("giao_dich_sgp");
                           if (f == null) f = new QuameFen.Forms.GD.giao_dich_sgp();
                           f.MdiParent = this;
                           f.Show();
                           f.Activate();
                       }
                       else if (nsd.ma_dvi == "260")
                       {
                           QuameFen.Forms.GD.giao_dich_260 f = (QuameFen.Forms.GD.giao_dich_260)form2.Ff_MO("giao_dich_260");
                           if (f == null) f = new QuameFen.Forms.GD.giao_dich_260();
                           f.MdiParent = this;
                           f.Show();
                           f.Activate();
                       }
                       else if (nsd.ma_dvi == "542")
                       {
                           QuameFen.Forms.GD.giao_dich_542 f = (QuameFen.Forms.GD.giao_dich_542)form2.Ff_MO("giao_dich_542");
                           if (f == null) f = new QuameFen.Forms.GD.giao_dich_542();
                           f.MdiParent = this;
                           f.Show();
                           f.Activate();
                       }
                    
                  
                       else if (nsd.ma_dvi == "570" || nsd.ma_dvi == "571") 
            {
                // Reached for ma_dvi "570" or "571", before the kieu_141 test is made.
                QuameFen.Forms.GD.giao_dich_570 f = (QuameFen.Forms.GD.giao_dich_570)form2.Ff_MO("giao_dich_570");
                if (f == null) f = new QuameFen.Forms.GD.giao_dich_570();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
            
                       else if (nsd.ma_dvi == "141" || kieu_141 == "141" || nsd.ma_dvi == "100" )
            {
                // Reached for ma_dvi "141" or "100", or whenever kieu_141 holds "141", for units
                // not matched by an earlier branch.
                QuameFen.Forms.GD.giao_dich_dha f = (QuameFen.Forms.GD.giao_dich_dha)form2.Ff_MO("giao_dich_dha");
                if (f == null) f = new QuameFen.Forms.GD.giao_dich_dha();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
                       else if (nsd.ma_dvi == "360")
            {
                QuameFen.Forms.GD.giao_dich_360 f = (QuameFen.Forms.GD.giao_dich_360)form2.Ff_MO("giao_dich_360");
                if (f == null) f = new QuameFen.Forms.GD.giao_dich_360();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
                       else if (nsd.ma_dvi == "361")
                       {
                           QuameFen.Forms.GD.giao_dich_361 f = (QuameFen.Forms.GD.giao_dich_361)form2.Ff_MO("giao_dich_361");
                           if (f == null) f = new QuameFen.Forms.GD.giao_dich_361();
                           f.MdiParent = this;
                           f.Show();
                           f.Activate();
                       }
                       else if (nsd.ma_dvi == "890")
                       {
                           // ma_dvi "890" and the kieu_560 flag both open giao_dich_ad, so both
                           // branches share one form instance whenever Ff_MO returns it.
                           QuameFen.Forms.GD.giao_dich_ad f = (QuameFen.Forms.GD.giao_dich_ad)form2.Ff_MO("giao_dich_ad");
                           if (f == null) f = new QuameFen.Forms.GD.giao_dich_ad();
                           f.MdiParent = this;
                           f.Show();
                           f.Activate();
                       }
                       else if (kieu_560 == "560")
            {
                QuameFen.Forms.GD.giao_dich_ad f = (QuameFen.Forms.GD.giao_dich_ad)form2.Ff_MO("giao_dich_ad");
                if (f == null) f = new QuameFen.Forms.GD.giao_dich_ad();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }

                       else
                       {
                           // Any unit not matched by an earlier branch gets the general giao_dich
                           // form.
                           QuameFen.Forms.GD.giao_dich f = (QuameFen.Forms.GD.giao_dich)form2.Ff_MO("giao_dich");
                           if (f == null) f = new QuameFen.Forms.GD.giao_dich();
                           f.MdiParent = this;
                           f.Show();
                           f.Activate();
                       }


                   }

                   else
                   {
                       // The non-empty text from P_KTRA_QU is shown as is, and no transaction form
                       // opens.
                       MessageBox.Show(dt.Rows[0][0].ToString());
                   }

               }

               private void HT_MC_Click(object sender, EventArgs e)
               {

               }

               private void côngNợToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   // The cong_no report sets lable1 to lable4 and leaves every visibleN flag at
                   // the form's own values.
                   QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
            f.lable2 = "Từ ngày";
            f.lable3 = "Đến ngày";
            f.lable4 = "Mã KH";
            f.lable1 = "Doanh thu khách hàng ";
            f.ten_bao_cao = "cong_no";
            f.Show();
               }

               private void doanhThuToolStripMenuItem1_Click(object sender, EventArgs e)
               {
                   QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
                   f.lable1 = "Doanh thu tổng hợp theo ngày";
                   f.lable2 = "Từ ngày";
                   f.lable3 = "Đến ngày";
                   f.ten_bao_cao = "doanh_thu_th";
                   f.Show();
               }

               private void côngNợToolStripMenuItem1_Click(object sender, EventArgs e)
               {
                   QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
                   f.lable1 = "Doanh thu tổng hợp theo khách hàng";
                   f.lable2 = "Từ ngày";
                   f.lable3 = "Đến ngày";
                   f.ten_bao_cao = "cong_no_th";
                   f.Show();
               }

               private void bảnKêTỉnhToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
                   f.lable2 = "Ngày CT";
                   f.visible2 = false;
                   // bd3_tinh is the only report here that presets ngay_dau, set to today in
                   // dd/MM/yyyy, which is the format passed to the viewer.
                   f.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
                   f.lable4 = "Mã đơn vị";
                   f.lable1 = "Bản kê đi tỉnh";
                   f.ten_bao_cao = "bd3_tinh";
                   f.Show();
               }

               private void bảnKêCpnToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
                   // bd3_kh sets lable2 and lable4 and turns off visible2 like bd3_tinh, but
                   // leaves ngay_dau unset.
                   f.lable2 = "Ngày gửi";
                   f.visible2 = false;
                   f.lable4 = "Mã KH";
                   f.lable1 = "Bản kê khách hàng";
                   f.ten_bao_cao = "bd3_kh";
                   f.Show();
               }

               private void sToolStripMenuItem_Click(object sender, EventArgs e)
               {
                   QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
                   // cong_no_dtac uses the same two date labels as doanh_thu_th and cong_no_th and
                   // changes no visibility flag.
                   f.lable1 = "Chi phí tổng hợp theo đối tác";
                   f.lable2 = "Từ ngày";
                   f.lable3 = "Đến ngày";
                   f.ten_bao_cao = "cong_no_dtac";
                   f.Show();
               }

              

               private void tiToolStripMenuItem_Click(object sender, EventArgs e)
               {

               }

       

    }
}
