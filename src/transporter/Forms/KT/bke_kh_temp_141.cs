/*
 * Lists customer-entered bills that are waiting to be processed, lets the user pick or scan bills
 * into a list, and saves that list as a named bảng kê with a date, time and delivery employee.
 * Filters on gr_lke's left side feed P_LKE, and for some units a second listing is fetched from an
 * HTTP service. The saved lists for ngay_ht's date are shown in gr_ctu_xn, and clicking one loads
 * its lines back through CHUYEN_HANG. The field b_so_id_ctu ties these steps together: "0" means
 * no saved list is loaded, and save, delete and Excel export all pass its current value. A side
 * panel lists customers in gr_kh and shows and sends chat messages for the customer picked there.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.Sql;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using QuameFen;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Excel2 = Microsoft.Office.Interop.Excel;

namespace transporter.Forms.KT
{
    public partial class bke_kh_temp_141 : Cthuvien.fnhap
    { 
        /// <summary>
        /// b_so_id_ctu holds the id of the bảng kê loaded in gr_lke, or "0"; CHUYEN_HANG sets it,
        /// and P_LKE, the web listing and P_MOI reset it. BILL_CT appends a looked-up bill only
        /// while b_chen_hang is "C". b_so_hieu_enter is "1" right after Enter in so_hieu. b_ma_kh
        /// is the chat customer from gr_kh, and "" blocks sending.
        /// </summary>
        public string b_so_id_ctu="0", b_so_id_sdbs = "0", b_so_hieu_enter = "0", b_chen_hang = "K", b_ma_kh = "";
        public bke_kh_temp_141()
        {
            InitializeComponent();
        }

        private void bke_kh_temp_Load(object sender, EventArgs e)
        {

            form.P_KTHUOC(this, 1366, 768);
            // Dates use dd/MM/yyyy to match the controls' input mask, and the time uses 24-hour
            // HH:mm. ngay_ht is set before ngay_d because assigning ngay_d.Text fires
            // ngay_ht_TextChanged, which reloads gr_ctu_xn from ngay_ht's value.
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            ngay_d.Text = DateTime.Now.ToString("dd/MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio_nhap.Text = DateTime.Now.ToString("HH:mm");

            // The customer drop-down is built from Copy() of the shared customer table, so the
            // P_BO_COT column removals and the P_DOI_VTRI call on "ma"/"ten_tat" act on the copy
            // only.
            DataTable dt = se.b_dt_ma_kh.Copy();
            bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau" });
            bang.P_DOI_VTRI(ref dt, "ma", "ten_tat");
            ma_kh.DataSource = dt;

            // The district list is built in code as ma/ten pairs, and its row order is the
            // drop-down order. Row 0 has an empty code, so picking "Chọn Quận" makes P_LKE and
            // btn_xn_Click send "" as the district.
            DataTable dt_kh= new DataTable();
            dt_kh.Columns.Add("ma", typeof(string));
            dt_kh.Columns.Add("ten", typeof(string));
            dt_kh.Rows.Add();
            dt_kh.Rows[0]["ma"] = "";
            dt_kh.Rows[0]["ten"] = "Chọn Quận";
                dt_kh.Rows.Add();
            dt_kh.Rows[1]["ma"] = "BAD";
            dt_kh.Rows[1]["ten"] = "Ba Đình";
                dt_kh.Rows.Add();
            dt_kh.Rows[2]["ma"] = "CGY";
            dt_kh.Rows[2]["ten"] = "Cầu Giấy";
                dt_kh.Rows.Add();
            dt_kh.Rows[3]["ma"] = "DDA";
            dt_kh.Rows[3]["ten"] = "Đống Đa";
                dt_kh.Rows.Add();
            dt_kh.Rows[4]["ma"] = "HAD";
            dt_kh.Rows[4]["ten"] = "Hà Đông";
                dt_kh.Rows.Add();
            dt_kh.Rows[5]["ma"] = "HBT";
            dt_kh.Rows[5]["ten"] = "Hai Bà Trưng";
                dt_kh.Rows.Add();
            dt_kh.Rows[6]["ma"] = "HKM";
                dt_kh.Rows[6]["ten"] = "Hoàn Kiếm"; 
                dt_kh.Rows.Add();
            dt_kh.Rows[7]["ma"] = "HMI";
                dt_kh.Rows[7]["ten"] = "Hoàng Mai"; 
                dt_kh.Rows.Add();
            dt_kh.Rows[8]["ma"] = "LBN";
                dt_kh.Rows[8]["ten"] = "Long Biên";
                dt_kh.Rows.Add();
            dt_kh.Rows[9]["ma"] = "THO";
                dt_kh.Rows[9]["ten"] = "Tây Hồ";
                dt_kh.Rows.Add();
            dt_kh.Rows[10]["ma"] = "TXN";
                dt_kh.Rows[10]["ten"] = "Thanh Xuân";
                dt_kh.Rows.Add();
            dt_kh.Rows[11]["ma"] = "STY";
                dt_kh.Rows[11]["ten"] = "Sơn Tây";
                dt_kh.Rows.Add();
            dt_kh.Rows[12]["ma"] = "BVI";
                dt_kh.Rows[12]["ten"] = "Ba Vì";
                dt_kh.Rows.Add();
            dt_kh.Rows[13]["ma"] = "DAH";
                dt_kh.Rows[13]["ten"] = "Đông Anh";
                dt_kh.Rows.Add();
            dt_kh.Rows[14]["ma"] = "GLM";
                dt_kh.Rows[14]["ten"] = "Gia Lâm";
                dt_kh.Rows.Add();
            dt_kh.Rows[15]["ma"] = "SSN";
                dt_kh.Rows[15]["ten"] = "Sóc Sơn";
                dt_kh.Rows.Add();
            dt_kh.Rows[16]["ma"] = "TTI";
                dt_kh.Rows[16]["ten"] = "Thanh Trì";
                dt_kh.Rows.Add();
            dt_kh.Rows[17]["ma"] = "STY";
                dt_kh.Rows[17]["ten"] = "Sơn Tây";
                dt_kh.Rows.Add();
            dt_kh.Rows[18]["ma"] = "TLM";
                dt_kh.Rows[18]["ten"] = "Từ Liêm";


            // With ValueMember "ma", kvuc.Value is the short district code that P_LKE and
            // btn_xn_Click read, not the displayed name.
            kvuc.DataSource = dt_kh;
            kvuc.DisplayMember = "ten";
            kvuc.ValueMember = "ma";

            // The employee combo comes from a second copy of the same table, passed through
            // P_BO_HANG on loai = "1" and its own column list. btn_xn_Click reads its
            // SelectedValue ("ma"), while bd3_kh prints its display text.
            DataTable dt1 = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dt1, "loai", "1");
            bang.P_BO_COT(ref dt1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
            bang.P_DOI_VTRI(ref dt1, "ma", "ten");
            ma_nvgn.DataSource = dt1;
            ma_nvgn.DisplayMember = "ten";
            ma_nvgn.ValueMember = "ma";

            // The chat customer list is loaded once, here, and nothing else in this form reloads
            // it.
            P_LKE_KH();
        }
        /// <summary>
        /// Fills gr_lke with pending bills for the ngay_d to ngay_c range, the customer text and
        /// the district code. Because the lines are no longer tied to a saved list, it resets
        /// b_so_id_ctu to "0" first.
        /// </summary>
        private void P_LKE()
        {
            b_so_id_ctu = "0";
            int dngay = chuyen.CNG_SO(ngay_d.Text);
            int cngay = chuyen.CNG_SO(ngay_c.Text);
            string b_ma_kh =  ma_kh.Text;
            string b_kvuc = "";
            try
            {
                // When kvuc.Value is null, ToString throws; the empty catch then leaves b_kvuc as
                // "" and the listing still runs.
                b_kvuc = kvuc.Value.ToString();
            }
            catch{            }
            string b_tuyen = tuyen_duong.Text;
            // The parameter order must match the procedure: from-date and to-date as integers from
            // CNG_SO, then customer text, then district code.
            DataTable dtGrid = dbsql.Fdt_LKE(new object[] { dngay, cngay, b_ma_kh, b_kvuc }, "CPN_BP_KH_NH_TEMP_TON_141");
            bang.bang_ultra(ref ultraDataSource1, dtGrid, 0);
            gr_lke.DataSource = ultraDataSource1;         
        }
        /// <summary>
        /// Fetches pending orders from an HTTP service and shows them in gr_lke in the same column
        /// layout that P_LKE uses. It parses the replies by splitting on literal text markers, not
        /// with a JSON parser.
        /// </summary>
        private void P_LKE_CYDEVO()
        {
            b_so_id_ctu = "0";
            se.se_nsd b_nsd = se.Fse_KTRA();    //kiem tra lay ve doi tuong login hien hanh

            int dngay = chuyen.CNG_SO(ngay_d.Text);
            int cngay = chuyen.CNG_SO(ngay_c.Text);
            string b_ma_kh = ma_kh.Text;
            string b_kvuc = "";
            try
            {
                b_kvuc = kvuc.Value.ToString();
            }
            catch
            {
            }

            // The first request returns a session id, and the second request needs that id. The
            // address comes from the application's config settings.
            WebRequest request = WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["doitac_viplus"] + "?json=neon/getsessionid&username=<username>&password=<password>");
            using (WebResponse response = request.GetResponse())
            {
                using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                {
                    try
                    {
                        string strResult = stream.ReadToEnd();
                        // The session id is the text after the first sessionid marker, with the
                        // closing quote and brace removed. If the marker is missing, index [1]
                        // throws, and the outer catch shows the message.
                        String[] sessionid1 = Regex.Split(strResult, "sessionid\":\"");
                        string sId = sessionid1[1].Replace("\"}","");

                        // Only one page is requested: at most 2000 records, starting at offset 0.
                        WebRequest request1 = WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["doitac_viplus"] + "?json=neon/spttranfer&sessionid=" + sId + "&limit=2000&offset=0");
                        using (WebResponse response1 = request1.GetResponse())
                        {
                            using (StreamReader stream1 = new StreamReader(response1.GetResponseStream()))
                            {
                                try
                                {
                                    string strResult1 = stream1.ReadToEnd();
                                    // toUnicode runs before any splitting, so the markers below
                                    // are matched against the converted text.
                                    strResult1 = Cthuvien.chuyen.toUnicode(strResult1);

                                    // Each piece after the first one in this split is one record.
                                    // When the split gives a single piece, no rows are built and
                                    // gr_lke keeps what P_LKE loaded.
                                    String[] thongtin = Regex.Split(strResult1, "{\"phone\":\"");
                                    if (thongtin.Length > 1)
                                    {
                                        // The columns mirror gr_lke's band, except xac_nhan and
                                        // so_kien, which are not added here.
                                        DataTable no = new DataTable();
                                        no.Columns.Add("stt");
                                        no.Columns.Add("ma_dvi");
                                        no.Columns.Add("so_id");
                                        no.Columns.Add("ngay_ht");
                                        no.Columns.Add("gio");
                                        no.Columns.Add("so_hieu");
                                        no.Columns.Add("loai_bp");
                                        no.Columns.Add("ten_kh");
                                        no.Columns.Add("kvuc");
                                        no.Columns.Add("kluong");
                                        no.Columns.Add("tien_cod");
                                        no.Columns.Add("ghi_chu");
                                        no.Columns.Add("ma_tke");
                                        no.Columns.Add("dchi_gui");
                                        no.Columns.Add("dthoai_gui");
                                        no.AcceptChanges();
                                        // so_id is computed here as 1000 plus the record's
                                        // position. For example, the third record gets 1003 and
                                        // its stt is 3.
                                        int ngay_ids = 1000;
                                        for (int n = 1; n < thongtin.Length; n++)
                                        {
                                            no.Rows.Add();
                                            no.Rows[n - 1]["stt"] = n;
                                            no.Rows[n - 1]["ma_dvi"] = b_nsd.ma_dvi;
                                            no.Rows[n - 1]["so_id"] = ngay_ids + n;
                                            
                                            

                                            // The date and time are cut by position from the text
                                            // after the thoigianyc marker: characters 0–9 for the
                                            // date and 11–15 for the time. A shorter value makes
                                            // Substring throw, and the inner catch then ends the
                                            // whole listing before any row is bound.
                                            String[] orderid = Regex.Split(thongtin[n], "thoigianyc\":\"");
                                            no.Rows[n - 1]["ngay_ht"] = orderid[1].Substring(0, 10);
                                            no.Rows[n - 1]["gio"] =   orderid[1].Substring(11, 5);

                                            


                                            // The orderid is the text up to the next comma, parsed
                                            // as an int and offset into a bill number. For
                                            // example, orderid 42 becomes "VNP100042". A value
                                            // that isn't a number throws FormatException, which
                                            // the inner catch reports.
                                            String[] orderid1 = Regex.Split(thongtin[n], "orderid\":");
                                            String[] orderid2 = Regex.Split(orderid1[1], ",");
                                            int so1 = int.Parse(orderid2[0].ToString());
                                            no.Rows[n - 1]["so_hieu"] = "VNP" + (100000 + so1).ToString();
                                            // Every record gets the same fixed values for type,
                                            // customer name, district, weight, COD, status code,
                                            // pickup address and phone.
                                            no.Rows[n - 1]["loai_bp"] = "1";
                                            no.Rows[n - 1]["ten_kh"] ="Trung tâm Cydevo";
                                            no.Rows[n - 1]["kvuc"] = "CGY";
                                            no.Rows[n - 1]["kluong"] = "0";
                                            no.Rows[n - 1]["tien_cod"] = "0";
                                            // ghi_chu is taken from the third comma-separated
                                            // piece after the orderid marker: the text after the
                                            // key/value separator, with all double quotes removed.
                                            String[] fullnotes1 = Regex.Split(orderid2[2], "\":\"");
                                            no.Rows[n - 1]["ghi_chu"] = fullnotes1[1].Replace("\"","");
                                            no.Rows[n - 1]["ma_tke"] = "5";
                                            no.Rows[n - 1]["dchi_gui"] = "Đường Số 1";
                                            no.Rows[n - 1]["dthoai_gui"] = "091...";
                                        }
                                    
                                        // This uses mode 1 of bang_ultra, the same mode BILL_CT
                                        // uses when it adds a single looked-up bill.
                                        bang.bang_ultra(ref ultraDataSource1, no, 1);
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
        /// Loads the customer list for the chat panel from CPN_MA_KH_CHAT_LKE with no parameters.
        /// gr_kh_ClickCell later reads its ma_kh column.
        /// </summary>
        private void P_LKE_KH()
        {
            DataTable dtGrid = dbsql.Fdt_LKE("CPN_MA_KH_CHAT_LKE");
            bang.bang_ultra(ref ultraDataSource4, dtGrid,0);
            gr_kh.DataSource = ultraDataSource4;
        }
        /// <summary>
        /// Reloads the saved lists for ngay_ht's date. The date goes through CNG_CSO here, while
        /// the other calls use CNG_SO. The DataTable is bound to gr_ctu_xn directly, and
        /// CHUYEN_HANG later reads it back by so_id_ctu and the four header columns.
        /// </summary>
        private void P_LKE_XN()
        {
            string dngay = chuyen.CNG_CSO(ngay_ht.Text);
            DataTable dtGrid = dbsql.Fdt_LKE(new object[] { dngay }, "CPN_KH_TEM_XN_LKE");
            gr_ctu_xn.DataSource = dtGrid;
        }
        /// <summary>
        /// Loads a saved bảng kê: its lines go into gr_lke, and its header fields are copied from
        /// gr_ctu_xn into the input controls.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            object[] lke = new object[] { b_so_id_ctu};
            DataTable dt = dbsql.Fdt_LKE(lke, "CPN_KT_KH_TEMP_XN_CT_141");

            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;

            // The header row is found in gr_ctu_xn's own data, not re-queried, so it reflects the
            // last P_LKE_XN load.
            DataTable dtGrid = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int i = bang.Fi_TIM_ROW(dtGrid, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr = dtGrid.Rows[i];
                // The listed names match the four header controls on this form, so the loaded
                // list's name, date, time and employee show up for editing before the next save.
                form.P_ROW_TEXT(this, dr, "ten_ctu,ngay_ht,gio_nhap,ma_nvgn");
                // b_chen_hang becomes "C" only when the header row was found. If the row index is
                // invalid, the indexer throws, and the empty catch leaves both the controls and
                // the flag unchanged.
                b_chen_hang = "C";
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows the chat history for b_ma_kh by replacing gr_chat's rows with what CPN_CHAT_XEM
        /// returns.
        /// </summary>
        private void CHUYEN_HANG_CHAT()
        {
            object[] pp = new object[] { b_ma_kh };
            DataTable dt = dbsql.Fdt_LKE(pp, "CPN_CHAT_XEM");
            
            bang.bang_ultra(ref ultraDataSource5, dt);
            gr_chat.DataSource = ultraDataSource5;
        }
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }
        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Saves every row currently in gr_lke, marked or not, as one bảng kê. The xac_nhan value
        /// is sent as an ordinary column inside the XML.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();    //kiem tra lay ve doi tuong login hien hanh
            DataTable dtGrid = grid2.Fdt_GRID_BANG(gr_lke);
            // Column names are lower-cased and the table is named "bp" before serialising, so the
            // XML element names are fixed no matter how the grid's columns are cased.
            bang.P_TENCOL_LOW(ref dtGrid);
            dtGrid.TableName = "bp";
            string s_xml = bang.bang_xml(dtGrid);
            int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
            // Validation runs after the XML is built, but a failed check simply returns with
            // nothing sent. The checks run in order: list name, date, then employee.
            if (ten_ctu.Text.Trim() == "")
            {
                MessageBox.Show("loi: nhập tên chứng từ : loi");
                ten_ctu.Focus();
                return;
            }
            else if (b_ngay_ht == 30000101)
            {
                // A converted date equal to 30000101 is rejected here with a date error.
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            string ma_nvg = "";
            try
            {
                // When no employee is selected, SelectedValue is null and ToString throws; the
                // catch turns that into the employee prompt.
                ma_nvg = ma_nvgn.SelectedValue.ToString();
            }
            catch
            {
                MessageBox.Show("loi:Chọn nhân viên giao nhận:loi");
                return;
            }
            string b_kvuc = "";
            try
            {
                b_kvuc = kvuc.Value.ToString();
            }
            catch
            {
            }
            // The parameter order must match CPN_KT_XN_BP_KH: XML, date as int, time text, current
            // b_so_id_ctu, list name, employee code, district code.
            object[] pass = new object[] { s_xml, b_ngay_ht, gio_nhap.Text, b_so_id_ctu, ten_ctu.Text,ma_nvg,b_kvuc };
            try
            {
                // On success, the saved-list grid is reloaded before the lines are cleared. If the
                // call throws, gr_lke keeps its rows, so the user can correct the input and save
                // again.
                dbsql.P_GOIHAM(pass, "CPN_KT_XN_BP_KH");
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu thành công");
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                P_LKE();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

        /// <summary>
        /// Loads the clicked saved list. The id is trimmed because it is compared as text when
        /// CHUYEN_HANG looks up the header row.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Deletes the currently loaded bảng kê after a yes/no prompt, using whatever
            // b_so_id_ctu holds at that moment.
            DialogResult dlg = MessageBox.Show("Lưu ý: Xóa khai thác?", "Xóa Chứng từ", MessageBoxButtons.YesNo);
            if (dlg == System.Windows.Forms.DialogResult.Yes)
            {
                
                object[] pass = new object[] { b_so_id_ctu };
                try
                {
                    // After the delete, the lines are cleared, gr_ctu_xn is reloaded, and P_MOI
                    // sets b_so_id_ctu back to "0" so later saves don't reuse the deleted id.
                    dbsql.P_GOIHAM(pass, "CPN_XN_KTHAC_KH_XOA");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();                    
                    P_LKE_XN();
                    P_MOI();
                }
                catch (SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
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
        /// Starts an empty list: it resets the id to "0", clears the customer filter and empties
        /// gr_lke. The header fields ten_ctu, ngay_ht, gio_nhap and ma_nvgn keep their values.
        /// </summary>
        private void P_MOI()
        {
                b_so_id_ctu = "0";
                ma_kh.Text = "";
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
        }
        /// <summary>
        /// Clicking a xac_nhan cell toggles it between "" and "X". That mark is what btn_bo_Click_1
        /// passes to P_BO_HANG.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            if(gr_lke.ActiveCell!=null)
            {
                 int i = grid2.Fi_TIM_ROW(gr_lke);
                 string b_cot = gr_lke.ActiveCell.Column.Key;
                 // Clicks on other columns do nothing. A xac_nhan value that is neither "" nor "X"
                 // is left unchanged.
                 if (b_cot == "xac_nhan")
                 {
                     if (gr_lke.Rows[i].Cells["xac_nhan"].Value.ToString() == "")
                     {
                         gr_lke.Rows[i].Cells["xac_nhan"].Value = "X";
                     }
                     else if (gr_lke.Rows[i].Cells["xac_nhan"].Value.ToString() == "X")
                     {
                         gr_lke.Rows[i].Cells["xac_nhan"].Value = "";
                     }
                 }            
            }
        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        /// <summary>
        /// Enter in the bill box looks up or adds that bill. b_chen_hang is forced to "C" first, so
        /// on this path BILL_CT always appends a found bill.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {             
                b_chen_hang = "C";
                BILL_CT();
                // The box is cleared even when BILL_CT reported that the bill doesn't exist,
                // because BILL_CT returns control to this handler.
                so_hieu.Text = "";
                b_so_hieu_enter = "1";
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }
        /// <summary>
        /// Adds the bill typed in so_hieu to gr_lke. If the bill is already in the grid, it only
        /// moves focus to that row, so a bill is never listed twice.
        /// </summary>
        private void BILL_CT()
        {
            string so_ht = so_hieu.Text;
            // The grid search upper-cases the text, while the procedure below gets the text as
            // typed. The so_hieu control itself is set to upper-case input.
            int i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_ht.ToUpper());
            if (i >= 0)
            {
                gr_lke.Rows[i].Cells["so_hieu"].Activate();
                return;
            }            
            object[] pass = new object[] { so_ht };
            DataTable dt_bill = dbsql.Fdt_LKE(pass, "CPN_SO_HIEU_KH_141");
 
            if (dt_bill.Rows.Count > 0)
            {
                string s_so_ht = so_hieu.Text;
                DataTable dtGrid =grid2.Fdt_GRID_BANG(gr_lke);
                int i1 = 0;
                if (b_chen_hang == "C")
                {
                    if (dt_bill.Rows.Count > 0)
                    {
                        // The new row's stt continues the grid's numbering. For example, with 3
                        // rows shown, i1 is 3, stt becomes 4, and Rows[3] is activated after the
                        // bind.
                        i1 = gr_lke.Rows.Count;
                        dt_bill.Rows[0]["stt"] = i1 + 1; // stt grid
                        bang.bang_ultra(ref ultraDataSource1, dt_bill, 1);
                        gr_lke.DataSource = ultraDataSource1;
                    }
                }
                // If b_chen_hang isn't "C", i1 stays 0 and the first row is activated instead of
                // the new one.
                gr_lke.Rows[i1].Cells["so_hieu"].Activate();
            }
            else
            {
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
                return;
            }         
        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {

        }


        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();    //kiem tra lay ve doi tuong login hien hanh
            
            // Exports the currently loaded bảng kê in Excel mode; the other two arguments are
            // fixed.
            bd3_kh("E", 1, b_so_id_ctu);

        }

        /// <summary>
        /// Builds a two-table DataSet, "BK" for the lines and "CH" for one header row, then fills
        /// the report template. In "E" mode the template is filled as Excel; otherwise it opens as
        /// a BC_KT report.
        /// </summary>
        private void bd3_kh(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();    //kiem tra lay ve doi tuong login hien hanh
            DataSet ds1 = new DataSet();

            DataSet ds_bke = new DataSet ();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            string ma_dvi = ma_kh.Text;

            object[] pass_bk = new object[] { b_so_bke };
            try
            {
                // If the query fails or returns no rows for b_so_bke, a message is shown and
                // nothing is exported.
                ds_bke = dbsql.Fds_LKE(pass_bk, "CPN_KH_BK_CT");
                dt = ds_bke.Tables[0];
                if (dt.Rows.Count == 0)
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

            dt1 = dt.Copy();
            dt1.TableName = "BK";
            ds1.Tables.Add(dt1);


            // The header row carries the date text, the line count and the employee's display
            // text. For example, 25 lines give tong_sl 25.
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("tong_sl", typeof(string));
            ch.Columns.Add("buu_ta", typeof(string));
            ch.Rows.Add();
            ch.Rows[0]["ngay_ht"] = ngay_ht.Text;
            ch.Rows[0]["tong_sl"] = dt.Rows.Count;
            ch.Rows[0]["buu_ta"] = ma_nvgn.Text;

            ds1.Tables.Add(ch);

            // "bd3_kh" is kept as the template name whenever the PBP_KIEU_BC lookup throws or has
            // no first row.
            string bc_pl = "bd3_kh";
            try
            {
                DataTable dtPhieu = dbsql.Fdt_LKE("BD3_KH", "PBP_KIEU_BC");
                bc_pl = dtPhieu.Rows[0]["ten_bc"].ToString();
            }
            catch { }


            string LinkOut = "";
            // The try/catch is the single statement of this if, which is how the else pairs with
            // it. Adding another statement here without braces would detach the else.
            if (b_kieu_in == "E")
                try
                {
                    float v_cao = 0;
                    float h_cao = 0;
                    try
                    {
                        // These values come from the session's ten_db and ten_dbo. If one parse
                        // fails, that value and any value not yet parsed stay 0, while a value
                        // already parsed is kept.
                        v_cao = float.Parse(b_nsd.ten_db);
                        h_cao = float.Parse(b_nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds1, bc_pl + ".xml", "output/", ref LinkOut, b_nsd.ten_sv, v_cao, h_cao, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            else
            {
                // This branch is only reached when b_kieu_in isn't "E"; it opens the .rpt template
                // with the same DataSet.
                BC_KT fBC = new BC_KT(ds1, bc_pl + ".rpt", "");
                fBC.Show();

            }

        }

        private void btn_tim_Click(object sender, EventArgs e)
        {
            // P_LKE always runs first. For the four listed unit codes, the web listing then also
            // fills gr_lke.
            P_LKE();
            se.se_nsd b_nsd = se.Fse_KTRA();
            
            if (b_nsd.ma_dvi == "680" |
                b_nsd.ma_dvi == "681" |
                b_nsd.ma_dvi == "682" |
                b_nsd.ma_dvi == "684")
            {
                P_LKE_CYDEVO();
            }
        }

        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try
            {
                // Replaces the typed text with the selected row's "ma". With no selected row, the
                // exception is swallowed and P_LKE later sends the text exactly as typed.
                ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch { }
        }
        

        /// <summary>
        /// Passes gr_lke's rows through P_DON on xac_nhan and rebinds the grid with the result.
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
        /// Passes gr_lke's rows through P_BO_HANG on xac_nhan = "X", the mark set by clicking, and
        /// rebinds the result.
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
        /// Deletes the active bill in gr_lke from the database and then from the grid, after a
        /// yes/no prompt.
        /// </summary>
        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            string so_id = "";
            string so_hieu = "";
            int row = -1;
            try
            {
                 so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                 so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                row = grid2.Fi_TIM_ROW(gr_lke);
            }
            catch { }
            // With no active row, reading the cells throws and so_id stays "", which stops the
            // delete here.
            if (so_id == "")
            {
                MessageBox.Show("loi:chưa chọn bill cần xóa:loi");
                return;
            }
            DialogResult dlg = MessageBox.Show("Lưu ý: Xóa Bill " + so_hieu + " khỏi hệ thống?", "Xóa Bill khách hàng đã nhập", MessageBoxButtons.YesNo);
            if (dlg == System.Windows.Forms.DialogResult.Yes)
            {
                object[] pass = new object[] { so_id};
                try
                {
                    // The grid row is removed only after CPN_BP_KH_XOA succeeds, using the index
                    // captured before the prompt.
                    dbsql.P_GOIHAM(pass, "CPN_BP_KH_XOA");
                    DataTable dtGrid = grid2.Fdt_GRID_BANG(gr_lke);
                    dtGrid.Rows[row].Delete();
                    bang.bang_ultra(ref ultraDataSource1, dtGrid);
                    gr_lke.DataSource = ultraDataSource1;
                    gr_lke.Focus();
                }
                catch (SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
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
        /// Picking a customer sets b_ma_kh, which both the chat view and txt_chat_KeyDown depend
        /// on, then loads that customer's messages.
        /// </summary>
        private void gr_kh_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_ma_kh = gr_kh.ActiveRow.Cells["ma_kh"].Value.ToString();
            this.CHUYEN_HANG_CHAT();
        }

        /// <summary>
        /// Enter sends the trimmed text for b_ma_kh. An empty message is ignored silently, while a
        /// missing customer shows a prompt.
        /// </summary>
        private void txt_chat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (b_ma_kh == "")
                {
                    MessageBox.Show("loi:chưa chọn khách hàng:loi");
                    return;
                }
                string b_noi_dung = txt_chat.Text.Trim();
                if (b_noi_dung == "")
                    return;
                object[] pass= new object[] { b_ma_kh, b_noi_dung };
                try
                {
                    // The table returned by cpn_chat_cskh_nhap replaces gr_chat's contents, so the
                    // view reflects what that call returns after sending.
                    DataTable dt = dbsql.Fdt_LKE(pass, "cpn_chat_cskh_nhap");
                    bang.bang_ultra(ref ultraDataSource5, dt);
                    gr_chat.DataSource = ultraDataSource5;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        
    }
}
