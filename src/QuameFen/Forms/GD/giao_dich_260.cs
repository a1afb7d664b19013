/*
 * Turns the rows selected in gr_lke into reports, one report per row or one per group of rows,
 * depending on nsd.ma_dvi and the mau_in index. For each row it runs dbsql.Fdt_LKE queries keyed
 * by so_id and shapes the results into DataSet tables named TSO or CH. It hands them, with a .rpt
 * name built from tenbc, to BC_KT (preview or print), BC_KT_printname (named printer) or BC_KT_PDF
 * (PDF). The report name starts from a default, is replaced by a PBP_KIEU_BC lookup when that
 * returns a row, then gets per-unit suffixes or overrides. In "X" mode the PDF paths are gathered
 * in sl and merged into one file, which is then opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Management;
using Cthuvien;
using Excel = Microsoft.Office.Interop.Excel;

using Microsoft.Office.Core;

using mso = Microsoft.Office.Core;

using excel_ = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_260 : giao_dich
    {
        #region<<in bill>>


        /// <summary>
        /// b_kieu selects the output. "X" produces PDFs, merges them and opens the result without
        /// asking for a printer. "xem" opens a BC_KT preview window per report. Any other value
        /// first asks for a printer and then prints. Every branch below repeats the same pattern:
        /// read a row's so_id, query its data, wrap it in a DataSet, pick a report name, and call
        /// one of the report forms.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // nsd.ma_dvi is the key that chooses almost every branch below, and nsd.ten is copied
            // into the CH table's nsd column.
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet DS = new DataSet();
            // dt, dt1, dt2 and dt3 are overwritten by each query inside the loops, so the empty
            // tables created here only serve as starting values. The grouped branches need them
            // declared at method scope because they assign all four on each pass.
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt5 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt6 = new DataTable();
            // sl collects one PDF path per rendered report, in processing order. The merge step at
            // the end receives the list in that order, so the merged file follows the grid's row
            // order.
            List<string> sl = new List<string>();
            string m_name = "";
            // Each flag holds "C" or "K". in_ghep gates the PDF-plus-merge route, in_4 selects an
            // A4 merge and in_5 selects an A5 merge.
            string in_ghep = "K", in_4 = "K", in_5 = "K";
            // in_4 depends only on the unit. The in_ghep value set here is overwritten by the
            // b_kieu test just below, so in_ghep ends up "C" exactly when b_kieu is "X".
            if (nsd.ma_dvi == "260" || nsd.ma_dvi == "200" || nsd.ma_dvi == "330")
            {
                in_ghep = "C";
                in_4 = "C";
            }
            if (b_kieu == "X")
            { in_ghep = "C"; }
            else { in_ghep = "K"; }
            // Only the printing modes ask for a printer. Cancelling the dialog leaves the method
            // before anything is queried. In "X" mode m_name stays "" and is passed to the report
            // forms as an empty string.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    m_name = printDocument1.PrinterSettings.PrinterName;
                }
                else return;
            }
            // dtlke holds the chosen grid rows that drive every loop below, and each row must
            // carry so_id. Other columns such as so_hieu are also read, depending on the branch.
            DataTable dtlke = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dtlke, gr_lke);

            // s_so_in is passed to BC_KT_printname and compared with "2" for unit 802. The 550
            // branch parses it as an integer and may reset it to "1".
            string s_so_in = so_in.Value.ToString();

            // With nothing selected the user sees a message and no report, PDF or merge is
            // produced.
            if (dtlke.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
               
            }
            else
            {
                // in_5 becomes "C" only for unit 300 with mau_in index 0 or unit 500 with index 1,
                // and it later selects the A5 merge.
                if (nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0) in_5 = "C";
                if (nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1) in_5 = "C";
                // g_time (hours, minutes, seconds) names the per-run PDF subfolder and the merged
                // file, for example C:\PDF\bill_ghep093015.pdf. Two runs in the same second
                // produce the same names.
                string g_time = DateTime.Now.ToString("HHmmss");

                // Because & binds tighter than ||, the test reads as "unit not in this list, or
                // in_5 is C". Example: unit 300 with mau_in index 0 sets in_5 to "C" and takes
                // this first branch. Unit 300 with index 1 falls to the grouped branch further
                // down.
                if (nsd.ma_dvi != "490" & nsd.ma_dvi != "105" & nsd.ma_dvi != "491" & nsd.ma_dvi != "740" & nsd.ma_dvi != "741" & nsd.ma_dvi != "743"
            & nsd.ma_dvi != "300" & nsd.ma_dvi != "930" & nsd.ma_dvi != "920" & nsd.ma_dvi != "520" & nsd.ma_dvi != "650" & nsd.ma_dvi != "700" & nsd.ma_dvi != "710" & nsd.ma_dvi != "950" || in_5 == "C")
                {
                    // Units 200, 260 and 330 in "X" mode take a batch route that fetches all
                    // selected rows with one CPN_PHIEU_THU_DS call. Every other case below queries
                    // row by row.
                    if ((nsd.ma_dvi == "200" || nsd.ma_dvi == "260" || nsd.ma_dvi == "330") & b_kieu == "X")
                    {
                        // The column is processed on a copy so that dtlke keeps its so_id column,
                        // which the loop below still reads for each row.
                        DataTable dtlke_in = dtlke.Copy();

                        bang.P_BO_COT(ref dtlke_in, new string[] { "so_id" },1); 
                        dtlke_in.TableName = "bp";
                        // The selection is sent to the query as XML built from the table named
                        // "bp".
                        string lke_xml = bang.bang_xml(dtlke_in);
                        // The loop below pairs dt.Rows[i] with dtlke.Rows[i]. The batch result
                        // must therefore come back with the same row count and order as the
                        // selection, or the wrong so_id goes with a row, or indexing fails.
                        dt = dbsql.Fdt_LKE(new object[] { lke_xml }, "CPN_PHIEU_THU_DS");//PHIEU_THU_DS
                        dt.TableName = "TSO";
                        string tenbc = "phieu_thu";
                        // tenbc keeps "phieu_thu" unless PBP_KIEU_BC returns a row. An empty
                        // result or a query failure is swallowed, and the default stays.
                        try
                        {
                            DataTable dt4 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            tenbc = dt4.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        // One ReportDocument is created before the loop and passed by ref to every
                        // BC_KT_PDF call in this route, so the same instance is shared across all
                        // rows.
                        ReportDocument ReportDocument = new ReportDocument();

                        // Unit 260 with mau_in index 1 builds a two-table DataSet: extended data
                        // as TSO plus a CH table of selected fields. All other cases in this route
                        // pass only the row itself.
                        if (nsd.ma_dvi == "260" & mau_in.SelectedIndex == 1)
                        {
                            // With index 1 the name gains "_1", so the default "phieu_thu" becomes
                            // "phieu_thu_1", and the ghep report later opened is
                            // "phieu_thu_1_ghep.rpt".
                            string kieumau = mau_in.SelectedIndex.ToString();
                            if (kieumau != "0")
                            {
                                tenbc = tenbc + "_" + kieumau;
                            }
                            // Each pass renders one report for one selected row.
                            for (int i = 0; i <= dt.Rows.Count - 1; i++)
                            {
                                // The bar's Value is set to i before the row is processed, so it
                                // reads count-1 at most and is hidden and reset once the loop
                                // ends.
                                progressBar1.Visible = true;
                                progressBar1.Maximum = dt.Rows.Count;
                                progressBar1.Step = 1;
                                progressBar1.Value = i;

                                DataSet ds = new DataSet();
                                // ma_pthu is upper-cased and becomes part of the PDF path, so
                                // paths from this route use the upper-case form.
                                string ma_pthu = dt.Rows[i]["so_hieu"].ToString().ToUpper();
                                string so_id = dtlke.Rows[i]["so_id"].ToString();
                                dt2 = new DataTable();
                                // The CPN_PHIEU_THU_EXT result becomes the TSO table. Its first
                                // row also supplies tong_tien for CH.
                                dt2 = dbsql.Fdt_LKE(new object[] { so_id }, "CPN_PHIEU_THU_EXT");
                                dt2.TableName = "TSO";
                                ds.Tables.Add(dt2.Copy());
                                // Clone copies only the schema. Adding row i's values gives dt4 a
                                // one-row table that the CH fields are copied from.
                                DataTable dt4 = dt.Clone();
                                DataRow row_1 = dt.Rows[i];
                                dt4.Rows.Add(row_1.ItemArray);

                                // CH has a fixed set of 12 columns and is filled by position (0 to
                                // 11) below, so the column order here must match the index order
                                // of the assignments.
                                DataTable dt3_1 = new DataTable();
                                dt3_1.TableName = "CH";
                                dt3_1.Columns.Add("so_hieu", typeof(string));
                                dt3_1.Columns.Add("ngay_ht", typeof(string));
                                dt3_1.Columns.Add("dchi", typeof(string));
                                dt3_1.Columns.Add("tinh_nhan", typeof(string));
                                dt3_1.Columns.Add("nguoi_nhan", typeof(string));
                                dt3_1.Columns.Add("dthoai_nhan", typeof(string));
                                dt3_1.Columns.Add("kluong", typeof(float));
                                dt3_1.Columns.Add("ten_kh", typeof(string));
                                dt3_1.Columns.Add("dchi_gui", typeof(string));
                                dt3_1.Columns.Add("dthoai_gui", typeof(string));
                                dt3_1.Columns.Add("tong_tien", typeof(string));
                                dt3_1.Columns.Add("nsd", typeof(string));
                                // CH always gets exactly one row, even when the copy below fails,
                                // so the report still receives a CH table.
                                dt3_1.Rows.Add();
                                // Any missing source column stops the copy at that field and
                                // leaves the rest null. The exception is swallowed and the row is
                                // still rendered.
                                try
                                {
                                    dt3_1.Rows[0][0] = dt4.Rows[0]["so_hieu"].ToString();
                                    dt3_1.Rows[0][1] = dt4.Rows[0]["ngay_ht"].ToString();
                                    dt3_1.Rows[0][2] = dt4.Rows[0]["dchi"].ToString();
                                    dt3_1.Rows[0][3] = dt4.Rows[0]["tinh_nhan"].ToString();
                                    dt3_1.Rows[0][4] = dt4.Rows[0]["nguoi_nhan"].ToString();
                                    dt3_1.Rows[0][5] = dt4.Rows[0]["dthoai_nhan"].ToString();
                                    dt3_1.Rows[0][6] = dt4.Rows[0]["kluong"];
                                    dt3_1.Rows[0][7] = dt4.Rows[0]["ten_kh"].ToString();
                                    dt3_1.Rows[0][8] = dt4.Rows[0]["dchi_gui"].ToString();
                                    dt3_1.Rows[0][9] = dt4.Rows[0]["dthoai_gui"].ToString();
                                    // When the extended query returned no row, tong_tien falls
                                    // back to "0" instead of aborting the row.
                                    try
                                    {
                                        dt3_1.Rows[0][10] = dt2.Rows[0]["tong_tien"].ToString();
                                    }
                                    catch
                                    {
                                        dt3_1.Rows[0][10] = "0";
                                    }
                                    dt3_1.Rows[0][11] = nsd.ten;
                                }
                                catch
                                {
                                }
                                // At this point the DataSet holds TSO (extended data) and CH (the
                                // one-row summary) in that order.
                                ds.Tables.Add(dt3_1);

                                // This route only runs for units 200, 260 and 330, so the g_time
                                // subfolder form is the one used. Example: g_time 093015, tenbc
                                // phieu_thu_1, ma_pthu AB12 gives
                                // C:\PDF\093015\phieu_thu_1_ghep_AB12.pdf.
                                if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "260")
                                {
                                    sl.Add("C:\\PDF\\" + g_time + "\\" + tenbc + "_ghep_" + ma_pthu + ".pdf");
                                }
                                else
                                {
                                    sl.Add("C:\\PDF\\" + tenbc + "_" + ma_pthu + ".pdf");
                                }
                                // These units render tenbc + "_ghep.rpt" through the overload that
                                // also takes the shared ReportDocument and g_time. An exception
                                // shows a message and returns at once, so the merge at the end
                                // does not run.
                                if (nsd.ma_dvi == "330" || nsd.ma_dvi == "200" || nsd.ma_dvi == "260")
                                {
                                    try
                                    {
                                        if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330")
                                        {
                                            BC_KT_PDF frm1 = new BC_KT_PDF(ds, tenbc + "_ghep.rpt", "1000", m_name, ma_pthu, ref ReportDocument, g_time);
                                        }
                                        else
                                        {
                                            BC_KT_PDF frm1 = new BC_KT_PDF(ds, tenbc + "_ghep.rpt", "1000", m_name, ma_pthu, ref ReportDocument, g_time);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("Lỗi: báo cáo ");
                                        return;
                                    }

                                }
                                else
                                {
                                    BC_KT_PDF frm1 = new BC_KT_PDF(ds, tenbc + ".rpt", "1000", m_name, ma_pthu);
                                }
                            }

                        }
                        else
                        {
                            // Outside the 260/index-1 case any non-zero mau_in index adds a
                            // suffix. Example: index 2 turns "phieu_thu" into "phieu_thu_2".
                            if (mau_in.SelectedIndex != 0)
                            {
                                string kieumau = mau_in.SelectedIndex.ToString();
                                if (kieumau != "0")
                                {
                                    tenbc = tenbc + "_" + kieumau;
                                }
                            }
                            // Same per-row loop as above, but the DataSet carries only the row's
                            // own data as TSO, with no extended query and no CH table.
                            for (int i = 0; i <= dt.Rows.Count - 1; i++)
                            {
                                progressBar1.Visible = true;
                                progressBar1.Maximum = dt.Rows.Count;
                                progressBar1.Step = 1;
                                progressBar1.Value = i;

                                string ma_pthu = dt.Rows[i]["so_hieu"].ToString().ToUpper();

                                string so_id = dtlke.Rows[i]["so_id"].ToString();

                                // A one-row copy of row i, renamed TSO, so each report sees only
                                // its own row.
                                DataTable dt4 = dt.Clone();
                                DataRow row_1 = dt.Rows[i];
                                dt4.Rows.Add(row_1.ItemArray);
                                dt4.TableName = "TSO";
                                DataSet ds = new DataSet();
                                ds.Tables.Add(dt4.Copy());

                                // As above, only the subfolder path form applies here because this
                                // route is limited to units 200, 260 and 330.
                                if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "260")
                                {
                                    sl.Add("C:\\PDF\\" + g_time + "\\" + tenbc + "_ghep_" + ma_pthu + ".pdf");
                                }
                                else
                                {
                                    sl.Add("C:\\PDF\\" + tenbc + "_" + ma_pthu + ".pdf");
                                }
                                // A failure from BC_KT_PDF ends the whole method, which also skips
                                // the progress bar reset and the merge.
                                if (nsd.ma_dvi == "330" || nsd.ma_dvi == "200" || nsd.ma_dvi == "260")
                                {
                                    try
                                    {
                                        if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330")
                                        {
                                            BC_KT_PDF frm1 = new BC_KT_PDF(ds, tenbc + "_ghep.rpt", "1000", m_name, ma_pthu, ref ReportDocument, g_time);
                                        }
                                        else
                                        {
                                            BC_KT_PDF frm1 = new BC_KT_PDF(ds, tenbc + "_ghep.rpt", "1000", m_name, ma_pthu, ref ReportDocument, g_time);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("Lỗi: báo cáo ");
                                        return;
                                    }

                                }
                                else
                                {
                                    BC_KT_PDF frm1 = new BC_KT_PDF(ds, tenbc + ".rpt", "1000", m_name, ma_pthu);
                                }
                            }

                        }

                        // The progress bar is hidden and reset only when the batch loops finish
                        // without returning early.
                        progressBar1.Visible = false;
                        progressBar1.Value = 0;
                    }
                    else
                    {
                        // Every case not taken by the batch route lands here. Unit 260 with mau_in
                        // index 1 builds the TSO plus CH DataSet for each row with its own
                        // queries. Other units use the plainer loop that follows.
                        if (nsd.ma_dvi == "260" & mau_in.SelectedIndex == 1)
                        {
                            // Each row is wrapped in its own try, so a failure shows a message and
                            // the loop moves on to the next row.
                            for (int i = 0; i <= dtlke.Rows.Count - 1; i++)
                            {
                                try
                                {
                                    string ma_pthu = dtlke.Rows[i]["so_hieu"].ToString();
                                    string so_id = dtlke.Rows[i]["so_id"].ToString();

                                    string tblName = "CPN_PHIEU_THU";
                                    // dt is the row's CPN_PHIEU_THU result. Its first row supplies
                                    // the CH fields below.
                                    dt = dbsql.Fdt_LKE(new object[] { so_id }, tblName);

                                     DataSet ds = new DataSet();
                                    dt2 = new DataTable();
                                    dt2 = dbsql.Fdt_LKE(new object[] { so_id }, "CPN_PHIEU_THU_EXT");
                                    dt2.TableName = "TSO";
                                    // As in the batch route, the extended result becomes TSO and
                                    // is the first table in the DataSet.
                                    ds.Tables.Add(dt2.Copy());
                                    DataRow row_1 = dt.Rows[0];
                                    dt.Rows.Add(row_1.ItemArray);

                                    // The CH table matches the batch route column for column and
                                    // is filled by position the same way, with tong_tien
                                    // defaulting to "0" and nsd.ten last.
                                    DataTable dt3_1 = new DataTable();
                                    dt3_1.TableName = "CH";
                                    dt3_1.Columns.Add("so_hieu", typeof(string));
                                    dt3_1.Columns.Add("ngay_ht", typeof(string));
                                    dt3_1.Columns.Add("dchi", typeof(string));
                                    dt3_1.Columns.Add("tinh_nhan", typeof(string));
                                    dt3_1.Columns.Add("nguoi_nhan", typeof(string));
                                    dt3_1.Columns.Add("dthoai_nhan", typeof(string));
                                    dt3_1.Columns.Add("kluong", typeof(float));
                                    dt3_1.Columns.Add("ten_kh", typeof(string));
                                    dt3_1.Columns.Add("dchi_gui", typeof(string));
                                    dt3_1.Columns.Add("dthoai_gui", typeof(string));
                                    dt3_1.Columns.Add("tong_tien", typeof(string));
                                    dt3_1.Columns.Add("nsd", typeof(string));
                                    dt3_1.Rows.Add();
                                    try
                                    {
                                        dt3_1.Rows[0][0] = dt.Rows[0]["so_hieu"].ToString();
                                        dt3_1.Rows[0][1] = dt.Rows[0]["ngay_ht"].ToString();
                                        dt3_1.Rows[0][2] = dt.Rows[0]["dchi"].ToString();
                                        dt3_1.Rows[0][3] = dt.Rows[0]["tinh_nhan"].ToString();
                                        dt3_1.Rows[0][4] = dt.Rows[0]["nguoi_nhan"].ToString();
                                        dt3_1.Rows[0][5] = dt.Rows[0]["dthoai_nhan"].ToString();
                                        dt3_1.Rows[0][6] = dt.Rows[0]["kluong"];
                                        dt3_1.Rows[0][7] = dt.Rows[0]["ten_kh"].ToString();
                                        dt3_1.Rows[0][8] = dt.Rows[0]["dchi_gui"].ToString();
                                        dt3_1.Rows[0][9] = dt.Rows[0]["dthoai_gui"].ToString();
                                        try
                                        {
                                            dt3_1.Rows[0][10] = dt2.Rows[0]["tong_tien"].ToString();
                                        }
                                        catch
                                        {
                                            dt3_1.Rows[0][10] = "0";
                                        }
                                        dt3_1.Rows[0][11] = nsd.ten;
                                    }
                                    catch
                                    {
                                    }
                                    ds.Tables.Add(dt3_1);

                                    // The PBP_KIEU_BC lookup runs once per row here. When it
                                    // returns nothing, tenbc stays "phieu_thu".
                                    string tenbc = "phieu_thu";
                                    try
                                    {
                                        dt3 = new DataTable();
                                        dt3 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                        tenbc = dt3.Rows[0]["ten_bc"].ToString();
                                    }
                                    catch
                                    {
                                    }

                                    if (nsd.ma_dvi == "101" || nsd.ma_dvi == "210" || nsd.ma_dvi == "540" ||
                                        nsd.ma_dvi == "682" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "430" || nsd.ma_dvi == "431" || nsd.ma_dvi == "130")
                                    {
                                        string kieumau = mau_in.SelectedIndex.ToString();
                                        if (kieumau != "0")
                                        {
                                            tenbc = tenbc + "_" + kieumau;
                                        }
                                    }
                                    if (nsd.ma_dvi == "631")
                                    {
                                        string kieumau = mau_in.SelectedIndex.ToString();
                                        if (kieumau == "2")
                                        {
                                            dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                            dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                        }
                                        if (kieumau != "0")
                                        {
                                            tenbc = "phieu_thu_631_1";
                                        }
                                    }
                                    // For unit 260 with index 1 this gives "phieu_thu_1" when the
                                    // lookup returned no row.
                                    if (nsd.ma_dvi == "260" && mau_in.SelectedIndex != 0)
                                    {
                                        string kieumau = mau_in.SelectedIndex.ToString();
                                        if (kieumau != "0")
                                        {
                                            tenbc = tenbc + "_" + kieumau;
                                        }
                                    }
                                    if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" ||
                                        nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                                    {
                                        tenbc = "phieu_thu_250_1";
                                    }
                                    //29-11-2016
                                    if (nsd.ma_dvi == "802" & s_so_in == "2")
                                    {
                                        tenbc = "phieu_thu_802_1";
                                    }

                                    // Preview mode opens a window per row. Every other mode
                                    // prints, either to PDF (in_ghep "C" with b_kieu "X") or to
                                    // the printer chosen in the dialog.
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT nhh = new BC_KT(ds, tenbc + ".rpt", "");
                                        nhh.Show();
                                    }
                                    else
                                    {
                                        //17-01-2018 in trực tiếp28541.242299
                                        if (nsd.ma_dvi == "210")
                                        {

                                            try
                                            {
                                                string so_id_bp_210 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                                DataTable dt_sk210 = dbsql.Fdt_LKE(new object[] { so_id_bp_210 }, "CPN_SK_XEM");
                                                if (dt_sk210.Rows.Count > 0)
                                                {
                                                    ds.Tables[0].Columns.Add("so_kien");
                                                    ds.Tables[0].Rows[0]["so_kien"] = dt_sk210.Rows.Count;
                                                    BC_KT_printname frmd = new BC_KT_printname(ds, tenbc + ".rpt", s_so_in, m_name);
                                                }
                                                else
                                                {
                                                    if (tenbc == "PHIEU_THU_210_1")
                                                    {
                                                        ds.Tables[0].Columns.Add("so_kien");
                                                        ds.Tables[0].Rows[0]["so_kien"] = "";
                                                    }
                                                    BC_KT_printname frmd = new BC_KT_printname(ds, tenbc + ".rpt", s_so_in, m_name);
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        else
                                        {
                                            // The PDF route adds the path to sl and renders one
                                            // PDF per row. Printing goes through BC_KT_printname
                                            // with the copy count from s_so_in and the chosen
                                            // printer name.
                                            if (in_ghep == "C" & b_kieu == "X")
                                            {
                                                if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "743")
                                                {
                                                    // Unlike the batch route, these paths have no g_time
                                                    // subfolder. Example: C:\PDF\phieu_thu_AB12.pdf,
                                                    // where ma_pthu keeps its original case.
                                                    sl.Add("C:\\PDF\\" + tenbc + "_ghep_" + ma_pthu + ".pdf");

                                                }
                                                else
                                                {
                                                    sl.Add("C:\\PDF\\" + tenbc + "_" + ma_pthu + ".pdf");
                                                }
                                                if (nsd.ma_dvi == "330" || nsd.ma_dvi == "200" || nsd.ma_dvi == "743")
                                                {
                                                    BC_KT_PDF frmp = new BC_KT_PDF(ds, tenbc + "_ghep.rpt", "1000", m_name, ma_pthu);
                                                }
                                                else
                                                {
                                                    BC_KT_PDF frmp = new BC_KT_PDF(ds, tenbc + ".rpt", "1000", m_name, ma_pthu);
                                                }
                                            }
                                            else
                                            {
                                                BC_KT_printname frmin = new BC_KT_printname(ds, tenbc + ".rpt", s_so_in, m_name);
                                            }
                                        }

                                    }
                                }
                                catch (Exception)
                                {
                                    // The error is shown per row and the loop continues, so one
                                    // bad row does not stop the rest.
                                    MessageBox.Show("Lỗi: báo cáo ");
                                }
                            }

                        }
                        else
                        {
                            // For unit 550 with three or more copies, each selected row is doubled
                            // in place and the copy count drops to "1". Example: rows A,B with
                            // so_in 3 become A,A,B,B, each printed once. int.Parse runs outside
                            // any try and throws if so_in's text is not an integer.
                            if (int.Parse(s_so_in.ToString()) >= 3 && nsd.ma_dvi == "550")
                            {
                                DataTable dtlke_1;
                                dtlke_1 = dtlke;
                                // Clone copies only the schema, so dtlke_1 starts empty and is
                                // filled with two copies of each row in the original order.
                                dtlke_1 = dtlke.Clone();
                                int span = dtlke.Rows.Count;
                                for (int i = 0; i < span; i++)
                                {
                                    DataRow row = dtlke.Rows[i];
                                    dtlke_1.Rows.Add(row.ItemArray);
                                    dtlke_1.Rows.Add(row.ItemArray);
                                }
                                dtlke = dtlke_1;
                                s_so_in = "1";

                            }
                            // This is the general per-row loop for units outside the special
                            // cases. One report is produced per selected row, and each row's
                            // failure is caught separately.
                            for (int i = 0; i <= dtlke.Rows.Count - 1; i++)
                            {
                                try
                                {
                                    string ma_pthu = dtlke.Rows[i]["so_hieu"].ToString();
                                    string so_id = dtlke.Rows[i]["so_id"].ToString();
                                    string tblName = "CPN_PHIEU_THU";
                                    // The row's CPN_PHIEU_THU result is named TSO, the table name
                                    // the reports bind to.
                                    dt = dbsql.Fdt_LKE(new object[] { so_id }, tblName);
                                    dt.TableName = "TSO";
                                    // For unit 682 the tien_chu value is replaced by
                                    // chuyen.Fs_SO_CHU's result for its current text, using "VND"
                                    // and "đồng".
                                    if (nsd.ma_dvi== "682")
                                    {
                                        dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                                    }
                                    DataSet ds = new DataSet();
                                    // For unit 540 with index 1 a non-empty CPN_INVOICE table is
                                    // added before TSO, so TSO is not the first table in that
                                    // DataSet.
                                    if (nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                                    {
                                        try
                                        {
                                            string so_id_540 = so_id;
                                            DataTable dt_54011 = dbsql.Fdt_LKE(new object[] { so_id_540 }, "CPN_INVOICE");
                                            if (dt_54011.Rows.Count > 0)
                                            {
                                                ds.Tables.Add(dt_54011.Copy());
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    // Unit 450 adds the CPN_SK_XEM result ahead of TSO. This query
                                    // is not guarded here, so its failure ends up in the row's
                                    // catch.
                                    if (nsd.ma_dvi == "450")
                                    {
                                        DataTable dt_sk = dbsql.Fdt_LKE(new object[] {so_id}, "CPN_SK_XEM");
                                        ds.Tables.Add(dt_sk.Copy());
                                    }

                                    // For unit 631 with index 2, so_hieu is replaced by phong and
                                    // barcode wraps phong in asterisks, for example phong P7 gives
                                    // barcode *P7*. This runs before dt is copied into the
                                    // DataSet, so the report sees it.
                                    if (nsd.ma_dvi == "631")
                                    {
                                        string kieumau = mau_in.SelectedIndex.ToString();
                                        if (kieumau == "2")
                                        {
                                            dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                            dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                        }
                                    }
                                    // The DataSet gets its own copy of dt. Later edits to dt in
                                    // this iteration do not reach the report.
                                    ds.Tables.Add(dt.Copy());

                                    // The name lookup repeats for every row. An empty or failed
                                    // result leaves "phieu_thu".
                                    string tenbc = "phieu_thu";
                                    try
                                    {
                                        DataTable dt4 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                        tenbc = dt4.Rows[0]["ten_bc"].ToString();
                                    }
                                    catch
                                    {
                                    }


                                    // For the listed units a non-zero index adds a suffix.
                                    // Example: unit 540 with index 1 gives "phieu_thu_1" when the
                                    // lookup returned no row.
                                    if (nsd.ma_dvi == "101" || nsd.ma_dvi == "210" || nsd.ma_dvi == "540" ||
                                        nsd.ma_dvi == "682" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "430" || nsd.ma_dvi == "431" || nsd.ma_dvi == "130")
                                    {
                                        string kieumau = mau_in.SelectedIndex.ToString();
                                        if (kieumau != "0")
                                        {
                                            tenbc = tenbc + "_" + kieumau;
                                        }
                                    }
                                    // The DataSet already holds its own copy of dt, so only the
                                    // report name chosen here affects the output for unit 631. Any
                                    // non-zero index selects the fixed "phieu_thu_631_1".
                                    if (nsd.ma_dvi == "631")
                                    {
                                        string kieumau = mau_in.SelectedIndex.ToString();
                                        if (kieumau == "2")
                                        {
                                            dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                            dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                        }
                                        if (kieumau != "0")
                                        {
                                            tenbc = "phieu_thu_631_1";
                                        }
                                    }
                                    // The steps that follow run in order and later ones win. The
                                    // 250–255 and 802 overrides replace whatever name was built
                                    // before them.
                                    if (nsd.ma_dvi == "260" && mau_in.SelectedIndex != 0)
                                    {
                                        string kieumau = mau_in.SelectedIndex.ToString();
                                        if (kieumau != "0")
                                        {
                                            tenbc = tenbc + "_" + kieumau;
                                        }
                                    }
                                    if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" ||
                                        nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                                    {
                                        tenbc = "phieu_thu_250_1";
                                    }
                                    //29-11-2016
                                    if (nsd.ma_dvi == "802" & s_so_in == "2")
                                    {
                                        tenbc = "phieu_thu_802_1";
                                    }
                                    // Preview mode shows one window per row. The printing modes
                                    // continue below.
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT forr = new BC_KT(ds, tenbc + ".rpt", "");
                                        forr.Show();
                                    }
                                    else
                                    {
                                        //17-01-2018 in trực tiếp28541.242299
                                        if (nsd.ma_dvi == "210")
                                        {

                                            try
                                            {
                                                string so_id_bp_210 = so_id;
                                                DataTable dt_sk210 = dbsql.Fdt_LKE(new object[] { so_id_bp_210 }, "CPN_SK_XEM");
                                                if (dt_sk210.Rows.Count > 0)
                                                {
                                                    // Tables[0] is the TSO table here because no table
                                                    // is added before it for unit 210. The so_kien
                                                    // column is added at run time and set to the number
                                                    // of rows the query returned.
                                                    ds.Tables[0].Columns.Add("so_kien");
                                                    ds.Tables[0].Rows[0]["so_kien"] = dt_sk210.Rows.Count;
                                                    BC_KT_printname frmd = new BC_KT_printname(ds, tenbc + ".rpt", s_so_in, m_name);
                                                }
                                                else
                                                {
                                                    // This comparison is case-sensitive. The empty
                                                    // so_kien column is added only when tenbc is exactly
                                                    // "PHIEU_THU_210_1", otherwise the column is not
                                                    // created.
                                                    if (tenbc == "PHIEU_THU_210_1")
                                                    {
                                                        ds.Tables[0].Columns.Add("so_kien");
                                                        ds.Tables[0].Rows[0]["so_kien"] = "";
                                                    }
                                                    BC_KT_printname frmd = new BC_KT_printname(ds, tenbc + ".rpt", s_so_in, m_name);
                                                }
                                            }
                                            catch
                                            {
                                                MessageBox.Show("Lỗi: báo cáo ");
                                            }
                                        }
                                        else
                                        {
                                            // In "X" mode the PDF path is recorded and rendered.
                                            // Otherwise BC_KT_printname prints with s_so_in copies
                                            // to the chosen printer.
                                            if (in_ghep == "C" & b_kieu == "X")
                                            {
                                                if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "743")
                                                {
                                                    // Units 200, 330 and 743 use the "_ghep_" file name
                                                    // and the "_ghep.rpt" report. Other units use tenbc
                                                    // directly.
                                                    sl.Add("C:\\PDF\\" + tenbc + "_ghep_" + ma_pthu + ".pdf");

                                                }
                                                else
                                                {
                                                    sl.Add("C:\\PDF\\" + tenbc + "_" + ma_pthu + ".pdf");
                                                }
                                                if (nsd.ma_dvi == "330" || nsd.ma_dvi == "200" || nsd.ma_dvi == "743")
                                                {
                                                    BC_KT_PDF frmp = new BC_KT_PDF(ds, tenbc + "_ghep.rpt", "1000", m_name, ma_pthu);
                                                }
                                                else
                                                {
                                                    BC_KT_PDF frmp = new BC_KT_PDF(ds, tenbc + ".rpt", "1000", m_name, ma_pthu);
                                                }
                                            }
                                            else
                                            {
                                                BC_KT_printname frmin = new BC_KT_printname(ds, tenbc + ".rpt", s_so_in, m_name);
                                            }
                                        }

                                    }
                                }
                                catch (Exception)
                                {
                                    // The row's error is reported and the loop goes on with the
                                    // next selected row.
                                    MessageBox.Show("Lỗi: báo cáo ");
                                }

                            }
                        }
                    }
                }
                else
                {

                    // Units in the exclusion list, when in_5 is not "C", print several rows per
                    // report. Unit 300 places four rows in each report row.
                    if (nsd.ma_dvi == "300")
                    {
                        // Padding makes the row count a multiple of four by repeating the last
                        // row. Example: 5 rows leave 1, so three copies bring it to 8. 6 rows get
                        // two copies and 7 rows get one.
                        int i_du = dtlke.Rows.Count % 4;
                        DataRow rowZ;
                        if (i_du == 3)
                        {
                            rowZ = dtlke.Rows[dtlke.Rows.Count - 1];
                            dtlke.Rows.Add(rowZ.ItemArray);
                        }
                        DataRow rowY;
                        if (i_du == 2)
                        {
                            rowY = dtlke.Rows[dtlke.Rows.Count - 1];
                            dtlke.Rows.Add(rowY.ItemArray);
                            dtlke.Rows.Add(rowY.ItemArray);
                        }
                        // With remainder 1 the last selected row's display columns are blanked in
                        // place before it is copied three times. dtlke must therefore have the
                        // so_hieu, dchi, ma_kh, loai_bp, tinh, kluong and cod columns, or this
                        // throws outside any try. so_id stays intact.
                        if (i_du == 1)
                        {
                            rowY = dtlke.Rows[dtlke.Rows.Count - 1];
                            rowY["so_hieu"] = " ";
                            rowY["dchi"] = " ";
                            rowY["ma_kh"] = " ";
                            rowY["loai_bp"] = " ";
                            rowY["tinh"] = " ";
                            rowY["kluong"] = " ";
                            rowY["cod"] = " ";

                            dtlke.Rows.Add(rowY.ItemArray);
                            dtlke.Rows.Add(rowY.ItemArray);
                            dtlke.Rows.Add(rowY.ItemArray);
                        }


                        // Each pass handles a group of four starting at i. The row at i fills dt,
                        // and rows i+1 to i+3 fill dt1 to dt3 when present.
                        for (int i = 0; i <= dtlke.Rows.Count - 1; i++)
                        {
                            try
                            {
                                string so_id = dtlke.Rows[i]["so_id"].ToString();

                                // Rows are re-read from CPN_PHIEU_THU_300 by so_id, so the blanked
                                // dtlke fields do not carry into the report. The padding rows are
                                // blanked again below.
                                dt = dbsql.Fdt_LKE(new object[] { so_id }, "CPN_PHIEU_THU_300");
                                DataSet ds = new DataSet();
                                // In the last group (count equals i+4) the slots that hold padding
                                // are blanked. With remainder 1 these are slots 1–3, with 2 slots
                                // 2–3, with 3 slot 3. Example: 6 rows padded to 8 print rows 5 and
                                // 6 beside two blank slots.
                                if (i + 1 < dtlke.Rows.Count)
                                {
                                    string so_id1 = dtlke.Rows[i + 1]["so_id"].ToString();
                                    dt1 = dbsql.Fdt_LKE(new object[] { so_id1 }, "CPN_PHIEU_THU_300");
                                    if (dtlke.Rows.Count == i + 4 && i_du == 1)
                                    {
                                        dt1.Rows[0]["so_hieu"] = " ";
                                        dt1.Rows[0]["dchi"] = " ";
                                        dt1.Rows[0]["ma_kh"] = " ";
                                        dt1.Rows[0]["tinh_nhan"] = " ";
                                        dt1.Rows[0]["kluong"] = "0";
                                        dt1.Rows[0]["dchi_gui"] = " ";
                                        dt1.Rows[0]["barcode"] = "";
                                        dt1.Rows[0]["ghi_chu"] = "";
                                        dt1.Rows[0]["ngay_ht"] = "";
                                        dt1.Rows[0]["cod"] = "0";
                                        dt1.Rows[0]["gio_gui"] = "";
                                        dt1.Rows[0]["ten_nhan"] = "";
                                        dt1.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    // Each column gets a _1 suffix so it stays distinct from dt's
                                    // columns when bang.P_THEM_COL receives both, and the report
                                    // can address so_hieu, so_hieu_1 and so on.
                                    for (int k = 0; k < dt1.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[k].ColumnName.ToString(), dt1.Columns[k].ColumnName.ToString() + "_1");

                                    }
                                    bang.P_THEM_COL(ref dt, dt1, 0);

                                }
                                // The third slot works the same way with the _2 suffix.
                                if (i + 2 < dtlke.Rows.Count)
                                {
                                    string so_id2 = dtlke.Rows[i + 2]["so_id"].ToString();
                                    dt2 = dbsql.Fdt_LKE(new object[] { so_id2 }, "CPN_PHIEU_THU_300");
                                    if (dtlke.Rows.Count == i + 4 && (i_du == 1 || i_du == 2))
                                    {
                                        dt2.Rows[0]["so_hieu"] = " ";
                                        dt2.Rows[0]["dchi"] = " ";
                                        dt2.Rows[0]["ma_kh"] = " ";
                                        dt2.Rows[0]["tinh_nhan"] = " ";
                                        dt2.Rows[0]["kluong"] = "0";
                                        dt2.Rows[0]["dchi_gui"] = " ";
                                        dt2.Rows[0]["barcode"] = "";
                                        dt2.Rows[0]["ghi_chu"] = "";
                                        dt2.Rows[0]["ngay_ht"] = "";
                                        dt2.Rows[0]["cod"] = "0";
                                        dt2.Rows[0]["gio_gui"] = "";
                                        dt2.Rows[0]["ten_nhan"] = "";
                                        dt2.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int k = 0; k < dt2.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_2");

                                    }
                                    bang.P_THEM_COL(ref dt, dt2, 0);


                                }
                                // The fourth slot uses the _3 suffix and is blanked for any
                                // remainder from 1 to 3 in the last group.
                                if (i + 3 < dtlke.Rows.Count)
                                {
                                    string so_id3 = dtlke.Rows[i + 3]["so_id"].ToString();
                                    dt3 = dbsql.Fdt_LKE(new object[] { so_id3 }, "CPN_PHIEU_THU_300");
                                    if (dtlke.Rows.Count == i + 4 && (i_du == 3 || i_du == 2 || i_du == 1))
                                    {
                                        dt3.Rows[0]["so_hieu"] = " ";
                                        dt3.Rows[0]["dchi"] = " ";
                                        dt3.Rows[0]["ma_kh"] = " ";
                                        dt3.Rows[0]["tinh_nhan"] = " ";
                                        dt3.Rows[0]["kluong"] = "0";
                                        dt3.Rows[0]["dchi_gui"] = " ";
                                        // barcode,ghi_chu,ngay_ht,cod,gio_gui
                                        dt3.Rows[0]["barcode"] = "";
                                        dt3.Rows[0]["ghi_chu"] = "";
                                        dt3.Rows[0]["ngay_ht"] = "";
                                        dt3.Rows[0]["cod"] = "0";
                                        dt3.Rows[0]["gio_gui"] = "";
                                        dt3.Rows[0]["ten_nhan"] = "";
                                        dt3.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int k = 0; k < dt3.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt3, dt3.Columns[k].ColumnName.ToString(), dt3.Columns[k].ColumnName.ToString() + "_3");

                                    }
                                    bang.P_THEM_COL(ref dt, dt3, 0);

                                }

                                // Together with the loop's own increment, i moves forward by four,
                                // so each group is printed exactly once.
                                i = i + 3;

                                // Only dt, now carrying the columns of the whole group, is copied
                                // into the DataSet as TSO.
                                dt.TableName = "TSO";
                                ds.Tables.Add(dt.Copy());
                                // The unit chain sets a default name, giving "phieu_thu_300_2" for
                                // unit 300. A PHIEU_THU_2 row from PBP_KIEU_BC replaces it.
                                string tenbc = "phieu_thu_490";
                                if (nsd.ma_dvi == "490" || nsd.ma_dvi == "491")
                                {
                                   tenbc = "phieu_thu_490";
                                }
                                else if (nsd.ma_dvi == "740")
                                {
                                    tenbc = "phieu_thu_740";
                                }
                                else if (nsd.ma_dvi == "741")
                                {
                                    tenbc = "phieu_thu_741";
                                }
                                else if (nsd.ma_dvi == "743")
                                {
                                    tenbc = "phieu_thu_743";
                                }
                                else if (nsd.ma_dvi == "300")
                                {
                                    tenbc = "phieu_thu_300_2";
                                }
                                try
                                {
                                    DataTable dt4 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                    tenbc = dt4.Rows[0]["ten_bc"].ToString();
                                }
                                catch
                                {
                                }
                                // Printing passes "1" to BC_KT. Preview passes "" and shows the
                                // window.
                                if (b_kieu == "xem")
                                {
                                    BC_KT forr = new BC_KT(ds, tenbc + ".rpt", "");
                                    forr.Show();
                                }
                                else
                                {
                                    BC_KT forr = new BC_KT(ds, tenbc + ".rpt", "1");
                                }
                            
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Lỗi: báo cáo ");
                            }
                        }

                    }
                    else if (nsd.ma_dvi == "930" & mau_in.SelectedIndex.ToString() == "1")
                    {



                        DataTable dt9 = new DataTable();
                        DataTable dt10 = new DataTable();
                        DataTable dt11 = new DataTable();
                        // For unit 930 with index 1 each report row takes up to six selected rows,
                        // with no padding. Example: 8 rows give one group of six and one of two.
                        int i_du = dtlke.Rows.Count % 6;

                        // The row at i fills dt. Rows i+1 to i+5 fill dt1, dt2, dt3, dt9 and dt10
                        // when present, renamed with the suffixes _1 to _5.
                        for (int i = 0; i <= dtlke.Rows.Count - 1; i++)
                        {
                            try
                            {
                                string so_id = dtlke.Rows[i]["so_id"].ToString();

                                // This branch reads CPN_PHIEU_THU_930 for every slot of the group.
                                dt = dbsql.Fdt_LKE(new object[] { so_id }, "CPN_PHIEU_THU_930");
                                DataSet ds = new DataSet();
                                if (i + 1 < dtlke.Rows.Count)
                                {
                                    string so_id1 = dtlke.Rows[i + 1]["so_id"].ToString();
                                    dt1 = dbsql.Fdt_LKE(new object[] { so_id1 }, "CPN_PHIEU_THU_930");
                                    if (dtlke.Rows.Count == i + 5 && i_du == 1)
                                    {
                                        dt1.Rows[0]["so_hieu"] = " ";
                                        dt1.Rows[0]["ten_kh"] = " ";
                                        dt1.Rows[0]["dchi"] = " ";
                                        dt1.Rows[0]["barcode"] = "";
                                    }
                                    for (int k = 0; k < dt1.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[k].ColumnName.ToString(), dt1.Columns[k].ColumnName.ToString() + "_1");

                                    }
                                    bang.P_THEM_COL(ref dt, dt1, 0);

                                }
                                if (i + 2 < dtlke.Rows.Count)
                                {
                                    string so_id2 = dtlke.Rows[i + 2]["so_id"].ToString();
                                    dt2 = dbsql.Fdt_LKE(new object[] { so_id2 }, "CPN_PHIEU_THU_930");
                                    if (dtlke.Rows.Count == i + 5 && (i_du == 1 || i_du == 2))
                                    {
                                        dt2.Rows[0]["so_hieu"] = " ";
                                        dt2.Rows[0]["ten_kh"] = " ";
                                        dt2.Rows[0]["dchi"] = " ";
                                        dt2.Rows[0]["barcode"] = "";
                                    }
                                    for (int k = 0; k < dt2.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_2");

                                    }
                                    bang.P_THEM_COL(ref dt, dt2, 0);
                                }
                                if (i + 3 < dtlke.Rows.Count)
                                {
                                    string so_id3 = dtlke.Rows[i + 3]["so_id"].ToString();
                                    dt3 = dbsql.Fdt_LKE(new object[] { so_id3 }, "CPN_PHIEU_THU_930");
                                    if (dtlke.Rows.Count == i + 5 && (i_du == 3 || i_du == 2 || i_du == 1))
                                    {
                                        dt3.Rows[0]["so_hieu"] = " ";
                                        dt3.Rows[0]["ten_kh"] = " ";
                                        dt3.Rows[0]["dchi"] = " ";
                                        dt3.Rows[0]["barcode"] = "";
                                    }
                                    for (int k = 0; k < dt3.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt3, dt3.Columns[k].ColumnName.ToString(), dt3.Columns[k].ColumnName.ToString() + "_3");

                                    }
                                    bang.P_THEM_COL(ref dt, dt3, 0);
                                }
                                // dt9 carries the fifth slot of the group, with the _4 suffix.
                                if (i + 4 < dtlke.Rows.Count)
                                {
                                    string so_id4 = dtlke.Rows[i + 4]["so_id"].ToString();
                                    dt9 = dbsql.Fdt_LKE(new object[] { so_id4 }, "CPN_PHIEU_THU_930");
                                    if (dtlke.Rows.Count == i + 5 && (i_du == 4 || i_du == 3 || i_du == 2 || i_du == 1))
                                    {
                                        dt9.Rows[0]["so_hieu"] = " ";
                                        dt9.Rows[0]["ten_kh"] = " ";
                                        dt9.Rows[0]["dchi"] = " ";
                                        dt9.Rows[0]["barcode"] = "";
                                    }
                                    for (int k = 0; k < dt9.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt9, dt9.Columns[k].ColumnName.ToString(), dt9.Columns[k].ColumnName.ToString() + "_4");
                                    }

                                    bang.P_THEM_COL(ref dt, dt9, 0);
                                }

                                // dt10 carries the sixth slot, with the _5 suffix.
                                if (i + 5 < dtlke.Rows.Count)
                                {
                                    string so_id5 = dtlke.Rows[i + 5]["so_id"].ToString();
                                    dt10 = dbsql.Fdt_LKE(new object[] { so_id5 }, "CPN_PHIEU_THU_930");

                                    if (dtlke.Rows.Count == i + 5 && (i_du == 5 || i_du == 4 || i_du == 3 || i_du == 2 || i_du == 1))
                                    {
                                        dt10.Rows[0]["so_hieu"] = " ";
                                        dt10.Rows[0]["ten_kh"] = " ";
                                        dt10.Rows[0]["dchi"] = " ";
                                        dt10.Rows[0]["barcode"] = "";
                                    }
                                    for (int k = 0; k < dt10.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt10, dt10.Columns[k].ColumnName.ToString(), dt10.Columns[k].ColumnName.ToString() + "_5");
                                    }

                                    bang.P_THEM_COL(ref dt, dt10, 0);
                                }
                                // Adding five here and one from the loop moves i to the start of
                                // the next group of six.
                                i = i + 5;

                                dt.TableName = "TSO";
                                ds.Tables.Add(dt.Copy());
                                // This branch always uses the fixed name "phieu_thu_930_1" and
                                // does no PBP_KIEU_BC lookup.
                                string tenbc = "phieu_thu_930_1";
                                if (b_kieu == "xem")
                                {
                                    BC_KT forr = new BC_KT(ds, tenbc + ".rpt", "");
                                    forr.Show();
                                }
                                else
                                {
                                    BC_KT forr = new BC_KT(ds, tenbc + ".rpt", "1");
                                }
                           
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Lỗi: báo cáo ");
                            }
                        }
                    }
                    else if (nsd.ma_dvi == "770" & mau_in.SelectedIndex.ToString() == "2")

                    {
                        // Unit 770 with index 2 pads and groups rows in fours, like unit 300, but
                        // reads CPN_PHIEU_THU. Remainders 3, 2 and 1 add one, two and three copies
                        // of the last row.
                        int i_du = dtlke.Rows.Count % 4;
                        DataRow rowZ;
                        if (i_du == 3)
                        {
                            rowZ = dtlke.Rows[dtlke.Rows.Count - 1];
                            dtlke.Rows.Add(rowZ.ItemArray);
                        }
                        DataRow rowY;
                        if (i_du == 2)
                        {
                            rowY = dtlke.Rows[dtlke.Rows.Count - 1];
                            dtlke.Rows.Add(rowY.ItemArray);
                            dtlke.Rows.Add(rowY.ItemArray);
                        }
                        if (i_du == 1)
                        {
                            rowY = dtlke.Rows[dtlke.Rows.Count - 1];
                            rowY["so_hieu"] = " ";
                            rowY["dchi"] = " ";
                            rowY["ma_kh"] = " ";
                            rowY["loai_bp"] = " ";
                            rowY["tinh"] = " ";
                            rowY["kluong"] = " ";
                            rowY["cod"] = " ";

                            dtlke.Rows.Add(rowY.ItemArray);
                            dtlke.Rows.Add(rowY.ItemArray);
                            dtlke.Rows.Add(rowY.ItemArray);
                        }


                        for (int i = 0; i <= dtlke.Rows.Count - 1; i++)
                        {
                            try
                            {
                                string so_id = dtlke.Rows[i]["so_id"].ToString();

                                // Each group of four is built from CPN_PHIEU_THU results, and
                                // padding slots in the last group are blanked by the same
                                // remainder rules as for unit 300.
                                dt = dbsql.Fdt_LKE(new object[] { so_id }, "CPN_PHIEU_THU");
                                DataSet ds = new DataSet();
                                if (i + 1 < dtlke.Rows.Count)
                                {
                                    string so_id1 = dtlke.Rows[i + 1]["so_id"].ToString();
                                    dt1 = dbsql.Fdt_LKE(new object[] { so_id1 }, "CPN_PHIEU_THU");
                                    if (dtlke.Rows.Count == i + 4 && i_du == 1)
                                    {
                                        dt1.Rows[0]["so_hieu"] = " ";
                                        dt1.Rows[0]["dchi"] = " ";
                                        dt1.Rows[0]["ma_kh"] = " ";
                                        dt1.Rows[0]["tinh_nhan"] = " ";
                                        dt1.Rows[0]["kluong"] = "0";
                                        dt1.Rows[0]["dchi_gui"] = " ";
                                        dt1.Rows[0]["barcode"] = "";
                                        dt1.Rows[0]["ghi_chu"] = "";
                                        dt1.Rows[0]["ngay_ht"] = "";
                                        dt1.Rows[0]["cod"] = "0";
                                        dt1.Rows[0]["gio_gui"] = "";
                                        dt1.Rows[0]["ten_nhan"] = "";
                                        dt1.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int k = 0; k < dt1.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[k].ColumnName.ToString(), dt1.Columns[k].ColumnName.ToString() + "_1");

                                    }
                                    bang.P_THEM_COL(ref dt, dt1, 0);

                                }
                                if (i + 2 < dtlke.Rows.Count)
                                {
                                    string so_id2 = dtlke.Rows[i + 2]["so_id"].ToString();
                                    dt2 = dbsql.Fdt_LKE(new object[] { so_id2 }, "CPN_PHIEU_THU");
                                    if (dtlke.Rows.Count == i + 4 && (i_du == 1 || i_du == 2))
                                    {
                                        dt2.Rows[0]["so_hieu"] = " ";
                                        dt2.Rows[0]["dchi"] = " ";
                                        dt2.Rows[0]["ma_kh"] = " ";
                                        dt2.Rows[0]["tinh_nhan"] = " ";
                                        dt2.Rows[0]["kluong"] = "0";
                                        dt2.Rows[0]["dchi_gui"] = " ";
                                        dt2.Rows[0]["barcode"] = "";
                                        dt2.Rows[0]["ghi_chu"] = "";
                                        dt2.Rows[0]["ngay_ht"] = "";
                                        dt2.Rows[0]["cod"] = "0";
                                        dt2.Rows[0]["gio_gui"] = "";
                                        dt2.Rows[0]["ten_nhan"] = "";
                                        dt2.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int k = 0; k < dt2.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_2");

                                    }
                                    bang.P_THEM_COL(ref dt, dt2, 0);
                                }
                                if (i + 3 < dtlke.Rows.Count)
                                {

                                    string so_id3 = dtlke.Rows[i + 3]["so_id"].ToString();
                                    dt3 = dbsql.Fdt_LKE(new object[] { so_id3 }, "CPN_PHIEU_THU");
                                    if (dtlke.Rows.Count == i + 4 && (i_du == 3 || i_du == 2 || i_du == 1))
                                    {
                                        dt3.Rows[0]["so_hieu"] = " ";
                                        dt3.Rows[0]["dchi"] = " ";
                                        dt3.Rows[0]["ma_kh"] = " ";
                                        dt3.Rows[0]["tinh_nhan"] = " ";
                                        dt3.Rows[0]["kluong"] = "0";
                                        dt3.Rows[0]["dchi_gui"] = " ";
                                        // barcode,ghi_chu,ngay_ht,cod,gio_gui
                                        dt3.Rows[0]["barcode"] = "";
                                        dt3.Rows[0]["ghi_chu"] = "";
                                        dt3.Rows[0]["ngay_ht"] = "";
                                        dt3.Rows[0]["cod"] = "0";
                                        dt3.Rows[0]["gio_gui"] = "";
                                        dt3.Rows[0]["ten_nhan"] = "";
                                        dt3.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int k = 0; k < dt3.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt3, dt3.Columns[k].ColumnName.ToString(), dt3.Columns[k].ColumnName.ToString() + "_3");

                                    }
                                    bang.P_THEM_COL(ref dt, dt3, 0);

                                }

                                i = i + 3;

                                dt.TableName = "TSO";
                                ds.Tables.Add(dt.Copy());
                                // Unit 770 is not in this chain, so the name stays "phieu_thu_490"
                                // unless PBP_KIEU_BC returns a PHIEU_THU_2 row.
                                string tenbc = "phieu_thu_490";
                                if (nsd.ma_dvi == "490" || nsd.ma_dvi == "491")
                                {
                                    tenbc = "phieu_thu_490";
                                }
                                else if (nsd.ma_dvi == "740")
                                {
                                    tenbc = "phieu_thu_740";
                                }
                                else if (nsd.ma_dvi == "741")
                                {
                                    tenbc = "phieu_thu_741";
                                }
                                else if (nsd.ma_dvi == "743")
                                {
                                    tenbc = "phieu_thu_743";
                                }
                                else if (nsd.ma_dvi == "300")
                                {
                                    tenbc = "phieu_thu_300_2";
                                }
                                try
                                {
                                    DataTable dt4 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                    tenbc = dt4.Rows[0]["ten_bc"].ToString();
                                }
                                catch
                                {
                                }
                                // With index 2 the name gains "_2", giving "phieu_thu_490_2" when
                                // the lookup returned nothing.
                                if (nsd.ma_dvi == "770")
                                {
                                    string kieumau = mau_in.SelectedIndex.ToString();
                                    if (kieumau != "0")
                                    {
                                        tenbc = tenbc + "_" + kieumau;
                                    }
                                }
                                // As in the other grouped branches, printing passes "1" to BC_KT
                                // and preview passes "".
                                if (b_kieu == "xem")
                                {
                                    BC_KT forr = new BC_KT(ds, tenbc + ".rpt", "");
                                    forr.Show();
                                }
                                else
                                {
                                    BC_KT forr = new BC_KT(ds, tenbc + ".rpt", "1");
                                }
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Lỗi: báo cáo ");
                            }
                        }

                    }
                    else
                    {
                        // The remaining units print two selected rows per report row. Example:
                        // rows 1, 2, 3 give reports for (1,2) and (3,3), because a last unpaired
                        // row is paired with itself.
                        for (int i = 0; i <= dtlke.Rows.Count - 1; i++)
                        {
                            try
                            {
                                string so_id = dtlke.Rows[i]["so_id"].ToString();
                             
                                dt = dbsql.Fdt_LKE(new object[] { so_id }, "CPN_PHIEU_THU");
                                DataSet ds = new DataSet();
                                // The next row's data is renamed with the _1 suffix and passed
                                // with dt to bang.P_THEM_COL. The extra i++ here, plus the loop's
                                // own, advances i by two.
                                if (i + 1 < dtlke.Rows.Count)
                                {
                                    string so_id1 = dtlke.Rows[i + 1]["so_id"].ToString().ToString();
                                    dt1 = dbsql.Fdt_LKE(new object[] { so_id1 }, "CPN_PHIEU_THU");

                                    for (int k = 0; k < dt.Columns.Count; k++)
                                    {
                                        // The loop bound comes from dt but the renaming indexes
                                        // dt1. Both come from the same CPN_PHIEU_THU query, so
                                        // their column counts are expected to match.
                                        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[k].ColumnName.ToString(), dt1.Columns[k].ColumnName.ToString() + "_1");
                                    }
                                    i++;
                                    bang.P_THEM_COL(ref dt, dt1, 0);

                                }
                                else
                                {
                                    // With no row left to pair, the same so_id is queried again,
                                    // so the last report row shows that row twice.
                                    string so_id1 = dtlke.Rows[i]["so_id"].ToString().ToString();
                                    dt1 = dbsql.Fdt_LKE(new object[] { so_id1 }, "CPN_PHIEU_THU");

                                    for (int k = 0; k < dt.Columns.Count; k++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[k].ColumnName.ToString(), dt1.Columns[k].ColumnName.ToString() + "_1");
                                    }
                                    i++;
                                    bang.P_THEM_COL(ref dt, dt1, 0);
                                }

                                dt.TableName = "TSO";
                                ds.Tables.Add(dt.Copy());
                                // The unit chain picks a default name, for example
                                // "phieu_thu_740_1" for unit 740. A PHIEU_THU_2 row from
                                // PBP_KIEU_BC overrides it.
                                string tenbc = "phieu_thu_490";
                                if (nsd.ma_dvi == "490" || nsd.ma_dvi == "491")
                                {
                                    tenbc = "phieu_thu_490";
                                }
                                else if (nsd.ma_dvi == "740")
                                {
                                    tenbc = "phieu_thu_740_1";
                                }
                                else if (nsd.ma_dvi == "741")
                                {
                                    tenbc = "phieu_thu_741";
                                }
                                else if (nsd.ma_dvi == "743")
                                {
                                    tenbc = "phieu_thu_743";
                                }
                                else if (nsd.ma_dvi == "520")
                                {
                                    tenbc = "phieu_thu_520";
                                }

                                else if (nsd.ma_dvi == "105")
                                {
                                    tenbc = "phieu_thu_105";
                                }
                                try
                                {
                                    DataTable dt4 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                    tenbc = dt4.Rows[0]["ten_bc"].ToString();
                                }
                                catch
                                {
                                }
                                // Unit 930 in this branch uses any mau_in index other than 1, and
                                // a non-zero index becomes a name suffix.
                                if (nsd.ma_dvi == "930")
                                {
                                    string kieumau = mau_in.SelectedIndex.ToString();
                                    if (kieumau != "0")
                                    {
                                        tenbc = tenbc + "_" + kieumau;
                                    }
                                }
                                // For units 430 and 431 the mau_in control is made visible, reset
                                // to index 0 and relabelled inside the loop. The suffix checks
                                // that follow, and later rows, then read index 0.
                                if (nsd.ma_dvi == "430" || nsd.ma_dvi == "431")
                                {
                                    mau_in.Visible = true;
                                    mau_in.SelectedIndex = 0;
                                    mau_in.Items[0].DisplayText = "Bill thường";
                                    mau_in.Items[1].DisplayText = "In cước";
                                }

                                // When CPN_LOAI_TIEU_DE returns more than one row, a non-zero
                                // index is appended again. Example: unit 930 with index 2 goes
                                // from "phieu_thu_490" to "phieu_thu_490_2" and then
                                // "phieu_thu_490_2_2".
                                object[] lke = { "phieu_thu" };
                                DataTable dt4_ = new DataTable();
                                dt4_ = dbsql.Fdt_LKE(lke, "CPN_LOAI_TIEU_DE");
                                if (dt4_.Rows.Count > 1)
                                {
                                    string kieumau = mau_in.SelectedIndex.ToString();
                                    if (kieumau != "0")
                                    {
                                        tenbc = tenbc + "_" + kieumau;
                                    }
                                }
                                // Preview opens a BC_KT window per report row. Printing passes
                                // "1".
                                if (b_kieu == "xem")
                                {
                                    BC_KT forr = new BC_KT(ds, tenbc + ".rpt", "");
                                    forr.Show();
                                }
                                else
                                {
                                    BC_KT forr = new BC_KT(ds, tenbc + ".rpt", "1");
                                }
                       
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Lỗi: báo cáo ");
                            }
                        }
                    }
                }
                // The merge only runs in "X" mode. It combines the sl paths into C:\PDF\bill_ghep
                // plus g_time .pdf.
                if (in_ghep == "C" & b_kieu == "X")
                {

                    // Units 200, 260 and 330 merge on A4. Unit 330 passes "giong" and the others
                    // pass "khac".
                    if (in_4 == "C")
                    {
                        if (nsd.ma_dvi == "330")
                        {
                            lenh.ghep_PDF(sl, "C:\\PDF\\bill_ghep" + g_time + ".pdf", "A4", "giong");
                        }
                        else
                        {
                            lenh.ghep_PDF(sl, "C:\\PDF\\bill_ghep" + g_time + ".pdf", "A4", "khac");
                        }
                    }
                    // in_5 is set only for units 300 and 500, while in_4 is set only for units
                    // 200, 260 and 330, so at most one of the two merges runs. When neither flag
                    // is set, no merge runs before the open.
                    if (in_5 == "C")
                    {
                        lenh.ghep_PDF(sl, "C:\\PDF\\bill_ghep" + g_time + ".pdf", "A5", "khac");
                    }

                    // Process.Start with a file path opens the merged file through the shell's
                    // default handler for .pdf files.
                    if (b_kieu == "X")
                    {
                        System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep" + g_time + ".pdf");
                    }
                    else
                    {
                        lenh.PrintPDF("C:\\PDF\\bill_ghep" + g_time + ".pdf", m_name);
                    }
                }
            }
        }
        #endregion



    }
}
