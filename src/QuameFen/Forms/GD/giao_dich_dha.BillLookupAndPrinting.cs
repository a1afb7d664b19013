/*
 * Handles bill-number entry and receipt printing on the giao_dich_dha form. so_hieu_KeyDown reacts
 * to Enter in the so_hieu box: it prepares gr_lke, calls BILL_CT to find the bill in the grid or
 * look it up through the CPN_SO_HIEU_CTU query, and then sends focus either to the matching grid
 * cell or back to the box. btn_in_Click sends printing to bill_a5_ttiep or bill_a5 depending on
 * the user's ma_dvi. bill_a5_ttiep takes the rows gathered from gr_lke, loads receipt data for
 * each bill through dbsql, picks a Crystal report name, and then previews, prints or exports each
 * report to PDF, merging the PDFs at the end. The fields b_so_id_sdbs and b_so_hieu_enter carry
 * state between key presses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;

using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : giao_dich
    {
        /// <summary>
        /// Key handler for the bill-number box. Every key press ends by setting chk_ngay
        /// visibility. Only Enter does a lookup, and it sets b_so_hieu_enter to "1" when focus
        /// stays in or returns to the box. Any other key resets that flag to "0".
        /// </summary>
        private void so_hieu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The session record from se.Fse_KTRA supplies ma_dvi, which chooses the focus
            // behaviour after a lookup.
            se.se_nsd t_lity = se.Fse_KTRA();

            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    // gr_sua and CT_TREO run before the columns are locked, so the NoEdit settings
                    // below are applied last and are not undone by those calls.
                    gr_sua(gr_lke);
                    CT_TREO();

                    // The p_phi, tong_cuoc and vat columns are made read-only on every successful
                    // Enter, whatever the later lookup finds.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;

                    // This checks b_so_id_sdbs before BILL_CT can set it, so the value left by the
                    // previous lookup decides whether ctu_moi runs and ultraDataSource1 is emptied
                    // before the new search.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }

                    // BILL_CT may set b_so_id_sdbs and add data through KTRA_BILL_SDBS. For that
                    // reason the grid is searched again afterwards instead of reusing BILL_CT's
                    // own search result.
                    BILL_CT();

                    // The search uses the upper-cased text. When no row matches, the index from
                    // Fi_TIM_ROW is unusable as a row position, and the row access below throws
                    // into the catch.
                    int kq_so_hieu = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());

                    try
                    {
                        // A dthu cell that is empty or not numeric makes double.Parse throw, which
                        // also lands in the catch and falls back to activating the row's so_hieu
                        // cell.
                        double b_dthu = double.Parse(gr_lke.Rows[kq_so_hieu].Cells["dthu"].Value.ToString());

                        // For the listed ma_dvi values the box is always cleared and the grid cell
                        // goes into edit mode, whatever dthu holds. Only the other units use dthu
                        // to decide.
                        if (t_lity.ma_dvi == "650" || t_lity.ma_dvi == "710" || t_lity.ma_dvi == "720" || t_lity.ma_dvi == "630" || t_lity.ma_dvi == "730" || t_lity.ma_dvi == "740" || t_lity.ma_dvi == "170" || t_lity.ma_dvi == "171" || t_lity.ma_dvi == "172" || t_lity.ma_dvi == "680" || t_lity.ma_dvi == "681" || t_lity.ma_dvi == "682" || t_lity.ma_dvi == "683" || t_lity.ma_dvi == "684" || t_lity.ma_dvi == "685" || t_lity.ma_dvi == "686" || t_lity.ma_dvi == "687" || t_lity.ma_dvi == "688" || t_lity.ma_dvi == "689" || t_lity.ma_dvi == "690" || t_lity.ma_dvi == "691" || t_lity.ma_dvi == "760" || t_lity.ma_dvi == "180" || t_lity.ma_dvi == "181" || t_lity.ma_dvi == "182" || t_lity.ma_dvi == "183" || t_lity.ma_dvi == "184" || t_lity.ma_dvi == "110" || t_lity.ma_dvi == "120" || t_lity.ma_dvi == "150" || t_lity.ma_dvi == "190" || t_lity.ma_dvi == "641" || t_lity.ma_dvi == "280" || t_lity.ma_dvi == "300" || t_lity.ma_dvi == "260" || t_lity.ma_dvi == "310" || t_lity.ma_dvi == "320" || t_lity.ma_dvi == "330" || t_lity.ma_dvi == "350" || t_lity.ma_dvi == "642" || t_lity.ma_dvi == "380" || t_lity.ma_dvi == "390" || t_lity.ma_dvi == "400" || t_lity.ma_dvi == "290" || t_lity.ma_dvi == "420" || t_lity.ma_dvi == "430" || t_lity.ma_dvi == "440" || t_lity.ma_dvi == "460" || t_lity.ma_dvi == "500" || t_lity.ma_dvi == "220" || t_lity.ma_dvi == "340" || t_lity.ma_dvi == "660" || t_lity.ma_dvi == "550" || t_lity.ma_dvi == "510" || t_lity.ma_dvi == "580" || t_lity.ma_dvi == "240" || t_lity.ma_dvi == "590" || t_lity.ma_dvi == "570" || t_lity.ma_dvi == "820")
                        {
                            so_hieu.Text = "";
                            gr_lke.Rows[kq_so_hieu].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            // A positive dthu keeps the user in the box for the next bill number.
                            // A value of zero or less puts the cursor into the grid cell instead.
                            if (b_dthu > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();

                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[kq_so_hieu].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        // Fallback when the row lookup or the parse failed. If activating the cell
                        // fails too, for example because the index matched no row, the box is
                        // cleared and refocused so the user can type another number.
                        try
                        {
                            gr_lke.Rows[kq_so_hieu].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch (Exception)
                        {
                            so_hieu.Text = "";
                            so_hieu.Focus();

                            b_so_hieu_enter = "1";
                        }
                    }
                }
                else
                {
                    // Enter on a blank box only refocuses it. Nothing is looked up and the grid is
                    // left as it was.
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }

            // chk_ngay is shown only after a bill has set b_so_id_sdbs to something other than
            // "0", and only when lenh.FQL_HOI_Q("CPN", "NBO", "Q") returns "C". In every other
            // case it is hidden.
            if (b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                {
                    chk_ngay.Visible = true;
                }
                else
                {
                    chk_ngay.Visible = false;
                }
            }
            else
                chk_ngay.Visible = false;
        }
        
        /// <summary>
        /// Finds the typed bill. If gr_lke already holds it, that row's so_hieu cell is put into
        /// edit mode and nothing is queried. Otherwise the database is asked for the bill and, on a
        /// hit, the result is handed to KTRA_BILL_SDBS. Blank input does nothing.
        /// </summary>
        private void BILL_CT()
        {
            string b_ma_vach = so_hieu.Text;

            if (b_ma_vach.Trim() != "")
            {
                // The grid match is done on the upper-cased text, but the database query below
                // receives the text exactly as typed.
                int i_kt_bill_f12 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_ma_vach.ToUpper());
                if (i_kt_bill_f12 >= 0)
                {
                    gr_lke.Rows[i_kt_bill_f12].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                    object[] arr_cpn_so_hieu_ctu = new object[]
                    {
                        b_ma_vach,
                    };
                    // CPN_SO_HIEU_CTU is queried with the single bill-number argument. Only the
                    // first returned row is read.
                    DataTable dt_cpn_so_hieu_ctu = dbsql.Fdt_LK_DR(arr_cpn_so_hieu_ctu, "CPN_SO_HIEU_CTU");

                    if (dt_cpn_so_hieu_ctu.Rows.Count > 0)
                    {
                        string b_so_id_ban_chinh = dt_cpn_so_hieu_ctu.Rows[0]["so_id_ctu"].ToString();
                        // The so_id from this result is stored in the b_so_id_sdbs field, which
                        // so_hieu_KeyDown reads for the chk_ngay decision and for the next Enter's
                        // clearing step.
                        b_so_id_sdbs = dt_cpn_so_hieu_ctu.Rows[0]["so_id"].ToString();

                        btnchon.Visible = true;

                        // btnchon is shown before KTRA_BILL_SDBS runs, and that method receives
                        // both the so_id_ctu value and the so_id value from the first result row.
                        KTRA_BILL_SDBS(b_so_id_ban_chinh, b_so_id_sdbs);
                    }
                    else
                    {
                        // An empty query result leaves b_so_id_sdbs and btnchon untouched and only
                        // reports the missing bill.
                        MessageBox.Show("loi: Bill khong ton tai :loi");

                        so_hieu.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// Print button handler. The listed ma_dvi values go straight to the PDF path of
        /// bill_a5_ttiep with "X". Unit "130" and all other units open a preview through bill_a5
        /// with "xem", so both remaining branches make the same call.
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            se.se_nsd t_lity = se.Fse_KTRA();
            if (t_lity.ma_dvi == "141" || t_lity.ma_dvi == "181" || t_lity.ma_dvi == "260" || t_lity.ma_dvi == "490"  || t_lity.ma_dvi == "700" || t_lity.ma_dvi == "710" 
                         || t_lity.ma_dvi == "177" || t_lity.ma_dvi == "179" || t_lity.ma_dvi == "100" || t_lity.ma_dvi == "101" || t_lity.ma_dvi == "102"
                )
            {
                bill_a5_ttiep("X");
            }
            else if (t_lity.ma_dvi == "130")
            {
                bill_a5("xem");
            }
            else
            {
                bill_a5("xem");
            }
        }

      

        /// <summary>
        /// Builds and outputs receipts for the rows gathered from gr_lke. b_kieu "X" exports each
        /// report to PDF without a printer dialog and merges the PDFs. "xem" opens a preview window
        /// per report. Any other value asks for a printer first. The "C"/"K" flags set below choose
        /// one of four loops and the final merge layout.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd t_lity = se.Fse_KTRA();
            DataSet dts_tien_ich = new DataSet();
            DataTable dt_tien_ich = new DataTable("dt_tien_ich");
            DataTable dt_tien_ich_1 = new DataTable("dt_tien_ich_1");
            DataTable dt_tien_ich_2 = new DataTable("dt_tien_ich_2");
            DataTable dt_tien_ich_3 = new DataTable("dt_tien_ich_3");
            DataTable dt_tien_ich_4 = new DataTable("dt_tien_ich_4");
            DataTable dt_tien_ich_5 = new DataTable("dt_tien_ich_5");
            // b_A5 allows PDF export, b_A4 and b_A5_chan_le choose the A4 or A5 layout of the
            // merged file (b_A5_chan_le also forces the one-bill-per-report loop), and b_barcode
            // chooses the paired loop. "C" means on and "K" means off.
            string b_A5 = "K";
            string b_A4 = "K";

            string b_A5_chan_le = "K";
            string b_barcode = "K";

            #region A5
            // These units turn on both merge layouts, so with "X" the merge step runs twice, once
            // for A4 and once for A5.
            if (t_lity.ma_dvi == "141" || t_lity.ma_dvi == "148" || t_lity.ma_dvi == "181" || t_lity.ma_dvi == "180" || t_lity.ma_dvi == "182" || t_lity.ma_dvi == "183" || t_lity.ma_dvi == "184"
                || t_lity.ma_dvi == "179")
            {
                b_A5 = "C";
                b_A4 = "C";
                b_A5_chan_le = "C";
            }

            if (t_lity.ma_dvi == "260" || t_lity.ma_dvi == "490" || t_lity.ma_dvi == "830")
            {
                b_A5 = "C";
                b_A5_chan_le = "C";
            }

            // For units "100"–"102" with "X", the mau_in selection picks the layout. For example,
            // index 1 gives the A5 layout (b_A5_chan_le "C"), and any other index gives the A4
            // layout.
            if ((t_lity.ma_dvi == "100" || t_lity.ma_dvi == "101" || t_lity.ma_dvi == "102") && b_kieu == "X")
            {
                b_A5 = "C";
                if (mau_in.SelectedIndex == 1)
                {
                    b_A5_chan_le = "C";
                }
                else
                {
                    b_A4 = "C";
                }
               
            }


            // This overwrites every earlier b_A5 setting: b_A5 ends up "C" for "X" or "xem" and
            // "K" for any other mode. Only the unit checks below can switch it off again.
            if (b_kieu == "X" || b_kieu == "xem")
            {
                b_A5 = "C";
            }
            else
            {
                b_A5 = "K";
            }

            // Unit "177" never exports. An "X" request is turned into a preview, so this unit gets
            // no print dialog and no merged PDF.
            if (t_lity.ma_dvi == "177")
            {
                b_A5 = "K";
                b_A5_chan_le = "K";

                if(b_kieu == "X")
                {
                    b_kieu = "xem";
                }
            }

            // For "700" and "710", export is always off. mau_in index 0 also keeps the one-report
            // loop off, while any other index turns b_A5_chan_le on and so selects that loop.
            if((t_lity.ma_dvi == "700" || t_lity.ma_dvi == "710") & mau_in.SelectedIndex == 0)
            {
                b_A5 = "K";
                b_A5_chan_le = "K";
            }
            else if ((t_lity.ma_dvi == "700" || t_lity.ma_dvi == "710") & mau_in.SelectedIndex != 0)
            {
                b_A5 = "K";
                b_A5_chan_le = "C";
            }

            if (t_lity.ma_dvi == "948" & mau_in.SelectedIndex == 0)
            {
                b_A5 = "K";
                b_A5_chan_le = "K";
            }

            // Only unit "179" with mau_in index 1 sets b_barcode. The else-if that follows belongs
            // to this check, so unit "948" with a non-zero index gets b_A5 "K" and b_A5_chan_le
            // "C" here.
            if (t_lity.ma_dvi == "179" & mau_in.SelectedIndex == 1)
            {
                b_A5 = "C";
                b_barcode = "C";
                b_A5_chan_le = "K";
            }
            else if (t_lity.ma_dvi == "948" & mau_in.SelectedIndex != 0)
            {
                b_A5 = "K";
                b_A5_chan_le = "C";
            }

            #endregion A5

            List<string> filePaths = new List<string>();
            string kq_gop_file1 = "";

            // Only "X" skips the printer dialog, which leaves kq_gop_file1 empty. Cancelling the
            // dialog leaves the method before any data is read.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();

                if (result == DialogResult.OK)
                {
                    kq_gop_file1 = printDocument1.PrinterSettings.PrinterName;
                }
                else return;
            }

            // The time stamp, for example "140509" at 14:05:09, names this run's PDF subfolder and
            // merged file, and it is also passed to each BC_KT_PDF call.
            string b_time = DateTime.Now.ToString("HHmmss");

            DataTable dt_load_grid_total = new DataTable();
            // The table takes its columns from gr_lke's structure and is filled by P_THEM_CHON.
            // Each resulting row must provide so_id, and so_hieu is also read in the one-report
            // loop.
            dt_load_grid_total = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_load_grid_total, gr_lke);

            string b_so_in = so_in.Value.ToString();

            // When no rows were gathered, the user is told and no report or PDF is produced.
            if(dt_load_grid_total.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            // These two checks run after the flag region, so they still affect which loop is used.
            // For example, unit "300" with mau_in index 0 goes to the one-report loop, while any
            // other index sends it to the four-per-report loop below.
            if(t_lity.ma_dvi =="300" & mau_in.SelectedIndex == 0) b_A5_chan_le = "C";
            if (t_lity.ma_dvi == "500" & mau_in.SelectedIndex == 1) b_A5_chan_le = "C";

            #region In bill

            // One ReportDocument is shared by reference with every BC_KT_PDF call in all loops. It
            // is closed and disposed only after the last loop finishes.
            ReportDocument rptA4 = new ReportDocument();

            // & binds tighter than |, so the condition reads as "unit not in this list" OR
            // "b_A5_chan_le is C". Listed units reach this loop only through the A5 layout flag.
            if(t_lity.ma_dvi != "490" & t_lity.ma_dvi != "740" & t_lity.ma_dvi != "741" & t_lity.ma_dvi != "300" & t_lity.ma_dvi != "780" & t_lity.ma_dvi != "948" 
                      & t_lity.ma_dvi != "700" & t_lity.ma_dvi != "710" & t_lity.ma_dvi != "177" & t_lity.ma_dvi != "179"
                || b_A5_chan_le == "C")
            {
                #region A5

                string b_in_bill = mau_in.SelectedIndex.ToString();

                // One report per gathered row. A failure on one row is reported and the loop
                // continues with the next row.
                for (int i = 0; i < dt_load_grid_total.Rows.Count; i++)
                {
                    progressBar1.Visible = true;

                    progressBar1.Maximum = dt_load_grid_total.Rows.Count;
                    progressBar1.Step = 1;
                    progressBar1.Value = i;
                    // The path count is recorded before the row so that the catch can remove only
                    // a path added for a row that then failed. This keeps the merge list to files
                    // that were actually produced.
                    int b_so_file = filePaths.Count;
                    try
                    {

                        string b_so_id = dt_load_grid_total.Rows[i]["so_id"].ToString();
                        string b_so_hieu = dt_load_grid_total.Rows[i]["so_hieu"].ToString();

                        object[] arr_loc_A5_1 = new object[]
                        {
                            b_so_id,
                       
                        };

                        // Units "530"–"539" with mau_in index 2 switch to the CPN_PHIEU_THU_530_A7
                        // query. Every other case uses CPN_PHIEU_THU.
                        string str_A5 = "CPN_PHIEU_THU";

                        if (t_lity.ma_dvi == "530" || t_lity.ma_dvi == "531" || t_lity.ma_dvi == "532" || t_lity.ma_dvi == "533" || t_lity.ma_dvi == "534"
                            || t_lity.ma_dvi == "535" || t_lity.ma_dvi == "536" || t_lity.ma_dvi == "537" || t_lity.ma_dvi == "538" || t_lity.ma_dvi == "539")
                        {
                            if(b_in_bill == "2")
                            {
                                str_A5 = "CPN_PHIEU_THU_530_A7";
                            }
                        }

                        dt_tien_ich = dbsql.Fdt_LKE(arr_loc_A5_1, str_A5);

                        // The report expects its main table to be named TSO, so the table is
                        // renamed before it is copied into the data set.
                        dt_tien_ich.TableName = "TSO";

                        // For unit "682", the first row's tien_chu value is replaced by the result
                        // of chuyen.Fs_SO_CHU with "VND" and "đồng".
                        if (t_lity.ma_dvi == "682")
                        {
                            dt_tien_ich.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt_tien_ich.Rows[0]["tien_chu"].ToString(), "đồng");
                        }

                        // For units "948" and "159", the barcode column of the first row is filled
                        // with the GetCode128B string for the grid's bill number.
                        if(t_lity.ma_dvi == "948" || t_lity.ma_dvi == "159")
                        {
                            string b_barcode1 = "";
                            b_barcode1 = GetCode128B(b_so_hieu);

                            dt_tien_ich.Rows[0]["barcode"] = b_barcode1;
                        }

                        DataSet m_dts = new DataSet();

                        // The CPN_INVOICE table is added only for unit "540" with mau_in index 1
                        // and only when it has rows. Any error while loading it is ignored, so the
                        // receipt still prints without it.
                        if (t_lity.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                        {
                            try
                            {
                                string b_so_id_x = b_so_id;

                                object[] arr_loc_vat_tu = new object[]
                                {
                                b_so_id_x,

                                };
                                DataTable dt_vat_tu = dbsql.Fdt_LKE(arr_loc_vat_tu, "CPN_INVOICE");

                                if (dt_vat_tu.Rows.Count > 0)
                                {
                                    m_dts.Tables.Add(dt_vat_tu.Copy());
                                }
                            }
                            catch { }
                        }

                        // Unit "450" gets the CPN_SK_XEM table as an extra table. Extra tables are
                        // added before TSO, so TSO is at index 0 only when neither of these blocks
                        // ran.
                        if (t_lity.ma_dvi == "450")
                        {
                            object[] arr_loc_barcode = new object[]
                            {
                             b_so_id,
                            };
                            DataTable dt_barcode_capdan = dbsql.Fdt_LKE(arr_loc_barcode, "CPN_SK_XEM");

                            m_dts.Tables.Add(dt_barcode_capdan.Copy());
                        }

                        m_dts.Tables.Add(dt_tien_ich.Copy());

                        string nametable = "phieu_thu";

                        // PBP_KIEU_BC can rename the report through its first row's ten_bc. When
                        // the lookup throws, for example because it returns no rows, the default
                        // "phieu_thu" is kept.
                        try
                        {
                            DataTable dt_kieu_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            nametable = dt_kieu_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }

                        // For these units a non-zero mau_in index is added as a suffix. Together
                        // with the CPN_LOAI_TIEU_DE check below, the index can be added twice: for
                        // example unit "100" with index 1, the default name and more than one
                        // title row gives "phieu_thu_1_1".
                        if (t_lity.ma_dvi == "100" || t_lity.ma_dvi == "101" || t_lity.ma_dvi == "102" || t_lity.ma_dvi == "210" || t_lity.ma_dvi == "540" || t_lity.ma_dvi == "682"
                            || t_lity.ma_dvi == "500" || t_lity.ma_dvi == "181" || t_lity.ma_dvi == "182" || t_lity.ma_dvi == "180" || t_lity.ma_dvi == "183" || t_lity.ma_dvi == "184"
                            || t_lity.ma_dvi == "141" || t_lity.ma_dvi == "142" || t_lity.ma_dvi == "480" || t_lity.ma_dvi == "820" || t_lity.ma_dvi == "150"  || t_lity.ma_dvi == "560"  
                            || t_lity.ma_dvi == "780")
                        {
                            if (b_in_bill != "0")
                            {
                                nametable = nametable + "_" + b_in_bill;
                            }
                        }

                        #region Kiểm tra

                        object[] arr_kiem_tra = new object[]
                        {
                            "phieu_thu",
                        };

                        DataTable dt_kiem_tra = new DataTable();
                        // When CPN_LOAI_TIEU_DE returns more than one row for "phieu_thu", the
                        // selected mau_in index (if non-zero) is added to the report name.
                        dt_kiem_tra = dbsql.Fdt_LKE(arr_kiem_tra, "CPN_LOAI_TIEU_DE");

                        if(dt_kiem_tra.Rows.Count > 1)
                        {
                            string b_chi_muc = mau_in.SelectedIndex.ToString();

                            if (b_chi_muc != "0")
                            {
                                nametable = nametable + "_" + b_chi_muc;
                            }
                        }

                        #endregion
                        



                        // Units "250"–"255" always use phieu_thu_250_1, replacing every suffix and
                        // lookup result above.
                        if (t_lity.ma_dvi == "250" || t_lity.ma_dvi == "251" || t_lity.ma_dvi == "252" || t_lity.ma_dvi == "253" || t_lity.ma_dvi == "254"
                            || t_lity.ma_dvi == "255")
                        {
                            nametable = "phieu_thu_250_1";
                        }

                        #region Xem

                        // In preview mode each bill opens its own BC_KT window, and no PDF path is
                        // recorded.
                        if (b_kieu == "xem")
                        {
                            BC_KT baocao = new BC_KT(m_dts, nametable + ".rpt", "");
                            baocao.Show();
                        }
                        else
                        {
                            // Unit "210" prints directly and adds a so_kien column to
                            // m_dts.Tables[0]. Since none of the extra-table blocks apply to
                            // "210", that table is TSO. Errors are reported here and do not reach
                            // the outer catch.
                            if (t_lity.ma_dvi == "210")
                            {
                                try
                                {
                                    string b_so_id_x = b_so_id;

                                    object[] arr_sk_1 = new object[]
                                    {
                                    b_so_id_x,
                                    };

                                    DataTable dt_sk_1 = dbsql.Fdt_LKE(arr_sk_1, "CPN_SK_XEM");
                                    if (dt_sk_1.Rows.Count > 0)
                                    {
                                        // so_kien holds the number of CPN_SK_XEM rows for the
                                        // bill, for example 3 when three rows come back.
                                        m_dts.Tables[0].Columns.Add("so_kien");
                                        m_dts.Tables[0].Rows[0]["so_kien"] = dt_sk_1.Rows.Count;

                                        BC_KT_printname baocao = new BC_KT_printname(m_dts, nametable + ".rpt", b_so_in, kq_gop_file1);
                                    }
                                    else
                                    {
                                        // With no CPN_SK_XEM rows, an empty so_kien column is
                                        // added only when the name is exactly "PHIEU_THU_210_1".
                                        // The comparison is case-sensitive, so a lower-case name
                                        // skips this step.
                                        if (nametable == "PHIEU_THU_210_1")
                                        {
                                            m_dts.Tables[0].Columns.Add("so_kien");
                                            m_dts.Tables[0].Rows[0]["so_kien"] = "";
                                        }
                                        BC_KT_printname baocao = new BC_KT_printname(m_dts, nametable + ".rpt", b_so_in, kq_gop_file1);
                                    }
                                }
                                catch (Exception ex) { MessageBox.Show("loi: " + ex.Message + " :loi"); }
                            }
                            else
                            {
                                // With export on and "X", each report is rendered from the "_ghep"
                                // variant of the report and its expected PDF path is recorded for
                                // the merge. Otherwise the report goes to BC_KT_printname with the
                                // so_in copy count and the chosen printer.
                                if (b_A5 == "C" & b_kieu == "X")
                                {
                                    if (t_lity.ma_dvi == "200" || t_lity.ma_dvi == "330" || t_lity.ma_dvi == "743" || t_lity.ma_dvi == "740" || t_lity.ma_dvi == "930"
                                        || t_lity.ma_dvi == "550" || t_lity.ma_dvi == "830" || t_lity.ma_dvi == "831" || t_lity.ma_dvi == "179" || t_lity.ma_dvi == "141"
                                        || t_lity.ma_dvi == "100" || t_lity.ma_dvi == "101" || t_lity.ma_dvi == "102")
                                    {
                                        // For these units the PDFs go into a subfolder named after
                                        // b_time. All other units write to the PDF folder itself,
                                        // named by report and bill number.
                                        filePaths.Add("C:\\PDF\\" + b_time + "\\" + nametable + "_ghep_" + b_so_hieu + ".pdf");
                                    }
                                    else
                                    {
                                        filePaths.Add("C:\\PDF\\" + nametable + "_" + b_so_hieu + ".pdf");
                                    }

                                    BC_KT_PDF baocao_pdf = new BC_KT_PDF(m_dts, nametable + "_ghep.rpt", "1000", kq_gop_file1, b_so_hieu, ref rptA4, b_time);
                                }
                                else
                                {
                                    BC_KT_printname baocao_printname = new BC_KT_printname(m_dts, nametable + ".rpt", b_so_in, kq_gop_file1);
                                }
                            }
                        }

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Removes the path recorded for this row, if there is one, so that the
                        // merge does not look for a PDF that was never created.
                        if (filePaths.Count > b_so_file) filePaths.RemoveAt(filePaths.Count - 1);
                        MessageBox.Show("loi: " + ex.Message + " :loi");
                    }
                }

                // The progress bar is only updated inside this loop. It is hidden and reset once
                // every row has been tried.
                progressBar1.Visible = false;
                progressBar1.Value = 0;
                #endregion A5
            }

            else if (t_lity.ma_dvi == "300" )
            {
                #region A4
                // Packs up to four consecutive rows into one report. The first bill's columns keep
                // their names, and the next bills get "_1", "_2" and "_3" suffixes and are joined
                // onto row 0.
                int i = 0;
                while (i < dt_load_grid_total.Rows.Count)
                {
                    try
                    {                      

                        string b_so_id = dt_load_grid_total.Rows[i]["so_id"].ToString();

                        object[] arr_loc_A5_4 = new object[]
                        {
                            b_so_id,
                        };
                        dt_tien_ich = dbsql.Fdt_LKE(arr_loc_A5_4, "CPN_PHIEU_THU_300");

                        // Each follow-on bill is loaded separately and merged only if its row
                        // exists. With 6 rows, the first report covers rows 0–3 and the second
                        // covers rows 4–5.
                        if (i + 1 < dt_load_grid_total.Rows.Count)
                        {
                            string b_so_id_1 = dt_load_grid_total.Rows[i + 1]["so_id"].ToString();
                            object[] arr_loc_A5_5 = new object[]
                            {
                            b_so_id_1,
                            };

                            dt_tien_ich_1 = dbsql.Fdt_LKE(arr_loc_A5_5, "CPN_PHIEU_THU_300");
                            // Renaming before P_THEM_COL keeps the added bill's columns from
                            // clashing with the first bill's columns of the same names.
                            for (int j = 0; j < dt_tien_ich_1.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tien_ich_1, dt_tien_ich_1.Columns[j].ColumnName.ToString(), dt_tien_ich_1.Columns[j].ColumnName.ToString() + "_1");
                            }

                            bang.P_THEM_COL(ref dt_tien_ich, dt_tien_ich_1, 0);
                        }

                        if (i + 2 < dt_load_grid_total.Rows.Count)
                        {
                            string b_so_id_2 = dt_load_grid_total.Rows[i + 2]["so_id"].ToString();

                            object[] arr_loc_A5_6 = new object[]
                            {
                            b_so_id_2,
                            };

                            dt_tien_ich_3 = dbsql.Fdt_LKE(arr_loc_A5_6, "CPN_PHIEU_THU_300");
                            for (int j = 0; j < dt_tien_ich_3.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tien_ich_3, dt_tien_ich_3.Columns[j].ColumnName.ToString(), dt_tien_ich_3.Columns[j].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt_tien_ich, dt_tien_ich_3, 0);
                        }

                        if (i + 3 < dt_load_grid_total.Rows.Count)
                        {
                            string b_so_id_3 = dt_load_grid_total.Rows[i + 3]["so_id"].ToString();

                            object[] arr_loc_A5_7 = new object[]
                            {
                            b_so_id_3,
                            };

                            dt_tien_ich_5 = dbsql.Fdt_LKE(arr_loc_A5_7, "CPN_PHIEU_THU_300");
                            for (int j = 0; j < dt_tien_ich_5.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tien_ich_5, dt_tien_ich_5.Columns[j].ColumnName.ToString(), dt_tien_ich_5.Columns[j].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt_tien_ich, dt_tien_ich_5, 0);
                        }

                        // Together with the i++ at the end of the loop, this moves on by four
                        // rows. If an exception is thrown before this step, only the final i++
                        // runs and the next report starts one row later.
                        i = i + 3;

                        dt_tien_ich.TableName = "TSO";

                        DataSet m_dts = new DataSet();
                        m_dts.Tables.Add(dt_tien_ich.Copy());

                        // The unit checks choose a name, but the PBP_KIEU_BC lookup for
                        // "PHIEU_THU_2" replaces it whenever that lookup succeeds.
                        string nametable = "phieu_thu_490";

                        if (t_lity.ma_dvi == "490")
                        {
                            nametable = "phieu_thu_490";
                        }
                        else if (t_lity.ma_dvi == "740")
                        {
                            nametable = "phieu_thu_740";
                        }
                        else if (t_lity.ma_dvi == "741")
                        {
                            nametable = "phieu_thu_741";
                        }
                        else if (t_lity.ma_dvi == "300")
                        {
                            nametable = "phieu_thu_300_2";
                        }

                        try
                        {
                            DataTable dt_kieu_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            nametable = dt_kieu_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }

                        // This loop never records PDF paths. Preview shows a BC_KT window, and any
                        // other mode hands the report to BC_KT with "1" and does not show it.
                        if (b_kieu == "xem")
                        {
                            BC_KT baocao = new BC_KT(m_dts, nametable + ".rpt", "");
                            baocao.Show();
                        }
                        else
                        {
                            BC_KT baocao = new BC_KT(m_dts, nametable + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("loi: " + ex.Message + " :loi");
                    }

                    i++;
                }

                #endregion A4
            }
            else if (b_barcode == "C")
            {
                #region A4_chan_le

                // Puts two bills into each report. The second bill's columns get a "_1" suffix.
                // When the last row has no partner, the same bill is loaded again into the "_1"
                // columns.
                int i = 0;
                while (i < dt_load_grid_total.Rows.Count)
                {
                    int b_so_file = filePaths.Count;
                    try
                    {
                        string b_so_id = dt_load_grid_total.Rows[i]["so_id"].ToString();

                        object[] arr_loc_A5_1 = new object[]
                        {
                            b_so_id,
                        };
                        dt_tien_ich = dbsql.Fdt_LKE(arr_loc_A5_1, "CPN_PHIEU_THU");

                        string b_so_hieu_bill = dt_tien_ich.Rows[0]["so_hieu"].ToString();
                        string b_barcode1 = "";

                        if (t_lity.ma_dvi == "948")
                        {
                            b_barcode1 = GetCode128B(b_so_hieu_bill);

                            dt_tien_ich.Rows[0]["barcode"] = b_barcode1;
                        }

                        // With 3 rows, the pairs are (0,1) and then (2,2). The i++ inside each
                        // branch plus the one at the end of the loop move on by two.
                        if (i + 1 < dt_load_grid_total.Rows.Count)
                        {
                            string b_so_id_1 = dt_load_grid_total.Rows[i + 1]["so_id"].ToString();
                            object[] arr_loc_A5_2 = new object[]
                            {
                            b_so_id_1,
                            };

                            dt_tien_ich_1 = dbsql.Fdt_LKE(arr_loc_A5_2, "CPN_PHIEU_THU");

                            b_so_hieu_bill = dt_tien_ich_1.Rows[0]["so_hieu"].ToString();

                            if (t_lity.ma_dvi == "948")
                            {
                                b_barcode1 = GetCode128B(b_so_hieu_bill);

                                dt_tien_ich_1.Rows[0]["barcode"] = b_barcode1;
                            }

                            // The loop counts dt_tien_ich's columns while renaming dt_tien_ich_1.
                            // This relies on both tables coming from the same CPN_PHIEU_THU query,
                            // which gives them the same columns.
                            for (int j = 0; j < dt_tien_ich.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tien_ich_1, dt_tien_ich_1.Columns[j].ColumnName.ToString(), dt_tien_ich_1.Columns[j].ColumnName.ToString() + "_1");
                            }

                            i++;

                            bang.P_THEM_COL(ref dt_tien_ich, dt_tien_ich_1, 0);
                        }
                        else
                        {
                            // The single remaining row is loaded a second time, so a report never
                            // has an empty "_1" half.
                            string b_so_id_1 = dt_load_grid_total.Rows[i]["so_id"].ToString();
                            object[] arr_loc_A5_2 = new object[]
                            {
                            b_so_id_1,
                            };

                            dt_tien_ich_1 = dbsql.Fdt_LKE(arr_loc_A5_2, "CPN_PHIEU_THU");
                            b_so_hieu_bill = dt_tien_ich_1.Rows[0]["so_hieu"].ToString();

                            if (t_lity.ma_dvi == "948")
                            {
                                b_barcode1 = GetCode128B(b_so_hieu_bill);

                                dt_tien_ich_1.Rows[0]["barcode"] = b_barcode1;
                            }

                            for (int j = 0; j < dt_tien_ich.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tien_ich_1, dt_tien_ich_1.Columns[j].ColumnName.ToString(), dt_tien_ich_1.Columns[j].ColumnName.ToString() + "_1");
                            }

                            i++;

                            bang.P_THEM_COL(ref dt_tien_ich, dt_tien_ich_1, 0);
                        }

                        dt_tien_ich.TableName = "TSO";

                        DataSet m_dts = new DataSet();
                        m_dts.Tables.Add(dt_tien_ich.Copy());

                        // The unit checks set a name, and a successful PBP_KIEU_BC lookup for
                        // "PHIEU_THU_2" replaces it. The CPN_LOAI_TIEU_DE check can then add the
                        // mau_in index.
                        string nametable = "phieu_thu_490";

                        if (t_lity.ma_dvi == "490")
                        {
                            nametable = "phieu_thu_490";
                        }
                        else if (t_lity.ma_dvi == "740")
                        {
                            nametable = "phieu_thu_740";
                        }
                        else if (t_lity.ma_dvi == "741")
                        {
                            nametable = "phieu_thu_741";
                        }
                        else if (t_lity.ma_dvi == "780")
                        {
                            nametable = "phieu_thu_780_1";
                        }

                        try
                        {
                            DataTable dt_kieu_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            nametable = dt_kieu_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }

                        #region Kiểm tra

                        object[] arr_kiem_tra = new object[]
                        {
                            "phieu_thu",
                        };

                        DataTable dt_kiem_tra = new DataTable();
                        dt_kiem_tra = dbsql.Fdt_LKE(arr_kiem_tra, "CPN_LOAI_TIEU_DE");

                        if (dt_kiem_tra.Rows.Count > 1)
                        {
                            string b_chi_muc = mau_in.SelectedIndex.ToString();

                            if (b_chi_muc != "0")
                            {
                                nametable = nametable + "_" + b_chi_muc;
                            }
                        }

                        #endregion


                        if (b_kieu == "xem")
                        {
                            BC_KT baocao = new BC_KT(m_dts, nametable + ".rpt", "");
                            baocao.Show();
                        }
                        else
                        {
                            // b_so_hieu_bill now holds the pair's second bill number, which names
                            // the PDF and is passed to BC_KT_PDF. Only unit "179" writes into the
                            // b_time subfolder.
                            if (b_A5 == "C" & b_kieu == "X")
                            {
                                if (t_lity.ma_dvi == "179")
                                {
                                    filePaths.Add("C:\\PDF\\" + b_time + "\\" + nametable + "_ghep_" + b_so_hieu_bill + ".pdf");
                                }
                                else
                                {
                                    filePaths.Add("C:\\PDF\\" + nametable + "_" + b_so_hieu_bill + ".pdf");
                                }

                                BC_KT_PDF baocao_pdf = new BC_KT_PDF(m_dts, nametable + "_ghep.rpt", "1000", kq_gop_file1, b_so_hieu_bill, ref rptA4, b_time);
                            }
                            else
                            {
                                BC_KT_printname baocao_printname = new BC_KT_printname(m_dts, nametable + ".rpt", b_so_in, kq_gop_file1);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // As in the one-report loop, the path recorded for a failed pair is
                        // removed before the error is shown.
                        if (filePaths.Count > b_so_file) filePaths.RemoveAt(filePaths.Count - 1);
                        MessageBox.Show("loi: " + ex.Message + " :loi");
                    }

                    i++;
                }
                #endregion A4_chan_le
            }
            else
            {
                #region A4_le
                // This loop does the same pairing, naming and output steps as the barcode loop. It
                // is reached by the listed units that did not set b_A5_chan_le or b_barcode and
                // are not unit "300".
                int i = 0;
                while (i < dt_load_grid_total.Rows.Count)
                {
                    int b_so_file = filePaths.Count;
                    try
                    {
                        string b_so_id = dt_load_grid_total.Rows[i]["so_id"].ToString();

                        object[] arr_loc_A5_1 = new object[]
                        {
                            b_so_id,
                        };
                        dt_tien_ich = dbsql.Fdt_LKE(arr_loc_A5_1, "CPN_PHIEU_THU");

                        string b_so_hieu_bill = dt_tien_ich.Rows[0]["so_hieu"].ToString();
                        string b_barcode1 = "";

                        if (t_lity.ma_dvi == "948")
                        {
                            b_barcode1 = GetCode128B(b_so_hieu_bill);

                            dt_tien_ich.Rows[0]["barcode"] = b_barcode1;
                        }

                        // When a next row exists, its bill becomes the "_1" half and also supplies
                        // the number used in the PDF name.
                        if (i + 1 < dt_load_grid_total.Rows.Count)
                        {
                            string b_so_id_1 = dt_load_grid_total.Rows[i + 1]["so_id"].ToString();
                            object[] arr_loc_A5_2 = new object[]
                            {
                            b_so_id_1,
                            };

                            dt_tien_ich_1 = dbsql.Fdt_LKE(arr_loc_A5_2, "CPN_PHIEU_THU");

                            b_so_hieu_bill = dt_tien_ich_1.Rows[0]["so_hieu"].ToString();

                            if (t_lity.ma_dvi == "948")
                            {
                                b_barcode1 = GetCode128B(b_so_hieu_bill);

                                dt_tien_ich_1.Rows[0]["barcode"] = b_barcode1;
                            }

                            for (int j = 0; j < dt_tien_ich.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tien_ich_1, dt_tien_ich_1.Columns[j].ColumnName.ToString(), dt_tien_ich_1.Columns[j].ColumnName.ToString() + "_1");
                            }

                            i++;

                            bang.P_THEM_COL(ref dt_tien_ich, dt_tien_ich_1, 0);
                        }
                        else
                        {
                            // An odd final row is paired with itself, as in the barcode loop.
                            string b_so_id_1 = dt_load_grid_total.Rows[i]["so_id"].ToString();
                            object[] arr_loc_A5_2 = new object[]
                            {
                            b_so_id_1,
                            };

                            dt_tien_ich_1 = dbsql.Fdt_LKE(arr_loc_A5_2, "CPN_PHIEU_THU");
                            b_so_hieu_bill = dt_tien_ich_1.Rows[0]["so_hieu"].ToString();

                            if (t_lity.ma_dvi == "948")
                            {
                                b_barcode1 = GetCode128B(b_so_hieu_bill);

                                dt_tien_ich_1.Rows[0]["barcode"] = b_barcode1;
                            }

                            for (int j = 0; j < dt_tien_ich.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_tien_ich_1, dt_tien_ich_1.Columns[j].ColumnName.ToString(), dt_tien_ich_1.Columns[j].ColumnName.ToString() + "_1");
                            }

                            i++;

                            bang.P_THEM_COL(ref dt_tien_ich, dt_tien_ich_1, 0);
                        }

                        dt_tien_ich.TableName = "TSO";

                        DataSet m_dts = new DataSet();
                        m_dts.Tables.Add(dt_tien_ich.Copy());

                        string nametable = "phieu_thu_490";

                        if (t_lity.ma_dvi == "490")
                        {
                            nametable = "phieu_thu_490";
                        }
                        else if (t_lity.ma_dvi == "740")
                        {
                            nametable = "phieu_thu_740";
                        }
                        else if (t_lity.ma_dvi == "741")
                        {
                            nametable = "phieu_thu_741";
                        }
                        else if (t_lity.ma_dvi == "780")
                        {
                            nametable = "phieu_thu_780_1";
                        }

                        try
                        {
                            DataTable dt_kieu_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            nametable = dt_kieu_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }

                        #region Kiểm tra

                        object[] arr_kiem_tra = new object[]
                        {
                            "phieu_thu",
                        };

                        DataTable dt_kiem_tra = new DataTable();
                        dt_kiem_tra = dbsql.Fdt_LKE(arr_kiem_tra, "CPN_LOAI_TIEU_DE");

                        if (dt_kiem_tra.Rows.Count > 1)
                        {
                            string b_chi_muc = mau_in.SelectedIndex.ToString();

                            if (b_chi_muc != "0")
                            {
                                nametable = nametable + "_" + b_chi_muc;
                            }
                        }

                        #endregion

                        if (b_kieu == "xem")
                        {
                            BC_KT baocao = new BC_KT(m_dts, nametable + ".rpt", "");
                            baocao.Show();
                        }
                        else
                        {
                            if (b_A5 == "C" & b_kieu == "X")
                            {
                                if (t_lity.ma_dvi == "179")
                                {
                                    filePaths.Add("C:\\PDF\\" + b_time + "\\" + nametable + "_ghep_" + b_so_hieu_bill + ".pdf");
                                }
                                else
                                {
                                    filePaths.Add("C:\\PDF\\" + nametable + "_" + b_so_hieu_bill + ".pdf");
                                }

                                BC_KT_PDF baocao_pdf = new BC_KT_PDF(m_dts, nametable + "_ghep.rpt", "1000", kq_gop_file1, b_so_hieu_bill, ref rptA4, b_time);
                            }
                            else
                            {
                                BC_KT_printname baocao_printname = new BC_KT_printname(m_dts, nametable + ".rpt", b_so_in, kq_gop_file1);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (filePaths.Count > b_so_file) filePaths.RemoveAt(filePaths.Count - 1);
                        MessageBox.Show("loi: " + ex.Message + " :loi");
                    }

                    i++;
                }
                #endregion A4_le
            }


            #endregion inbill
            // Runs only after every loop, because all BC_KT_PDF calls share this document through
            // the ref parameter.
            rptA4.Close();
            rptA4.Dispose();

            // The merge runs only when exporting with "X" and b_A5 still "C". When both layout
            // flags are on, ghep_PDF is called twice with the same output name, first with "A4"
            // and then with "A5".
            if (b_A5 == "C" & b_kieu == "X")
            {
                if(b_A4 == "C")
                {
                    lenh.ghep_PDF(filePaths, "C:\\PDF\\bill_ghep" + b_time + ".pdf", "A4", "khac");
                }

                if(b_A5_chan_le == "C")
                {
                    lenh.ghep_PDF(filePaths, "C:\\PDF\\bill_ghep" + b_time + ".pdf", "A5", "khac");
                }

                // The enclosing condition already requires "X", so this branch always starts the
                // merged PDF named with b_time through Process.Start.
                if (b_kieu == "X")
                {
                    Process.Start("C:\\PDF\\bill_ghep" + b_time + ".pdf");
                }
                else
                {
                    if (t_lity.ma_dvi == "490")
                    {
                        lenh.PrintA5("C:\\PDF\\bill_ghep.pdf", kq_gop_file1);
                    }
                    else
                    {
                        lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", kq_gop_file1);
                    }
                }
            }
        }
    }
}
