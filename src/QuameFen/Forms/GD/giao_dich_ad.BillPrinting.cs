/*
 * Prints, previews or renders Crystal Reports receipts for the bills selected in gr_lke.
 * bill_a5_ttiep turns the logged-in unit code, the mau_in layout and b_kieu into three flags:
 * m_auto, m_auto1 and m_vat. The flags pick one path: one report per bill (optionally rendered to
 * PDF files and merged), four bills per report row for unit 131's layout 2, four per row for unit
 * 300, or two per row. Multi-bill rows are built by fetching each bill, renaming the later bills'
 * columns with _1, _2 or _3, and appending those columns to the first bill's one-row table.
 * bill_ghep is the two-per-row path alone, and it always asks for a printer first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win.UltraWinGrid;
using System.Management;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : giao_dich
    {
        #region  -----       IN BILL         -------

        /// <summary>
        /// b_kieu "X" means render to PDF and merge, and it skips the printer dialog. "xem" opens
        /// preview windows. Any other value prints. The unit blocks below run in order, and a later
        /// block overrides the flags set by an earlier one.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd k_tra = se.Fse_KTRA();
            DataSet m_ds = new DataSet();
            DataTable m_bang = new DataTable();
            DataTable m2_bang = new DataTable();
            DataTable m3_bang = new DataTable();

            DataTable m4_bang = new DataTable();
            DataTable m5_bang = new DataTable();
            DataTable m6_bang = new DataTable();
            string m_auto = "K";
            string m_auto1 = "K";
            string m_vat = "K";
            // m_auto is reassigned from b_kieu right after, so only m_auto1 (and m_vat for 260,
            // 490 and 830) last from these two blocks. m_auto1 "C" later picks the A4 merge.
            if (k_tra.ma_dvi == "141" || k_tra.ma_dvi == "148" || k_tra.ma_dvi == "181" || k_tra.ma_dvi == "180" || k_tra.ma_dvi == "182" || k_tra.ma_dvi == "183" || k_tra.ma_dvi == "184" || k_tra.ma_dvi == "176") // IN BILL CÙNG MẪU KIỂU BILL A4
            {
                m_auto = "C";
                m_auto1 = "C";
            }
            if (k_tra.ma_dvi == "260" || k_tra.ma_dvi == "490" || k_tra.ma_dvi == "830")
            {
                m_auto = "C";
                m_vat = "C";
            }
            // m_auto is "C" only for "X" or "xem". Unit 177 and units 700, 710, 948 and 179 force
            // it back to "K" below, so those units never reach the final merge step.
            if (b_kieu == "X" || b_kieu == "xem")
            {
                m_auto = "C";
            }
            else
            {
                m_auto = "K";
            }
            // Unit 177 turns "X" into "xem" before the printer check, so it gets the printer
            // dialog and then preview windows instead of PDFs.
            if (k_tra.ma_dvi == "177")
            {
                m_auto = "K";
                m_vat = "K";
                if (b_kieu == "X") b_kieu = "xem";
            }
            #region 
            // Units 700 and 710 use layout 0 for plain receipts (m_vat "K"). Any other layout sets
            // m_vat "C", which sends them to the per-bill branch below.
            if ((k_tra.ma_dvi == "700" || k_tra.ma_dvi == "710") & mau_in.SelectedIndex == 0)
            {
                m_auto = "K";
                m_vat = "K";
            }
            else if ((k_tra.ma_dvi == "700" || k_tra.ma_dvi == "710") & mau_in.SelectedIndex != 0)
            {
                m_auto = "K";
                m_vat = "C";
            }
            #endregion

            #region
            // Unit 948 gets m_vat "K" for layouts 0 and 2 and "C" for layouts 1 and 3. Any other
            // index leaves m_vat as set above.
            if (k_tra.ma_dvi == "948" & (mau_in.SelectedIndex == 0 || mau_in.SelectedIndex == 2))
            {
                m_auto = "K";
                m_vat = "K";
            }
            else if (k_tra.ma_dvi == "948" & (mau_in.SelectedIndex == 1 || mau_in.SelectedIndex == 3))
            {
                m_auto = "K";
                m_vat = "C";
            }
            #endregion

            #region
            // Unit 179 gets m_vat "K" only for layout 1 and "C" for every other layout.
            if (k_tra.ma_dvi == "179")
            {
                if (mau_in.SelectedIndex == 1)
                {
                    m_auto = "K";
                    m_vat = "K";
                }
                else
                {
                    m_auto = "K";
                    m_vat = "C";
                }
            }

            #endregion
            List<string> m_dspdf = new List<string>(); // print PDF
            string cmd_print = "";
            // Cancelling the printer dialog ends the whole method. With "X" there is no dialog,
            // and cmd_print stays "".
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult resultPrint = printDialog1.ShowDialog();
                // If the result is OK then print the document.
                if (resultPrint == DialogResult.OK)
                {
                    cmd_print = printDocument1.PrinterSettings.PrinterName;
                }
                else return;
            }
            // The current time as HHmmss, for example 14:05:09 gives "140509". It names the PDF
            // subfolder and the merged file, so runs in different seconds write different files.
            string m_dpi = System.DateTime.Now.ToString("HHmmss");
            // Each row left in m_gh after P_THEM_CHON supplies the so_id and so_hieu for one
            // receipt.
            DataTable m_gh = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref m_gh, gr_lke);
            #region
            string m_sl = so_in.Value.ToString();
            // An empty selection only shows a message. The method goes on, and every loop below
            // runs zero times.
            if (m_gh.Rows.Count == 0) MessageBox.Show("Chưa chọn bưu phẩm!");
            #endregion
            if (k_tra.ma_dvi == "300" & mau_in.SelectedIndex == 0) m_vat = "C";
            if (k_tra.ma_dvi == "500" & mau_in.SelectedIndex == 1) m_vat = "C";

            if (k_tra.ma_dvi == "131")
            {
                if (mau_in.SelectedIndex == 2)
                {
                    m_vat = "K"; // Mẫu A7
                }
                else
                {
                    m_vat = "C"; // Mẫu thuế
                }
            }
            // && binds tighter than ||, so m_vat "C" sends any unit here. For example, unit 300
            // with layout 0 gets m_vat "C" above and takes this branch, not the unit-300 four-bill
            // path. Unit 490 always gets m_vat "C", so it always comes here.
            if (k_tra.ma_dvi != "490" && k_tra.ma_dvi != "740" && k_tra.ma_dvi != "741" && k_tra.ma_dvi != "300" 
                && k_tra.ma_dvi != "780"
                && k_tra.ma_dvi != "948" && k_tra.ma_dvi != "700" && k_tra.ma_dvi != "710" && k_tra.ma_dvi != "177"
                && k_tra.ma_dvi != "179" && k_tra.ma_dvi != "131"
                || m_vat == "C")
            {
                #region
                // Unit 176 rendering to PDF fetches all selected bills with one CPN_PHIEU_THU_DS
                // call. The call receives m_gh as XML table "bp", after P_BO_COT with so_id.
                // Result row i is then treated as bill i.
                if (k_tra.ma_dvi == "176" & b_kieu == "X")
                {
                    DataTable qqq = m_gh.Copy();
                    bang.P_BO_COT(ref qqq, new string[] { "so_id" }, 1);
                    qqq.TableName = "bp";
                    string m_xml_tso = bang.bang_xml(qqq);
                    object[] p7_tso = new object[] { m_xml_tso };
                    string proc7_tso = "CPN_PHIEU_THU_DS";
                    DataTable m_tso = Cthuvien.dbsql.Fdt_LKE(p7_tso, proc7_tso);
                    m_tso.TableName = "TSO";

                    string m_bcao = "phieu_thu";
                    try
                    {
                        // The report name comes from the first ten_bc row of PBP_KIEU_BC. If the
                        // call fails or returns no row, the default "phieu_thu" is kept.
                        DataTable kt = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        m_bcao = kt.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    // A visible mau_in with a non-zero layout adds the index as a suffix. For
                    // example, "phieu_thu" with layout 2 becomes "phieu_thu_2".
                    if (mau_in.Visible)
                        if (mau_in.SelectedIndex.ToString() != "0") m_bcao += "_" + mau_in.SelectedIndex.ToString();
                    ReportDocument report = new ReportDocument();
                    for (int i = 0; i < m_tso.Rows.Count; i++)
                    {
                        //  progressBar1
                        progressBar1.Visible = true;
                        progressBar1.Maximum = m_tso.Rows.Count;
                        progressBar1.Step = 1; // Define o passo como 1 (para uso com o comando PerformStep)
                        progressBar1.Value = i;

                        #region Lay co Barcode
                        string m_itemcode = m_tso.Rows[i]["so_hieu"].ToString().ToUpper();
                        if (k_tra.ma_dvi == "200" || k_tra.ma_dvi == "550")
                        {
                            string so_hieu = "";
                            so_hieu = GetCode128B(m_itemcode);
                            m_tso.Rows[i]["barcode"] = so_hieu;
                        }
                        #endregion

                        string ms_id = m_gh.Rows[i]["so_id"].ToString();
                        // Clone copies only the schema, so each report gets a one-row TSO table
                        // holding just bill i.
                        m_bang = m_tso.Clone();
                        DataRow m_dong = m_tso.Rows[i];
                        m_bang.Rows.Add(m_dong.ItemArray);
                        m_bang.TableName = "TSO";
                        DataSet mds = new DataSet();
                        mds.Tables.Add(m_bang.Copy());
                        #region           --------:---           ---:--------

                        // Files for the listed units go in the per-run folder, for example
                        // C:\PDF\140509\phieu_thu_ghep_AB123.pdf. Other units write
                        // C:\PDF\phieu_thu_AB123.pdf. The paths are collected in m_dspdf for the
                        // merge at the end.
                        if (k_tra.ma_dvi == "200" || k_tra.ma_dvi == "330" || k_tra.ma_dvi == "743" || k_tra.ma_dvi == "740" || k_tra.ma_dvi == "930" || k_tra.ma_dvi == "550" || k_tra.ma_dvi == "830" || k_tra.ma_dvi == "831"
                                || k_tra.ma_dvi == "176")
                        {
                            m_dspdf.Add(@"C:\PDF\" + m_dpi + @"\" + m_bcao + "_ghep_" + m_itemcode + ".pdf");
                        }
                        else
                        {
                            m_dspdf.Add(@"C:\PDF\" + m_bcao + "_" + m_itemcode + ".pdf");
                        }

                        if (k_tra.ma_dvi == "330" || k_tra.ma_dvi == "200" || k_tra.ma_dvi == "743" || k_tra.ma_dvi == "740" || k_tra.ma_dvi == "930"
                                || k_tra.ma_dvi == "550" || k_tra.ma_dvi == "830" || k_tra.ma_dvi == "831" || k_tra.ma_dvi == "176")
                        {
                            // Both calls render the "_ghep.rpt" report with the shared
                            // ReportDocument and the run folder. A failure shows one message and
                            // returns from the whole method, so nothing is merged.
                            try
                            {
                                if (k_tra.ma_dvi == "200" || k_tra.ma_dvi == "330")
                                {
                                    BC_KT_PDF form = new BC_KT_PDF(mds, m_bcao + @"_ghep.rpt",
                                        "1000", cmd_print, m_itemcode, ref report, m_dpi); // B6 tạo bill
                                }
                                else
                                {
                                    BC_KT_PDF form = new BC_KT_PDF(mds, m_bcao + @"_ghep.rpt",
                                        "1000", cmd_print, m_itemcode, ref report, m_dpi); // B6 tạo bill
                                }
                            }
                            catch (Exception) // Loi o dong du lieu
                            {
                                MessageBox.Show("Lỗi: báo cáo ");
                                return;
                            }
                        }
                        else
                        {
                            // Units not in the list render the plain ".rpt" report for each bill
                            // instead.
                            BC_KT_PDF form = new BC_KT_PDF(mds, m_bcao + @".rpt",
                                        "1000", cmd_print, m_itemcode);// B6 in trực tiếp
                        }
                        #endregion
                    }
                    progressBar1.Visible = false;
                    progressBar1.Value = 0;
                    #endregion
                }
                else
                {
                    // The general per-bill path fetches each bill with CPN_PHIEU_THU, or with
                    // CPN_PHIEU_THU_530_A7 for units 530 to 539 with layout 2. An exception for
                    // one bill shows a message, and the loop continues with the next bill.
                    ReportDocument report = new ReportDocument();
                    string kieuin = mau_in.SelectedIndex.ToString();

                    for (int i = 0; i < m_gh.Rows.Count; i++)
                    {
                        progressBar1.Visible = true;
                        progressBar1.Maximum = m_gh.Rows.Count;
                        progressBar1.Step = 1; // Define o passo como 1 (para uso com o comando PerformStep)
                        progressBar1.Value = i;
                        try
                        {
                            string ms_id = m_gh.Rows[i]["so_id"].ToString();
                            string m_id = m_gh.Rows[i]["so_hieu"].ToString();
                            object[] p7 = new object[] { ms_id };
                            string proc7 = "CPN_PHIEU_THU";
                            #region
                            if (k_tra.ma_dvi == "530" || k_tra.ma_dvi == "531" || k_tra.ma_dvi == "532"
                                || k_tra.ma_dvi == "533" || k_tra.ma_dvi == "534" || k_tra.ma_dvi == "535"
                                || k_tra.ma_dvi == "536" || k_tra.ma_dvi == "537" || k_tra.ma_dvi == "538" || k_tra.ma_dvi == "539")
                            {
                                if (kieuin == "2")
                                {
                                    proc7 = "CPN_PHIEU_THU_530_A7";
                                }
                            }


                            #endregion
                            m_bang = dbsql.Fdt_LKE(p7, proc7);
                            m_bang.TableName = "TSO";
                            #region
                            // Only the first result row is read or written here and below. An
                            // empty result throws, and the catch skips that bill.
                            if (k_tra.ma_dvi == "682")
                            {
                                m_bang.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", m_bang.Rows[0]["tien_chu"].ToString(), "đồng");
                            }
                            #endregion
                            #region Lay co Barcode 948
                            // Units 948, 205 and 127 store GetCode128B of the bill's so_hieu in
                            // the barcode column before the report reads it.
                            if (k_tra.ma_dvi == "948" || k_tra.ma_dvi == "205" || k_tra.ma_dvi == "127")
                            {
                                string so_hieu = "";
                                so_hieu = GetCode128B(m_id);
                                m_bang.Rows[0]["barcode"] = so_hieu;
                            }
                            #endregion

                            DataSet mds = new DataSet();

                            #region
                            // Unit 540 with layout 1 adds the CPN_INVOICE table when it returns
                            // rows. Any error in that lookup is ignored. Extra tables like this
                            // one and unit 450's CPN_SK_XEM table go into the DataSet before TSO.
                            if (k_tra.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                            {

                                try
                                {
                                    string idxem = ms_id;
                                    object[] obj7_hd = new object[] { idxem };
                                    DataTable dathd = Cthuvien.dbsql.Fdt_LKE(obj7_hd, "CPN_INVOICE");
                                    if (dathd.Rows.Count > 0)
                                    {

                                        mds.Tables.Add(dathd.Copy());

                                    }
                                }
                                catch { }
                            }
                            #endregion
                            if (k_tra.ma_dvi == "450")
                            {
                                object[] p7_sk_1 = new object[] { ms_id };
                                string proc7_sk_1 = "CPN_SK_XEM";
                                DataTable m1_sk_1 = dbsql.Fdt_LKE(p7_sk_1, proc7_sk_1);
                                mds.Tables.Add(m1_sk_1.Copy());
                            }
                            mds.Tables.Add(m_bang.Copy());
                            #region
                            string m_bcao = "";


                            m_bcao = "phieu_thu";
                            try
                            {
                                DataTable kt = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                m_bcao = kt.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            // Each listed unit adds "_" plus the layout index when the layout is
                            // not 0. For example, unit 540 with layout 1 gets "phieu_thu_1".
                            if (k_tra.ma_dvi == "101" || k_tra.ma_dvi == "210" || k_tra.ma_dvi == "540" || k_tra.ma_dvi == "682" || k_tra.ma_dvi == "500"
                                    || k_tra.ma_dvi == "181" || k_tra.ma_dvi == "182" || k_tra.ma_dvi == "180" || k_tra.ma_dvi == "183" 
                                    || k_tra.ma_dvi == "184" || k_tra.ma_dvi == "141" || k_tra.ma_dvi == "142" || k_tra.ma_dvi == "480" 
                                    || k_tra.ma_dvi == "820" || k_tra.ma_dvi == "150" || k_tra.ma_dvi == "560" || k_tra.ma_dvi == "780")
                            {
                                if (kieuin != "0") m_bcao += "_" + kieuin;
                            }

                            object[] obj7 = new object[] { "phieu_thu" };
                            DataTable danh = new DataTable();
                            danh = dbsql.Fdt_LKE(obj7, "CPN_LOAI_TIEU_DE");
                            // When CPN_LOAI_TIEU_DE returns more than one row for "phieu_thu", a
                            // non-zero layout index is appended to the name as it stands at this
                            // point.
                            if (danh.Rows.Count > 1)
                                if (mau_in.SelectedIndex.ToString() != "0") m_bcao += "_" + mau_in.SelectedIndex.ToString();
                            // Units 250 to 255 always use phieu_thu_250_1, whatever the lookups
                            // and layout suffixes produced.
                            if (k_tra.ma_dvi == "250" || k_tra.ma_dvi == "251" || k_tra.ma_dvi == "252" || k_tra.ma_dvi == "253" || k_tra.ma_dvi == "254" || k_tra.ma_dvi == "255")
                            {
                                m_bcao = "phieu_thu_250_1";
                            }
                            if (b_kieu == @"xem") // một bill
                            {
                                BC_KT xembc = new BC_KT(mds, m_bcao + ".rpt", "");
                                xembc.Show();
                               
                            }
                            else
                            {
                                // Unit 210 adds a so_kien column to the first table. It holds the
                                // number of CPN_SK_XEM rows, for example 3 parcels give 3. With no
                                // rows, so_kien is added as "" only for the report name
                                // PHIEU_THU_210_1, compared case-sensitively. Each case then
                                // prints m_sl copies to cmd_print.
                                if(k_tra.ma_dvi == "210")
                                {
                                     try
                                    {
                                        string idxem = ms_id;
                                        object[] obj7_sk = new object[] { idxem };
                                        DataTable danh1 = Cthuvien.dbsql.Fdt_LKE(obj7_sk, "CPN_SK_XEM");
                                        if (danh1.Rows.Count > 0)
                                        {
                                            mds.Tables[0].Columns.Add("so_kien");
                                            mds.Tables[0].Rows[0]["so_kien"]=danh1.Rows.Count;
                                            BC_KT_printname xembc = new BC_KT_printname(mds, m_bcao + ".rpt", m_sl, cmd_print);
                                        }
                                        else
                                        {
                                            if (m_bcao == "PHIEU_THU_210_1")
                                            {
                                                mds.Tables[0].Columns.Add("so_kien");
                                                mds.Tables[0].Rows[0]["so_kien"] = "";
                                            }   
                                            BC_KT_printname xembc = new BC_KT_printname(mds, m_bcao + ".rpt", m_sl, cmd_print);
                                        }
                                    }
                                    catch (Exception e) { MessageBox.Show("Lỗi: " + e.Message); }
                                }
                                else
                                {
                                    // When rendering with "X", each bill becomes a PDF through
                                    // "_ghep.rpt" and its path is added to m_dspdf. Otherwise the
                                    // report prints with the so_in value m_sl to the printer
                                    // chosen above.
                                    if (m_auto == "C" & b_kieu == "X")
                                    {
                                        if (k_tra.ma_dvi == "200" || k_tra.ma_dvi == "330" || k_tra.ma_dvi == "743" || k_tra.ma_dvi == "740" || k_tra.ma_dvi == "930"
                                            || k_tra.ma_dvi == "550" || k_tra.ma_dvi == "830" || k_tra.ma_dvi == "831" || k_tra.ma_dvi == "176"
                                            || k_tra.ma_dvi == "179" || k_tra.ma_dvi == "131")
                                        {
                                            // The same folder rule as above, but the list also
                                            // includes units 179 and 131.
                                            m_dspdf.Add(@"C:\PDF\" + m_dpi + @"\" + m_bcao + "_ghep_" + m_id + ".pdf");
                                        }
                                        else
                                        {
                                            m_dspdf.Add(@"C:\PDF\" + m_bcao + "_" + m_id + ".pdf");
                                        }
                                        BC_KT_PDF form = new BC_KT_PDF(mds, m_bcao + "_ghep.rpt",
                                            "1000", cmd_print, m_id, ref report, m_dpi);
                                    }
                                    else
                                    {
                                        BC_KT_printname xembc = new BC_KT_printname(mds, m_bcao + ".rpt", m_sl, cmd_print);
                                    }
                                }
                            }

                            #endregion
                        }
                        catch (Exception e) // Loi o dong du lieu
                        {
                            MessageBox.Show("Lỗi: " + e.Message);
                        }

                    }
                    progressBar1.Visible = false;
                    progressBar1.Value = 0;

                }
            }
            else if (k_tra.ma_dvi == "131" & mau_in.SelectedIndex == 2) // Mẫu A7, nhiều bill trên 1 trang A4
            {

                #region Chu+SO NGAY XXX B4 A4

                // Unit 131 layout 2: each pass puts four selected bills into one TSO row, with the
                // later bills' columns suffixed _1, _2 and _3. Missing slots repeat bill i. For
                // example, with 6 bills the first pass uses bills 0, 1, 2, 3 and the second uses
                // 4, 5, 4, 4.
                for (int i = 0; i < m_gh.Rows.Count; i++)
                {
                    try
                    {

                        #region 3so
                        string ms_id = m_gh.Rows[i]["so_id"].ToString();
                        object[] p7 = new object[] { ms_id };
                        string proc7 = "CPN_PHIEU_THU";
                        m_bang = dbsql.Fdt_LKE(p7, proc7);
                        if (i + 1 < m_gh.Rows.Count)
                        {
                            string ms_id1 = m_gh.Rows[i + 1]["so_id"].ToString();
                            object[] p7_1 = new object[] { ms_id1 };
                            m2_bang = dbsql.Fdt_LKE(p7_1, proc7);
                            for (int ii = 0; ii < m2_bang.Columns.Count; ii++)
                            {
                                // The suffix keeps column names distinct, so P_THEM_COL can place
                                // the next bill's columns beside the first bill's.
                                bang.P_DOI_TENCOL(ref m2_bang, m2_bang.Columns[ii].ColumnName.ToString(), m2_bang.Columns[ii].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref m_bang, m2_bang);
                        }
                        else
                        {
                            string ms_id1 = m_gh.Rows[i]["so_id"].ToString();
                            object[] p7_1 = new object[] { ms_id1 };
                            m2_bang = dbsql.Fdt_LKE(p7_1, proc7);
                            for (int ii = 0; ii < m2_bang.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref m2_bang, m2_bang.Columns[ii].ColumnName.ToString(), m2_bang.Columns[ii].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref m_bang, m2_bang);
                        }

                        if (i + 2 < m_gh.Rows.Count)
                        {
                            string ms_id2 = m_gh.Rows[i + 2]["so_id"].ToString();
                            object[] p7_2 = new object[] { ms_id2 };
                            m4_bang = dbsql.Fdt_LKE(p7_2, proc7);
                            for (int iii = 0; iii < m4_bang.Columns.Count; iii++)
                            {
                                bang.P_DOI_TENCOL(ref m4_bang, m4_bang.Columns[iii].ColumnName.ToString(), m4_bang.Columns[iii].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref m_bang, m4_bang);
                        }
                        else
                        {
                            string ms_id2 = m_gh.Rows[i]["so_id"].ToString();
                            object[] p7_2 = new object[] { ms_id2 };
                            m4_bang = dbsql.Fdt_LKE(p7_2, proc7);
                            for (int iii = 0; iii < m4_bang.Columns.Count; iii++)
                            {
                                bang.P_DOI_TENCOL(ref m4_bang, m4_bang.Columns[iii].ColumnName.ToString(), m4_bang.Columns[iii].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref m_bang, m4_bang);
                        }

                        if (i + 3 < m_gh.Rows.Count)
                        {
                            string ms_id3 = m_gh.Rows[i + 3]["so_id"].ToString();
                            object[] p7_3 = new object[] { ms_id3 };
                            m5_bang = dbsql.Fdt_LKE(p7_3, proc7);
                            for (int iiii = 0; iiii < m5_bang.Columns.Count; iiii++)
                            {
                                bang.P_DOI_TENCOL(ref m5_bang, m5_bang.Columns[iiii].ColumnName.ToString(), m5_bang.Columns[iiii].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref m_bang, m5_bang);
                        }
                        else
                        {
                            string ms_id3 = m_gh.Rows[i]["so_id"].ToString();
                            object[] p7_3 = new object[] { ms_id3 };
                            m5_bang = dbsql.Fdt_LKE(p7_3, proc7);
                            for (int iiii = 0; iiii < m5_bang.Columns.Count; iiii++)
                            {
                                bang.P_DOI_TENCOL(ref m5_bang, m5_bang.Columns[iiii].ColumnName.ToString(), m5_bang.Columns[iiii].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref m_bang, m5_bang);
                        }
                        // Together with the loop's own i++, this moves the loop forward by four.
                        // An exception before this line skips it, so the next pass starts only one
                        // bill later.
                        i += 3;
                        #endregion
                        m_bang.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(m_bang.Copy());


                        string m_bcao = "phieu_thu";

                        try
                        {
                            DataTable kt = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            m_bcao = kt.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }

                        if (mau_in.Visible)
                            if (mau_in.SelectedIndex.ToString() != "0") m_bcao += "_" + mau_in.SelectedIndex.ToString();

                        if (b_kieu == @"xem") // một bill
                        {
                            BC_KT xembc = new BC_KT(ds, m_bcao + ".rpt", "");
                            xembc.Show();
                        }
                        else
                        {
                            // Passes "1" instead of "" when printing. The "xem" case opens a
                            // preview window for each report.
                            BC_KT xembc = new BC_KT(ds, m_bcao + ".rpt", "1");
                        }
                    }
                    catch (Exception e) // Loi o dong du lieu
                    {
                        MessageBox.Show("Lỗi: " + e.Message);
                    }

                }
                #endregion
            }
            else if (k_tra.ma_dvi == "300")
            {
                #region bill 300 A4
                // Unit 300 also puts four bills in one row, through CPN_PHIEU_THU_300. Missing
                // slots are left out instead of repeated. For example, with 5 bills the second
                // pass holds only bill 4, with no _1, _2 or _3 columns.
                for (int i = 0; i < m_gh.Rows.Count; i++)
                {
                    try
                    {

                        #region 3so
                        string ms_id = m_gh.Rows[i]["so_id"].ToString();
                        object[] p7 = new object[] { ms_id };
                        string proc7 = "CPN_PHIEU_THU_300";
                        m_bang = dbsql.Fdt_LKE(p7, proc7);
                        if (i + 1 < m_gh.Rows.Count)
                        {
                            string ms_id1 = m_gh.Rows[i + 1]["so_id"].ToString();
                            object[] p7_1 = new object[] { ms_id1 };
                            m2_bang = dbsql.Fdt_LKE(p7_1, proc7);
                            for (int ii = 0; ii < m2_bang.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref m2_bang, m2_bang.Columns[ii].ColumnName.ToString(), m2_bang.Columns[ii].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref m_bang, m2_bang);
                        }
                        if (i + 2 < m_gh.Rows.Count)
                        {
                            string ms_id2 = m_gh.Rows[i + 2]["so_id"].ToString();
                            object[] p7_2 = new object[] { ms_id2 };
                            m4_bang = dbsql.Fdt_LKE(p7_2, proc7);
                            for (int iii = 0; iii < m4_bang.Columns.Count; iii++)
                            {
                                bang.P_DOI_TENCOL(ref m4_bang, m4_bang.Columns[iii].ColumnName.ToString(), m4_bang.Columns[iii].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref m_bang, m4_bang);
                        }
                        if (i + 3 < m_gh.Rows.Count)
                        {
                            string ms_id3 = m_gh.Rows[i + 3]["so_id"].ToString();
                            object[] p7_3 = new object[] { ms_id3 };
                            m5_bang = dbsql.Fdt_LKE(p7_3, proc7);
                            for (int iiii = 0; iiii < m5_bang.Columns.Count; iiii++)
                            {
                                bang.P_DOI_TENCOL(ref m5_bang, m5_bang.Columns[iiii].ColumnName.ToString(), m5_bang.Columns[iiii].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref m_bang, m5_bang);
                        }
                        i += 3;
                        #endregion
                        m_bang.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(m_bang.Copy());


                        // In this branch the unit is 300, so the name becomes phieu_thu_300_2. If
                        // the PHIEU_THU_2 lookup returns a row, that name replaces it.
                        string m_bcao = "phieu_thu_490"; //P490: Mẫu bưu chính
                        if (k_tra.ma_dvi == "490")
                        {
                            m_bcao = "phieu_thu_490";
                        }
                        else if (k_tra.ma_dvi == "740")
                        {
                            m_bcao = "phieu_thu_740";
                        }
                        else if (k_tra.ma_dvi == "741")
                        {
                            m_bcao = "phieu_thu_741";
                        }
                        else if (k_tra.ma_dvi == "300")
                        {
                            m_bcao = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable kt = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            m_bcao = kt.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }

                        if (b_kieu == @"xem") // một bill
                        {
                            BC_KT xembc = new BC_KT(ds, m_bcao + ".rpt", "");
                            xembc.Show();
                        }
                        else
                        {
                            BC_KT xembc = new BC_KT(ds, m_bcao + ".rpt", "1");
                        }
                    }
                    catch (Exception e) // Loi o dong du lieu
                    {
                        MessageBox.Show("Lỗi: " + e.Message);
                    }

                }

                #endregion
            }
            else
            {
                #region single bill A5, A4, P490
                // Every remaining unit prints two bills per row, with bill i+1's columns suffixed
                // _1. A final odd bill is paired with itself. For example, 3 bills give the pairs
                // (0, 1) and (2, 2).
                for (int i = 0; i < m_gh.Rows.Count; i++)
                {
                    try
                    {

                        #region 3so
                        string ms_id = m_gh.Rows[i]["so_id"].ToString();
                        object[] p7 = new object[] { ms_id };
                        string proc7 = "CPN_PHIEU_THU";
                        m_bang = dbsql.Fdt_LKE(p7, proc7);
                        // Reading Rows[0] throws on an empty result. The catch then shows the
                        // message, and this pass ends.
                        string m_id_co = m_bang.Rows[0]["so_hieu"].ToString();
                        string so_hieu = "";

                        // Unit 948 computes a barcode for each half of the pair, from that half's
                        // own so_hieu.
                        if (k_tra.ma_dvi == "948")
                        {
                            so_hieu = GetCode128B(m_id_co);
                            m_bang.Rows[0]["barcode"] = so_hieu;
                        }

                        if (i + 1 < m_gh.Rows.Count)
                        {
                            string ms_id1 = m_gh.Rows[i + 1]["so_id"].ToString();
                            object[] p7_1 = new object[] { ms_id1 };
                            m2_bang = dbsql.Fdt_LKE(p7_1, proc7);
                            m_id_co = m2_bang.Rows[0]["so_hieu"].ToString();
                            if (k_tra.ma_dvi == "948")
                            {
                                so_hieu = GetCode128B(m_id_co);
                                m2_bang.Rows[0]["barcode"] = so_hieu;
                            }
                            for (int ii = 0; ii < m_bang.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref m2_bang, m2_bang.Columns[ii].ColumnName.ToString(), m2_bang.Columns[ii].ColumnName.ToString() + "_1");
                            }
                            // This i++ plus the loop's i++ uses up two bills per pass, including
                            // the pass that repeats the last bill.
                            i++;
                            bang.P_THEM_COL(ref m_bang, m2_bang);
                        }
                        else
                        {
                            string ms_id1 = m_gh.Rows[i]["so_id"].ToString();
                            object[] p7_1 = new object[] { ms_id1 };
                            m2_bang = dbsql.Fdt_LKE(p7_1, proc7);
                            m_id_co = m2_bang.Rows[0]["so_hieu"].ToString();
                            if (k_tra.ma_dvi == "948")
                            {
                                so_hieu = GetCode128B(m_id_co);
                                m2_bang.Rows[0]["barcode"] = so_hieu;
                            }
                            for (int ii = 0; ii < m_bang.Columns.Count; ii++)
                            {
                                bang.P_DOI_TENCOL(ref m2_bang, m2_bang.Columns[ii].ColumnName.ToString(), m2_bang.Columns[ii].ColumnName.ToString() + "_1");
                            }
                            i++;
                            bang.P_THEM_COL(ref m_bang, m2_bang);
                        }

                        #endregion

                        m_bang.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(m_bang.Copy());


                        // Units 490, 740, 741 and 780 get their own names, and others keep
                        // phieu_thu_490. A PHIEU_THU_2 lookup row replaces the name. A non-zero
                        // layout is then appended when CPN_LOAI_TIEU_DE returns more than one row.
                        string m_bcao = "phieu_thu_490";
                        if (k_tra.ma_dvi == "490")
                        {
                            m_bcao = "phieu_thu_490";
                        }
                        else if (k_tra.ma_dvi == "740")
                        {
                            m_bcao = "phieu_thu_740";
                        }
                        else if (k_tra.ma_dvi == "741")
                        {
                            m_bcao = "phieu_thu_741";
                        }
                        else if (k_tra.ma_dvi == "780")
                        {
                            m_bcao = "phieu_thu_780_1";
                        }
                        try
                        {
                            DataTable kt = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            m_bcao = kt.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }

                        object[] obj7 = new object[] { "phieu_thu" };
                        DataTable danh = new DataTable();
                        danh = dbsql.Fdt_LKE(obj7, "CPN_LOAI_TIEU_DE");
                        if (danh.Rows.Count > 1)
                            if (mau_in.SelectedIndex.ToString() != "0") m_bcao += "_" + mau_in.SelectedIndex.ToString();

                        if (b_kieu == @"xem") // một bill
                        {
                            BC_KT xembc = new BC_KT(ds, m_bcao + ".rpt", "");
                            xembc.Show();
                        }
                        else
                        {
                            BC_KT xembc = new BC_KT(ds, m_bcao + ".rpt", "1");
                        }
                    }
                    catch (Exception e) // Loi o dong du lieu
                    {
                        MessageBox.Show("Lỗi: " + e.Message);
                    }

                }

                #endregion
            }
            #region in bill ghep
            // Merging happens only when m_auto is "C" and b_kieu is "X". m_auto1 "C" or unit 131
            // merges the PDFs as A4, and m_vat "C" merges them as A5. Both calls target the same
            // file, for example C:\PDF\bill_ghep140509.pdf, with the A5 call second. That file is
            // then opened with the program associated with .pdf.
            if (m_auto == "C" & b_kieu == "X")
            {
                if (m_auto1 == "C" || k_tra.ma_dvi == "131")
                {
                    Cthuvien.lenh.ghep_PDF(m_dspdf, @"C:\PDF\" + string.Format("bill_ghep" + m_dpi) + ".pdf", "A4", "khac");
                }
                if (m_vat == "C")
                {
                    Cthuvien.lenh.ghep_PDF(m_dspdf, @"C:\PDF\" + string.Format("bill_ghep" + m_dpi) + ".pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start(@"C:\PDF\" + string.Format("bill_ghep" + m_dpi) + ".pdf");
                }
                else
                {
                    if (k_tra.ma_dvi == "490")
                    {
                        Cthuvien.lenh.PrintA5(@"C:\PDF\" + string.Format("bill_ghep.pdf"), cmd_print);
                    }
                    else
                    {
                        Cthuvien.lenh.PrintPDF(@"C:\PDF\" + string.Format("bill_ghep.pdf"), cmd_print);
                    }
                }
            }
            #endregion

        }
        #endregion

        #region  ------------IN BILL----------

        /// <summary>
        /// Always asks for a printer first, and cancelling ends the method. It then prints two
        /// bills per report row like the general path in bill_a5_ttiep. The report name comes from
        /// the unit, or from the PHIEU_THU_2 lookup when it returns a row. "xem" opens previews,
        /// and any other value prints through BC_KT with "1".
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd k_tra = se.Fse_KTRA();
            DataSet m_ds = new DataSet();
            DataTable m_bang = new DataTable();
            DataTable m2_bang = new DataTable();
            DataTable m3_bang = new DataTable();
            string cmd_print = "";
            printDialog1.Document = printDocument1;
            DialogResult resultPrint = printDialog1.ShowDialog();
            // If the result is OK then print the document.
            if (resultPrint == DialogResult.OK)
            {
                cmd_print = printDocument1.PrinterSettings.PrinterName;
            }
            else return;
            DataTable m_gh = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref m_gh, gr_lke);
            string m_sl = so_in.Value.ToString();
            // An empty selection only shows a message, and the loop below does nothing.
            if (m_gh.Rows.Count == 0) MessageBox.Show("Chưa chọn bưu phẩm!");
            for (int i = 0; i < m_gh.Rows.Count; i++)
            {
                try
                {

                    #region 3so
                    string ms_id = m_gh.Rows[i]["so_id"].ToString();
                    object[] p7 = new object[] { ms_id };
                    string proc7 = "CPN_PHIEU_THU";
                    m_bang = dbsql.Fdt_LKE(p7, proc7);
                    if (i + 1 < m_gh.Rows.Count)
                    {
                        string ms_id1 = m_gh.Rows[i + 1]["so_id"].ToString();
                        object[] p7_1 = new object[] { ms_id1 };
                        m2_bang = dbsql.Fdt_LKE(p7_1, proc7);
                        for (int ii = 0; ii < m_bang.Columns.Count; ii++)
                        {
                            bang.P_DOI_TENCOL(ref m2_bang, m2_bang.Columns[ii].ColumnName.ToString(), m2_bang.Columns[ii].ColumnName.ToString() + "_1");
                        }
                        // Together with the loop's i++, this uses up two selected bills per pass.
                        // A final odd bill is paired with itself in the else branch.
                        i++;
                        bang.P_THEM_COL(ref m_bang, m2_bang);
                    }
                    else
                    {
                        string ms_id1 = m_gh.Rows[i]["so_id"].ToString();
                        object[] p7_1 = new object[] { ms_id1 };
                        m2_bang = dbsql.Fdt_LKE(p7_1, proc7);
                        for (int ii = 0; ii < m_bang.Columns.Count; ii++)
                        {
                            bang.P_DOI_TENCOL(ref m2_bang, m2_bang.Columns[ii].ColumnName.ToString(), m2_bang.Columns[ii].ColumnName.ToString() + "_1");
                        }
                        i++;
                        bang.P_THEM_COL(ref m_bang, m2_bang);
                    }
                    #endregion
                    m_bang.TableName = "TSO";
                    DataSet ds = new DataSet();
                    ds.Tables.Add(m_bang.Copy());

                    string m_bcao = "phieu_thu_490"; //P490: Mẫu bưu chính

                    if (k_tra.ma_dvi == "490")
                    {
                        m_bcao = "phieu_thu_490";
                    }
                    else if (k_tra.ma_dvi == "740")
                    {
                        m_bcao = "phieu_thu_740";
                    }
                    else if (k_tra.ma_dvi == "741")
                    {
                        m_bcao = "phieu_thu_741";
                    }
                    try
                    {
                        DataTable kt = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        m_bcao = kt.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }

                    if (b_kieu == @"xem") // một bill
                    {
                        BC_KT xembc = new BC_KT(ds, m_bcao + ".rpt", "");
                        xembc.Show();
                    }
                    else
                    {
                        BC_KT xembc = new BC_KT(ds, m_bcao + ".rpt", "1");
                    }
                }
                catch (Exception e) // Loi o dong du lieu
                {

                }

            }

        }
        #endregion
    }
}
