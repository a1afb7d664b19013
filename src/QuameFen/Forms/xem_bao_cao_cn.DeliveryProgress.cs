/*
 * Builds the screen's reports from the date range in ngay_d and ngay_c and a few filter fields
 * such as ma_kh, ma_dtac, noi_den, kvuc and trang_thai. Each builder calls dbsql with a parameter
 * array and a name, then reshapes or renumbers the rows it gets back. It then adds a one-row
 * heading table whose unit name comes from the se_nsd returned by se.Fse_KTRA. When the kind
 * argument is "E", the data set goes to c_excelmau.InputExcel with an .xml template name;
 * otherwise a BC_KT form is opened with an .rpt file name. Several builders first look up the
 * report file name under PBP_KIEU_BC, and Xem_tt_ct fills the gr_bc37 grid instead of producing a
 * report.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using se_nsd = Cthuvien.se.se_nsd;
using QuameFen.Classes;
using transporter.Classes;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the waybill-with-notes listing. For the screen, it folds the result rows into a
        /// two-column page layout, so the first half of the rows runs down the left side and the
        /// second half down the right. For Excel ("E"), it exports the rows flat with a running STT
        /// number. In both cases it adds a CH heading table holding the record count and the unit
        /// name.
        /// </summary>
        private void bd3_ghichu(string b_kieu)
        {
            DataSet dsKQ = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            DataTable dt_3 = new DataTable();
            int so_hieu = 0;
            try
            {
                // Any empty or non-numeric tui_so text is caught here and leaves so_hieu at 0.
                so_hieu = int.Parse(tui_so.Text);
            }
            catch
            {

            }
            string ma_tinh = TRAN_KT.ma_tinh_bchinh(ma_kh.Text);
            // Both bounds go through chuyen.CNG_SO before they are passed, so the two date fields
            // must hold text that converter accepts.
            Object[] parms = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            try
            {
                // An empty result or any exception from the call ends the method after a message
                // box, so the layout code below can assume dt_1 has at least one row. It also
                // assumes each row has at least five columns.
                ds_1 = dbsql.Fds_LKE(parms, "CPN_GHI_CHU_CT");
                dt_1 = ds_1.Tables[0];
                if (dt_1.Rows.Count == 0)
                {

                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // Each output row carries two records side by side: the left copy uses the plain
            // column names and the right copy uses the _1 suffix.
            DataTable dt = new DataTable();
            dt.Columns.Add("stt", typeof(String));
            dt.Columns.Add("ngay_ht", typeof(String));
            dt.Columns.Add("so_hieu", typeof(String));
            dt.Columns.Add("kluong", typeof(String));
            dt.Columns.Add("dthu", typeof(String));
            dt.Columns.Add("ghi_chu", typeof(String));
            dt.Columns.Add("stt_1", typeof(String));
            dt.Columns.Add("ngay_ht_1", typeof(String));
            dt.Columns.Add("so_hieu_1", typeof(String));
            dt.Columns.Add("kluong_1", typeof(String));
            dt.Columns.Add("dthu_1", typeof(String));
            dt.Columns.Add("ghi_chu_1", typeof(String));

            // Example with 7 rows: k is 3.5 and k2 is 3, so the loop pairs rows 0–2 (stt 1–3) with
            // rows 3–5 (stt_1 4–6). With 6 rows, k2 is 3 and rows 0–2 pair with 3–5 exactly.
            double k = dt_1.Rows.Count / 2d;
            int k2 = (int)Math.Floor(k);
            for (int i = 0; i < k2; i++)
            {
                DataRow row = dt.NewRow();
                row[0] = (i + 1);
                row[1] = dt_1.Rows[i][0].ToString();
                row[2] = dt_1.Rows[i][1].ToString();
                row[3] = dt_1.Rows[i][2].ToString();
                row[4] = dt_1.Rows[i][3].ToString();
                row[5] = dt_1.Rows[i][4].ToString();
                row[6] = (i + k2 + 1);
                row[7] = dt_1.Rows[i + k2][0].ToString();
                row[8] = dt_1.Rows[i + k2][1].ToString();
                row[9] = dt_1.Rows[i + k2][2].ToString();
                row[10] = dt_1.Rows[i + k2][3].ToString();
                row[11] = dt_1.Rows[i + k2][4].ToString();
                dt.Rows.Add(row);
                dt.AcceptChanges();
            }
            // Only an odd count reaches this branch (Ceiling exceeds Floor). With 7 rows, the last
            // row (index 6) goes into the right half of an extra line as stt_1 7, and the left
            // half stays empty. With a single row, the loop above runs zero times and this line
            // alone holds the record.
            if (k2 < Math.Ceiling(k))
            {
                DataRow row = dt.NewRow();
                row[6] = dt_1.Rows.Count;
                row[7] = dt_1.Rows[dt_1.Rows.Count - 1][0].ToString();
                row[8] = dt_1.Rows[dt_1.Rows.Count - 1][1].ToString();
                row[9] = dt_1.Rows[dt_1.Rows.Count - 1][2].ToString();
                row[10] = dt_1.Rows[dt_1.Rows.Count - 1][3].ToString();
                row[11] = dt_1.Rows[dt_1.Rows.Count - 1][4].ToString();
                dt.Rows.Add(row);
                dt.AcceptChanges();

            }
            dt_2 = dt.Copy();
            // Excel gets the flat rows from dt_1 rather than the two-column table; the screen
            // report gets the folded copy dt_2, added without a table name.
            if (b_kieu == "E")
            {
                dt_3 = dt_1.Copy();
                dt_3.TableName = "BK";
                // STT is appended as the last column, and each row gets its 1-based position, for
                // example 1, 2, 3 for three rows.
                dt_3.Columns.Add("STT");
                for (int i = 0; i < dt_3.Rows.Count; i++)
                {
                    dt_3.Rows[i]["STT"] = i + 1;
                }
                dsKQ.Tables.Add(dt_3);

            }
            else
            {
                dsKQ.Tables.Add(dt_2);

            }
            DataTable dt_4 = new DataTable();
            dt_4.TableName = "CH";
            dt_4.Columns.Add("tinh", typeof(String));
            dt_4.Columns.Add("tong", typeof(String));
            dt_4.Columns.Add("ngay_ht", typeof(String));
            dt_4.Columns.Add("ten_dvi", typeof(String));
            dt_4.Columns.Add("ten_bc", typeof(String));
            // The heading row's tong holds the raw record count, not the number of folded lines.
            // For example, 7 records still show 7 even though the layout has 4 lines.
            dt_4.Rows.Add();
            dt_4.Rows[0][0] = "";
            dt_4.Rows[0][1] = dt_1.Rows.Count;
            // ngay_ht is the two date texts joined with a hyphen, exactly as typed.
            dt_4.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se_nsd nsd = se.Fse_KTRA();
            dt_4.Rows[0][3] = nsd.ten_dvi;
            dt_4.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
            dsKQ.Tables.Add(dt_4);
            string reportname = "bd3_gchu";
            try
            {
                // If the PBP_KIEU_BC lookup throws or returns no rows, the Rows[0] access fails,
                // the empty catch swallows it, and reportname stays "bd3_gchu".
                DataTable dt_name = dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                reportname = dt_name.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string kq_f = "";
            if (b_kieu == "E")
            {
                
                try
                {
                    float rq1 = 0f;
                    float rq2 = 0f;
                    // The two values are parsed in order inside one try. If ten_db parses and
                    // ten_dbo does not, rq1 keeps its value and rq2 stays 0; if ten_db fails, both
                    // stay 0. float.Parse follows the current culture's number format.
                    try
                    {
                        rq1 = (float.Parse(nsd.ten_db));
                        rq2 = (float.Parse(nsd.ten_dbo));
                    }
                    catch { }

                    // The .xml file name is built from the same reportname that the screen branch
                    // uses for .rpt. kq_f is passed by ref, and any exception from the export is
                    // shown in a message box instead of being thrown.
                    c_excelmau.InputExcel(dsKQ, reportname + ".xml", "output/", ref kq_f, nsd.ten_sv, rq1, rq2, 0f, 0f);
                }
                catch (Exception ex_2)
                {
                    MessageBox.Show(ex_2.Message);
                }

            }
            else
            {
                // The report file name is reportname plus ".rpt", for example "bd3_gchu.rpt" when
                // the lookup fell back to its default.
                BC_KT f1 = new BC_KT(dsKQ, "" + reportname + ".rpt", "");
                f1.Show();
            }
        }

        /// <summary>
        /// Builds a per-customer shipment listing for ma_kh in the same two-column layout as
        /// bd3_ghichu, with three fields per record. It always opens BD3_KH.rpt on screen.
        /// </summary>
        private void bd3_kh(string b_kieu_in)
        {
            DataSet dsKQ = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            Object[] parms = { ma_kh.Text, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_d.Text) };
            // As in bd3_ghichu, an empty result or an exception stops the method after a message
            // box. The layout below needs at least three columns per row.
            try
            {
                ds_1 = dbsql.Fds_LKE(parms, "CPN_KH_BP_NGAY");
                dt_1 = ds_1.Tables[0];
                if (dt_1.Rows.Count == 0)
                {

                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("stt", typeof(String));
            dt.Columns.Add("so_hieu", typeof(String));
            dt.Columns.Add("kluong", typeof(String));
            dt.Columns.Add("tinh", typeof(String));
            dt.Columns.Add("stt_1", typeof(String));
            dt.Columns.Add("so_hieu_1", typeof(String));
            dt.Columns.Add("kluong_1", typeof(String));
            dt.Columns.Add("tinh_1", typeof(String));

            // Same split as bd3_ghichu: for 5 rows, k2 is 2, so rows 0–1 pair with rows 2–3, and
            // row 4 lands alone on the right of a third line as stt_1 5.
            double k = dt_1.Rows.Count / 2d;
            int k2 = (int)Math.Floor(k);
            for (int i = 0; i < k2; i++)
            {
                DataRow row = dt.NewRow();
                row[0] = (i + 1);
                row[1] = dt_1.Rows[i][0].ToString();
                row[2] = dt_1.Rows[i][1].ToString();
                row[3] = dt_1.Rows[i][2].ToString();
                row[4] = (i + k2 + 1);
                row[5] = dt_1.Rows[i + k2][0].ToString();
                row[6] = dt_1.Rows[i + k2][1].ToString();
                row[7] = dt_1.Rows[i + k2][2].ToString();
                dt.Rows.Add(row);
                dt.AcceptChanges();
            }
            if (k2 < Math.Ceiling(k))
            {
                DataRow row = dt.NewRow();
                row[4] = dt_1.Rows.Count;
                row[5] = dt_1.Rows[dt_1.Rows.Count - 1][0].ToString();
                row[6] = dt_1.Rows[dt_1.Rows.Count - 1][1].ToString();
                row[7] = dt_1.Rows[dt_1.Rows.Count - 1][2].ToString();
                dt.Rows.Add(row);
                dt.AcceptChanges();

            }
            dt_2 = dt.Copy();
            dsKQ.Tables.Add(dt_2);
            // This name lookup is outside any try, so an exception, or an empty result at Rows[0]
            // on the lines below, propagates to the caller. The first column of its first row
            // fills both tinh and ten_kh in the heading.
            DataTable dt_4 = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_KH_TEN");
            DataTable dt_3 = new DataTable();
            dt_3.Columns.Add("tinh", typeof(String));
            dt_3.Columns.Add("tong", typeof(String));
            dt_3.Columns.Add("ngay_ht", typeof(String));
            dt_3.Columns.Add("ten_dvi", typeof(String));
            dt_3.Columns.Add("ten_kh", typeof(String));
            dt_3.Rows.Add();
            dt_3.Rows[0][0] = dt_4.Rows[0][0].ToString();
            dt_3.Rows[0][1] = dt_1.Rows.Count;
            // Only ngay_d's text goes into ngay_ht here.
            dt_3.Rows[0][2] = ngay_d.Text;

            se_nsd nsd = se.Fse_KTRA();
            dt_3.Rows[0][3] = nsd.ten_dvi;
            dt_3.Rows[0][4] = dt_4.Rows[0][0].ToString();
            dsKQ.Tables.Add(dt_3);

            BC_KT f1 = new BC_KT(dsKQ, "BD3_KH.rpt", "");
            f1.Show();
        }
        /// <summary>
        /// Builds the debt summary for the date range. It passes the result table to the report
        /// unchanged and adds one row of figures derived from its columns. No try surrounds the
        /// data call, so its exceptions reach the caller, and an empty result still opens the
        /// report.
        /// </summary>
        private void cong_no_th_ttinh()
        {

            DataSet dsKQ = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            Object[] parms = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), "0" };
            ds_1 = dbsql.Fds_LKE(parms, "CPN_TINH_DOANH_THU_TH_TAT");
            dt_1 = ds_1.Tables[0];
            dt_2 = dt_1.Copy();
            dsKQ.Tables.Add(dt_2);
            DataTable dt = new DataTable();
            dt.Columns.Add("ngay_d", typeof(String));
            dt.Columns.Add("ngay_c", typeof(String));
            dt.Columns.Add("tong_1", typeof(String));
            dt.Columns.Add("tong_2", typeof(String));
            dt.Columns.Add("tong_3", typeof(String));
            dt.Columns.Add("tong_4", typeof(String));
            dt.Columns.Add("tong", typeof(String));
            dt.Columns.Add("tong_5", typeof(String));
            dt.Rows.Add();
            dt.Rows[0][0] = ngay_d.Text;
            dt.Rows[0][1] = ngay_c.Text;
            // The column mapping is not in order: sluong1–3 feed tong_1–3, so_du feeds tong_4,
            // tien feeds tong, and tong feeds tong_5. The report reads these heading names, so
            // keep the pairs together when changing either side.
            dt.Rows[0][2] = bang.Fn_TIM_TONG(dt_1, "sluong1");
            dt.Rows[0][3] = bang.Fn_TIM_TONG(dt_1, "sluong2");
            dt.Rows[0][4] = bang.Fn_TIM_TONG(dt_1, "sluong3");
            dt.Rows[0][5] = bang.Fn_TIM_TONG(dt_1, "so_du");
            dt.Rows[0][6] = bang.Fn_TIM_TONG(dt_1, "tien");
            dt.Rows[0][7] = bang.Fn_TIM_TONG(dt_1, "tong");
            dt.AcceptChanges();
            dsKQ.Tables.Add(dt);
            BC_KT f1 = new BC_KT(dsKQ, "cong_no_th_ttinh.rpt", "");
            f1.Show();


        }
        /// <summary>
        /// Builds the delivery-progress detail for the code typed in ma_kh, shown on screen or
        /// exported when b_kieu_in is "E". There is no empty-result check, so an empty result still
        /// produces a report whose heading row is filled.
        /// </summary>
        private void tien_do_bao_phat(string b_kieu_in)
        {
            DataSet dsKQ = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            // The raw ma_kh text is both the third query parameter and the buu_dien heading value.
            string nguong = "" + ma_kh.Text + "";
            Object[] parms = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), nguong, "0" };
            ds_1 = dbsql.Fds_LKE(parms, "CPN_BC_TINH_TDO_PHAT");
            dt_1 = ds_1.Tables[0];
            dt_2 = dt_1.Copy();
            dt_2.TableName = "BK";
            // Column 0 of every row is overwritten with its 1-based position, so the first column
            // returned by the call is reused as the row number. With an empty result, the loop
            // does nothing.
            for (int a = 1; a <= dt_2.Rows.Count; a++)
            {
                dt_2.Rows[a - 1][0] = a;
            }
            dsKQ.Tables.Add(dt_2);
            DataTable dt_4 = new DataTable();
            dt_4.TableName = "CH";
            dt_4.Columns.Add("ngay_d", typeof(String));
            dt_4.Columns.Add("ngay_c", typeof(String));
            dt_4.Columns.Add("buu_dien", typeof(String));
            dt_4.Columns.Add("ten_cty", typeof(String));
            dt_4.Rows.Add();
            se_nsd nsd_n = se.Fse_KTRA();
            dt_4.Rows[0][0] = ngay_d.Text;
            dt_4.Rows[0][1] = ngay_c.Text;
            dt_4.Rows[0][2] = nguong;
            dt_4.Rows[0][3] = nsd_n.ten_dvi;
            dt_4.AcceptChanges();
            dsKQ.Tables.Add(dt_4);
            string rpt_n = "tien_do_bao_phat";
            string kq_f = "";
            if (b_kieu_in == "E")
            {
                
                try
                {

                    float rq1 = 0f;
                    float rq2 = 0f;
                    try
                    {
                        rq1 = (float.Parse(nsd_n.ten_db));
                        rq2 = (float.Parse(nsd_n.ten_dbo));
                    }
                    catch { }
                    // Any exception from the export, including a missing template, is caught below
                    // and shown as a message.
                    c_excelmau.InputExcel(dsKQ, rpt_n + ".xml", "output/", ref kq_f, "nortedex.png", 0f, 0f, 0f, 0f);
                    
               }
                catch (Exception ex_2)
                {
                    MessageBox.Show(ex_2.Message);
                }
            }
            else
            {
                BC_KT f1 = new BC_KT(dsKQ, "tien_do_bao_phat.rpt", "");
                f1.Show();
            }


        }

        /// <summary>
        /// Builds the per-customer delivery-progress detail. kvuc and trang_thai take part only
        /// while they are visible, and the Excel and screen outputs follow b_kieu_in as in the
        /// other detail reports.
        /// </summary>
        private void tien_do_bao_phat_khct(string b_kieu_in)
        {
            DataSet dsKQ = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            string nguong = "" + ma_kh.Text + "";
            String v_kvuc = "1";
            // When kvuc is hidden, "1" is sent; when it is visible, its Value must be non-null or
            // ToString throws, and no try catches that here.
            if (kvuc.Visible)
            {
                v_kvuc = kvuc.Value.ToString();
            }
            String v_trang_thai = "0";
            // Same rule for trang_thai, whose hidden default is "0".
            if(trang_thai.Visible)
            {
                v_trang_thai= trang_thai.Value.ToString();
            }
            Object[] parms = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), nguong, v_trang_thai, v_kvuc};
            ds_1 = dbsql.Fds_LKE(parms, "CPN_BC_KH_TDO_PHAT_1");
            dt_1 = ds_1.Tables[0];
            dt_2 = dt_1.Copy();
            for (int a = 1; a <= dt_2.Rows.Count; a ++)
            {

                dt_2.Rows[a - 1][0] = a;
            }
            dt_2.TableName = "BK";
            dsKQ.Tables.Add(dt_2);
            DataTable dt_4 = new DataTable();
           
            dt_4.Columns.Add("ngay_d", typeof(String));
            dt_4.Columns.Add("ngay_c", typeof(String));
            dt_4.Columns.Add("buu_dien", typeof(String));
            dt_4.Columns.Add("ten_cty", typeof(String));
            dt_4.Rows.Add();
            se_nsd nsd_n = se.Fse_KTRA();
            dt_4.Rows[0][0] = ngay_d.Text;
            dt_4.Rows[0][1] = ngay_c.Text;
            dt_4.Rows[0][2] = nguong;
            dt_4.Rows[0][3] = nsd_n.ten_dvi;
            dt_4.AcceptChanges();
            dt_4.TableName = "CH";
            dsKQ.Tables.Add(dt_4);
            // rpt_n starts as "tien_do_bao_phat_kh" and is replaced by the PBP_KIEU_BC lookup when
            // that returns a row. If the lookup throws or returns no row, the empty catch keeps
            // the default.
            string rpt_n = "tien_do_bao_phat_kh";
            try
            {
                DataTable _ten_bc = dbsql.Fdt_LKE("tien_do_bao_phat_kh", "PBP_KIEU_BC");
                rpt_n = _ten_bc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }

            string kq_f = "";
            if (b_kieu_in == "E")
            {
                
                try
                {

                    float rq1 = 0f;
                    float rq2 = 0f;
                    try
                    {
                        rq1 = (float.Parse(nsd_n.ten_db));
                        rq2 = (float.Parse(nsd_n.ten_dbo));
                    }
                    catch { }
                    // Only the Excel branch uses rpt_n; the screen branch below opens its fixed
                    // .rpt name whatever the lookup returned.
                    c_excelmau.InputExcel(dsKQ, rpt_n + ".xml", "output/", ref kq_f, nsd_n.ten_sv, rq1, rq2, 0f, 0f);
                    
                   
                }
                catch (Exception ex_2)
                {
                    MessageBox.Show(ex_2.Message);
                }
            }
            else
            {
                BC_KT f1 = new BC_KT(dsKQ, "tien_do_bao_phat_kh.rpt", "");
                f1.Show();
            }


        }
        /// <summary>
        /// Builds the per-partner delivery-progress detail for ma_dtac, with an optional status
        /// value. It renumbers column 0 and outputs to Excel or the screen like the customer
        /// version.
        /// </summary>
        private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
        {
            DataSet dsKQ = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            string nguong = "" + ma_dtac.Text + "";
            string v_trang_thai = "0";
            // Unlike tien_do_bao_phat_khct, trang_thai is read whether or not it is visible. Any
            // exception from reading it, such as a null Value, is swallowed and leaves "0".
            try
            {
                v_trang_thai=trang_thai.Value.ToString();
            }
            catch { }
            Object[] parms = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), nguong, v_trang_thai };
            ds_1 = dbsql.Fds_LKE(parms, "CPN_BC_DTAC_TDO_PHAT");
            dt_1 = ds_1.Tables[0];
            dt_2 = dt_1.Copy();
            dt_2.TableName = "BK";
            for (int a = 1; a <= dt_2.Rows.Count; a++)
            {

                dt_2.Rows[a - 1][0] = a;
            }
            dsKQ.Tables.Add(dt_2);
            DataTable dt_4 = new DataTable();
            
            dt_4.Columns.Add("ngay_d", typeof(String));
            dt_4.Columns.Add("ngay_c", typeof(String));
            dt_4.Columns.Add("buu_dien", typeof(String));
            dt_4.Columns.Add("ten_cty", typeof(String));
            dt_4.Rows.Add();
            se_nsd nsd_n = se.Fse_KTRA();
            dt_4.Rows[0][0] = ngay_d.Text;
            dt_4.Rows[0][1] = ngay_c.Text;
            dt_4.Rows[0][2] = nguong;
            dt_4.Rows[0][3] = nsd_n.ten_dvi;
            dt_4.AcceptChanges();
            dt_4.TableName = "CH";
            dsKQ.Tables.Add(dt_4);
            string rpt_n = "tien_do_bao_phat_dtac";
            string kq_f = "";
            if (b_kieu_in == "E")
            {
                
                try
                {
                    float rq1 = 0f;
                    float rq2 = 0f;
                    try
                    {
                        rq1 = (float.Parse(nsd_n.ten_db));
                        rq2 = (float.Parse(nsd_n.ten_dbo));
                    }
                    catch { }
                    c_excelmau.InputExcel(dsKQ, rpt_n + ".xml", "output/", ref kq_f, nsd_n.ten_sv, rq1, rq2, 0f, 0f);

                }
                catch (Exception ex_2)
                {
                    MessageBox.Show(ex_2.Message);
                }
            }
            else
            {
                BC_KT f1 = new BC_KT(dsKQ, "tien_do_bao_phat_dtac.rpt", "");
                f1.Show();
            }


        }

        /// <summary>
        /// Builds the province summary of delivery progress, optionally narrowed by the code typed
        /// in noi_den. It always opens tien_do_bao_phat_tinh_th.rpt on screen.
        /// </summary>
        private void tien_do_bao_phat_th()
        {
            DataSet dsKQ = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            string nguong_d = noi_den.Text;
            
            string nguong = nguong_d;
            // A non-empty noi_den is translated through CPN_MA_TINH_MA_BCHINH, and the first
            // column of the first match becomes the parameter. No match shows a message and stops.
            // An empty noi_den is passed through as typed.
            if (nguong_d != "")
            {
                DataTable dt_tinh = dbsql.Fdt_LKE(nguong_d, "CPN_MA_TINH_MA_BCHINH");
                if (dt_tinh.Rows.Count == 0)
                {
                    MessageBox.Show("loi:tinh chua khai bao");
                    return;
                }
                nguong = dt_tinh.Rows[0][0].ToString();
            }
            Object[] parms = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), nguong };
            ds_1 = dbsql.Fds_LKE(parms, "CPN_BC_TINH_TDO_PHAT_TH");
            dt_1 = ds_1.Tables[0];
            dt_2 = dt_1.Copy();
            for (int a = 1; a <= dt_2.Rows.Count; a ++)
            {

                dt_2.Rows[a - 1][0] = a;
            }
            dsKQ.Tables.Add(dt_2);
            DataTable dt_4 = new DataTable();
            dt_4.Columns.Add("ngay_d", typeof(String));
            dt_4.Columns.Add("ngay_c", typeof(String));
            dt_4.Columns.Add("buu_dien", typeof(String));
            dt_4.Columns.Add("ten_cty", typeof(String));
            dt_4.Rows.Add();
            se_nsd nsd_n = se.Fse_KTRA();
            dt_4.Rows[0][0] = ngay_d.Text;
            dt_4.Rows[0][1] = ngay_c.Text;
            // The heading shows what the user typed in noi_den, not the translated value sent to
            // the call.
            dt_4.Rows[0][2] = noi_den.Text;
            dt_4.Rows[0][3] = nsd_n.ten_dvi;
            dt_4.AcceptChanges();
            dsKQ.Tables.Add(dt_4);
            BC_KT f1 = new BC_KT(dsKQ, "tien_do_bao_phat_tinh_th.rpt", "");
            f1.Show();
        }

        /// <summary>
        /// Builds the per-customer delivery-progress summary for ma_kh. It renumbers column 0 and
        /// always opens tien_do_bao_phat_kh_th.rpt on screen.
        /// </summary>
        private void tien_do_bao_phat_kh()
        {
            DataSet dsKQ = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            string nguong_d = ma_kh.Text;
            
            string nguong = nguong_d;
         
            Object[] parms = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text };
            ds_1 = dbsql.Fds_LKE(parms, "CPN_BC_KH_TDO_PHAT_TH");
            dt_1 = ds_1.Tables[0];
            dt_2 = dt_1.Copy();
            for (int a = 1; a <= dt_2.Rows.Count; a ++)
            {

                dt_2.Rows[a - 1][0] = a;
            }
            dsKQ.Tables.Add(dt_2);
            DataTable dt_4 = new DataTable();
            dt_4.Columns.Add("ngay_d", typeof(String));
            dt_4.Columns.Add("ngay_c", typeof(String));
            dt_4.Columns.Add("ten_kh", typeof(String));
            dt_4.Columns.Add("ten_cty", typeof(String));
            dt_4.Rows.Add();
            se_nsd nsd_n = se.Fse_KTRA();
            dt_4.Rows[0][0] = ngay_d.Text;
            dt_4.Rows[0][1] = ngay_c.Text;
            // nguong is ma_kh's text unchanged, so the ten_kh heading shows the code as typed.
            dt_4.Rows[0][2] = nguong;
            dt_4.Rows[0][3] = nsd_n.ten_dvi;
            dt_4.AcceptChanges();
            dsKQ.Tables.Add(dt_4);
            BC_KT f1 = new BC_KT(dsKQ, "tien_do_bao_phat_kh_th.rpt", "");
            f1.Show();
        }

        /// <summary>
        /// Builds the per-partner delivery-progress summary from ma_dtac, renumbering column 0 of
        /// each row and opening tien_do_bao_phat_dtac_th.rpt. The heading's ten_kh field is filled
        /// from nguong.
        /// </summary>
        private void tien_do_bao_phat_dtac()
        {
            DataSet dsKQ = new DataSet();
            DataSet ds_1 = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            string nguong_d = ma_dtac.Text;

            string nguong = nguong_d;

            Object[] parms = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text };
            ds_1 = dbsql.Fds_LKE(parms, "CPN_BC_DTAC_TDO_PHAT_TH");
            dt_1 = ds_1.Tables[0];
            dt_2 = dt_1.Copy();
            for (int a = 1; a <= dt_2.Rows.Count; a++)
            {

                dt_2.Rows[a - 1][0] = a;
            }
            dsKQ.Tables.Add(dt_2);
            DataTable dt_4 = new DataTable();
            dt_4.Columns.Add("ngay_d", typeof(String));
            dt_4.Columns.Add("ngay_c", typeof(String));
            dt_4.Columns.Add("ten_kh", typeof(String));
            dt_4.Columns.Add("ten_cty", typeof(String));
            dt_4.Rows.Add();
            se_nsd nsd_n = se.Fse_KTRA();
            dt_4.Rows[0][0] = ngay_d.Text;
            dt_4.Rows[0][1] = ngay_c.Text;
            dt_4.Rows[0][2] = nguong;
            dt_4.Rows[0][3] = nsd_n.ten_dvi;
            dt_4.AcceptChanges();
            dsKQ.Tables.Add(dt_4);
            BC_KT f1 = new BC_KT(dsKQ, "tien_do_bao_phat_dtac_th.rpt", "");
            f1.Show();
        }
        /// <summary>
        /// Builds the cash-on-delivery detail for ma_kh over the date range. It stops with a
        /// message on an empty or failed result, and it exports or shows the report under the name
        /// found by the PBP_KIEU_BC lookup, defaulting to DT_COD_CT.
        /// </summary>
        private void cod_ct(string b_kieu)
        {
            DataSet dsKQ = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            DataTable dt_3 = new DataTable();
            string nguong = "" + ma_kh.Text + "";
            Object[] parms = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), nguong};
            try
            {
                dt_1 = dbsql.Fdt_LKE(parms, "CPN_BC_COD_CT");
                if (dt_1.Rows.Count == 0)
                {

                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            
            // Only the Excel branch copies and renumbers the rows. The screen branch adds dt_1
            // itself, without naming it.
            if (b_kieu == "E")
            {
                dt_2 = dt_1.Copy();
                dt_2.TableName = "BK";
                for (int i = 0; i < dt_2.Rows.Count; i++)
                {
                    // This requires the result to already have a column named STT; its values are
                    // replaced with 1..n in row order.
                    dt_2.Rows[i]["STT"] =  i + 1;
                }
                dsKQ.Tables.Add(dt_2);

            }
            else
            {
                dsKQ.Tables.Add(dt_1);

            }
            DataTable dt_4 = new DataTable();
            dt_4.TableName = "CH";
            dt_4.Columns.Add("ngay_d", typeof(String));
            dt_4.Columns.Add("ngay_c", typeof(String));
            dt_4.Columns.Add("ngay_bc", typeof(String));
            dt_4.Columns.Add("ten_dvi", typeof(String));
            dt_4.Columns.Add("dchi_dvi", typeof(String));
            dt_4.Rows.Add();
            dt_4.Rows[0][0] = ngay_d.Text;
            dt_4.Rows[0][1] = ngay_c.Text;
            // ngay_bc repeats the two dates joined by a hyphen, alongside the separate ngay_d and
            // ngay_c fields, and dchi_dvi comes from the same se_nsd as ten_dvi.
            dt_4.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se_nsd nsd = se.Fse_KTRA();
            dt_4.Rows[0][3] = nsd.ten_dvi;
            dt_4.Rows[0][4] = nsd.dchi_dvi;
            dsKQ.Tables.Add(dt_4);
            string reportname = "DT_COD_CT";
            try
            {
                DataTable dt_name = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                reportname = dt_name.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string kq_f = "";
            if(b_kieu == "E")
            {
                
                try
                {
                    float rq1 = 0f;
                    float rq2 = 0f;
                    try
                    {
                        rq1 = (float.Parse(nsd.ten_db));
                        rq2 = (float.Parse(nsd.ten_dbo));
                    }
                    catch { }
                    c_excelmau.InputExcel(dsKQ, reportname + ".xml", "output/", ref kq_f, nsd.ten_sv, rq1, rq2, 0f, 0f);
                }
                catch (Exception ex_2)
                {
                    MessageBox.Show(ex_2.Message);
                }
                
            }
            else
            {
                BC_KT f1 = new BC_KT(dsKQ, ""+ reportname + ".rpt", "");
                f1.Show();
            }


        }
        /// <summary>
        /// Builds the cost summary for the date range. It follows the same pattern as cod_ct:
        /// no-data check, STT renumbering for Excel, a CH heading, and a report name looked up
        /// under CHI_PHI_TH with that name as the fallback.
        /// </summary>
        private void chi_phi_th(string b_kieu)
        {
            DataSet dsKQ = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            DataTable dt_3 = new DataTable();
            Object[] parms = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text)};
            try
            {
                dt_1 = dbsql.Fdt_LKE(parms, "CPN_BC_CHI_PHI_TH");
                if (dt_1.Rows.Count == 0)
                {

                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }

            if (b_kieu == "E")
            {
                dt_2 = dt_1.Copy();
                dt_2.TableName = "BK";
                for (int i = 0; i < dt_2.Rows.Count; i++)
                {
                    // As in cod_ct, the result must include an STT column for the Excel branch.
                    dt_2.Rows[i]["STT"] = i + 1;
                }
                dsKQ.Tables.Add(dt_2);

            }
            else
            {
                dsKQ.Tables.Add(dt_1);

            }
            DataTable dt_4 = new DataTable();
            dt_4.TableName = "CH";
            dt_4.Columns.Add("ngay_d", typeof(String));
            dt_4.Columns.Add("ngay_c", typeof(String));
            dt_4.Columns.Add("ten_dvi", typeof(String));
            dt_4.Rows.Add();
            dt_4.Rows[0][0] = ngay_d.Text;
            dt_4.Rows[0][1] = ngay_c.Text;
            se_nsd nsd = se.Fse_KTRA();
            dt_4.Rows[0][2] = nsd.ten_dvi;
            dsKQ.Tables.Add(dt_4);
            string reportname = "CHI_PHI_TH";
            try
            {
                DataTable dt_name = dbsql.Fdt_LKE("CHI_PHI_TH", "PBP_KIEU_BC");
                reportname = dt_name.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string kq_f = "";
            if (b_kieu == "E")
            {
                
                try
                {
                    float rq1 = 0f;
                    float rq2 = 0f;
                    try
                    {
                        rq1 = (float.Parse(nsd.ten_db));
                        rq2 = (float.Parse(nsd.ten_dbo));
                    }
                    catch { }
                    c_excelmau.InputExcel(dsKQ, reportname + ".xml", "output/", ref kq_f, nsd.ten_sv, rq1, rq2, 0f, 0f);
                    
                }
                catch (Exception ex_2)
                {
                    MessageBox.Show(ex_2.Message);
                }
            }
            else
            {
                BC_KT f1 = new BC_KT(dsKQ, "" + reportname + ".rpt", "");
                f1.Show();
            }


        }
        /// <summary>
        /// Converts text to an int, returning 0 for anything int.Parse rejects. For example, "12a",
        /// an empty string, null and "2147483648" (overflow) all give 0, while "-5" gives -5.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int so = 0;
            try
            {
                so = int.Parse(b_bien);
            }
            catch
            {
                so = 0;
            }
            return so;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Clicking tt_ct refreshes the pending-handover grid.
        /// </summary>
        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }
        /// <summary>
        /// Loads pending handovers into gr_bc37, using ngay_d converted by chuyen.CNG_SO, or 0 when
        /// it is empty, and the ma_kh text, or an empty string.
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                se_nsd nsd = new se_nsd();
                int ngay = 0;
                if (ngay_d.Text != "")
                {

                    ngay = chuyen.CNG_SO(ngay_d.Text);
                }
                string makh = "";
                if (ma_kh.Text != "")
                {
                    makh = ma_kh.Text;
                }
                Object[] parms = { ngay, makh };
                System.Data.DataTable data1 = dbsql.Fdt_LKE(parms, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");

                // The grid is rebound on every search, so an empty result clears the previous
                // rows; any exception shows a message and leaves the grid as it was.
                if (data1.Rows.Count > 0)
                    gr_bc37.DataSource = data1;
                else
                {
                    gr_bc37.DataSource = data1;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
            }
        }
    }
}
