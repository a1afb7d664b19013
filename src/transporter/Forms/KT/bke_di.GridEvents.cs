/*
 * Holds the form's grid and control event handlers. Most checkbox handlers pass their own checkbox
 * and the grid gr_lke to chon_cot, and CT_MOI and CT_XEM make that same call over fixed sets of
 * checkboxes. The Excel import reads Sheet1 into b_dt_excel and feeds each SO_HIEU value through
 * the so_hieu text box into BILL_CT, using the shared b_loi_excel flag to stop on the first
 * failure. Choosing a partner in ma_dtac sets the VAT checkbox and the slip title, and the loai_tp
 * filter rebuilds ma_dtac's list from b_dt_bcuoc. The b_enter flag, set by a grid click, gates the
 * address lookup that runs when a cell is activated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OleDb;
using System.Data;
using Infragistics.Win.UltraWinGrid;
namespace transporter.Forms.KT
{
    public partial class bke_di : fnhap
    {

        /// <summary>
        /// Unchecked binds dr_den as the dropdown list of the tinh column; checked removes the
        /// dropdown from that column by setting its value list to null.
        /// </summary>
        void chk_tn_CheckedChanged(object sender, EventArgs e)
        {
            if (!chk_tn.Checked)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
            }
        }

        /// <summary>
        /// Runs only for the session units in the first code list. If the active row's so_id is "0"
        /// and the unit is in the second list, tinh and cod become editable. Otherwise, units
        /// outside the third list get tinh and kluong disabled, and the remaining units keep
        /// whatever activation the columns had before.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {            
                        
            se.se_nsd se_nsd=se.Fse_KTRA();
            // Row index of the active row, used only to read that row's so_id.
            int row = grid2.Fi_TIM_ROW(gr_lke);

            if (se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "532" || se_nsd.ma_dvi == "533" || se_nsd.ma_dvi == "534" || se_nsd.ma_dvi == "535"
                || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "142" || se_nsd.ma_dvi == "143" || se_nsd.ma_dvi == "148" 
                || se_nsd.ma_dvi == "140" || se_nsd.ma_dvi == "146" || se_nsd.ma_dvi == "143" || se_nsd.ma_dvi == "100"|| se_nsd.ma_dvi == "101" || se_nsd.ma_dvi == "102" 
                || se_nsd.ma_dvi == "820"|| se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "480" || se_nsd.ma_dvi == "560" )
            {
                chon_cot(cod, gr_lke);
                // so_id is compared as displayed text, so only a cell showing exactly "0" takes
                // this branch.
                if (gr_lke.Rows[row].Cells["so_id"].Text == "0" && (se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "532" || se_nsd.ma_dvi == "533" || se_nsd.ma_dvi == "534" || se_nsd.ma_dvi == "535"
                    || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "142" || se_nsd.ma_dvi == "143" || se_nsd.ma_dvi == "148"
                    || se_nsd.ma_dvi == "140" || se_nsd.ma_dvi == "146"  || se_nsd.ma_dvi == "100" || se_nsd.ma_dvi == "101" || se_nsd.ma_dvi == "102" || se_nsd.ma_dvi == "820"
                    || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "480" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "560"))
                {
                    // CellActivation is set on the column rather than the cell, so the setting
                    // holds for every row until a later activation changes it.
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                else if (se_nsd.ma_dvi != "141" && se_nsd.ma_dvi != "142" && se_nsd.ma_dvi != "148" && se_nsd.ma_dvi != "140" && 
                    se_nsd.ma_dvi != "480" && se_nsd.ma_dvi != "150" && se_nsd.ma_dvi != "146" && se_nsd.ma_dvi != "143")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
            }
            
        }

        /// <summary>
        /// Refuses to run until a partner is chosen. Both the columns and the rows of b_dt_excel
        /// are cleared, so a new file's schema does not mix with the previous import's.
        /// </summary>
        private void btn_nh_excel_Click(object sender, EventArgs e)
        {
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                return;
            }

            se.se_nsd sKTRA = se.Fse_KTRA();

            string filepath = string.Empty;
            b_dt_excel.Columns.Clear();
            b_dt_excel.Rows.Clear();    
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            theDialog.Title = "Select a Excel file";

            if (theDialog.ShowDialog() == DialogResult.OK)
                filepath = theDialog.FileName;

            // An empty path means the dialog was cancelled, so nothing is imported.
            if (filepath == string.Empty)
                return;



            OleDbConnection objConn = new OleDbConnection();
            try
            {
                // The test looks at the whole path. For example "C:\\in\\a.xlsx" gets the ACE 12.0
                // provider and "C:\\in\\a.xls" gets Jet 4.0. IMEX=1 makes the provider read
                // mixed-type columns as text.
                if (filepath.Contains("xlsx"))
                    objConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filepath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                else
                    objConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filepath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";

              
                // Only the sheet named Sheet1 is read. Fill opens and closes the connection
                // itself.
                OleDbDataAdapter da = new OleDbDataAdapter("select * from  [Sheet1$]", objConn);
                da.Fill(b_dt_excel);

                try
                {
                    // Files whose column is already named SO_HIEU make the rename fail, and that
                    // failure is ignored on purpose.
                    bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");                   
                }
                catch
                {
                }
              
                bang.P_DON(ref b_dt_excel, "SO_HIEU");
                // Each pass clears b_loi_excel, puts one value into the so_hieu box and calls
                // BILL_CT. A "1" left in the flag stops the loop at that row. The lookup "so_hieu"
                // finds the SO_HIEU column because DataTable column names match without regard to
                // case when they are unambiguous.
                for (int i = 0; i < b_dt_excel.Rows.Count; i++)
                {
                    b_loi_excel = "0";
                    so_hieu.Text = b_dt_excel.Rows[i]["so_hieu"].ToString();
                    BILL_CT();
                    if (b_loi_excel == "1") break;
                    so_hieu.Text = "";
                    b_so_hieu_enter = "1";

                }
                // On failure the flag is reset for the next import, and the grid is rebound to an
                // emptied ultraDataSource1, which drops the rows already loaded by this import.
                if (b_loi_excel == "1")
                {
                    b_loi_excel = "0";
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    return;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { objConn.Dispose(); }
        }

        /// <summary>
        /// Normalises the chosen code to upper case and queries CPN_BANG_CUOC_HOI with it. A first
        /// cell of "K" unchecks chk_vat and any other value checks it. The partner's name fills
        /// ten_ctu only when that box is blank, so a typed title is kept. A missing selection or an
        /// empty result throws, and that exception is swallowed, which leaves the controls
        /// unchanged.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dt;
                dt = dbsql.Fdt_LKE(new string[] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() }, "CPN_BANG_CUOC_HOI"); string b_co_vat;
                b_co_vat = dt.Rows[0][0].ToString();
                if (b_co_vat == "K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }
                if (ten_ctu.Text.Trim() == "")
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
            }
            catch (Exception ex) { }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lines the kluong_phat checkbox up with the on-screen left edge of the kluong cell in the
        /// first row. With no rows or no drawn element the exception is swallowed and the checkbox
        /// stays where it was.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                Rectangle r = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong_phat.Left = r.Left;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Each *_CheckedChanged handler below follows the same pattern, passing only its own
        /// checkbox with the grid.
        /// </summary>
        private void kluong_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong_phat, gr_lke);
        }

        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tinh, gr_lke);
        }

        /// <summary>
        /// Sets b_bstt to "K", then calls chon_cot for twelve checkboxes. CT_XEM covers the same
        /// set except ma_kh and does not touch b_bstt. Neither method includes tong.
        /// </summary>
        private void CT_MOI()
        {
        
            b_bstt = "K";
            chon_cot(cod, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong_phat, gr_lke);
            chon_cot(cuoc_phat, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(dv_bs, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(loai_bp_phat, gr_lke);
            chon_cot(bill_dtac, gr_lke);
            chon_cot(ma_kh, gr_lke);
        }

        private void CT_XEM()
        {
            chon_cot(cod, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong_phat, gr_lke);
            chon_cot(cuoc_phat, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(dv_bs, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(loai_bp_phat, gr_lke);
            chon_cot(bill_dtac, gr_lke);
            chon_cot(dchi, gr_lke);
        }

        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }

        private void cod_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cod, gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }

        private void cuoc_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_phat, gr_lke);
        }

        private void dv_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dv_bs, gr_lke);
        }

        private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_bs, gr_lke);
        }

        private void loai_bp_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(loai_bp_phat, gr_lke);
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(bill_dtac, gr_lke);
        }

        private void dchi_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dchi, gr_lke);
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }

        /// <summary>
        /// tong is not in CT_MOI or CT_XEM, so this handler is the only code here that passes it to
        /// chon_cot.
        /// </summary>
        private void tong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tong, gr_lke);
        }

        private void ultraLabel8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Does nothing until b_enter has been set by a grid click, and this handler does not clear
        /// it. Activating the dchi column loads the row's ma_kh addresses from CPN_DCHI_KH_LKE into
        /// the dr_dchi_ct dropdown. Any other column key falls through the switch with no effect.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd sKTRA = se.Fse_KTRA();
            string Key =gr_lke.ActiveCell.Column.Key;
            string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (b_enter == true)
            {
                switch (Key)
                {

                    case "dchi":
                        try
                        {
                            DataTable dt = null;
                            dt = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
                            dr_dchi_ct.DataSource = dt;
                        }
                        catch (Exception ex) { MessageBox.Show(ex.Message); }
                        break;
                    
                }
            }
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = true;
        }

        private void ten_huyen_Click(object sender, EventArgs e)
        {

        }

        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            // Passes "I", the same code that bd3_doitac treats as its print branch.
            P_IN("I");
        }

        private void loai_tp_ValueChanged(object sender, EventArgs e)
        {
            // Rebuilds the partner list before P_LKE_XN runs, so that call sees the filtered
            // ma_dtac source.
            P_TUYEN_PHAT();
            P_LKE_XN();
        }
        /// <summary>
        /// Filters a copy of b_dt_bcuoc, which leaves the master table untouched. Index 1 passes
        /// "1" and "2" to bang.P_BO_HANG on loai, index 2 passes "0" and "2", and index 3 passes
        /// "0" and "1". Index 0, -1 or a failed read leaves the copy as it is. The loai column is
        /// then dropped, and the absence of that column is ignored. The copy is bound to ma_dtac,
        /// showing ten and using ma as the value.
        /// </summary>
        void P_TUYEN_PHAT()
        {
            int loai_tp=0;
            try
            {
                loai_tp = this.loai_tp.SelectedIndex;
            }
            catch
            {
            }
            DataTable dt = new DataTable();
            dt = b_dt_bcuoc.Copy();
            if (loai_tp == 1)
            {
                bang.P_BO_HANG(ref dt, "loai", "1");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (loai_tp == 2)
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (loai_tp == 3)
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "1");
            }
            try
            {
                dt.Columns.Remove("loai");
            }
            catch { }
            ma_dtac.DataSource = dt;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember= "ma";
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
