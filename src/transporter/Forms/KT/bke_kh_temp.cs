/*
 * Runs a Windows Forms screen for taking bills entered by customers into saved batches (shown as
 * bảng kê). It lists unprocessed bills for a date range, customer and district into gr_lke, where
 * the user can tick rows, add bills by number or remove them, and then saves the grid as XML
 * through CPN_KT_XN_BP_KH. Saved batches for the ngay_ht date appear in gr_ctu_xn, and clicking
 * one reloads its bills and header fields. The field b_so_id_ctu carries the open batch id into
 * save, delete and the Excel or Crystal export. For four unit codes the list is also filled from
 * an HTTP service at the doitac_cydevo app setting. A side panel lists customers and reads and
 * posts support chat messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinMaskedEdit;

namespace transporter.Forms.KT
{
    /// <summary>
    /// Inherits fnhap and keeps its state in the controls and the public b_ fields below; every
    /// database call goes through dbsql with a stored-procedure name and an object array of
    /// parameters.
    /// </summary>
    public class bke_kh_temp : fnhap
    {
        /// <summary>
        /// Main bill grid bound to ultraDataSource1, whose rows are replaced by listing, batch
        /// loading, bill entry and the tick filters, and read back by saving and deleting.
        /// </summary>
        UltraGrid gr_lke;
        UltraDataSource ultraDataSource1;
        UltraDataSource ultraDataSource2;
        UltraLabel ultraLabel1;
        UltraButton btn_xn;
        UltraButton btn_moi;
        UltraButton ultraButton3;
        /// <summary>
        /// Lists saved batches for the ngay_ht date; clicking a row passes its hidden so_id_ctu
        /// column to CHUYEN_HANG.
        /// </summary>
        UltraGrid gr_ctu_xn;
        UltraDataSource ultraDataSource3;
        /// <summary>
        /// ngay_d and ngay_c bound the listing period sent to CPN_BP_KH_NH_TEMP_TON, while ngay_ht
        /// is the receive date saved with a batch and the date whose batches gr_ctu_xn shows.
        /// </summary>
        ngay ngay_d;
        UltraLabel ultraLabel2;
        UltraButton btn_excel;
        nd gio_nhap;
        UltraLabel lbl_ct;
        UltraLabel ultraLabel4;
        UltraLabel ultraLabel3;
        nd ten_ctu;
        UltraLabel ultraLabel5;
        nd tuyen_duong;
        nut btn_tim;
        ma so_hieu;
        UltraLabel ultraLabel7;
        /// <summary>
        /// Customer picker whose text is the customer filter for listing; on leave its text is
        /// replaced by the ma cell of the selected row.
        /// </summary>
        DR_nhapW ma_kh;
        /// <summary>
        /// District picker; Load replaces its designer items with a code/name table, and every read
        /// of its Value falls back to an empty string.
        /// </summary>
        DR_nhapE kvuc;
        /// <summary>
        /// Courier picker; btn_xn refuses to save when it has no selected value.
        /// </summary>
        ComboBox ma_nvgn;
        UltraLabel ultraLabel6;
        ngay ngay_ht;
        ngay ngay_c;
        UltraLabel ultraLabel8;
        private nut btn_bo;
        private nut btnchon;
        private UltraButton ultraButton1;
        private UltraDataSource ultraDataSource4;
        private UltraGrid gr_kh;
        private UltraGrid gr_chat;
        private UltraDataSource ultraDataSource5;
        private nd txt_chat;
        /// <summary>
        /// Id of the batch currently shown, with 0 meaning none, so a save then sends 0.
        /// CHUYEN_HANG sets it, and P_LKE, P_LKE_CYDEVO and P_MOI reset it.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// Becomes 1 after Enter in so_hieu and 0 after any other key; so_hieu_Leave reads it to
        /// return focus after an Enter.
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Only when this is C does BILL_CT append a found bill; so_hieu_KeyDown sets it before
        /// each lookup and CHUYEN_HANG sets it after a batch loads.
        /// </summary>
        public string b_chen_hang = "K";
        /// <summary>
        /// Customer whose chat is shown; while empty, posting a message is refused.
        /// </summary>
        public string b_ma_kh = "";
        private System.ComponentModel.IContainer components = null;
        public bke_kh_temp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the pickers and dates, then loads the chat customer list; nothing fills gr_lke
        /// until a listing is requested.
        /// </summary>
        private void bke_kh_temp_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366, 768);
            // All four date and time fields are overwritten with the current date or time, so the
            // designer text is never what the user sees.
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            ngay_d.Text = DateTime.Now.ToString("dd/MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio_nhap.Text = DateTime.Now.ToString("HH:mm");
            // Works on a copy so that dropping columns and reordering leave se.b_dt_ma_kh itself
            // unchanged.
            DataTable dt = se.b_dt_ma_kh.Copy();
            bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau" });
            bang.P_DOI_VTRI(ref dt, "ma", "ten_tat");
            ma_kh.DataSource = dt;
            // District table built row by row; the first row has an empty code, the same value
            // listing and saving fall back to when kvuc has no value.
            DataTable dt0 = new DataTable();
            dt0.Columns.Add("ma", typeof(string));
            dt0.Columns.Add("ten", typeof(string));
            dt0.Rows.Add();
            dt0.Rows[0]["ma"] = "";
            dt0.Rows[0]["ten"] = "Chọn Quận";
            dt0.Rows.Add();
            dt0.Rows[1]["ma"] = "BAD";
            dt0.Rows[1]["ten"] = "Ba Đình";
            dt0.Rows.Add();
            dt0.Rows[2]["ma"] = "CGY";
            dt0.Rows[2]["ten"] = "Cầu Giấy";
            dt0.Rows.Add();
            dt0.Rows[3]["ma"] = "DDA";
            dt0.Rows[3]["ten"] = "Đống Đa";
            dt0.Rows.Add();
            dt0.Rows[4]["ma"] = "HAD";
            dt0.Rows[4]["ten"] = "Hà Đông";
            dt0.Rows.Add();
            dt0.Rows[5]["ma"] = "HBT";
            dt0.Rows[5]["ten"] = "Hai Bà Trưng";
            dt0.Rows.Add();
            dt0.Rows[6]["ma"] = "HKM";
            dt0.Rows[6]["ten"] = "Hoàn Kiếm";
            dt0.Rows.Add();
            dt0.Rows[7]["ma"] = "HMI";
            dt0.Rows[7]["ten"] = "Hoàng Mai";
            dt0.Rows.Add();
            dt0.Rows[8]["ma"] = "LBN";
            dt0.Rows[8]["ten"] = "Long Biên";
            dt0.Rows.Add();
            dt0.Rows[9]["ma"] = "THO";
            dt0.Rows[9]["ten"] = "Tây Hồ";
            dt0.Rows.Add();
            dt0.Rows[10]["ma"] = "TXN";
            dt0.Rows[10]["ten"] = "Thanh Xuân";
            dt0.Rows.Add();
            dt0.Rows[11]["ma"] = "STY";
            dt0.Rows[11]["ten"] = "Sơn Tây";
            dt0.Rows.Add();
            dt0.Rows[12]["ma"] = "BVI";
            dt0.Rows[12]["ten"] = "Ba Vì";
            dt0.Rows.Add();
            dt0.Rows[13]["ma"] = "DAH";
            dt0.Rows[13]["ten"] = "Đông Anh";
            dt0.Rows.Add();
            dt0.Rows[14]["ma"] = "GLM";
            dt0.Rows[14]["ten"] = "Gia Lâm";
            dt0.Rows.Add();
            dt0.Rows[15]["ma"] = "SSN";
            dt0.Rows[15]["ten"] = "Sóc Sơn";
            dt0.Rows.Add();
            dt0.Rows[16]["ma"] = "TTI";
            dt0.Rows[16]["ten"] = "Thanh Trì";
            dt0.Rows.Add();
            dt0.Rows[17]["ma"] = "STY";
            dt0.Rows[17]["ten"] = "Sơn Tây";
            dt0.Rows.Add();
            dt0.Rows[18]["ma"] = "TLM";
            dt0.Rows[18]["ten"] = "Từ Liêm";

            // Binding this table replaces the designer's ValueListItems; the ma codes are what
            // P_LKE and btn_xn send.
            kvuc.DataSource = dt0;
            kvuc.DisplayMember = "ten";
            kvuc.ValueMember = "ma";

            // Courier list comes from a second copy of the customer table, passed through
            // P_BO_HANG on loai = 1 and shown by ten with ma as the value.
            DataTable dt1 = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dt1, "loai", "1");
            bang.P_BO_COT(ref dt1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });

            bang.P_DOI_VTRI(ref dt1, "ma", "ten");
            ma_nvgn.DataSource = dt1;
            ma_nvgn.DisplayMember = "ten";
            ma_nvgn.ValueMember = "ma";
            // The chat customer list is loaded only here and not refreshed afterwards.
            P_LKE_KH();
        }

        /// <summary>
        /// Replaces gr_lke with unprocessed bills from CPN_BP_KH_NH_TEMP_TON for the date range,
        /// customer text and district code; dates go through chuyen.CNG_SO as integers.
        /// </summary>
        private void P_LKE()
        {
            // The listed bills are not tied to a saved batch, so the batch id returns to 0 before
            // they are shown.
            b_so_id_ctu = "0";
            int ngay1 = chuyen.CNG_SO(ngay_d.Text);
            int ngay2 = chuyen.CNG_SO(ngay_c.Text);
            string ma_kh1 = ma_kh.Text;
            string kvuc1 = "";
            // With no district chosen Value is null and ToString throws; the catch leaves the
            // empty code.
            try
            {
                kvuc1 = kvuc.Value.ToString();
            }
            catch { }
            string tuyen_duong1 = tuyen_duong.Text;
            DataTable dt = dbsql.Fdt_LKE(new object[] { ngay1, ngay2, ma_kh1, kvuc1 }, "CPN_BP_KH_NH_TEMP_TON");
            bang.bang_ultra(ref ultraDataSource1, dt, 0);
            gr_lke.DataSource = ultraDataSource1;
        }
        /// <summary>
        /// Fetches pending orders from the doitac_cydevo service and shows them in gr_lke as bill
        /// rows with fixed customer, district and sender values.
        /// </summary>
        private void P_LKE_CYDEVO()
        {
            b_so_id_ctu = "0";
            se.se_nsd nsd = se.Fse_KTRA();
            int ngay1 = chuyen.CNG_SO(ngay_d.Text);
            int ngay2 = chuyen.CNG_SO(ngay_c.Text);
            string ma_kh1 = ma_kh.Text;
            string kvuc1 = "";
            try
            {
                kvuc1 = kvuc.Value.ToString();
            }
            catch { }

            // The first GET asks the service for a session id, which the second request needs.
            WebRequest objRequest = WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["doitac_cydevo"] + "?json=neon/getsessionid&username=YOUR_USERNAME&password=YOUR_PASSWORD");
            using (WebResponse response = objRequest.GetResponse())
            {
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    try
                    {
                        string result = sr.ReadToEnd();
                        // The reply is parsed by string splitting, not a JSON parser: the text
                        // after sessionid":" with the closing "} removed becomes the session id.
                        string[] collection = System.Text.RegularExpressions.Regex.Split(result, "sessionid\":\"");
                        string ssid = collection[1].Replace("\"}", "");

                        // The second GET asks for up to 2000 orders from offset 0 using that
                        // session id.
                        WebRequest objRequest1 = WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["doitac_cydevo"] + "?json=neon/meltavo&sessionid=" + ssid + "&limit=2000&offset=0");
                        using (WebResponse response1 = objRequest1.GetResponse())
                        {
                            using (StreamReader sr1 = new StreamReader(response1.GetResponseStream()))
                            {
                                try
                                {
                                    string result1 = sr1.ReadToEnd();
                                    result1 = chuyen.toUnicode(result1);
                                    // Each piece after the first split on {"phone":" is one order;
                                    // three orders give four pieces, so the loop makes rows 1 to 3
                                    // with stt 1 to 3.
                                    string[] collection1 = System.Text.RegularExpressions.Regex.Split(result1, "{\"phone\":\"");
                                    if (collection1.Length > 1)
                                    {
                                        DataTable dt = new DataTable();
                                        dt.Columns.Add("stt");
                                        dt.Columns.Add("ma_dvi");
                                        dt.Columns.Add("so_id");
                                        dt.Columns.Add("ngay_ht");
                                        dt.Columns.Add("gio");
                                        dt.Columns.Add("so_hieu");
                                        dt.Columns.Add("loai_bp");
                                        dt.Columns.Add("ten_kh");
                                        dt.Columns.Add("kvuc");
                                        dt.Columns.Add("kluong");
                                        dt.Columns.Add("tien_cod");
                                        dt.Columns.Add("ghi_chu");
                                        dt.Columns.Add("ma_tke");
                                        dt.Columns.Add("dchi_gui");
                                        dt.Columns.Add("dthoai_gui");
                                        dt.AcceptChanges();
                                        for (int i = 1; i < collection1.Length; i++)
                                        {
                                            dt.Rows.Add();
                                            dt.Rows[i - 1]["stt"] = i;
                                            dt.Rows[i - 1]["ma_dvi"] = nsd.ma_dvi;
                                            dt.Rows[i - 1]["so_id"] = 0; // not yet a bill here: CPN_KT_XN_BP_KH makes it one
                                            string[] collection11 = System.Text.RegularExpressions.Regex.Split(collection1[i], "thoigianyc\":\"");
                                            // The first ten characters after thoigianyc":" become
                                            // ngay_ht; after skipping one separator character, the
                                            // next five become gio.
                                            dt.Rows[i - 1]["ngay_ht"] = collection11[1].Substring(0, 10);
                                            dt.Rows[i - 1]["gio"] = collection11[1].Substring(11, 5);
                                            string[] collection12 = System.Text.RegularExpressions.Regex.Split(collection1[i], "orderid\":");
                                            string[] collection123 = System.Text.RegularExpressions.Regex.Split(collection12[1], ",");
                                            int so_hieu_1 = int.Parse(collection123[0].ToString());
                                            // The number after orderid": up to the next comma
                                            // becomes the bill number plus 100000 with a VNP
                                            // prefix, so orderid 42 gives VNP100042.
                                            dt.Rows[i - 1]["so_hieu"] = "VNP" + (100000 + so_hieu_1).ToString();
                                            dt.Rows[i - 1]["loai_bp"] = "1";
                                            dt.Rows[i - 1]["ten_kh"] = "Trung tâm Cydevo";
                                            dt.Rows[i - 1]["kvuc"] = "CGY";
                                            dt.Rows[i - 1]["kluong"] = "0";
                                            dt.Rows[i - 1]["tien_cod"] = "0";
                                            // The note is taken from the second comma-separated
                                            // piece after orderid, the part after ":" with quotes
                                            // removed, so this depends on the service's field
                                            // order.
                                            string[] collection13 = System.Text.RegularExpressions.Regex.Split(collection123[2], "\":\"");
                                            dt.Rows[i - 1]["ghi_chu"] = collection13[1].Replace("\"", "");
                                            dt.Rows[i - 1]["ma_tke"] = "5";
                                            dt.Rows[i - 1]["dchi_gui"] = "Số 1 Phố Mẫu";
                                            dt.Rows[i - 1]["dthoai_gui"] = "091...";
                                        }
                                        bang.bang_ultra(ref ultraDataSource1, dt, 1);
                                        gr_lke.DataSource = ultraDataSource1;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("loi: " + ex.Message);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                    }
                }
            }

        }

        /// <summary>
        /// Loads the customer list for the chat panel from CPN_MA_KH_CHAT_LKE into gr_kh.
        /// </summary>
        private void P_LKE_KH()
        {
            DataTable dt_lke = dbsql.Fdt_LKE("CPN_MA_KH_CHAT_LKE");
            bang.bang_ultra(ref ultraDataSource4, dt_lke, 0);
            gr_kh.DataSource = ultraDataSource4;
        }
        /// <summary>
        /// Lists batches saved for the ngay_ht date; here the date goes through CNG_CSO, and the
        /// result table is bound to gr_ctu_xn directly.
        /// </summary>
        private void P_LKE_XN()
        {
            string ngay_xn = chuyen.CNG_CSO(ngay_ht.Text);
            DataTable dt_lke = dbsql.Fdt_LKE(new object[] { ngay_xn }, "CPN_KH_TEM_XN_LKE");
            gr_ctu_xn.DataSource = dt_lke;
        }
        /// <summary>
        /// Opens a saved batch: its bills fill gr_lke from CPN_KT_KH_TEMP_XN_CT, and its header row
        /// in gr_ctu_xn fills the name, date, time and courier fields.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            object[] pas = new object[] { b_so_id_ctu };
            DataTable dt_lke = dbsql.Fdt_LKE(pas, "CPN_KT_KH_TEMP_XN_CT");
            bang.bang_ultra(ref ultraDataSource1, dt_lke);
            gr_lke.DataSource = ultraDataSource1;
            DataTable dt_xn = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            // The header is found by matching so_id_ctu in the rows currently shown in gr_ctu_xn.
            int b_row_id = bang.Fi_TIM_ROW(dt_xn, "so_id_ctu", b_so_id_ctu);
            try
            {
                // If that index is not a valid row, the exception is swallowed, and the header
                // fields and b_chen_hang stay as they were.
                DataRow dr = dt_xn.Rows[b_row_id];
                form.P_ROW_TEXT(this, dr, "ten_ctu,ngay_ht,gio_nhap,ma_nvgn");
                b_chen_hang = "C";
            }
            catch { }
        }
        /// <summary>
        /// Loads the chat history of b_ma_kh from CPN_CHAT_XEM into gr_chat.
        /// </summary>
        private void CHUYEN_HANG_CHAT()
        {
            object[] pas = new object[] { b_ma_kh };
            DataTable dt_lke = dbsql.Fdt_LKE(pas, "CPN_CHAT_XEM");
            bang.bang_ultra(ref ultraDataSource5, dt_lke);
            gr_chat.DataSource = ultraDataSource5;
        }

        /// <summary>
        /// Opens the batch in the clicked row of gr_ctu_xn, the same steps as gr_ctu_xn_ClickCell.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Saves the gr_lke rows as one batch; the batch name, receive date and courier are
        /// required, district is optional.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref dt);
            // The table is named bp before bang_xml turns every grid row, ticked or not, into the
            // XML parameter.
            dt.TableName = "bp";
            string string_xml;
            string_xml = bang.bang_xml(dt);
            int ngay_xn = chuyen.CNG_SO(ngay_ht.Text);
            if (ten_ctu.Text.Trim() == "")
            {
                MessageBox.Show("loi: nhập tên chứng từ : loi");
                ten_ctu.Focus();
                return;
            }
            else
                if (ngay_xn == 30000101)
                {
                    MessageBox.Show("Lỗi: ngày nhận");
                    return;
                }

            string ma_nvgn1 = "";
            try
            {
                // With no courier selected SelectedValue is null, ToString throws, and the save
                // stops with a message.
                ma_nvgn1 = ma_nvgn.SelectedValue.ToString();
            }
            catch
            {
                MessageBox.Show("loi:Chọn nhân viên giao nhận:loi");
                return;
            }
            string kvuc1 = "";
            try
            {
                kvuc1 = kvuc.Value.ToString();
            }
            catch { }
            // Parameter order sent to CPN_KT_XN_BP_KH: XML rows, date as integer, time text, batch
            // id (0 when none is open), batch name, courier code, district code.
            object[] pas = new object[] { string_xml, ngay_xn, gio_nhap.Text, b_so_id_ctu, ten_ctu.Text, ma_nvgn1, kvuc1 };

            try
            {

                dbsql.P_GOIHAM(pas, "CPN_KT_XN_BP_KH");
                // After a successful save the batch list is reloaded and the bill grid is emptied;
                // b_so_id_ctu keeps its value.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu thành công");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        /// <summary>
        /// Enter in this field runs the same listing as btn_ton.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                P_LKE();
            }
        }

        /// <summary>
        /// Clears the form as P_MOI does and reloads the batch list.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

        /// <summary>
        /// Opens the batch in the clicked row; the row's so_id_ctu cell is trimmed before use.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        /// <summary>
        /// Rebuilds gr_lke from its own rows after bang.P_DON processes the xac_nhan column, then
        /// puts focus back on the grid.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Rebuilds gr_lke after P_BO_HANG filters its rows on xac_nhan = X.
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// After confirmation deletes the open batch through CPN_XN_KTHAC_KH_XOA, then clears the
        /// grid, reloads the batch list and resets via P_MOI.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa khai thác?", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] pas = new object[] { b_so_id_ctu };
                try
                {
                    dbsql.P_GOIHAM(pas, "CPN_XN_KTHAC_KH_XOA");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Resets the working state: batch id 0, empty customer filter and an empty bill grid, so a
        /// following save sends 0 rather than the last batch opened.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";
            ma_kh.Text = "";
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
        }
        /// <summary>
        /// Clicking the xac_nhan cell toggles it between empty and X; any other value, and clicks
        /// in other columns, leave the row unchanged.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int rowid = grid2.Fi_TIM_ROW(gr_lke);

                string strCellKey = gr_lke.ActiveCell.Column.Key;
                switch (strCellKey)
                {
                    case "xac_nhan":
                        if (gr_lke.Rows[rowid].Cells["xac_nhan"].Value.ToString() == "")
                        {
                            gr_lke.Rows[rowid].Cells["xac_nhan"].Value = "X";
                        }
                        else
                            if (gr_lke.Rows[rowid].Cells["xac_nhan"].Value.ToString() == "X")
                            {
                                gr_lke.Rows[rowid].Cells["xac_nhan"].Value = "";
                            }
                        break;
                }
            }
        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        /// <summary>
        /// Enter looks up the typed bill number and clears the box for the next one; setting
        /// b_chen_hang first means a found bill is always appended.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                b_chen_hang = "C";
                BILL_CT();
                so_hieu.Text = "";
                b_so_hieu_enter = "1";
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }
        /// <summary>
        /// Adds one bill to gr_lke by number, or moves to it when it is already listed.
        /// </summary>
        private void BILL_CT()
        {
            string b_so_hieu = so_hieu.Text;
            // The grid is searched with the upper-cased number, so a bill already present is only
            // activated, not added twice.
            int b_row_id = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu.ToUpper());
            if (b_row_id >= 0)
            {
                gr_lke.Rows[b_row_id].Cells["so_hieu"].Activate();
                return;
            }
            object[] pas = new object[] { b_so_hieu };
            // An unlisted number is looked up with CPN_SO_HIEU_KH, and an empty result means the
            // bill does not exist.
            DataTable dt_so_hieu = dbsql.Fdt_LKE(pas, "CPN_SO_HIEU_KH");
            if (dt_so_hieu.Rows.Count > 0)
            {
                string b_so_hieu2 = so_hieu.Text;
                DataTable dt_temp = grid2.Fdt_GRID_BANG(gr_lke);
                int b_row_id1 = 0;
                if (b_chen_hang == "C")
                {
                    if (dt_so_hieu.Rows.Count > 0)
                    {
                        // The row count before binding is both the new row's index and its stt
                        // less one: with 5 rows the bill gets stt 6 and row 5 is activated.
                        b_row_id1 = gr_lke.Rows.Count;
                        dt_so_hieu.Rows[0]["stt"] = b_row_id1 + 1;
                        bang.bang_ultra(ref ultraDataSource1, dt_so_hieu, 1);
                        gr_lke.DataSource = ultraDataSource1;
                    }
                }
                gr_lke.Rows[b_row_id1].Cells["so_hieu"].Activate();
            }
            else
            {
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
            }
        }
        /// <summary>
        /// Keeps the cursor in so_hieu after an Enter so several bills can be typed in a row, then
        /// clears the flag.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        /// <summary>
        /// Lists unprocessed bills for the current filters.
        /// </summary>
        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the batch list; ngay_d's TextChanged is wired here, but the list always uses the
        /// ngay_ht date.
        /// </summary>
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        /// <summary>
        /// Exports the open batch to Excel; with no batch open it sends 0 and bd3_kh reports that
        /// none is chosen.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            bd3_kh("E", 1, b_so_id_ctu);
        }

        /// <summary>
        /// Builds a two-table DataSet for the batch b_so_bke and renders it to Excel when b_kieu_in
        /// is E, or otherwise to a Crystal report window.
        /// </summary>
        private void bd3_kh(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds_temp = new DataSet();
            DataTable dt_ct = new DataTable();
            DataTable dt_bk = new DataTable();
            string ma_kh1 = ma_kh.Text;
            object[] pas = new object[] { b_so_bke };
            try
            {
                // CPN_KH_BK_CT returns the batch's bill lines; a query error or an empty first
                // table stops the export with a message.
                ds_temp = dbsql.Fds_LKE(pas, "CPN_KH_BK_CT");
                dt_ct = ds_temp.Tables[0];
                if (dt_ct.Rows.Count == 0)
                {
                    MessageBox.Show("loi:Chưa chọn bảng kê:loi");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Loi: " + ex.Message + " :loi");
                return;
            }

            // A copy of the lines named BK goes into the DataSet; the table names BK and CH are
            // what the report template refers to.
            dt_bk = dt_ct.Copy();
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);

            // CH holds one header row: receive date, number of bill lines and the courier's
            // display text, for example 12 lines give tong_sl 12.
            DataTable dt_ch;
            dt_ch = new System.Data.DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("tong_sl", typeof(string));
            dt_ch.Columns.Add("buu_ta", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0]["ngay_ht"] = ngay_ht.Text;
            dt_ch.Rows[0]["tong_sl"] = dt_ct.Rows.Count;
            dt_ch.Rows[0]["buu_ta"] = ma_nvgn.Text;
            ds.Tables.Add(dt_ch);

            string ten_bc_word = "bd3_kh";
            try
            {
                // The template name defaults to bd3_kh and is replaced by the ten_bc of the first
                // row PBP_KIEU_BC returns for BD3_KH; any failure keeps the default.
                DataTable dt = dbsql.Fdt_LKE("BD3_KH", "PBP_KIEU_BC");
                ten_bc_word = dt.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string rpt;
            rpt = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Position offsets for the Excel writer come from the user's ten_db and
                    // ten_dbo values and stay 0 when either does not parse as a float.
                    float b_x = 0, b_y = 0;
                    try
                    {
                        b_x = float.Parse(nsd.ten_db);
                        b_y = float.Parse(nsd.ten_dbo);
                    }
                    catch { }
                    // The template is the report name plus .xml, written under output/, with rpt
                    // passed by reference to c_excelmau.
                    c_excelmau.InputExcel(ds, ten_bc_word + ".xml", "output/", ref rpt, nsd.ten_sv, b_x, b_y, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any mode other than E opens a Crystal report form with the .rpt template and the
                // same DataSet.
                QuameFen.BC_KT f = new QuameFen.BC_KT(ds, ten_bc_word + ".rpt", "");
                f.Show();
            }
        }

        /// <summary>
        /// Lists bills from the database first; for units 680, 681, 682 and 684 the grid is then
        /// bound again with the service orders from P_LKE_CYDEVO.
        /// </summary>
        private void btn_tim_Click(object sender, EventArgs e)
        {
            P_LKE();
            se.se_nsd nsd = se.Fse_KTRA();
            if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "684")
            {
                P_LKE_CYDEVO();
            }
        }

        /// <summary>
        /// Replaces the typed text with the ma cell of the selected row; with no row selected the
        /// exception is swallowed and the text stays.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch { }
        }

        /// <summary>
        /// Same rebuild as btnchon_Click; this is the handler wired to btnchon.
        /// </summary>
        private void btnchon_Click_1(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Same filter as btn_bo_Click; this is the handler wired to btn_bo.
        /// </summary>
        private void btn_bo_Click_1(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Deletes the active bill from the database through CPN_BP_KH_XOA and then drops its row
        /// from the grid.
        /// </summary>
        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            string so_id_bp = "";
            string so_hieu_bp = "";
            int b_row_id = -1;
            try
            {
                so_id_bp = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                so_hieu_bp = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                b_row_id = grid2.Fi_TIM_ROW(gr_lke);
            }
            catch
            {

            }
            // With no active row the reads throw, so_id_bp stays empty and the delete stops with a
            // message.
            if (so_id_bp == "")
            {
                MessageBox.Show("loi:chưa chọn bill cần xóa:loi");
                return;
            }
            if (MessageBox.Show("Lưu ý: Xóa Bill " + so_hieu_bp + " khỏi hệ thống?", "Xóa Bill khách hàng đã nhập", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] pas = new object[] { so_id_bp };
                try
                {
                    dbsql.P_GOIHAM(pas, "CPN_BP_KH_XOA");
                    DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                    // The row index found before the dialog is reused on a fresh table copy of the
                    // grid, which is then bound back.
                    dt.Rows[b_row_id].Delete();
                    bang.bang_ultra(ref ultraDataSource1, dt);
                    gr_lke.DataSource = ultraDataSource1;
                    gr_lke.Focus();
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {

        }

        /// <summary>
        /// Selecting a customer stores its ma_kh and shows that customer's chat history.
        /// </summary>
        private void gr_kh_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_ma_kh = gr_kh.ActiveRow.Cells["ma_kh"].Value.ToString();
            CHUYEN_HANG_CHAT();
        }

        /// <summary>
        /// Enter posts the trimmed text for the selected customer; with no customer a message is
        /// shown, and blank text is ignored.
        /// </summary>
        private void txt_chat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (b_ma_kh == "")
                {
                    System.Windows.Forms.MessageBox.Show("loi:chưa chọn khách hàng:loi");
                    return;
                }
                string noi_dung = txt_chat.Text.Trim();
                if (noi_dung == "")
                {
                    return;
                }
                object[] pas = new object[] { b_ma_kh, noi_dung };

                try
                {
                    // cpn_chat_cskh_nhap both stores the message and returns the table that
                    // replaces the chat grid.
                    DataTable dt_lke = dbsql.Fdt_LKE(pas, "cpn_chat_cskh_nhap");
                    bang.bang_ultra(ref ultraDataSource5, dt_lke);
                    gr_chat.DataSource = ultraDataSource5;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container and the components it holds before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: gr_lke shows 16 columns bound to ultraDataSource1 with xac_nhan as the
        /// Chọn column; gr_ctu_xn shows only the batch name, the rest hidden; ngay_d's TextChanged
        /// and Leave, and ngay_ht's Leave, reload the batch list.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("ma_dvi");
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("so_id");
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("ngay_ht");
            UltraGridColumn ultraGridColumn5 = new UltraGridColumn("gio");
            UltraGridColumn ultraGridColumn6 = new UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn7 = new UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn8 = new UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn9 = new UltraGridColumn("kvuc");
            UltraGridColumn ultraGridColumn10 = new UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn11 = new UltraGridColumn("tien_cod");
            UltraGridColumn ultraGridColumn12 = new UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn13 = new UltraGridColumn("ma_tke");
            UltraGridColumn ultraGridColumn14 = new UltraGridColumn("dchi_gui");
            UltraGridColumn ultraGridColumn15 = new UltraGridColumn("dthoai_gui");
            UltraGridColumn ultraGridColumn16 = new UltraGridColumn("xac_nhan");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            UltraDataColumn ultraDataColumn1 = new UltraDataColumn("stt");
            UltraDataColumn ultraDataColumn2 = new UltraDataColumn("ma_dvi");
            UltraDataColumn ultraDataColumn3 = new UltraDataColumn("so_id");
            UltraDataColumn ultraDataColumn4 = new UltraDataColumn("ngay_ht");
            UltraDataColumn ultraDataColumn5 = new UltraDataColumn("gio");
            UltraDataColumn ultraDataColumn6 = new UltraDataColumn("so_hieu");
            UltraDataColumn ultraDataColumn7 = new UltraDataColumn("loai_bp");
            UltraDataColumn ultraDataColumn8 = new UltraDataColumn("ten_kh");
            UltraDataColumn ultraDataColumn9 = new UltraDataColumn("kvuc");
            UltraDataColumn ultraDataColumn10 = new UltraDataColumn("kluong");
            UltraDataColumn ultraDataColumn11 = new UltraDataColumn("tien_cod");
            UltraDataColumn ultraDataColumn12 = new UltraDataColumn("ghi_chu");
            UltraDataColumn ultraDataColumn13 = new UltraDataColumn("ma_tke");
            UltraDataColumn ultraDataColumn14 = new UltraDataColumn("dchi_gui");
            UltraDataColumn ultraDataColumn15 = new UltraDataColumn("dthoai_gui");
            UltraDataColumn ultraDataColumn16 = new UltraDataColumn("xac_nhan");
            UltraDataColumn ultraDataColumn17 = new UltraDataColumn("ten_ctu");
            UltraDataColumn ultraDataColumn18 = new UltraDataColumn("sluong");
            UltraDataColumn ultraDataColumn19 = new UltraDataColumn("xac_nhan");
            UltraDataColumn ultraDataColumn20 = new UltraDataColumn("so_id_ctu");
            UltraDataColumn ultraDataColumn21 = new UltraDataColumn("gio_nhan");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand2 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn17 = new UltraGridColumn("so_id_ctu");
            UltraGridColumn ultraGridColumn18 = new UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn19 = new UltraGridColumn("ngay_ht");
            UltraGridColumn ultraGridColumn20 = new UltraGridColumn("ma_nvgn");
            UltraGridColumn ultraGridColumn21 = new UltraGridColumn("gio_nhap");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            UltraDataColumn ultraDataColumn22 = new UltraDataColumn("so_id_ctu");
            UltraDataColumn ultraDataColumn23 = new UltraDataColumn("ten_ctu");
            UltraDataColumn ultraDataColumn24 = new UltraDataColumn("ngay_ht");
            UltraDataColumn ultraDataColumn25 = new UltraDataColumn("ma_nvgn");
            UltraDataColumn ultraDataColumn26 = new UltraDataColumn("gio_nhap");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            ValueListItem valueListItem4 = new ValueListItem();
            ValueListItem valueListItem5 = new ValueListItem();
            ValueListItem valueListItem6 = new ValueListItem();
            ValueListItem valueListItem7 = new ValueListItem();
            ValueListItem valueListItem8 = new ValueListItem();
            ValueListItem valueListItem9 = new ValueListItem();
            ValueListItem valueListItem10 = new ValueListItem();
            ValueListItem valueListItem11 = new ValueListItem();
            ValueListItem valueListItem12 = new ValueListItem();
            ValueListItem valueListItem13 = new ValueListItem();
            ValueListItem valueListItem14 = new ValueListItem();
            ValueListItem valueListItem15 = new ValueListItem();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bke_kh_temp));
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            UltraDataColumn ultraDataColumn27 = new UltraDataColumn("ma_kh");
            UltraDataColumn ultraDataColumn28 = new UltraDataColumn("ten_kh");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand3 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn22 = new UltraGridColumn("ma_kh");
            UltraGridColumn ultraGridColumn23 = new UltraGridColumn("ten_kh", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand4 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn24 = new UltraGridColumn("ngay_ht");
            UltraGridColumn ultraGridColumn25 = new UltraGridColumn("nd");
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            UltraDataColumn ultraDataColumn29 = new UltraDataColumn("ngay_ht");
            UltraDataColumn ultraDataColumn30 = new UltraDataColumn("nd");
            gr_lke = new UltraGrid();
            ultraDataSource1 = new UltraDataSource(components);
            ultraDataSource2 = new UltraDataSource(components);
            ultraLabel1 = new UltraLabel();
            btn_xn = new UltraButton();
            btn_moi = new UltraButton();
            ultraButton3 = new UltraButton();
            gr_ctu_xn = new UltraGrid();
            ultraDataSource3 = new UltraDataSource(components);
            ngay_d = new ngay();
            ultraLabel2 = new UltraLabel();
            btn_excel = new UltraButton();
            gio_nhap = new nd();
            lbl_ct = new UltraLabel();
            ultraLabel4 = new UltraLabel();
            ultraLabel3 = new UltraLabel();
            ten_ctu = new nd();
            ultraLabel5 = new UltraLabel();
            tuyen_duong = new nd();
            btn_tim = new nut();
            so_hieu = new ma();
            ultraLabel7 = new UltraLabel();
            ma_kh = new DR_nhapW();
            kvuc = new DR_nhapE();
            ma_nvgn = new ComboBox();
            ultraLabel6 = new UltraLabel();
            ngay_ht = new ngay();
            ngay_c = new ngay();
            ultraLabel8 = new UltraLabel();
            btn_bo = new nut();
            btnchon = new nut();
            ultraButton1 = new UltraButton();
            ultraDataSource4 = new UltraDataSource(components);
            gr_kh = new UltraGrid();
            gr_chat = new UltraGrid();
            ultraDataSource5 = new UltraDataSource(components);
            txt_chat = new nd();
            ((System.ComponentModel.ISupportInitialize)(gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gr_ctu_xn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gio_nhap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tuyen_duong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(so_hieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kvuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gr_chat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_chat)).BeginInit();
            SuspendLayout();
            // 
            // gr_lke
            // 
            gr_lke.AccessibleRole = AccessibleRole.None;
            gr_lke.DataSource = ultraDataSource1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            gr_lke.DisplayLayout.Appearance = appearance1;
            appearance2.TextHAlignAsString = "Center";
            ultraGridColumn1.CellAppearance = appearance2;
            appearance3.TextHAlignAsString = "Center";
            ultraGridColumn1.Header.Appearance = appearance3;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 40;
            ultraGridColumn2.Header.Caption = "Đơn vị";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Header.VisiblePosition = 14;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.Caption = "Ngày YC";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 72;
            ultraGridColumn5.Header.Caption = "Giờ YC";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.Width = 64;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance4;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn6.Header.Appearance = appearance5;
            ultraGridColumn6.Header.Caption = "Số bill";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 67;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn7.CellAppearance = appearance6;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn7.Header.Appearance = appearance7;
            ultraGridColumn7.Header.Caption = "Loại bp";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 61;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance8.TextHAlignAsString = "Left";
            ultraGridColumn8.CellAppearance = appearance8;
            ultraGridColumn8.Header.Caption = "Tên khách hàng";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 231;
            ultraGridColumn9.Header.Caption = "Quận/Huyện";
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 80;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance9.TextHAlignAsString = "Center";
            ultraGridColumn10.Header.Appearance = appearance9;
            ultraGridColumn10.Header.Caption = "K.lượng";
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 56;
            ultraGridColumn11.Header.Caption = "COD";
            ultraGridColumn11.Header.VisiblePosition = 11;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 57;
            appearance10.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance10;
            ultraGridColumn12.Header.Caption = "Ghi chú";
            ultraGridColumn12.Header.VisiblePosition = 12;
            ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn12.Width = 143;
            ultraGridColumn13.Header.Caption = "Trạng thái";
            ultraGridColumn13.Header.VisiblePosition = 13;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.Caption = "Điểm lấy hàng";
            ultraGridColumn14.Header.VisiblePosition = 7;
            ultraGridColumn14.Width = 195;
            ultraGridColumn15.Header.Caption = "Điên thoại KH";
            ultraGridColumn15.Header.VisiblePosition = 8;
            ultraGridColumn15.Width = 94;
            ultraGridColumn16.Header.Caption = "Chọn";
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.Width = 49;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
            gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            gr_lke.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            gr_lke.DisplayLayout.Override.CellAppearance = appearance17;
            gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.TextHAlignAsString = "Left";
            gr_lke.DisplayLayout.Override.HeaderAppearance = appearance19;
            gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            gr_lke.DisplayLayout.Override.RowAppearance = appearance20;
            gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            gr_lke.Location = new System.Drawing.Point(3, 58);
            gr_lke.Name = "gr_lke";
            gr_lke.RowUpdateCancelAction = Infragistics.Win.UltraWinGrid.RowUpdateCancelAction.RetainDataAndActivation;
            gr_lke.Size = new System.Drawing.Size(1233, 363);
            gr_lke.TabIndex = 12;
            gr_lke.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(gr_lke_BeforeRowsDeleted);
            gr_lke.ClickCell += new ClickCellEventHandler(gr_lke_ClickCell);
            // 
            // ultraDataSource1
            // 
            ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16});
            // 
            // ultraDataSource2
            // 
            ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21});
            // 
            // ultraLabel1
            // 
            ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ultraLabel1.Location = new System.Drawing.Point(91, 6);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(86, 25);
            ultraLabel1.TabIndex = 138;
            ultraLabel1.Text = "Từ ngày";
            // 
            // btn_xn
            // 
            btn_xn.Location = new System.Drawing.Point(333, 426);
            btn_xn.Name = "btn_xn";
            btn_xn.Size = new System.Drawing.Size(58, 25);
            btn_xn.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            btn_xn.TabIndex = 13;
            btn_xn.Text = "Lưu";
            btn_xn.Click += new EventHandler(btn_xn_Click);
            // 
            // btn_moi
            // 
            btn_moi.Location = new System.Drawing.Point(396, 426);
            btn_moi.Name = "btn_moi";
            btn_moi.Size = new System.Drawing.Size(58, 25);
            btn_moi.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            btn_moi.TabIndex = 14;
            btn_moi.Text = "Mới";
            btn_moi.Click += new EventHandler(btn_moi_Click);
            // 
            // ultraButton3
            // 
            ultraButton3.Location = new System.Drawing.Point(552, 426);
            ultraButton3.Name = "ultraButton3";
            ultraButton3.Size = new System.Drawing.Size(140, 25);
            ultraButton3.StyleLibraryName = "if(@so_id_ctu = 0)";
            ultraButton3.TabIndex = 16;
            ultraButton3.Text = "Xóa bảng kê";
            ultraButton3.Click += new EventHandler(ultraButton3_Click);
            // 
            // gr_ctu_xn
            // 
            gr_ctu_xn.DataSource = ultraDataSource3;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            gr_ctu_xn.DisplayLayout.Appearance = appearance22;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn17.Header.VisiblePosition = 1;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance23.TextHAlignAsString = "Center";
            ultraGridColumn18.Header.Appearance = appearance23;
            ultraGridColumn18.Header.Caption = "Tên bảng kê";
            ultraGridColumn18.Header.VisiblePosition = 0;
            ultraGridColumn18.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn18.Width = 90;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn19.Header.Caption = "Ngày KT";
            ultraGridColumn19.Header.VisiblePosition = 2;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.Width = 80;
            ultraGridColumn20.Header.VisiblePosition = 3;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 4;
            ultraGridColumn21.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21});
            gr_ctu_xn.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            gr_ctu_xn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gr_ctu_xn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gr_ctu_xn.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance24.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            gr_ctu_xn.DisplayLayout.GroupByBox.Appearance = appearance24;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_ctu_xn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance25;
            gr_ctu_xn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance26.BackColor2 = System.Drawing.SystemColors.Control;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_ctu_xn.DisplayLayout.GroupByBox.PromptAppearance = appearance26;
            gr_ctu_xn.DisplayLayout.MaxColScrollRegions = 1;
            gr_ctu_xn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
            gr_ctu_xn.DisplayLayout.Override.ActiveCellAppearance = appearance27;
            appearance28.BackColor = System.Drawing.SystemColors.Highlight;
            appearance28.ForeColor = System.Drawing.SystemColors.HighlightText;
            gr_ctu_xn.DisplayLayout.Override.ActiveRowAppearance = appearance28;
            gr_ctu_xn.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            gr_ctu_xn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gr_ctu_xn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            gr_ctu_xn.DisplayLayout.Override.CardAreaAppearance = appearance29;
            appearance30.BorderColor = System.Drawing.Color.Silver;
            appearance30.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            gr_ctu_xn.DisplayLayout.Override.CellAppearance = appearance30;
            gr_ctu_xn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gr_ctu_xn.DisplayLayout.Override.CellPadding = 0;
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            gr_ctu_xn.DisplayLayout.Override.GroupByRowAppearance = appearance31;
            appearance32.TextHAlignAsString = "Left";
            gr_ctu_xn.DisplayLayout.Override.HeaderAppearance = appearance32;
            gr_ctu_xn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gr_ctu_xn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            gr_ctu_xn.DisplayLayout.Override.RowAppearance = appearance33;
            gr_ctu_xn.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            gr_ctu_xn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            gr_ctu_xn.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gr_ctu_xn.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance34.BackColor = System.Drawing.SystemColors.ControlLight;
            gr_ctu_xn.DisplayLayout.Override.TemplateAddRowAppearance = appearance34;
            gr_ctu_xn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gr_ctu_xn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gr_ctu_xn.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            gr_ctu_xn.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            gr_ctu_xn.Location = new System.Drawing.Point(1242, 58);
            gr_ctu_xn.Name = "gr_ctu_xn";
            gr_ctu_xn.Size = new System.Drawing.Size(111, 363);
            gr_ctu_xn.TabIndex = 10;
            gr_ctu_xn.Text = "gr_bp";
            gr_ctu_xn.ClickCell += new ClickCellEventHandler(gr_ctu_xn_ClickCell);
            // 
            // ultraDataSource3
            // 
            ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26});
            // 
            // ngay_d
            // 
            appearance35.TextHAlignAsString = "Center";
            ngay_d.Appearance = appearance35;
            ngay_d.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ngay_d.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            ngay_d.f_sht_tkhao = "";
            ngay_d.f_tkhao = "";
            ngay_d.InputMask = "{LOC}dd/mm/yyyy";
            ngay_d.kieu_date = false;
            ngay_d.ktra = false;
            ngay_d.Location = new System.Drawing.Point(138, 5);
            ngay_d.Name = "ngay_d";
            ngay_d.PromptChar = ' ';
            ngay_d.Size = new System.Drawing.Size(65, 20);
            ngay_d.TabIndex = 1;
            ngay_d.ten = "";
            ngay_d.Text = "25/09/2016";
            ngay_d.TextChanged += new EventHandler(ngay_ht_TextChanged);
            ngay_d.Leave += new EventHandler(ngay_ht_Leave);
            // 
            // ultraLabel2
            // 
            ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ultraLabel2.Location = new System.Drawing.Point(1079, 30);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(29, 25);
            ultraLabel2.TabIndex = 193;
            ultraLabel2.Text = "Giờ";
            // 
            // btn_excel
            // 
            btn_excel.Location = new System.Drawing.Point(460, 426);
            btn_excel.Name = "btn_excel";
            btn_excel.Size = new System.Drawing.Size(79, 25);
            btn_excel.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            btn_excel.TabIndex = 15;
            btn_excel.Text = "Excel";
            btn_excel.Click += new EventHandler(btn_excel_Click);
            // 
            // gio_nhap
            // 
            gio_nhap.f_sht_tkhao = "";
            gio_nhap.f_tkhao = "";
            gio_nhap.ktc = "C";
            gio_nhap.Location = new System.Drawing.Point(1123, 27);
            gio_nhap.Name = "gio_nhap";
            gio_nhap.Size = new System.Drawing.Size(65, 21);
            gio_nhap.TabIndex = 8;
            // 
            // lbl_ct
            // 
            lbl_ct.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            lbl_ct.Location = new System.Drawing.Point(329, 5);
            lbl_ct.Name = "lbl_ct";
            lbl_ct.Size = new System.Drawing.Size(94, 25);
            lbl_ct.TabIndex = 157;
            lbl_ct.Text = "Mã KH";
            // 
            // ultraLabel4
            // 
            ultraLabel4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ultraLabel4.Location = new System.Drawing.Point(522, 4);
            ultraLabel4.Name = "ultraLabel4";
            ultraLabel4.Size = new System.Drawing.Size(94, 25);
            ultraLabel4.TabIndex = 198;
            ultraLabel4.Text = "Khu vực";
            // 
            // ultraLabel3
            // 
            ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ultraLabel3.Location = new System.Drawing.Point(1194, 2);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(46, 25);
            ultraLabel3.TabIndex = 196;
            ultraLabel3.Text = "Bưu tá";
            // 
            // ten_ctu
            // 
            ten_ctu.f_sht_tkhao = "";
            ten_ctu.f_tkhao = "";
            ten_ctu.ktc = "C";
            ten_ctu.Location = new System.Drawing.Point(1242, 26);
            ten_ctu.Name = "ten_ctu";
            ten_ctu.Size = new System.Drawing.Size(111, 21);
            ten_ctu.TabIndex = 9;
            ten_ctu.Leave += new EventHandler(ten_ctu_Leave);
            // 
            // ultraLabel5
            // 
            ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ultraLabel5.Location = new System.Drawing.Point(1194, 30);
            ultraLabel5.Name = "ultraLabel5";
            ultraLabel5.Size = new System.Drawing.Size(94, 25);
            ultraLabel5.TabIndex = 200;
            ultraLabel5.Text = "Tên BKE";
            // 
            // tuyen_duong
            // 
            tuyen_duong.f_sht_tkhao = "";
            tuyen_duong.f_tkhao = "";
            tuyen_duong.ktc = "C";
            tuyen_duong.Location = new System.Drawing.Point(708, 33);
            tuyen_duong.Name = "tuyen_duong";
            tuyen_duong.Size = new System.Drawing.Size(17, 21);
            tuyen_duong.TabIndex = 5;
            tuyen_duong.Visible = false;
            // 
            // btn_tim
            // 
            btn_tim.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            btn_tim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_tim.Location = new System.Drawing.Point(748, 6);
            btn_tim.Name = "btn_tim";
            btn_tim.Size = new System.Drawing.Size(137, 25);
            btn_tim.TabIndex = 5;
            btn_tim.Text = "Bill chưa khai thác";
            btn_tim.Click += new EventHandler(btn_tim_Click);
            // 
            // so_hieu
            // 
            appearance36.ForeColor = System.Drawing.Color.MediumBlue;
            appearance36.TextHAlignAsString = "Center";
            so_hieu.Appearance = appearance36;
            so_hieu.CharacterCasing = CharacterCasing.Upper;
            so_hieu.f_sht_tkhao = "";
            so_hieu.f_tkhao = "";
            so_hieu.gchu = "";
            so_hieu.kt_loc = "/:";
            so_hieu.ktra = "";
            so_hieu.lke = "";
            so_hieu.Location = new System.Drawing.Point(576, 33);
            so_hieu.Name = "so_hieu";
            so_hieu.Size = new System.Drawing.Size(126, 21);
            so_hieu.TabIndex = 11;
            so_hieu.ten = "";
            so_hieu.KeyDown += new KeyEventHandler(so_hieu_KeyDown);
            // 
            // ultraLabel7
            // 
            ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ultraLabel7.Location = new System.Drawing.Point(521, 34);
            ultraLabel7.Name = "ultraLabel7";
            ultraLabel7.Size = new System.Drawing.Size(94, 25);
            ultraLabel7.TabIndex = 203;
            ultraLabel7.Text = "Số bill";
            // 
            // ma_kh
            // 
            ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ma_kh.DisplayLayout.Appearance = appearance37;
            ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            ma_kh.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ma_kh.DisplayLayout.Override.CellAppearance = appearance44;
            ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            ma_kh.DisplayLayout.Override.HeaderAppearance = appearance46;
            ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            ma_kh.DisplayLayout.Override.RowAppearance = appearance47;
            ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ma_kh.kieu = null;
            ma_kh.Location = new System.Drawing.Point(380, 5);
            ma_kh.Name = "ma_kh";
            ma_kh.Size = new System.Drawing.Size(136, 22);
            ma_kh.TabIndex = 3;
            ma_kh.ten = "";
            ma_kh.Leave += new EventHandler(ma_kh_Leave);
            // 
            // kvuc
            // 
            kvuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            kvuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "Chọn quận";
            valueListItem2.DataValue = "BDH";
            valueListItem2.DisplayText = "Ba Đình";
            valueListItem3.DataValue = "CGY";
            valueListItem3.DisplayText = "Cầu Giấy";
            valueListItem4.DataValue = "DDA";
            valueListItem4.DisplayText = "Đống Đa";
            valueListItem5.DataValue = "HAD";
            valueListItem5.DisplayText = "Hà Đông";
            valueListItem6.DataValue = "HBT";
            valueListItem6.DisplayText = "Hai Bà Trưng";
            valueListItem7.DataValue = "HKM";
            valueListItem7.DisplayText = "Hoàn Kiếm";
            valueListItem8.DataValue = "HMI";
            valueListItem8.DisplayText = "Hoàng Mai";
            valueListItem9.DataValue = "LBN";
            valueListItem9.DisplayText = "Long Biên";
            valueListItem10.DataValue = "THO";
            valueListItem10.DisplayText = "Tây Hồ";
            valueListItem11.DataValue = "TXN";
            valueListItem11.DisplayText = "Thanh Xuân";
            valueListItem12.DataValue = "STY";
            valueListItem12.DisplayText = "Sơn Tây";
            valueListItem13.DataValue = "BVI";
            valueListItem13.DisplayText = "Ba Vì";
            valueListItem14.DataValue = "ValueListItem13";
            valueListItem15.DataValue = "ValueListItem14";
            kvuc.Items.AddRange(new ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15});
            kvuc.kieu = null;
            kvuc.Location = new System.Drawing.Point(576, 6);
            kvuc.Name = "kvuc";
            kvuc.Size = new System.Drawing.Size(144, 25);
            kvuc.TabIndex = 4;
            kvuc.ten = "";
            // 
            // ma_nvgn
            // 
            ma_nvgn.DisplayMember = "ten";
            ma_nvgn.FormattingEnabled = true;
            ma_nvgn.Location = new System.Drawing.Point(1242, 3);
            ma_nvgn.Name = "ma_nvgn";
            ma_nvgn.Size = new System.Drawing.Size(111, 22);
            ma_nvgn.TabIndex = 7;
            ma_nvgn.ValueMember = "ma";
            // 
            // ultraLabel6
            // 
            ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ultraLabel6.Location = new System.Drawing.Point(1079, 4);
            ultraLabel6.Name = "ultraLabel6";
            ultraLabel6.Size = new System.Drawing.Size(47, 25);
            ultraLabel6.TabIndex = 208;
            ultraLabel6.Text = "Ngày";
            // 
            // ngay_ht
            // 
            appearance49.TextHAlignAsString = "Center";
            ngay_ht.Appearance = appearance49;
            ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            ngay_ht.f_sht_tkhao = "";
            ngay_ht.f_tkhao = "";
            ngay_ht.InputMask = "{LOC}dd/mm/yyyy";
            ngay_ht.kieu_date = false;
            ngay_ht.ktra = false;
            ngay_ht.Location = new System.Drawing.Point(1123, 4);
            ngay_ht.Name = "ngay_ht";
            ngay_ht.PromptChar = ' ';
            ngay_ht.Size = new System.Drawing.Size(65, 20);
            ngay_ht.TabIndex = 6;
            ngay_ht.ten = "";
            ngay_ht.Text = "25/09/2016";
            ngay_ht.Leave += new EventHandler(ngay_ht_Leave);
            // 
            // ngay_c
            // 
            appearance50.TextHAlignAsString = "Center";
            ngay_c.Appearance = appearance50;
            ngay_c.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ngay_c.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            ngay_c.f_sht_tkhao = "";
            ngay_c.f_tkhao = "";
            ngay_c.InputMask = "{LOC}dd/mm/yyyy";
            ngay_c.kieu_date = false;
            ngay_c.ktra = false;
            ngay_c.Location = new System.Drawing.Point(258, 5);
            ngay_c.Name = "ngay_c";
            ngay_c.PromptChar = ' ';
            ngay_c.Size = new System.Drawing.Size(65, 20);
            ngay_c.TabIndex = 2;
            ngay_c.ten = "";
            ngay_c.Text = "25/09/2016";
            // 
            // ultraLabel8
            // 
            ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ultraLabel8.Location = new System.Drawing.Point(207, 6);
            ultraLabel8.Name = "ultraLabel8";
            ultraLabel8.Size = new System.Drawing.Size(86, 25);
            ultraLabel8.TabIndex = 211;
            ultraLabel8.Text = "Đến ngày";
            // 
            // btn_bo
            // 
            appearance51.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance51.Image = resources.GetObject("appearance23.Image");
            btn_bo.Appearance = appearance51;
            btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance52.Image = resources.GetObject("appearance22.Image");
            btn_bo.HotTrackAppearance = appearance52;
            btn_bo.ImageSize = new System.Drawing.Size(14, 12);
            btn_bo.Location = new System.Drawing.Point(1206, 420);
            btn_bo.Margin = new Padding(0);
            btn_bo.Name = "btn_bo";
            btn_bo.ShowOutline = false;
            btn_bo.Size = new System.Drawing.Size(20, 25);
            btn_bo.TabIndex = 213;
            btn_bo.Click += new EventHandler(btn_bo_Click_1);
            // 
            // btnchon
            // 
            appearance53.Image = resources.GetObject("appearance24.Image");
            btnchon.Appearance = appearance53;
            btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance54.Image = resources.GetObject("appearance25.Image");
            btnchon.HotTrackAppearance = appearance54;
            btnchon.ImageSize = new System.Drawing.Size(14, 12);
            btnchon.Location = new System.Drawing.Point(1186, 420);
            btnchon.Margin = new Padding(0);
            btnchon.Name = "btnchon";
            btnchon.ShowOutline = false;
            btnchon.Size = new System.Drawing.Size(20, 25);
            btnchon.TabIndex = 212;
            btnchon.Click += new EventHandler(btnchon_Click_1);
            // 
            // ultraButton1
            // 
            ultraButton1.Location = new System.Drawing.Point(698, 426);
            ultraButton1.Name = "ultraButton1";
            ultraButton1.Size = new System.Drawing.Size(140, 25);
            ultraButton1.StyleLibraryName = "if(@so_id_ctu = 0)";
            ultraButton1.TabIndex = 214;
            ultraButton1.Text = "Xóa Bill";
            ultraButton1.Click += new EventHandler(ultraButton1_Click_1);
            // 
            // ultraDataSource4
            // 
            ultraDataSource4.Band.Columns.AddRange(new object[] {
            ultraDataColumn27,
            ultraDataColumn28});
            // 
            // gr_kh
            // 
            gr_kh.DataSource = ultraDataSource4;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            gr_kh.DisplayLayout.Appearance = appearance55;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.Header.Caption = "Mã khách hàng";
            ultraGridColumn22.Header.VisiblePosition = 0;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.Header.Caption = "Tên khách hàng";
            ultraGridColumn23.Header.VisiblePosition = 1;
            ultraGridColumn23.Width = 195;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn22,
            ultraGridColumn23});
            gr_kh.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            gr_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gr_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gr_kh.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance56.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            gr_kh.DisplayLayout.GroupByBox.Appearance = appearance56;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance57;
            gr_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance58.BackColor2 = System.Drawing.SystemColors.Control;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance58;
            gr_kh.DisplayLayout.MaxColScrollRegions = 1;
            gr_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            gr_kh.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.Highlight;
            appearance60.ForeColor = System.Drawing.SystemColors.HighlightText;
            gr_kh.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            gr_kh.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            gr_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gr_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            gr_kh.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            gr_kh.DisplayLayout.Override.CellAppearance = appearance62;
            gr_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gr_kh.DisplayLayout.Override.CellPadding = 0;
            appearance63.BackColor = System.Drawing.SystemColors.Control;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            gr_kh.DisplayLayout.Override.GroupByRowAppearance = appearance63;
            appearance64.TextHAlignAsString = "Left";
            gr_kh.DisplayLayout.Override.HeaderAppearance = appearance64;
            gr_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gr_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            gr_kh.DisplayLayout.Override.RowAppearance = appearance65;
            gr_kh.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            gr_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            gr_kh.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gr_kh.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLight;
            gr_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance66;
            gr_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gr_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gr_kh.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            gr_kh.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            gr_kh.Location = new System.Drawing.Point(1020, 456);
            gr_kh.Name = "gr_kh";
            gr_kh.Size = new System.Drawing.Size(333, 265);
            gr_kh.TabIndex = 215;
            gr_kh.Text = "gr_bp";
            gr_kh.ClickCell += new ClickCellEventHandler(gr_kh_ClickCell);
            // 
            // gr_chat
            // 
            gr_chat.DataSource = ultraDataSource5;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            gr_chat.DisplayLayout.Appearance = appearance67;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn24.Header.Caption = "Ngày";
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn24.Width = 173;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance68.TextHAlignAsString = "Center";
            ultraGridColumn25.Header.Appearance = appearance68;
            ultraGridColumn25.Header.Caption = "Hỗ trợ khách hàng";
            ultraGridColumn25.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn25.Header.VisiblePosition = 1;
            ultraGridColumn25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn25.Width = 795;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn24,
            ultraGridColumn25});
            gr_chat.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            gr_chat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gr_chat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gr_chat.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance69.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            gr_chat.DisplayLayout.GroupByBox.Appearance = appearance69;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_chat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance70;
            gr_chat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance71.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance71.BackColor2 = System.Drawing.SystemColors.Control;
            appearance71.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance71.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_chat.DisplayLayout.GroupByBox.PromptAppearance = appearance71;
            gr_chat.DisplayLayout.MaxColScrollRegions = 1;
            gr_chat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            appearance72.ForeColor = System.Drawing.SystemColors.ControlText;
            gr_chat.DisplayLayout.Override.ActiveCellAppearance = appearance72;
            appearance73.BackColor = System.Drawing.SystemColors.Highlight;
            appearance73.ForeColor = System.Drawing.SystemColors.HighlightText;
            gr_chat.DisplayLayout.Override.ActiveRowAppearance = appearance73;
            gr_chat.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            gr_chat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gr_chat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            gr_chat.DisplayLayout.Override.CardAreaAppearance = appearance74;
            appearance75.BorderColor = System.Drawing.Color.Silver;
            appearance75.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            gr_chat.DisplayLayout.Override.CellAppearance = appearance75;
            gr_chat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gr_chat.DisplayLayout.Override.CellPadding = 0;
            appearance76.BackColor = System.Drawing.SystemColors.Control;
            appearance76.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance76.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance76.BorderColor = System.Drawing.SystemColors.Window;
            gr_chat.DisplayLayout.Override.GroupByRowAppearance = appearance76;
            appearance77.TextHAlignAsString = "Left";
            gr_chat.DisplayLayout.Override.HeaderAppearance = appearance77;
            gr_chat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gr_chat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.BorderColor = System.Drawing.Color.Silver;
            gr_chat.DisplayLayout.Override.RowAppearance = appearance78;
            gr_chat.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            gr_chat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            gr_chat.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gr_chat.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance79.BackColor = System.Drawing.SystemColors.ControlLight;
            gr_chat.DisplayLayout.Override.TemplateAddRowAppearance = appearance79;
            gr_chat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gr_chat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gr_chat.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            gr_chat.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            gr_chat.Location = new System.Drawing.Point(3, 456);
            gr_chat.Name = "gr_chat";
            gr_chat.Size = new System.Drawing.Size(1011, 237);
            gr_chat.TabIndex = 216;
            gr_chat.Text = "gr_bp";
            // 
            // ultraDataSource5
            // 
            ultraDataSource5.Band.Columns.AddRange(new object[] {
            ultraDataColumn29,
            ultraDataColumn30});
            // 
            // txt_chat
            // 
            txt_chat.f_sht_tkhao = "";
            txt_chat.f_tkhao = "";
            txt_chat.ktc = "C";
            txt_chat.Location = new System.Drawing.Point(3, 700);
            txt_chat.Name = "txt_chat";
            txt_chat.Size = new System.Drawing.Size(1011, 21);
            txt_chat.TabIndex = 217;
            txt_chat.KeyDown += new KeyEventHandler(txt_chat_KeyDown);
            // 
            // bke_kh_temp
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(1354, 733);
            Controls.Add(txt_chat);
            Controls.Add(gr_chat);
            Controls.Add(gr_kh);
            Controls.Add(ultraButton1);
            Controls.Add(btn_bo);
            Controls.Add(btnchon);
            Controls.Add(ngay_c);
            Controls.Add(ultraLabel8);
            Controls.Add(ngay_ht);
            Controls.Add(ultraLabel6);
            Controls.Add(ma_nvgn);
            Controls.Add(gr_lke);
            Controls.Add(kvuc);
            Controls.Add(ma_kh);
            Controls.Add(so_hieu);
            Controls.Add(ultraLabel7);
            Controls.Add(btn_tim);
            Controls.Add(tuyen_duong);
            Controls.Add(ten_ctu);
            Controls.Add(ultraLabel5);
            Controls.Add(ultraLabel4);
            Controls.Add(ultraLabel3);
            Controls.Add(btn_excel);
            Controls.Add(gio_nhap);
            Controls.Add(ultraLabel2);
            Controls.Add(ngay_d);
            Controls.Add(gr_ctu_xn);
            Controls.Add(ultraButton3);
            Controls.Add(btn_moi);
            Controls.Add(lbl_ct);
            Controls.Add(ultraLabel1);
            Controls.Add(btn_xn);
            Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "bke_kh_temp";
            Text = "Khai thác bill khách hàng tự nhập";
            Load += new EventHandler(bke_kh_temp_Load);
            ((System.ComponentModel.ISupportInitialize)(gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gr_ctu_xn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gio_nhap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ten_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tuyen_duong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(so_hieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kvuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gr_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gr_chat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txt_chat)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
