/*
 * Prints receipts for the rows picked in the gr_lke grid, sets up that grid's columns from stored
 * settings, and switches visible columns and editable cells to match the shipment's status and
 * whether it is domestic or international (tn_qt "QT"). Receipts go out one per row (bill_a5), two
 * per page (bill_ghep), or as one merged PDF built from a single batch lookup (bill_ghep_pdf).
 * Column layout relies on check editors on the form whose Text holds a position number: hiding a
 * column shifts the editors after it left, and P_PBO then spreads the freed width over other
 * columns, shifting editors right. Form fields b_so_id_sdbs, b_kieu_cty and b_kieu_cty_moi carry
 * state between handlers, and P_CTU_CT writes b_kieu_cty_moi.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using System.Runtime.InteropServices;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : giao_dich
    {
        #region BILL
        /// <summary>
        /// Prints the selected rows two to a report: each pair is merged side by side into one
        /// table and passed to BC_KT, which is shown when b_kieu is "xem" and otherwise constructed
        /// with mode "1".
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            string lmay = "";
            // The printer dialog appears even when the mode is "xem", and its result is only
            // stored in lmay, which this method never reads again.
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                lmay = printDocument1.PrinterSettings.PrinterName;
            }

            DataTable dtgias = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dtgias, gr_lke);
            String sokq = so_in.Value.ToString();
            // With no rows selected the message is shown and the loop below does not run, so no
            // report is built.
            if (dtgias.Rows.Count == 0)
                MessageBox.Show("Chưa chọn bưu phẩm!");

            for (int i = 0; i < dtgias.Rows.Count; i++)
            {
                try
                {

                    String so_id = dtgias.Rows[i]["so_id"].ToString();
                    Object[] pas11 = { so_id };
                    dt = dbsql.Fdt_LKE(pas11, "CPN_PHIEU_THU");
                    // Pairing: row i is the left half and row i+1 the right half. For three
                    // selected rows the pairs are (0,1) and then (2,2), because the last odd row
                    // is paired with itself in the else branch.
                    if (i + 1 < dtgias.Rows.Count)
                    {
                        String so_id1 = dtgias.Rows[i + 1]["so_id"].ToString();
                        Object[] pas12 = { so_id1 };
                        dt1 = dbsql.Fdt_LKE(pas12, "CPN_PHIEU_THU");
                        // Renames every column of the second table with a "_1" suffix so it does
                        // not clash with the first table when merged. The loop is bounded by dt's
                        // column count but indexes dt1, so both lookups must return the same
                        // number of columns.
                        for (int b = 0; b < dt.Columns.Count; b++)
                        {
                            bang.P_DOI_TENCOL(ref dt1, dt1.Columns[b].ColumnName.ToString(),
                                              dt1.Columns[b].ColumnName.ToString() + "_1");
                        }
                        // Together with the loop's own i++, this moves two rows per pass, so each
                        // row is printed once.
                        i += 1;
                        bang.P_THEM_COL(ref dt, dt1, 0);
                    }
                    else
                    {
                        String so_id1 = dtgias.Rows[i]["so_id"].ToString();
                        Object[] pas12 = { so_id1 };
                        dt1 = dbsql.Fdt_LKE(pas12, "CPN_PHIEU_THU");
                        for (int b = 0; b < dt.Columns.Count; b++)
                        {
                            bang.P_DOI_TENCOL(ref dt1, dt1.Columns[b].ColumnName.ToString(),
                                              dt1.Columns[b].ColumnName.ToString() + "_1");
                        }
                        i += 1;
                        bang.P_THEM_COL(ref dt, dt1, 0);
                    }

                    // The report reads the merged data from a table named "TSO", so the name must
                    // be set before the copy is added to the DataSet.
                    dt.TableName = "TSO";
                    DataSet dscount = new DataSet();
                    dscount.Tables.Add(dt.Copy());
                    string rpt = "phieu_thu_490";

                    // Unit codes 740 and 741 get their own report names, and every other unit
                    // keeps "phieu_thu_490".
                    if (nsd.ma_dvi == "490")
                    {
                        rpt = "phieu_thu_490";

                    }
                    else if (nsd.ma_dvi == "740")
                    {
                        rpt = "phieu_thu_740";
                    }
                    else if (nsd.ma_dvi == "741")
                    {
                        rpt = "phieu_thu_741";
                    }

                    // If the PBP_KIEU_BC lookup for "PHIEU_THU_2" returns a row, its ten_bc
                    // replaces the name chosen by unit above. Any failure, including an empty
                    // result, is ignored and the unit-based name is kept.
                    try
                    {
                        DataTable dt_in = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        rpt = dt_in.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {

                    }
                    if (b_kieu == "xem")
                    {
                        BC_KT f_xem = new BC_KT(dscount, rpt + ".rpt", "");
                        f_xem.Show();
                    }
                    else
                    {
                        BC_KT f_xem = new BC_KT(dscount, rpt + ".rpt", "1");

                    }
                }
                catch (Exception e)
                {
                    // A failure in one pair is reported and the loop moves on to the next pair, so
                    // one bad row does not stop the batch.
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// Builds a Code 128 set B barcode string: start glyph, the data, a check character, and
        /// stop glyph. Each character's value (code minus 32, or plus 64 below 0x20) is weighted by
        /// its 1-based position and added to 104. Example "AB": 104 + 33×1 + 34×2 = 205, and 205
        /// mod 103 = 102.
        /// </summary>
        public String GetCode128B(string inputData)
        {


            String outputData = "";

            int Checksum = 104;
            int CheckChar = 1;
            for (int i = 0; i < inputData.Length; i++)
            {

                // Characters from 0x20 up map to code minus 32. Control characters below 0x20 map
                // to code plus 64, so for instance a tab (9) counts as 73.
                if (inputData[i] >= 0x20)
                {
                    Checksum += (inputData[i] - 32) * (i + 1);
                }
                else
                {
                    Checksum += (inputData[i] + 64) * (i + 1);
                }
            }
            // The remainder 0 to 102 is turned into a printable character. Values below 95 are
            // shifted by 32, for example 18 becomes 50 ('2'). Higher values are shifted by 100, so
            // 102 from "AB" becomes char 202.
            Checksum = Checksum % 103;
            if (Checksum < 95)
            {
                Checksum = Checksum + 32;
            }
            else
            {
                Checksum = Checksum + 100;
            }
            // Characters 204 and 206 frame the data and check character. The result only scans
            // when printed in a font that maps those codes to bars.
            outputData = Convert.ToChar(204).ToString() + inputData.ToString() + Convert.ToChar(Checksum).ToString() + Convert.ToChar(206).ToString();


            return outputData;
        }
        /// <summary>
        /// Prints or previews a single receipt for the grid's chosen row. It picks the lookup and
        /// report name by unit code and by the mau_in template index, and adds a barcode or an
        /// amount in words for certain units.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataSet ds_type_in = new DataSet();
            se.se_nsd nsd = se.Fse_KTRA();
            // A negative index means no row was found, and then only the message is shown.
            int row_in = grid2.Fi_TIM_ROW(gr_lke);
            String type_in = mau_in.SelectedIndex.ToString();
            if (row_in < 0)
                MessageBox.Show("Chưa chọn bưu phẩm!");
            else
            {

                String so_id = gr_lke.Rows[row_in].Cells["so_id"].Value.ToString();
                Object[] pas11 = { so_id };
                // Lookup choice: unit 300 has its own lookup, and units 530–539 switch to the A7
                // lookup only when template index 2 is selected.
                string ten_bp_in = "CPN_PHIEU_THU";
                if (nsd.ma_dvi == "300") ten_bp_in = "CPN_PHIEU_THU_300";
                if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "533" ||
                    nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "536" || nsd.ma_dvi == "537" ||
                    nsd.ma_dvi == "538" || nsd.ma_dvi == "539")
                {
                    if (type_in == "2")
                    {
                        ten_bp_in = "CPN_PHIEU_THU_530_A7";
                    }
                }
                dt = dbsql.Fdt_LKE(pas11, ten_bp_in);
                // For unit 682, the tien_chu cell is rewritten through chuyen.Fs_SO_CHU with "VND"
                // and "đồng". Row 0 is read without a check, so an empty lookup result throws here
                // and the exception leaves this method.
                if (nsd.ma_dvi == "682")
                {
                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                string so_hieu = dt.Rows[0]["so_hieu"].ToString();
                // Only units 948 and 159 fill the barcode column. The result must contain a
                // "barcode" column, or the assignment throws.
                if (nsd.ma_dvi == "948" || nsd.ma_dvi == "159")
                {
                    string display_code = "";
                    display_code = GetCode128B(so_hieu);
                    dt.Rows[0]["barcode"] = display_code;
                }
                dt.TableName = "TSO";
                DataSet dscount = new DataSet();
                dscount.Tables.Add(dt.Copy());
                string rpt = "phieu_thu";
                // The report name from PBP_KIEU_BC wins over "phieu_thu" when the lookup succeeds.
                // The unit overrides below then win over both.
                try
                {
                    DataTable dt_in = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    rpt = dt_in.Rows[0]["ten_bc"].ToString();
                }
                catch
                {

                }
                // Units 250–255 and 300 use fixed report names no matter what PBP_KIEU_BC returns.
                if(nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255" )
                {
                    rpt = "phieu_thu_250_1";
                }
                if(nsd.ma_dvi == "300")
                {
                    rpt = "phieu_thu_300_2";
                }
                // A visible template selector adds its index as a suffix unless it is 0. For
                // example, "phieu_thu" with index 2 becomes "phieu_thu_2.rpt", and unit 300 with
                // index 1 becomes "phieu_thu_300_2_1.rpt".
                if (mau_in.Visible)
                {
                    type_in = mau_in.SelectedIndex.ToString();
                    if (type_in != "0")
                    {
                        rpt = rpt + "_" + type_in;
                    }
                }
                // "xem" shows the report window. Any other mode builds BC_KT with mode "3" and
                // does not call Show.
                if (b_kieu == "xem")
                {
                    BC_KT f_xem = new BC_KT(dscount, rpt + ".rpt", "");
                    f_xem.Show();
                }
                else
                {
                    BC_KT f_xem = new BC_KT(dscount, rpt + ".rpt", "3");

                }
            }
        }
        /// <summary>
        /// Builds one PDF per selected receipt and merges them into C:\PDF\bill_ghep.pdf. The
        /// merged file is then opened when b_kieu is "X" and sent to the chosen printer otherwise.
        /// All receipts come from a single CPN_PHIEU_THU_DS call that takes the selection as XML.
        /// </summary>
        private void bill_ghep_pdf(string b_kieu)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable();
            List<String> fileName_pdf = new List<string>();
            string lmay = "";
            String A4 = "C";
            string A3 = "K";
            A4 = "C";
            A3 = "C";
            // Mode "X" only opens the merged file, so no printer is asked for. In other modes lmay
            // stays empty if the dialog is cancelled.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    lmay = printDocument1.PrinterSettings.PrinterName;
                }
            }
            DataTable dtgias = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dtgias, gr_lke);
            String sokq = so_in.Value.ToString();

            if (dtgias.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            // The selection is copied, passed to P_BO_COT with the so_id column, named "bp", and
            // serialized by bang.bang_xml. That XML string is the lookup's only parameter, which
            // replaces one call per row.
            DataTable dt_input = dtgias.Copy();
            bang.P_BO_COT(ref dt_input, new String[] { "so_id" }, 1);
            dt_input.TableName = "bp";
            string dt_xml = bang.bang_xml(dt_input);
            Object[] pas11 = { dt_xml};

            //chay few bill 1 lan
            string ten_bp_in = "CPN_PHIEU_THU_DS".ToString();
          
            dt5 = dbsql.Fdt_LKE(pas11, ten_bp_in);
            dt5.TableName = "TSO";
            string rpt1 = "phieu_thu";
            try
            {
                DataTable dt_in = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                rpt1 = dt_in.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            // The HHmmss stamp is passed to BC_KT_PDF and names this run's folder under C:\PDF.
            // Two runs in the same second share the same folder and file names.
            string time = DateTime.Now.ToString("HHmmss");
            var rpt = new ReportDocument();
            // The progress bar is reset on every pass and reaches Count−1 at most before it is
            // hidden after the loop.
            for (int i = 0; i <dt5.Rows.Count; i++)
            {
                progressBar1.Visible = true;
                progressBar1.Maximum = dt5.Rows.Count;
                progressBar1.Step = 1;
               
                        progressBar1.Value = i;
                
                        string so_hieu_sub = dt5.Rows[i]["so_hieu"].ToString();
                        string so_id_sub = dtgias.Rows[i]["so_id"].ToString();
                        // Clone copies only the schema, so dt holds just row i. The row goes in
                        // through ItemArray because a DataRow that already belongs to dt5 cannot
                        // be added to another table.
                        dt = dt5.Clone();
                        DataRow newRow = dt5.Rows[i];
                        dt.Rows.Add(newRow.ItemArray);
                        dt.TableName = "TSO";
                         DataSet dscount = new DataSet();
                    dscount.Tables.Add(dt.Copy());
                // The path recorded here, C:\PDF\<time>\<report>_ghep_<so_hieu>.pdf, must match
                // the file BC_KT_PDF writes, because the merge step reads files from this list.
                fileName_pdf.Add(@"C:\PDF\" + time + @"\" + rpt1 + "_ghep_" + so_hieu_sub + ".pdf");
                // The same ReportDocument is passed by ref into every BC_KT_PDF call, so it is
                // shared across all rows of the batch.
                BC_KT_PDF baocao_pdf = new BC_KT_PDF(dscount, rpt1 + "_ghep.rpt", "1000", lmay, so_hieu_sub, ref rpt, time);

            }
                    progressBar1.Visible = false;
                    progressBar1.Value = 0;
                    // A4 and A3 are both set to "C" above, so the merge and the open-or-print step
                    // always run.
                    if (A4 == "C")
                    {
                 
                        if (A3 == "C")
                        {
                
                            lenh.ghep_PDF(fileName_pdf, @"C:\PDF\" + "bill_ghep.pdf","A5","khac");

                        }

                        // The merged file always has the same name, so each run overwrites the
                        // previous bill_ghep.pdf.
                        if (b_kieu=="X")
                            System.Diagnostics.Process.Start(@"C:\PDF\" + "bill_ghep.pdf");
                        else
                            lenh.PrintPDF(@"C:\PDF\" + "bill_ghep.pdf", lmay);

                        
                    }
        }
       #endregion
        #region GRID

     

        /// <summary>
        /// Applies stored column settings for "giao_dich"/"gr_lke". Each column whose key matches a
        /// row's ma_cot is shown with that row's ten_cot caption when "an" is exactly "false", and
        /// hidden otherwise. A hidden column hands its width to other columns and moves the check
        /// editors positioned after it.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();

            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] pas0003 = { "giao_dich", "gr_lke" };
            // Each settings row is expected to have ma_cot, an and ten_cot. Columns with no
            // matching row keep their designer state.
            DataTable dt = dbsql.Fdt_LKE(pas0003, "CPN_CAU_HINH_GRID");
            try
            {
                foreach (UltraGridColumn cln in e.Layout.Bands[0].Columns.All)
                {
                    
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (cln.Key == dt.Rows[i]["ma_cot"].ToString() )
                        {
                            // The string comparison is case-sensitive, so any other value,
                            // including "False" or an empty string, hides the column.
                            if (dt.Rows[i]["an"].ToString() == "false")
                            {
                                cln.Hidden = false;
                                cln.Header.Caption = dt.Rows[i]["ten_cot"].ToString();
                                if (cln.Key =="ten_kh")
                                {
                                }
                            }
                            else
                            {
                                cln.Hidden = true;
                                // Looks for a form control named like the column key, searching
                                // nested containers as well, so that control can be hidden with
                                // the column.
                                System.Windows.Forms.Control[] results = this.Controls.Find(cln.Key, true);
                                // A hidden phong column gives half its width to ten_kh and half to
                                // dchi. results[0] is read without a length check, and an
                                // exception here ends the whole pass through the outer catch.
                                if (cln.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += cln.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += cln.Width / 2;
                                    results[0].Visible = false;
                                }
                                else if (cln.Key == "cuoc_phat")
                                {
                                }
                                else if (cln.Key == "ng_phat")
                                {
                                    // A hidden ng_phat column gives all its width to dchi and
                                    // skips the general offset and P_PBO handling.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += cln.Width;
                                    results[0].Visible = false;
                                }
                                else
                                {
                                    // The matching control's Text is read as its position. Editors
                                    // after that position move left by the column width, and a
                                    // Text that does not parse is ignored.
                                    if (results!=null && results.Length != 0)
                                    {
                                        results[0].Visible = false;
                                        try
                                        {
                                            int result;
                                            result=int.Parse(results[0].Text);
                                           this.P_OFFSET_LUI(cln.Width, result);
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    else
                                    {if (cln.Key != "ng_phat")
                                        this.P_OFFSET_LUI(cln.Width, 10);
                            
                                    }
                                    // After every column handled by this general branch, the same
                                    // width is spread over the remaining columns through P_PBO,
                                    // which moves the editors back to the right.
                                    this.P_PBO(cln.Width);
                                }
                            }
                        }
                    }
                }

            }

            catch (Exception e1)
            {

            }
        }
        /// <summary>
        /// Spreads b_dai pixels over other columns in ninths, weighted 1,1,2,1,1,1, and gives the
        /// remainder to ghi_chu. Each increase moves the editors beyond that column's position
        /// right by the same amount. For 90: dai=10, and seven shares take 70, leaving 20 for
        /// ghi_chu. For 5: dai=1, so ghi_chu gets −2.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Math.Round with 0 digits rounds halves to even, so 4.5 becomes 4.
            int dai = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += dai;
            this.P_OFFSET(dai, 2);
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += dai;
                this.P_OFFSET(dai, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += dai;
                this.P_OFFSET(dai, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += dai * 2;
            this.P_OFFSET(dai * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += dai;
            this.P_OFFSET(dai, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += dai;
            this.P_OFFSET(dai, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += dai;
            this.P_OFFSET(dai, 14);
            // int.Parse on b_dai's text only works when b_dai is a whole number. Column widths
            // passed in are integers, so this holds for current callers.
            int du = int.Parse(b_dai.ToString()) - (dai * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += du;
            this.P_OFFSET(du, 12);
        }
        /// <summary>
        /// Moves right every check editor placed directly on the form whose Text parses as an
        /// integer greater than b_vtri. Editors inside panels are not visited, and editors with
        /// non-numeric Text are skipped through the catch.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (System.Windows.Forms.Control ctrl in this.Controls)
        {
          if (ctrl is UltraCheckEditor)
          {
      
                try
                {
                    int a = int.Parse(ctrl.Text);
                    if (a > b_vtri)
                    {
                        ctrl.Left += b_dai;
                    }
                }
                catch (Exception e)
                {

                }
              }
            }
        }
        /// <summary>
        /// Mirror of P_OFFSET that moves the same editors left. Calling both with equal arguments
        /// puts them back where they started.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (System.Windows.Forms.Control ctrl in this.Controls)
            {
                if (ctrl is UltraCheckEditor)
                {

                    try
                    {
                        int a = int.Parse(ctrl.Text);
                        if (a > b_vtri)
                        {
                            ctrl.Left -= b_dai;
                        }
                    }
                    catch (Exception e)
                    {

                    }
                }
            }
        }
        #endregion
        #region sk

        /// <summary>
        /// This handler syncs the pt_tt column rather than a column of its own, the same as
        /// pt_tt_CheckedChanged below.
        /// </summary>
        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(pt_tt, gr_lke);

        }

        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(huyen, gr_lke);

        }

        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(ghi_chu, gr_lke);

        }

        private void pt_tt_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(pt_tt, gr_lke);
        }
        #endregion

        /// <summary>
        /// Decides, each time a cell is about to activate, whether cod (and for units 180–185 also
        /// cuoc_chinh and dthu) can be edited. The setting is made on the whole column, so it
        /// applies to every row until the next activation recomputes it.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            // Rows with an empty so_id change nothing. The check reads ActiveRow and not the row
            // of the cell being activated.
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() == String.Empty)
            {
                
            }
            else
            {
                if (nsd.ma_dvi == "740")
                {
                    // When FQL_HOI_Q("CPN","NBO","Q") returns "C", cod is always editable.
                    // Otherwise cod is locked once it holds a value other than "0" or blank, so
                    // "0" or "" stay editable.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
                if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                        // Only units 180–185 without the "C" answer also lock cuoc_chinh and dthu.
                        // Nothing in this method unlocks those two columns again.
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
                    }
                }

            }
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            this.CT_TREO();
        }
        /// <summary>
        /// Sets column checkboxes from the status text and then pushes every checkbox state to the
        /// grid through chon_cot. When the status is not "Treo" and b_so_id_sdbs is not "0", the
        /// checkboxes keep their current state but are still synced.
        /// </summary>
        private void CT_TREO()
        {
            // Status "Treo" clears the column checkboxes, so chon_cot below acts on them all
            // cleared, and locks the vat column.
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                so_kien.Checked = false;
                
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                // Defaults are restored only when b_so_id_sdbs is "0". so_kien stays off in both
                // branches.
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                    dien_thoai.Checked = true;
                    so_kien.Checked = false;
                    ten.Checked = true;
                }
            }


            // chon_cot must run after the checkbox changes above, since it applies their current
            // state to gr_lke. tinh and kluong are synced here but never set by this method.
            this.chon_cot(bill_dtac, gr_lke);
            this.chon_cot(loai_bp, gr_lke);
            this.chon_cot(ma_kh, gr_lke);
            this.chon_cot(phong, gr_lke);
            this.chon_cot(tinh, gr_lke);
            this.chon_cot(dchi, gr_lke);
            this.chon_cot(huyen, gr_lke);
            this.chon_cot(kluong, gr_lke);
            this.chon_cot(vung_sau, gr_lke);
            this.chon_cot(ghi_chu, gr_lke);
            this.chon_cot(pt_tt, gr_lke);
            this.chon_cot(cuoc_chinh, gr_lke);
            this.chon_cot(cuoc_bs, gr_lke);
            this.chon_cot(dthu, gr_lke);
            this.chon_cot(cod, gr_lke);
            this.chon_cot(dien_thoai, gr_lke);
            this.chon_cot(so_kien, gr_lke);
            this.chon_cot(ten, gr_lke);

        }
        /// <summary>
        /// Switches the form between international ("QT") and domestic entry. It rebinds the
        /// dr_tinh list, sets default checkboxes and currency, and then syncs grid columns with
        /// chon_cot.
        /// </summary>
        private void CT_QT()
        {



               // The domestic list is a copy of se.b_dt_tinh, so the changes below do not touch
               // the shared table. Its ma and kvuc columns go through P_BO_COT, and ma_tinh is
               // renamed to ma so both lists bind on "ma".
               DataTable dt_tinh = se.b_dt_tinh.Copy();
                bang.P_BO_COT(ref dt_tinh, new string[] {"ma","kvuc"});
                bang.P_DOI_VTRI(ref dt_tinh, "ma_tinh", "ten");
                bang.P_DOI_TENCOL(ref dt_tinh, "ma_tinh", "ma");

                DataTable dt_tinh1 = dbsql.Fdt_LKE("CPN_NUOC_LKE");
                bang.P_DOI_VTRI(ref dt_tinh1, "ma", "ten");
                for (int i = 0; i < dt_tinh1.Rows.Count; i++)
                {
                    // Each ma value becomes "ma-ten", for example ma X with ten Y becomes "X-Y",
                    // so the bound value carries the name as well as the code.
                    dt_tinh1.Rows[i]["ma"] = dt_tinh1.Rows[i]["ma"].ToString() + "-" + dt_tinh1.Rows[i]["ten"].ToString();
                }
            // In QT mode dr_den gets the same foreign list. In the domestic branch dr_den is not
            // rebound and keeps whatever it had.
            if (tn_qt.Text == "QT")
            {
                dr_tinh.DataSource = dt_tinh1;
                dr_tinh.DisplayMember = "ma";
                dr_tinh.ValueMember = "ma";
                dr_den.DataSource = dt_tinh1;
                
            }
            else
            {
                dr_tinh.DisplayMember ="ma";
                dr_tinh.ValueMember = "ma";
                dr_tinh.DataSource = dt_tinh;
            
            }
            se.se_nsd nsd = se.Fse_KTRA();
            if (tn_qt.Text == "QT")
            {
               
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false ;
                 
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                // Units 680–685, 530, 531 and 533 keep their current currency in QT mode. Any
                // other unit switches to USD while ma_nt is enabled.
                if (ma_nt.Enabled)
                {
                    if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" ||
                        nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" ||
                        nsd.ma_dvi == "533" || nsd.ma_dvi == "530" || nsd.ma_dvi == "531")
                    {

                    }
                    else
                    {
                        ma_nt.Text = "USD";
                    }

                }

            }
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                // ma_nt is enabled just before this check, so the domestic branch always sets the
                // currency to VND.
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                } 
            }

            this.chon_cot(bill_dtac, gr_lke);
            this.chon_cot(loai_bp, gr_lke);
            this.chon_cot(ma_kh, gr_lke);
            this.chon_cot(phong, gr_lke);
            this.chon_cot(tinh, gr_lke);
            this.chon_cot(dchi, gr_lke);
            this.chon_cot(huyen, gr_lke);
            this.chon_cot(kluong, gr_lke);
            this.chon_cot(vung_sau, gr_lke);
            this.chon_cot(ghi_chu, gr_lke);
            this.chon_cot(pt_tt, gr_lke);
            this.chon_cot(cuoc_chinh, gr_lke);
            this.chon_cot(cuoc_bs, gr_lke);
            this.chon_cot(dthu, gr_lke);
            this.chon_cot(cod, gr_lke);

        }

        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// When b_so_id_sdbs is not "0", the first grid row's cuoc_phat is set to "-1", whichever
        /// row is active.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
          
        }
        /// <summary>
        /// Returns a DataSet with three tables in a fixed order: the detail from the chosen
        /// procedure, then CPN_CTU_CHI_TIET_1_2, then CPN_CTU_CHI_TIET_1_3, each called with the
        /// same two ids. Callers that index the tables depend on that order.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            // For these units b_kieu_cty_moi is set to "141" on the form itself, so the value
            // stays after this call and affects later calls as well.
            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" ||
                nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "536" || nsd.ma_dvi == "537" ||
                nsd.ma_dvi == "538" || nsd.ma_dvi == "539" || nsd.ma_dvi == "100" || nsd.ma_dvi == "101" || nsd.ma_dvi == "102")
            {
                b_kieu_cty_moi = "141";
            }
            DataSet ds = new DataSet();
            Object[] pas1 = { b_so_id_ctu, b_so_id };
            string proc = "CPN_CTU_CHI_TIET_2_1";
            if (b_kieu_cty == "560")
            {
                proc = "CPN_CTU_CHI_TIET_2_1_560";
            }
            // This check comes after the 560 check, so "141" wins when both apply.
            if (b_kieu_cty_moi == "141")
            {
                proc = "CPN_CTU_CHI_TIET_2_1_sk";
            }
            DataTable dt = dbsql.Fdt_LK_DR(pas1, proc);
            ds.Tables.Add(dt);
            DataTable dt1 = dbsql.Fdt_LK_DR(pas1, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(dt1);
            DataTable dt2 = dbsql.Fdt_LK_DR(pas1, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(dt2);
            return ds;

        }
    }
}
