/*
 * Builds delivery slips for the report viewer. Each method reads its filters from the form and
 * calls a stored procedure through dbsql.Fds_LKE. It stops with a message when the first result
 * table is empty or the call throws. The rows are placed in a DataSet as table "BK", next to a
 * one-row header table "CH". A template name is read through PBP_KIEU_BC, falling back to a
 * built-in default, and the DataSet goes either to c_excelmau.InputExcel with the ".xml" template
 * when the mode is "E", or to a BC_KT window with the ".rpt" template otherwise. bd3_tinh and
 * bd3_doitac can also fold the rows into two side-by-side columns.
 */
using System;
using System.Windows.Forms;
using System.Data;

using System.Data.OleDb ;

using CrystalDecisions.CrystalReports.Engine ;
using CrystalDecisions.Shared ;

using office = Microsoft.Office.Interop.Excel ;
using Excel = Microsoft.Office.Interop.Excel ;



using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinMaskedEdit;
using transporter.Classes;
using Cthuvien;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : Cthuvien.fnhap
    {
        /// <summary>
        /// tra cuu bk den tinh
        /// </summary>
        private void bd3_tinh(string b_kieu, int b_so_cot)
        {
            // bd3_tinh lists the slip to one destination province over a date range. b_kieu "E"
            // exports to Excel, and b_so_cot 2 prints the rows in two columns.
            DataSet myds = new DataSet();
            DataSet myds1 = new DataSet();
            DataTable myData = new DataTable();
            DataTable myData1 = new DataTable();
            //lay ma tinh den
            int b_so_tui = 0;
            // An empty or non-numeric tui_so leaves the bag number at 0 instead of stopping the
            // report.
            try
            {

                b_so_tui = Int32.Parse(tui_so.Text);
            }
            catch { }

            // TRAN_KT.ma_tinh_bchinh turns tinh_den's text into a province code. That code is the
            // procedure's first argument and also the key for the province name in the header.
            string b_tinh_den = TRAN_KT.ma_tinh_bchinh(tinh_den.Text);

            //gio
            string b_gio = "";
            // A hidden hour picker sends "-1" instead of an hour value.
            if (gio.Visible)
                b_gio = gio.Value.ToString();
            else b_gio = "-1";
            //khong cho tinh an ra BK di Tinh
            se.se_nsd oso = se.Fse_KTRA();
            // At unit 370, a user whose nsd is "HCM" may only list province 700000; any other code
            // shows a message and returns before the query.
            if (oso.ma_dvi == "370")
            {
                if ((oso.nsd == "HCM") & (b_tinh_den != "700000")) { MessageBox.Show("Loi:khong vuot quyen:loi"); return; }
            }
            int sngay_d = chuyen.CNG_SO(ngay_d.Text);
            int sngay_c = sngay_d;
            // When ngay_c is hidden, the range collapses to the start day, because sngay_c keeps
            // the value of sngay_d.
            if (ngay_c.Visible)
            {
                sngay_c = chuyen.CNG_SO(ngay_c.Text);
            }
            // Argument order is province, start, end, bag number, hour, then the dich_vu and
            // loai_bp values as strings; a null Value on either picker would throw before the
            // query.
            object[] tt = {
                               b_tinh_den,
                               sngay_d,sngay_c,
                               b_so_tui,b_gio,
                           		dich_vu.Value.ToString(),
                           		loai_bp.Value.ToString()
                           	};
            try
            {
                myds1 = dbsql.Fds_LKE(tt, "CPN_BK_TINH");
                myData = myds1.Tables[0];
                if (myData.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Lỗi: " + exp.Message);
                return;
            }

            DataTable myData_2 = new DataTable();
            // Two-column mode puts the first half of the rows on the left and the second half on
            // the right. With 7 rows, floor(3.5) = 3, so printed rows hold source rows 0–2
            // (numbered 1–3) on the left and 3–5 (numbered 4–6) on the right. Because the ceiling
            // is 4, one more row carries source row 6, numbered 7, on the right with the left half
            // blank. With 6 rows there are just three printed rows.
            if (b_so_cot == 2)
            {
                myData_2.Columns.Add("stt", typeof(string));
                myData_2.Columns.Add("so_hieu", typeof(string));
                myData_2.Columns.Add("ma_kh", typeof(string));
                myData_2.Columns.Add("kluong", typeof(string));
                myData_2.Columns.Add("ghi_chu", typeof(string));

                myData_2.Columns.Add("stt_1", typeof(string));
                myData_2.Columns.Add("so_hieu_1", typeof(string));
                myData_2.Columns.Add("ma_kh_1", typeof(string));
                myData_2.Columns.Add("kluong_1", typeof(string));
                myData_2.Columns.Add("ghi_chu_1", typeof(string));

                double so_trang = (double)myData.Rows.Count / 2;

                int so_trang_nguyen = (int)Math.Floor(so_trang);

                for (int i = 0; i < so_trang_nguyen; i++)
                {
                    DataRow dr = myData_2.NewRow();
                       dr[0]=(i+1);
                    // Source columns 0 to 3 fill so_hieu, ma_kh, kluong and ghi_chu on each side,
                    // so the procedure's column order must match.
                    dr[1]=myData.Rows[i][0].ToString ();
                    dr[2]=myData.Rows [i][1].ToString();
                    dr[3]=myData.Rows [i][2].ToString();
                    dr[4]=myData.Rows [i][3].ToString();
                    dr[5]=(i+so_trang_nguyen+1);
                    dr[6]=myData.Rows[i+so_trang_nguyen][0].ToString ();
                    dr[7]=myData.Rows [i+so_trang_nguyen][1].ToString();
                    dr[8]=myData.Rows [i+so_trang_nguyen][2].ToString();
                    dr[9]=myData.Rows [i+so_trang_nguyen][3].ToString();
                    myData_2.Rows.Add(dr);
                    myData_2.AcceptChanges();
                }

                if (so_trang_nguyen < Math.Ceiling(so_trang))
                {
                    DataRow dr = myData_2.NewRow();
                    dr[5] = myData.Rows.Count;
                    dr[6] = myData.Rows[myData.Rows.Count -1][0].ToString();
                    dr[7] = myData.Rows[myData.Rows.Count -1][1].ToString();
                    dr[8] = myData.Rows[myData.Rows.Count -1][2].ToString();
                    dr[9] = myData.Rows[myData.Rows.Count -1][3].ToString();
                    myData_2.Rows.Add(dr);
                    myData_2.AcceptChanges();
                }

                // Whichever layout was built is copied into myds under the name "BK".
                myData1 = myData_2.Copy();
            }
            else
            {
                myData1 = myData.Copy();
            }
            myData1.TableName = "BK";
            myds.Tables.Add(myData1);

            // The province name is looked up with the same code that was sent to CPN_BK_TINH.
            DataTable myData_ten = dbsql.Fdt_LKE(b_tinh_den, "CPN_MA_TINH_TEN");

            DataTable myData_1 = new DataTable();
            myData_1.TableName = "CH";
            myData_1.Columns.Add("tinh", typeof(string));
            myData_1.Columns.Add("tong", typeof(string));
            myData_1.Columns.Add("ngay_ht", typeof(string));
            myData_1.Columns.Add("ten_dvi", typeof(string));
            myData_1.Columns.Add("ten_bc", typeof(string));
            myData_1.Columns.Add("tong_kl", typeof(string));
            myData_1.Rows.Add();

            //ten tinh
            try
            {
                // A lookup with no rows leaves the header's tinh empty instead of failing the
                // report.
                myData_1.Rows[0][0] = myData_ten.Rows[0][0].ToString();
            }
            catch
            {
                myData_1.Rows[0][0] = "";
            }
            // tong is the row count of the query result, not of the folded table, and tong_kl sums
            // kluong over all source rows; in two-column mode, 7 source rows still report tong 7
            // even though only 4 rows print.
            myData_1.Rows[0][1] = myData.Rows.Count;
            myData_1.Rows[0][2] = ngay_d.Text;
            myData_1.Rows[0][3] = oso.ten_dvi;
            myData_1.Rows[0][4] = "BẢN KÊ ĐI TỈNH";
            myData_1.Rows[0][5] = Cthuvien.bang.Fn_TIM_TONG(myData, "kluong");
            myds.Tables.Add(myData_1);


            // "bd3" stays the template name if PBP_KIEU_BC has no row for "BD3_TINH" or the call
            // throws.
            string b_mau = "bd3";
            try
            {
            DataTable myData_s = Cthuvien.dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
            b_mau = myData_s.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string file_xuat = "";
            if (b_kieu == "E")
            {
                try
                {

                    // The two floats are parsed one after the other from oso.ten_db and
                    // oso.ten_dbo. If only the second parse fails, the first keeps its parsed
                    // value and the second stays 0.
                    float clh = 0f;
                    float crh = 0f;
                    try
                    {
                        clh = Single.Parse(oso.ten_db);
                        crh = Single.Parse(oso.ten_dbo);

                    }
                    catch { }
                    // The export writes under "output/" using oso.ten_sv; any exception from it is
                    // shown as a message instead of escaping.
                    c_excelmau.InputExcel(myds, b_mau + ".xml",
                            "output/", ref file_xuat, oso.ten_sv,
                            clh, crh, 0f, 0f);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
            else
            {
                // Any b_kieu other than "E" opens a BC_KT window with the ".rpt" template.
                BC_KT bc = new BC_KT(myds, b_mau + ".rpt", "");
                bc.Show();
            }
        }
        //Trung tam
        private void bd3_tinh_th(string b_kieu, int b_so_cot)
        {
            // bd3_tinh_th sends only the date range to CPN_BK_TINH_TH and copies the result
            // unchanged into "BK".
            DataSet myds = new DataSet();
            DataSet myds1 = new DataSet();
            DataTable myData = new DataTable();
            DataTable myData1 = new DataTable();

            //lay ma tinh den

            string b_tinh_den = TRAN_KT.ma_tinh_bchinh(tinh_den.Text);

            //gio
            string b_gio = "";
            if (gio.Visible)
                b_gio = gio.Value.ToString();
            else b_gio = "-1";
            se.se_nsd oso = se.Fse_KTRA();
            int sngay_d = chuyen.CNG_SO(ngay_d.Text);
            int sngay_c = sngay_d;
            if (ngay_c.Visible)
            {
                sngay_c = chuyen.CNG_SO(ngay_c.Text);
            }
            object[] tt = {
                               sngay_d,sngay_c,
                           };
            try
            {
                myds1 = dbsql.Fds_LKE(tt, "CPN_BK_TINH_TH");
                myData = myds1.Tables[0];
                if (myData.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Lỗi: " + exp.Message);
                return;
            }

            DataTable myData_2 = new DataTable();
            myData1 = myData.Copy();
            myData1.TableName = "BK";
            myds.Tables.Add(myData1);

            // The header's only field is the province name, still taken from tinh_den even though
            // the query is not filtered by it.
            DataTable myData_ten = dbsql.Fdt_LKE(b_tinh_den, "CPN_MA_TINH_TEN");

            DataTable myData_1 = new DataTable();
            myData_1.TableName = "CH";
            myData_1.Columns.Add("tinh", typeof(string));

            myData_1.Rows.Add();

            //ten tinh
            try
            {
                myData_1.Rows[0][0] = myData_ten.Rows[0][0].ToString();
            }
            catch
            {
                myData_1.Rows[0][0] = "";
            }

            myds.Tables.Add(myData_1);

            // The fallback template here is "BD3_TINH_TH", looked up under the same key.
            string b_mau = "BD3_TINH_TH";
            try
            {
                DataTable myData_s = Cthuvien.dbsql.Fdt_LKE("BD3_TINH_TH", "PBP_KIEU_BC");
                b_mau = myData_s.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string file_xuat = "";
            if (b_kieu == "E")
            {
                try
                {

                    float clh = 0f;
                    float crh = 0f;
                    try
                    {
                        clh = Single.Parse(oso.ten_db);
                        crh = Single.Parse(oso.ten_dbo);

                    }
                    catch { }
                    c_excelmau.InputExcel(myds, b_mau + ".xml",
                            "output/", ref file_xuat, oso.ten_sv,
                            clh, crh, 0f, 0f);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
            else
            {
                BC_KT bc = new BC_KT(myds, b_mau + ".rpt", "");
                bc.Show();
            }
        }
        //tra cuu bang ke den tinh HK
        private void bd3_tinh_hk(string b_kieu_in)
        {
            // bd3_tinh_hk builds the single-day air slip for one province, reading the province
            // from tinh rather than tinh_den.
            DataSet myds = new DataSet();
            DataSet myds1 = new DataSet();
            DataTable myData = new DataTable();
            DataTable myData1 = new DataTable();
            //lay ma tinh den
            int b_so_tui = 0;
            try
            {

                b_so_tui = Int32.Parse(tui_so.Text);
            }
            catch { }

            string b_tinh_den = TRAN_KT.ma_tinh_bchinh(tinh.Text);
            // The codes "HCM" and "DNG" from ma_tinh_bchinh are replaced with 700000 and 550000
            // before the unit 370 check, so choosing "HCM" passes that check.
            if (b_tinh_den == "HCM") b_tinh_den = "700000";
            if (b_tinh_den == "DNG") b_tinh_den = "550000";
            //gio
            string b_gio = "0";
            if (gio.Visible)
                b_gio = gio.Value.ToString();
            else b_gio = "-1";
            //khong cho tinh an ra BK di Tinh
            se.se_nsd oso = se.Fse_KTRA();
            if (oso.ma_dvi == "370")
            {
                if ((oso.nsd == "HCM") & (b_tinh_den != "700000")) { MessageBox.Show("loi:khong vuot quyen:loi"); return; }
            }
            // Only the start date is sent; ngay_c is not read by this method.
            object[] tt = {
                               b_tinh_den,
                               chuyen.CNG_SO(ngay_d.Text),
                               b_so_tui,b_gio,
                           		dich_vu.Value.ToString(),
                           		loai_bp.Value.ToString()
                           	};
            try
            {
                myds1 = dbsql.Fds_LKE(tt, "CPN_TINH_CTHU_NGAY_TUI_1");
                myData = myds1.Tables[0];
                if (myData.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Lỗi: " + exp.Message);
                return;
            }
            myData1 = myData.Copy();
            myData1.TableName = "BK";
            myds.Tables.Add(myData1);

            DataTable myData_ten = dbsql.Fdt_LKE(b_tinh_den, "CPN_MA_TINH_TEN");

            DataTable myData_1 = new DataTable();

            myData_1.Columns.Add("tinh", typeof(string));
            myData_1.Columns.Add("tong", typeof(string));
            myData_1.Columns.Add("ngay_ht", typeof(string));
            myData_1.Columns.Add("ten_dvi", typeof(string));
            myData_1.Columns.Add("ten_bc", typeof(string));
            myData_1.Columns.Add("gio", typeof(string));
            myData_1.Columns.Add("so_kien", typeof(string));
            myData_1.Columns.Add("tong_txt", typeof(string));
            myData_1.Rows.Add();

            // The piece, weight and converted-weight totals are each formatted with
            // chuyen.SO_CSO(…, 0), and the same strings are reused in the tong_txt sentence.
            string so_kien = chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(myData, "so_kien"), 0);
            string kluong = chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(myData, "kluong"), 0);
            string kluong_qd = chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(myData, "kluong_qd"), 0);
            myData_1.Rows[0][0] = myData_ten.Rows.Count > 0 ? myData_ten.Rows[0][0].ToString() : "";
            // Unlike bd3_tinh, tong here carries the weight total rather than the row count.
            myData_1.Rows[0][1] = kluong;
            myData_1.Rows[0][2] = ngay_d.Text;
            myData_1.Rows[0][3] = oso.ten_dvi;
            myData_1.Rows[0][4] = "BẢNG KÊ HÀNG KHÔNG";
            myData_1.Rows[0][5] = gio.Text;
            myData_1.Rows[0][6] = so_kien;
            myData_1.Rows[0][7] = "Tổng " + so_kien + " kiện, khối lượng " + kluong + " kg, quy đổi " + kluong_qd + " kg";
            myData_1.TableName = "CH";
            myds.Tables.Add(myData_1);

            // The template is looked up under "BD3_TINH", the same key bd3_tinh uses, so both
            // slips share one layout name.
            string b_mau = "bd3";
            try
            {
            DataTable myData_s = Cthuvien.dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
            b_mau = myData_s.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string file_xuat = "";
            if (b_kieu_in == "E")
            {
                try
                {

                    float chl = 0f;
                    float cht = 0f;
                    try
                    {
                        chl = Single.Parse(oso.ten_db);
                        cht = Single.Parse(oso.ten_dbo);

                    }
                    catch { }
                    c_excelmau.InputExcel(myds, b_mau + ".xml",
                            "output/", ref file_xuat, oso.ten_sv,
                            chl, cht, 0f, 0f);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
            else
            {
                BC_KT bc = new BC_KT(myds, b_mau + ".rpt", "");
                bc.Show();
            }
        }
        /// <summary>
        /// bd3_doitac builds the partner slip. It takes either a slip number typed in so_bke or the
        /// date range and partner from the form, checks unit-specific partner rights, queries
        /// CPN_DTAC_BK_CT_1, and reshapes the rows according to the unit code and b_so_cot.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot)
        {

            string b_so_bk_1 = "";
            string b_so_bk_2 = "";
            string b_doi_tac = "";

            se.se_nsd oso = se.Fse_KTRA();
            int b_so_tui = 0;
            string b_so_bk = "0";

            // Without a typed slip number, b_so_bk stays "0" and the bounds come from the dates
            // below.
            if (so_bke.Text.Trim() != "")
            {

                try
                {
                    String nam = DateTime.Now.ToString("yyyy");
                    // When so_bke starts with the current four-digit year, characters 4–7 and 8–11
                    // are each prefixed with that year to form the two bounds, and the rest from
                    // character 12 on becomes the partner code. For example, "<year>11112222ABC"
                    // gives bounds year+"1111" and year+"2222" and partner "ABC".
                    if (so_bke.Text.Trim().Substring(0, 4) == nam)
                    {
                        b_so_bk_1 = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(4, 4);
                        b_so_bk_2 = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(8, 4);
                        b_doi_tac = so_bke.Text.Substring(12);
                    }
                    else
                        if (so_bke.Text.Trim() != "")
                        {
                            //----sh so bke--ngay tao--dvi phat
                            b_so_bk = so_bke.Text.Trim();
                            b_so_bk_1 = "0";
                            b_so_bk_2 = "0";
                        }

                }
                catch
                {
                    //----sh so bke--ngay tao--dvi phat
                    b_so_bk = so_bke.Text.Trim();
                    // Text shorter than 12 characters makes Substring throw. The whole trimmed
                    // text is then sent as b_so_bk with both bounds "0", the same as text that
                    // does not start with the year.
                    b_so_bk_1 = "0";
                    b_so_bk_2 = "0";
                }

            }
            else
            {
                // On this path the bounds come from CNG_CSO of the two dates and the partner from
                // ma_dtac, and only this path reads tui_so.
                b_so_bk_1 = chuyen.CNG_CSO(ngay_d.Text);
                b_so_bk_2 = chuyen.CNG_CSO(ngay_c.Text);
                b_doi_tac = ma_dtac.Text;
                try
                {
                    b_so_tui = Int32.Parse(tui_so.Text);
                }
                catch { }
            }
            //nsd ve DN
            if (oso.ma_dvi == "200" & oso.nsd == "HCM")
            {
                // Users tied to one partner are refused unless the partner code matches: unit 200
                // user HCM needs SPXHCM, and unit 210 users HANOI and BINHMINH need HANOI and BM.
                // A slip number without the year prefix leaves b_doi_tac empty, so these users are
                // refused on that path.
                if (b_doi_tac != "SPXHCM") { MessageBox.Show("loi: Doi tac khong hop le :loi"); return; }
            }

            if (oso.ma_dvi == "210" & oso.nsd == "HANOI")
            {
                if (b_doi_tac != "HANOI") { MessageBox.Show("loi: Doi tac khong hop le :loi"); return; }
            }
            if (oso.ma_dvi == "210" & oso.nsd == "BINHMINH")
            {
                if (b_doi_tac != "BM") { MessageBox.Show("loi: Doi tac khong hop le :loi"); return; }
            }

            DataSet myds = new DataSet();
            DataSet myds1=new DataSet();
            DataTable myData = new DataTable();
            DataTable myData1=new DataTable();
            //so bang ke bd tu ban giao
            string b_so_bke_km = "";
            // ma_kh_moi is read only while visible, which the load handler allows only for
            // bd3_doitac at units 610 and 611.
            if (ma_kh_moi.Visible)
            {
                b_so_bke_km = ma_kh_moi.Text;
            }

            string b_dvu = dvu.Text;
            // A non-empty dvu is wrapped as "%," + value + "%", so "AB" becomes "%,AB%"; an empty
            // one is sent unchanged.
            if (b_dvu.Trim() != "") b_dvu = "%," + b_dvu + "%";
            // Argument order is partner, both bounds, bag number, staff code, area value, service
            // pattern, slip number and the ma_kh_moi text.
            object[] tt = {
                            b_doi_tac,
                            b_so_bk_1, b_so_bk_2,
                    		b_so_tui,
                            ma_nv.Text,kvuc.Value,
                            b_dvu,
                            b_so_bk,
                            b_so_bke_km
                           	};
            try
            {
                myds1 = dbsql.Fds_LKE(tt, "CPN_DTAC_BK_CT_1");
                myData = myds1.Tables[0];
                if (myData.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
                // When a second result table exists and its first cell is non-empty, that value
                // fills ma_dtac, but only if the user left it blank. The header lookups further
                // down read ma_dtac.Text, so they see this value.
                try
                {
                    if (myds1.Tables[1].Rows[0][0].ToString() != "")
                    {
                        if (ma_dtac.Text.Trim() == "")
                        {
                            ma_dtac.Text = myds1.Tables[1].Rows[0][0].ToString();
                        }
                    }
                }
                catch { }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Lỗi: " + exp.Message);
                return;
            }


            // myData_2 always starts with six columns. The listed units in single-column mode get
            // 18 more (indices 0–23), while two-column mode adds six (indices 0–11). The index
            // writes below line up only with these combinations.
            DataTable myData_2 = new DataTable();
            myData_2.Columns.Add("stt", typeof(string));
            myData_2.Columns.Add("so_hieu", typeof(string));
            myData_2.Columns.Add("ma_kh", typeof(string));
            myData_2.Columns.Add("kluong", typeof(string));
            myData_2.Columns.Add("tinh", typeof(string));
            myData_2.Columns.Add("ghi_chu", typeof(string));

            if (((oso.ma_dvi == "200") ||
                (oso.ma_dvi == "141") ||
                (oso.ma_dvi == "148") ||
                (oso.ma_dvi == "210") ||
                (oso.ma_dvi == "230") ||
                (oso.ma_dvi == "250") ||
                (oso.ma_dvi == "251") ||
                (oso.ma_dvi == "490") ||
                (oso.ma_dvi == "610") ||
                (oso.ma_dvi == "630") ||
                (oso.ma_dvi == "631") ||
                (oso.ma_dvi == "101") ||
                (oso.ma_dvi == "102") ||
                (oso.ma_dvi == "590") ||
                (oso.ma_dvi == "640") ||
                (oso.ma_dvi == "530") ||
                (oso.ma_dvi == "533") ||
                (oso.ma_dvi == "534") ||
                (oso.ma_dvi == "535") ||
                (oso.ma_dvi == "160") ||
                (oso.ma_dvi == "260") ||
                (oso.ma_dvi == "261") ||
                (oso.ma_dvi == "262") ||
                (oso.ma_dvi == "540")) & b_so_cot == 1)
            {
                    myData_2.Columns.Add("bill_dtac", typeof(string));
                    myData_2.Columns.Add("dchi", typeof(string));
                    myData_2.Columns.Add("dvu", typeof(string));
                    myData_2.Columns.Add("loai_bp", typeof(string));
                    myData_2.Columns.Add("ngay_ht", typeof(string));
                     myData_2.Columns.Add("ten_kh", typeof(string));

                    myData_2.Columns.Add("ngay_phat", typeof(string));
                    myData_2.Columns.Add("gio_phat", typeof(string));
                    myData_2.Columns.Add("dtac", typeof(string));
                    myData_2.Columns.Add("cod", typeof(string));
                    myData_2.Columns.Add("nguoi_nhan", typeof(string));
                    myData_2.Columns.Add("ttdn", typeof(string));
                    myData_2.Columns.Add("phong", typeof(string));

                    myData_2.Columns.Add("dt_gui", typeof(string));
                    myData_2.Columns.Add("dchi_kh", typeof(string));
                    myData_2.Columns.Add("nvgn", typeof(string));
                    myData_2.Columns.Add("so_kien", typeof(int));
                    myData_2.Columns.Add("mo_ta", typeof(string));
            }

            
            
            if (b_so_cot == 2)
            {
                myData_2.Columns.Add("stt_1", typeof(string));
                myData_2.Columns.Add("so_hieu_1", typeof(string));
                myData_2.Columns.Add("ma_kh_1", typeof(string));
                myData_2.Columns.Add("kluong_1", typeof(string));
                myData_2.Columns.Add("tinh_1", typeof(string));
                myData_2.Columns.Add("ghi_chu_1", typeof(String));

            }

            if (b_so_cot == 2)
            {
                double so_trang = (double)myData.Rows.Count / 2;

                int so_trang_nguyen = (int)Math.Floor(so_trang);

                // The two-column fold follows bd3_tinh but skips source column 0, copying columns
                // 1–5 to each side. With 5 rows, rows 0–1 go left (1, 2), rows 2–3 go right (3,
                // 4), and row 4 sits alone on the right as 5.
                for (int i = 0; i < so_trang_nguyen; i++)
                {
                    DataRow dr = myData_2.NewRow();
                    dr[0] = (i + 1);
                    dr[1] = myData.Rows[i][1].ToString();
                    dr[2] = myData.Rows[i][2].ToString();
                    dr[3] = myData.Rows[i][3].ToString();
                    dr[4] = myData.Rows[i][4].ToString();
                    dr[5] = myData.Rows[i][5].ToString();
                    dr[6] = (i + so_trang_nguyen + 1);
                    dr[7] = myData.Rows[i + so_trang_nguyen][1].ToString();
                    dr[8] = myData.Rows[i + so_trang_nguyen][2].ToString();
                    dr[9] = myData.Rows[i + so_trang_nguyen][3].ToString();
                    dr[10] = myData.Rows[i + so_trang_nguyen][4].ToString();
                    dr[11] = myData.Rows[i + so_trang_nguyen][5].ToString();
                    myData_2.Rows.Add(dr);
                    myData_2.AcceptChanges();
                }

                if (so_trang_nguyen < Math.Ceiling(so_trang))
                {
                    DataRow dr = myData_2.NewRow();
                    dr[6] = myData.Rows.Count;
                    dr[7] = myData.Rows[myData.Rows.Count - 1][1].ToString();
                    dr[8] = myData.Rows[myData.Rows.Count - 1][2].ToString();
                    dr[9] = myData.Rows[myData.Rows.Count - 1][3].ToString();
                    dr[10] = myData.Rows[myData.Rows.Count - 1][4].ToString();
                    dr[11] = myData.Rows[myData.Rows.Count - 1][5].ToString();

                    myData_2.Rows.Add(dr);
                    myData_2.AcceptChanges();
                }

            }
            else
            {
                // In single-column mode every source row is kept, stt is renumbered from 1, and
                // source columns 1–5 are copied.
                int so_row = myData.Rows.Count;
                for (int i = 0; i < so_row ; i++)
                {
                    DataRow dr = myData_2.NewRow();

                    dr[0] = (i + 1);
                    dr[1] = myData.Rows[i][1].ToString();
                    dr[2] = myData.Rows[i][2].ToString();
                    dr[3] = myData.Rows[i][3].ToString();
                    dr[4] = myData.Rows[i][4].ToString();
                    dr[5] = myData.Rows[i][5].ToString();

                    // This unit list matches the one that added the 18 extra columns, so indices
                    // 6–23 exist whenever it is true; columns 6–20 are copied position for
                    // position.
                    if ((oso.ma_dvi == "200") ||
                        (oso.ma_dvi == "210") ||
                        (oso.ma_dvi == "230") ||
                        (oso.ma_dvi == "141") ||
                        (oso.ma_dvi == "148") ||
                        (oso.ma_dvi == "250") ||
                        (oso.ma_dvi == "251") ||
                        (oso.ma_dvi == "490") ||
                        (oso.ma_dvi == "610") ||
                        (oso.ma_dvi == "630") ||
                        (oso.ma_dvi == "631") ||
                        (oso.ma_dvi == "101") ||
                        (oso.ma_dvi == "102") ||
                        (oso.ma_dvi == "590") ||
                        (oso.ma_dvi == "640") ||
                        (oso.ma_dvi == "530") ||
                        (oso.ma_dvi == "533") ||
                        (oso.ma_dvi == "534") ||
                        (oso.ma_dvi == "535") ||
                        (oso.ma_dvi == "160") ||
                        (oso.ma_dvi == "260") ||
                        (oso.ma_dvi == "261") ||
                        (oso.ma_dvi == "262") ||
                        (oso.ma_dvi == "540"))
                    {
                        //bill_dtac, dchi, dvu, loai_bp, ngay_ht, ten_kh,
                        //ngay_phat, gio_phat, dtac, cod, nguoi_nhan, ttdn,phong,dt_gui, dchi_dly
                        dr[6] = myData.Rows[i][6].ToString();
                        dr[7] = myData.Rows[i][7].ToString();
                        dr[8] = myData.Rows[i][8].ToString();
                        dr[9] = myData.Rows[i][9].ToString();
                        dr[10] = myData.Rows[i][10].ToString();
                        dr[11] = myData.Rows[i][11].ToString();
                        dr[12] = myData.Rows[i][12].ToString();
                        dr[13] = myData.Rows[i][13].ToString();
                        dr[14] = myData.Rows[i][14].ToString();
                        dr[15] = myData.Rows[i][15].ToString();
                        dr[16] = myData.Rows[i][16].ToString();
                        dr[17] = myData.Rows[i][17].ToString();
                        dr[18] = myData.Rows[i][18].ToString();
                        dr[19] = myData.Rows[i][19].ToString();
                        dr[20] = myData.Rows[i][20].ToString();
                        try
                        {
                            // Target columns 21–23 take source columns 22–24, skipping source
                            // column 21. If the result has fewer columns, the exception is
                            // swallowed and the cells from the failing one onward stay empty.
                            dr[21] = myData.Rows[i][22].ToString();
                            dr[22] = myData.Rows[i][23].ToString();
                            dr[23] = myData.Rows[i][24].ToString();
                        }
                        catch { }
                    }

                    myData_2.Rows.Add(dr);
                    myData_2.AcceptChanges();
                }

            }

            

            // Unit 560 prints the raw procedure result with column 0 overwritten by running
            // numbers from "1", so its template receives the procedure's own columns rather than
            // myData_2.
            if (oso.ma_dvi == "560")
            {
                for (int i = 0; i < myData.Rows.Count; i++)
                {
                    myData.Rows[i][0] = (i + 1).ToString();
                }
                
                myData1 = myData.Copy();
            }
            else myData1 = myData_2.Copy();


            
            myData1.TableName = "BK";
            myds.Tables.Add(myData1);

            // The header name is looked up from ma_dtac.Text, which may have been filled from the
            // second result table.
            DataTable myData_ten = dbsql.Fdt_LKE(ma_dtac.Text, "CPN_MA_KH_TEN");

            // The CH layout has five base columns. Units 200 and 210 add nv_phat and dtac at
            // positions 5–6, the listed units in single-column mode add five columns at 5–9, and
            // barcode always comes last.
            DataTable myData_1 = new DataTable();
            myData_1.TableName = "CH";
            myData_1.Columns.Add("tinh", typeof(string));
            myData_1.Columns.Add("tong", typeof(string));
            myData_1.Columns.Add("ngay_ht", typeof(string));
            myData_1.Columns.Add("ten_dvi", typeof(string));
            myData_1.Columns.Add("ten_bc", typeof(string));

            

            if (oso.ma_dvi == "200" || oso.ma_dvi == "210")
            {
                myData_1.Columns.Add("nv_phat", typeof(string));
                myData_1.Columns.Add("dtac", typeof(string));

            }
            // This list shares no code with 200 or 210, so positions 5 onward never collide. It
            // also differs from the BK list: it includes 560 and 142 and leaves out 490 and 540.
            if (((
                 (oso.ma_dvi == "560") ||
                 (oso.ma_dvi == "141") ||
                 (oso.ma_dvi == "148") ||
                 (oso.ma_dvi == "142") ||
                 (oso.ma_dvi == "230") ||
                 (oso.ma_dvi == "250") ||
                 (oso.ma_dvi == "251") ||
                 (oso.ma_dvi == "610") ||
                 (oso.ma_dvi == "630") ||
                 (oso.ma_dvi == "631") ||
                 (oso.ma_dvi == "101") ||
                 (oso.ma_dvi == "102") ||
                 (oso.ma_dvi == "590") ||
                 (oso.ma_dvi == "640") ||
                 (oso.ma_dvi == "530") ||
                 (oso.ma_dvi == "533") ||
                 (oso.ma_dvi == "534") ||
                 (oso.ma_dvi == "535") ||
                 (oso.ma_dvi == "160") ||
                 (oso.ma_dvi == "260") ||
                 (oso.ma_dvi == "261") ||
                 (oso.ma_dvi == "262")) & b_so_cot == 1))
            {
                myData_1.Columns.Add("so_bke", typeof(string));
                myData_1.Columns.Add("tong_kl", typeof(string));
                myData_1.Columns.Add("tong_sl", typeof(string));
                myData_1.Columns.Add("dtac", typeof(string));
                myData_1.Columns.Add("cod", typeof(string));

            }
            myData_1.Columns.Add("barcode", typeof(string));

            myData_1.Rows.Add();
            myData_1.Rows[0][0] = myData_ten.Rows.Count > 0 ? myData_ten.Rows[0][0].ToString() : "";
            // tong is the number of source rows.
            myData_1.Rows[0][1] = myData.Rows.Count;
            myData_1.Rows[0][2] = ngay_d.Text;
            myData_1.Rows[0][3] = oso.ten_dvi;
            myData_1.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";

            if (oso.ma_dvi == "200" || oso.ma_dvi == "210")
            {
                if (ma_nv.Text != "")
                {
                    // For units 200 and 210, position 5 holds "Nhân viên phát: " plus the staff
                    // code, or an empty string when none was entered.
                    myData_1.Rows[0][5] = "Nhân viên phát: " + ma_nv.Text;
                }
                else myData_1.Rows[0][5] = "";

                
                try
                {
                    // The partner name is fetched from CPN_MA_CN_CT with the key "K" + ma_dtac;
                    // any failure leaves dtac as an empty string.
                    object[] tt_cn = {
                            "K"+ma_dtac.Text
                           	};
                    DataTable myData_cn = new DataTable();

                    myData_cn = dbsql.Fdt_LKE(tt_cn, "CPN_MA_CN_CT");
                    myData_1.Rows[0][6] = myData_cn.Rows[0]["ten"].ToString();
                }
                catch { myData_1.Rows[0][6] = ""; }
            }
            if (((
                (oso.ma_dvi == "560") ||
                (oso.ma_dvi == "141") ||
                (oso.ma_dvi == "142") ||
                (oso.ma_dvi == "148") ||
                (oso.ma_dvi == "230") ||
                (oso.ma_dvi == "251") ||
                (oso.ma_dvi == "250") ||
                (oso.ma_dvi == "610") ||
                (oso.ma_dvi == "631") ||
                (oso.ma_dvi == "630") ||
                (oso.ma_dvi == "101") ||
                (oso.ma_dvi == "102") ||
                (oso.ma_dvi == "590") ||
                (oso.ma_dvi == "640") ||
                (oso.ma_dvi == "530") ||
                (oso.ma_dvi == "533") ||
                (oso.ma_dvi == "534") ||
                (oso.ma_dvi == "535") ||
                (oso.ma_dvi == "160") ||
                (oso.ma_dvi == "260") ||
                (oso.ma_dvi == "261") ||
               (oso.ma_dvi == "262")) & b_so_cot == 1))
            {
                // Units 141, 142, 148, 250 and 251 print the typed so_bke. The others print a code
                // made of characters 4–7 of each date's CNG_CSO text plus the partner, the same
                // code that goes into the barcode.
                if ((oso.ma_dvi == "141") ||
                    (oso.ma_dvi == "142") ||
                    (oso.ma_dvi == "148") ||
                    (oso.ma_dvi == "251") ||
                    (oso.ma_dvi == "250")
                    )
                {
                    myData_1.Rows[0][5] = so_bke.Text;
                }
                else
                {
                    myData_1.Rows[0][5] = chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + b_doi_tac;
                }

                // tong_kl is the kluong total and tong_sl the row count. A failed partner-name
                // lookup leaves dtac unset rather than empty.
                myData_1.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(myData, "kluong");
                myData_1.Rows[0][7] = myData.Rows.Count;
                try
                {
                    object[] tt_cn = {
                            "K"+ma_dtac.Text
                           	};
                    DataTable myData_cn = new DataTable();

                    myData_cn = dbsql.Fdt_LKE(tt_cn, "CPN_MA_CN_CT");
                    myData_1.Rows[0][8] = myData_cn.Rows[0]["ten"].ToString();
                }
                catch { }
                    
            }

            // The barcode wraps the composed code in asterisks and is set for every unit, because
            // the barcode column is always added.
            myData_1.Rows[0]["barcode"] = "*" + chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + b_doi_tac + "*";
            try
            {
                // cod is the total of the cod column formatted by chuyen.CH_CSO(…, 1). For units
                // whose header has no cod column, the assignment throws and is ignored.
                myData_1.Rows[0]["cod"] = chuyen.CH_CSO(Cthuvien.bang.Fn_TIM_TONG(myData, "cod").ToString(), 1);
            }
            catch { }

            myds.Tables.Add(myData_1);
            // The template name starts as "bd3_dtac" and can be replaced through PBP_KIEU_BC.
            string b_mau = "bd3_dtac";
            try
            {
                DataTable myData_s = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                b_mau = myData_s.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // A non-empty dr_mau value is appended after an underscore, so "bd3_dtac" with value
            // "1" becomes "bd3_dtac_1". The empty code keeps the base name, and a null Value
            // throws and is ignored.
            try
            {
                String b_mau_lan2 = dr_mau.Value.ToString();
                if (b_mau_lan2 != "")
                {
                    b_mau = b_mau + "_" + b_mau_lan2;
                }

            }
            catch { }
            string file_xuat = "";

            // Mode "E" exports through c_excelmau.InputExcel with the ".xml" template; any other
            // mode opens BC_KT with the ".rpt" template.
            if (b_kieu_in == "E")
            {
                try
                {

                    float bdh = 0f;
                    float bdt = 0f;
                    try
                    {
                        bdh = Single.Parse(oso.ten_db);
                        bdt = Single.Parse(oso.ten_dbo);

                    }
                    catch { }
                    c_excelmau.InputExcel(myds, b_mau + ".xml",
                            "output/", ref file_xuat, oso.ten_sv,
                            bdh, bdt, 0f, 0f);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
            else
            {
                BC_KT bc = new BC_KT(myds, b_mau + ".rpt", "");
                bc.Show();
            }
        }
        
    }
}
