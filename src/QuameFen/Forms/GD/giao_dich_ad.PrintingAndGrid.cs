/*
 * Adds receipt printing and grid-layout behaviour to the giao_dich_ad form. bill_a5 prints the one
 * selected row of gr_lke, and bill_ghep_pdf prints the rows collected from it. Both load report
 * data through Cthuvien.dbsql lookups, pick a .rpt name from the user's unit code and template
 * choice, and pass a DataSet whose table is named TSO to the report forms. Grid setup reads a
 * column configuration, hides columns and gives their width to other columns through P_PBO.
 * P_OFFSET and P_OFFSET_LUI then slide the numbered UltraCheckEditor controls by the same amounts.
 * Other handlers set checkbox states, then call chon_cot for each one, and lock or unlock the cod
 * cell depending on the unit.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : giao_dich
    {
        /// <summary>
        /// Builds a Code 128 set B string: the input wrapped between char 204 and char 206, with a
        /// checksum character before the end. Example for "A": 'A' is 65, (65-32)*1 = 33, 104+33 =
        /// 137, 137 % 103 = 34, 34 &lt; 95 so 34+32 = 66, giving char 204 + "A" + "B" + char 206.
        /// </summary>
        public String GetCode128B(String inputData)
        {
            String code = "";

            // Starting the sum at 104 counts the start symbol once with weight 1, as Code 128
            // requires.
            int checkSum = 104;  // 104 id Code-128 B
            int weightPoint = 1;

            for (int i = 0; i < inputData.Length; i++)
            {
                // Printable characters (32 and up) use value code-32; lower codes use code+64.
                // Each value is weighted by its 1-based position i+1.
                if (inputData[i] >= 32)
                {
                    checkSum = checkSum + ((inputData[i] - 32) * (i + 1));
                }
                else
                {
                    checkSum = checkSum + ((inputData[i] + 64) * (i + 1));
                }
             }

             checkSum = checkSum % 103;

             // Maps the checksum value 0–102 back to a character: values below 95 shift by 32 into
             // printable ASCII, and 95–102 shift by 100 to chars 195–202.
             if (checkSum < 95)
             {
                 checkSum = checkSum + 32;
             }
             else
             {
                 checkSum = checkSum + 100;
             }

             code = Convert.ToChar(204).ToString() + inputData.ToString() + Convert.ToChar(checkSum).ToString() + Convert.ToChar(206).ToString();
             return code;
        }

        /// <summary>
        /// Prints the receipt for the single active grid row. b_kieu "xem" shows the report; any
        /// other value builds the report form without calling Show.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            System.Data.DataTable dtDDV = new System.Data.DataTable();
            System.Data.DataTable dtbp = new System.Data.DataTable();
            System.Data.DataTable dtkq = new System.Data.DataTable();
            System.Data.DataSet kqds = new System.Data.DataSet();
            se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            // A negative result means no row is chosen, so the user is told and nothing is
            // printed.
            int vtri = grid2.Fi_TIM_ROW(gr_lke);
            if (vtri < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!"); return;
            }
            // The template index as text ("0", "1", ...) is used both to pick a query variant and
            // to suffix the report file name.
            string so_hieu = mau_in.SelectedIndex.ToString();
            string ma_dvi;
            // Despite the variable name, this holds the row's so_id, which is the only parameter
            // of the lookup.
            ma_dvi = gr_lke.Rows[vtri].Cells["so_id"].Value.ToString();
            object[] plke = { ma_dvi };
            string tenbc = "CPN_PHIEU_THU";
            if (nsd.ma_dvi == "300") tenbc = "CPN_PHIEU_THU_300";
            // For these unit codes with template index 2, the A7 query variant replaces the
            // default.
            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "536" || nsd.ma_dvi == "537" || nsd.ma_dvi == "538" || nsd.ma_dvi == "539")
            {
                if (so_hieu == "2") { tenbc = "CPN_PHIEU_THU_530_A7"; }
            }

            // The code below reads Rows[0], so the lookup is expected to return at least one row
            // for the chosen so_id.
            dtDDV = Cthuvien.dbsql.Fdt_LKE(plke, tenbc);
            
            
            // For unit 682 only, tien_chu is rewritten in place by Fs_SO_CHU, with "VND" and
            // "đồng" passed as its currency arguments.
            if (nsd.ma_dvi == "682")
            {
                dtDDV.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dtDDV.Rows[0]["tien_chu"].ToString(), "đồng");
            }
            string MA_PDV = dtDDV.Rows[0]["so_hieu"].ToString();
            // For these units the barcode column is filled with the Code 128 B string of the row's
            // so_hieu, so the report can print it.
            if (nsd.ma_dvi == "948" || nsd.ma_dvi == "205" || nsd.ma_dvi=="127")
            {
                string b_code128 = "";
                b_code128 = GetCode128B(MA_PDV);
                dtDDV.Rows[0]["barcode"] = b_code128;
            }
            
            // The table is renamed TSO before it is copied into the DataSet given to the report.
            dtDDV.TableName = "TSO";
            ds.Tables.Add(dtDDV.Copy());
            string tenbc_boc = "phieu_thu";
            // Reads the base report name from the PBP_KIEU_BC setting. Any exception, including an
            // empty result, keeps the default "phieu_thu".
            try
            {
                System.Data.DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                tenbc_boc = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // Unit overrides come after the configured name, so for these codes they win over the
            // setting.
            if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
            {
                tenbc_boc = "phieu_thu_250_1";
            }
            if (nsd.ma_dvi == "300")
            {
                tenbc_boc = "phieu_thu_300_2";
            }
            // When the template picker is visible and a non-zero template is chosen, its index is
            // appended. Example: "phieu_thu_300_2" with index 1 becomes "phieu_thu_300_2_1.rpt".
            if (mau_in.Visible)
            {
                if (so_hieu != "0")
                {
                    tenbc_boc = tenbc_boc + "_" + so_hieu;
                }
            }
            if (b_kieu == "xem")
            {
                BC_KT frm = new BC_KT(ds, tenbc_boc + ".rpt", "");
                frm.Show();
            }
            else
            {
                BC_KT frm = new BC_KT(ds, tenbc_boc + ".rpt", "3");

            }

        }
        /// <summary>
        /// Renders one PDF per collected row, merges them into C:\PDF\bill_ghep.pdf, then opens it
        /// (b_kieu "X") or sends it to the printer picked in the dialog.
        /// </summary>
        private void bill_ghep_pdf(string b_kieu)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable table = new System.Data.DataTable();
            DataTable dt_dvi = new System.Data.DataTable();
            DataTable dtbp = new System.Data.DataTable();
            DataTable dtkq = new System.Data.DataTable();
            DataTable dt_in = new DataTable();
            System.Collections.Generic.List<String> b_path = new System.Collections.Generic.List<String>();

            string nameprint = "";
            string MauKG = "C";
            string MatKG = "K";

            // Both flags end as "C" here, so the merge-and-output block after the loop runs.
            MauKG = "C";
            MatKG = "C";
            // The print dialog is shown only when printing. If it is cancelled, nameprint stays
            // empty and is still passed on below.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    nameprint = printDocument1.PrinterSettings.PrinterName;

                }
            }
            dtbp = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dtbp, gr_lke);
            string b_so_in;
            b_so_in = so_in.Value.ToString();

            // An empty row set means nothing was chosen, and the method stops before any lookup.
            if (dtbp.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!"); return;
            }
            // The collected rows are serialized as a table named "bp" to XML and sent as the
            // single parameter of CPN_PHIEU_THU_DS, which returns one result row per receipt.
            DataTable dtDDV = dtbp.Copy();
            bang.P_BO_COT(ref dtDDV, new string[] { "so_id" }, 1);
            dtDDV.TableName = "bp";
            string tg_xml = bang.bang_xml(dtDDV);
            object[] plke = { tg_xml };
            string tenbc = "CPN_PHIEU_THU_DS";
            System.Data.DataTable tong_table = Cthuvien.dbsql.Fdt_LKE(plke, tenbc);
            tong_table.TableName = "TSO";

            string tenbc_boc = "phieu_thu";
            try
            {
                System.Data.DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                tenbc_boc = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string b_ngay = "";
        
            // A HHmmss time stamp (14:05:09 gives "140509") names the subfolder under C:\PDF for
            // this batch's single-receipt PDFs.
            b_ngay = DateTime.Now.ToString("HHmmss");
            // One ReportDocument is passed by reference to every BC_KT_PDF call and is closed and
            // disposed only after the loop.
            ReportDocument cryRpt = new ReportDocument();
            for (int i = 0; i < tong_table.Rows.Count; i++)
            {
                progressBar1.Visible = true;
                progressBar1.Maximum = tong_table.Rows.Count;
                progressBar1.Step = 1;
                progressBar1.Value = i;
                // dtbp.Rows[i] is read with the same index as tong_table, so the lookup is
                // expected to return rows in the same count and order as dtbp.
                string b_so = tong_table.Rows[i]["so_hieu"].ToString();
                string so_id = dtbp.Rows[i]["so_id"].ToString();
                // Clone copies only the schema, so each PDF gets a one-row TSO table holding the
                // current receipt.
                table = tong_table.Clone();
                DataRow dr = tong_table.Rows[i];
                table.Rows.Add(dr.ItemArray);
                table.TableName = "TSO";
                DataSet ds1 = new DataSet();

                ds1.Tables.Add(table.Copy());
                // The list of expected file paths becomes the input list for lenh.ghep_PDF, in the
                // same order as the result rows.
                b_path.Add("C:\\PDF\\" + b_ngay + "\\" + tenbc_boc + "_ghep_" + b_so + ".pdf");
                BC_KT_PDF frm = new BC_KT_PDF(ds1, tenbc_boc + "_ghep.rpt", "1000", nameprint, b_so, ref cryRpt, b_ngay);

            }

            progressBar1.Visible = false;
            progressBar1.Value = 0;
            cryRpt.Close();
            cryRpt.Dispose();
            if (MauKG == "C")
            {
                if (MatKG == "C")
                {
                    // Merges the per-receipt PDFs into one file, with "A5" and "khac" passed as
                    // layout arguments.
                    lenh.ghep_PDF(b_path, "C:\\PDF\\bill_ghep.pdf", "A5", "khac");

                }
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep.pdf"); 
                }
                else
                {
                    lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", nameprint);
                }
            }
            

        }
        /// <summary>
        /// Applies the CPN_CAU_HINH_GRID settings for giao_dich/gr_lke to gr_lke's first band. Each
        /// column whose key matches ma_cot is shown with caption ten_cot when an is "false", and
        /// hidden otherwise.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] plke = { "giao_dich", "gr_lke" };
            DataTable dt = dbsql.Fdt_LKE(plke, "CPN_CAU_HINH_GRID");
            // Any exception in the loop, such as a missing control or column, ends the whole pass
            // silently, leaving later columns as they were.
            try
            {
                foreach (UltraGridColumn item in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (item.Key == dt.Rows[i]["ma_cot"].ToString())
                        {
                            if (dt.Rows[i]["an"].ToString() == "false")
                            {
                                item.Hidden = false; item.Header.Caption = dt.Rows[i]["ten_cot"].ToString();
                            }
                            else
                            {
                                item.Hidden = true;
                                // The search is recursive and looks for a control whose name
                                // equals the column key, normally the column's checkbox.
                                Control[] k1 = Controls.Find(item.Key, true);
                                // A hidden phong column gives half its width to ten_kh and half to
                                // dchi. Example: width 90 adds 45 to each.
                                if (item.Key == "phong")
                                {

                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += item.Width / 2;
                                
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += item.Width / 2;
                                    k1[0].Visible = false;
                                }
                                else if (item.Key == "cuoc_phat")
                                {
                                }
                                else if (item.Key == "ng_phat")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += item.Width;
                                    k1[0].Visible = false;
                                }
                                else
                                {
                                    // The hidden column's checkbox is hidden, and its Text, read
                                    // as a position number, tells P_OFFSET_LUI which checkboxes to
                                    // the right move left by the column width.
                                    if (k1 != null && k1.Length > 0)
                                    {
                                        k1[0].Visible = false;
                                        try
                                        {
                                            int b_vitri = int.Parse(k1[0].Text);
                                            P_OFFSET_LUI(item.Width, b_vitri);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        if (item.Key != "ng_phat")
                                        {
                                            // With no matching control, checkboxes numbered above
                                            // 10 are moved left instead.
                                            P_OFFSET_LUI(item.Width, 10);
                                        }
                                    }
                                    // The hidden width is then spread over the remaining columns,
                                    // and the checkboxes move back right.
                                    P_PBO(item.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Spreads b_dai pixels over seven columns: a ninth (d) each to ma_kh, phong or dchi,
        /// kluong, vung_sau and kluong_qd, 2d more to dchi, and the rest to ghi_chu. The added
        /// widths always sum to b_dai. Example: 100 gives d = 11 and ghi_chu 100 - 77 = 23.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            
            // Math.Round returns a whole double, so its text parses as an int. It rounds half to
            // even.
            int b_dai1 = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width +=  b_dai1;
            // After each widening, checkboxes numbered above the given position shift right by the
            // same amount to stay over their columns.
            P_OFFSET(b_dai1, 2);
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width +=  b_dai1;
                P_OFFSET(b_dai1, 3);
            }
            else
            {
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width +=  b_dai1;
            P_OFFSET(b_dai1, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += b_dai1*2;
            P_OFFSET(b_dai1*2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width +=  b_dai1;
            P_OFFSET(b_dai1, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width +=  b_dai1;
            P_OFFSET(b_dai1, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width +=  b_dai1;
            P_OFFSET(b_dai1, 14);
            // int.Parse on b_dai's text works only while b_dai is a whole number, as with the int
            // widths passed by the layout code.
            int b_dai2 = int.Parse(b_dai.ToString()) - b_dai1 * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width +=  b_dai2;
            P_OFFSET(b_dai2, 12);


        }
        /// <summary>
        /// Moves right, by b_dai, each direct child UltraCheckEditor whose Text is an integer
        /// greater than b_vtri. Checkboxes with non-numeric text are skipped through the caught
        /// exception.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control item in Controls)
            {
                if (item is UltraCheckEditor)
                {
                    try
                    {
                        int b_utri = int.Parse(item.Text);
                        if (b_utri > b_vtri)
                        {
                            item.Left += b_dai;
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }
        /// <summary>
        /// Mirror of P_OFFSET: moves the same qualifying checkboxes left by b_dai.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control item in Controls)
            {
                if (item is UltraCheckEditor)
                {
                    try
                    {
                        int b_utri = int.Parse(item.Text);
                        if (b_utri > b_vtri)
                        {
                            item.Left -= b_dai;
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }
        /// <summary>
        /// Checkbox handlers pass a checkbox and gr_lke to chon_cot. ttoan and pt_tt both pass
        /// pt_tt.
        /// </summary>
        private void ttoan_CheckedChanged(object sender, EventArgs e) { chon_cot(pt_tt, gr_lke); }
        private void huyen_CheckedChanged(object sender, EventArgs e) { chon_cot(huyen, gr_lke); }
        private void ghi_chu_CheckedChanged(object sender, EventArgs e) { chon_cot(ghi_chu, gr_lke); }
        private void pt_tt_CheckedChanged(object sender, EventArgs e) { chon_cot(pt_tt, gr_lke); }

        /// <summary>
        /// Runs before each cell activation and sets cod's activation for the whole column, based
        /// on the active row, for units 740 and 180–185.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (nsd.ma_dvi == "740")
                {
                        // When FQL_HOI_Q("CPN","NBO","Q") answers "C", cod stays editable.
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                        {
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        }
                        else
                        {
                            
                            // Otherwise a row that already has a non-zero, non-blank cod makes the
                            // column read-only, and a zero or blank cod keeps it editable.
                            if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim()!="")
                                gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                            else
                                gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        }
                        
                        
                    
                }
                if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185" )
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;


                        // For units 180–185 without that answer, cuoc_chinh and dthu are also
                        // disabled, and nothing here re-enables them.
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;



                    }



                }
            }
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            // Calls bill_a5_ttiep with an empty argument.
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }
        /// <summary>
        /// Sets the column checkboxes from the status, then calls chon_cot for each so gr_lke
        /// reflects them. The state has to be set before the chon_cot calls.
        /// </summary>
        private void CT_TREO()
        {
            // Status "Treo" unchecks the editable columns and makes vat read-only.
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
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            }
            else
            {
                // Otherwise the defaults are restored only when b_so_id_sdbs is "0". so_kien stays
                // unchecked, and cuoc_bs, dthu and ma_nt are enabled.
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
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            // tinh and kluong are not set above, so their current check state is passed to
            // chon_cot as is.
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(dien_thoai, gr_lke);
            chon_cot(so_kien, gr_lke);
            chon_cot(ten, gr_lke);
        }
        /// <summary>
        /// Switches between the province list and the country list in dr_tinh based on tn_qt.Text,
        /// then sets the column checkboxes and currency to match.
        /// </summary>
        private void CT_QT()
        {
            // Works on a copy of the shared b_dt_tinh table, so the reshaping below leaves the
            // original untouched.
            DataTable dt_tinh = Cthuvien.se.b_dt_tinh.Copy();
            bang.P_BO_COT(ref dt_tinh, new string[] { "ma","kvuc" });
            bang.P_DOI_VTRI(ref dt_tinh, "ma_tinh", "ten");
            bang.P_DOI_TENCOL(ref dt_tinh, "ma_tinh", "ma");
            DataTable dt_nuoc = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dt_nuoc, "ma", "ten");
            // Country entries become "code-name" text. A code X with name Y gives "X-Y", used as
            // both display and value.
            for (int i = 0; i < dt_nuoc.Rows.Count; i++)
            {
                dt_nuoc.Rows[i]["ma"] = dt_nuoc.Rows[i]["ma"] + "-" + dt_nuoc.Rows[i]["ten"]; 

            }
            // For "QT", dr_tinh and dr_den both bind to the same country table. Otherwise only
            // dr_tinh switches to provinces.
            if (tn_qt.Text == "QT")
            {
                
                dr_tinh.DataSource = dt_nuoc;
                dr_tinh.DisplayMember = "ma";
                dr_tinh.ValueMember = "ma";
                dr_den.DataSource = dt_nuoc;
               
            }
            else
            {
                dr_tinh.DisplayMember = "ma";
                dr_tinh.ValueMember = "ma";
                dr_tinh.DataSource = dt_tinh;
            
            }
            se.se_nsd nsd = se.Fse_KTRA();
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                // For QT the currency becomes USD unless the unit is in this list, where ma_nt
                // keeps its value.
                if (ma_nt.Enabled)
                {
                    if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" ||nsd.ma_dvi == "682"||nsd.ma_dvi == "683"||nsd.ma_dvi == "684" || nsd.ma_dvi == "685" ||nsd.ma_dvi == "533"||nsd.ma_dvi=="530"||nsd.ma_dvi=="531")
                    { }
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
                // ma_nt was just enabled, so VND is always set on this branch.
                if (ma_nt.Enabled)
                {
                     ma_nt.Text = "VND";
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When b_so_id_sdbs is not "0", the first grid row's cuoc_phat is set to "-1", which
            // needs at least one row.
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// Returns a DataSet of three detail tables in a fixed order, each loaded with
        /// (b_so_id_ctu, b_so_id).
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds = new DataSet();
            object[] pl1 = { b_so_id_ctu, b_so_id };
            string rpt_ct2_1 = "CPN_CTU_CHI_TIET_2_1";
            if (b_kieu_cty == "560")
            {
                rpt_ct2_1 = "CPN_CTU_CHI_TIET_2_1_560";
            }
            // This check comes after the 560 one, so b_kieu_cty_moi "141" selects the _sk query
            // even when b_kieu_cty is "560".
            if (b_kieu_cty_moi == "141")
            {
                rpt_ct2_1 = "CPN_CTU_CHI_TIET_2_1_sk";
            }
            System.Data.DataTable dt_ct1 = dbsql.Fdt_LK_DR(pl1, rpt_ct2_1);
            ds.Tables.Add(dt_ct1);
            System.Data.DataTable dt_ct2 = dbsql.Fdt_LK_DR(pl1, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(dt_ct2);
            System.Data.DataTable dt_ct3 = dbsql.Fdt_LK_DR(pl1, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(dt_ct3);
            return ds;
        }
    }
}
