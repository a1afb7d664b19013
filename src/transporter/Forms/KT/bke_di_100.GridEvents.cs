/*
 * Handles events and helpers for a bill-listing form built around the grid gr_lke. cuoc_chinh
 * prices the active row through a stored procedure and adds VAT locally when it is flagged. The
 * column checkboxes, CT_MOI and CT_XEM pass controls and the grid to chon_cot. The Excel import
 * reads Sheet1 and feeds each bill number through so_hieu and BILL_CT, stopping when b_loi_excel
 * turns "1". Shared state includes b_dt_excel, b_loi_excel, b_so_hieu_enter, b_enter and
 * b_dt_bcuoc, which holds the unfiltered partner list that P_TUYEN_PHAT copies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace transporter.Forms.KT
{
    public partial class bke_di_100 : Cthuvien.fnhap
    {
        /// <summary>
        /// Reads weight, province, delivery type, extra service and district from the active row,
        /// calls CPN_BILL_DI_CUOC_PHAT_CT_XEM, and writes fare, currency, ppnl, vat and tong back
        /// into that row. It expects gr_lke to have an active row, because the cells are read
        /// before the try block.
        /// </summary>
        private void cuoc_chinh()    
        {
            DataTable dt = null;
            string so_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            string cma_dtac = ma_dtac.Value.ToString();
            // Thousands separators are stripped, so "1,250" becomes "1250", and a blank weight
            // becomes "0" for the check below.
            string ckluong_phat = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            if (ckluong_phat == "") ckluong_phat = "0";
            string ctinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            // A two-character province code switches both fare columns to a format with two
            // decimal places. This happens even when the row is not priced later.
            if (ctinh.Length == 2)
            {
                string ls = "###.###.###";
                ls += ".##";
                this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = ls;
                this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = ls;
            }
            string cloai_bp = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string cdv_bs = gr_lke.ActiveRow.Cells["dv_bs"].Text;
            string chuyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            // Returns without a lookup if the weight is exactly the string "0" or the province or
            // delivery type is blank.
            if (ckluong_phat == "0" || ctinh == "" || cloai_bp == "") return;
            // Parameters are positional: bill id, partner, date converted by CNG_CSO, weight,
            // province, delivery type, extra service, district.
            object[] pas ={ so_id,ma_dtac.Value, Cthuvien.chuyen.CNG_CSO(ngay_ht.Text),ckluong_phat,
                             ctinh,cloai_bp,cdv_bs,chuyen};
            // When chk_lactuyen is checked, no lookup runs and the row keeps its current values.
            if (!chk_lactuyen.Checked)
                try
                {
                    dt = dbsql.Fdt_LKE(pas, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0]["cuoc_phat"].ToString();
                    gr_lke.ActiveRow.Cells["ma_nt"].Value = dt.Rows[0]["ma_nt"].ToString();
                    gr_lke.ActiveRow.Cells["ppnl"].Value = dt.Rows[0]["ppnl"].ToString();
                    if (chk_vat.Checked)
                    {
                        // VAT is computed here only when the procedure returned "0.0000" or a
                        // blank. Otherwise its own vat is used.
                        if (dt.Rows[0]["vat"].ToString().Trim() == "0.0000" || dt.Rows[0]["vat"].ToString().Trim() == "")
                        {
                            // For VND, 10% is rounded to whole units: tong 123456 gives vat
                            // round(12345.6) = 12346 and tong 135802. Other currencies stay
                            // unrounded: tong 10.5 gives vat 1.05 and tong 11.55.
                            if (dt.Rows[0]["ma_nt"].ToString() == "VND")
                            {
                                dt.Rows[0]["vat"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                                dt.Rows[0]["tong"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()), 0) + double.Parse(dt.Rows[0]["vat"].ToString());
                            }
                            else
                            {
                                dt.Rows[0]["vat"] = double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1;
                                dt.Rows[0]["tong"] = double.Parse(dt.Rows[0]["tong"].ToString()) + double.Parse(dt.Rows[0]["vat"].ToString());
                            }
                        }
                        // The vat cell is written only when chk_vat is checked, but tong is
                        // written either way.
                        gr_lke.ActiveRow.Cells["vat"].Value = dt.Rows[0]["vat"].ToString();
                    }
                    gr_lke.ActiveRow.Cells["tong"].Value = dt.Rows[0]["tong"].ToString();  
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); };
        }
        private void chk_tn_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked binds the dr_den dropdown to the tinh column. Checked removes the list so
            // the province can be typed freely.
            if (!chk_tn.Checked)
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
            else gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;

        }

        /// <summary>
        /// Sets editability from the signed-in unit code when a cell is about to activate. For
        /// units in the first list, rows with so_id "0" get tinh and cod editable. For other rows,
        /// the units in the inner list return early, and the rest get tinh and kluong disabled.
        /// These are column-wide settings, so they remain until a later activation changes them.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            se.se_nsd p_nsdang = se.Fse_KTRA();
            int n = grid2.Fi_TIM_ROW(gr_lke);
            if (p_nsdang.ma_dvi == "530" || p_nsdang.ma_dvi == "531" || p_nsdang.ma_dvi == "532" || p_nsdang.ma_dvi == "533" || p_nsdang.ma_dvi == "534" || p_nsdang.ma_dvi == "535" ||
                p_nsdang.ma_dvi == "350" || p_nsdang.ma_dvi == "360" || p_nsdang.ma_dvi == "141" || p_nsdang.ma_dvi == "142" || p_nsdang.ma_dvi == "143" || p_nsdang.ma_dvi == "148" ||
                p_nsdang.ma_dvi == "140" || p_nsdang.ma_dvi == "146" || p_nsdang.ma_dvi == "143" || p_nsdang.ma_dvi == "100" || p_nsdang.ma_dvi == "101" || p_nsdang.ma_dvi == "102" ||
                p_nsdang.ma_dvi == "820" || p_nsdang.ma_dvi == "890" || p_nsdang.ma_dvi == "950" || p_nsdang.ma_dvi == "560" || p_nsdang.ma_dvi == "480")
            {
                chon_cot(cod, gr_lke);
                if (gr_lke.Rows[n].Cells["so_id"].Text == "0" & (p_nsdang.ma_dvi == "530" || p_nsdang.ma_dvi == "531" || p_nsdang.ma_dvi == "532" || p_nsdang.ma_dvi == "533" || p_nsdang.ma_dvi == "534" || p_nsdang.ma_dvi == "535" ||
                p_nsdang.ma_dvi == "350" || p_nsdang.ma_dvi == "360" || p_nsdang.ma_dvi == "141" || p_nsdang.ma_dvi == "142" || p_nsdang.ma_dvi == "143" || p_nsdang.ma_dvi == "148" ||
                p_nsdang.ma_dvi == "140" || p_nsdang.ma_dvi == "146" || p_nsdang.ma_dvi == "100" || p_nsdang.ma_dvi == "101" || p_nsdang.ma_dvi == "102" ||
                p_nsdang.ma_dvi == "820" || p_nsdang.ma_dvi == "890" || p_nsdang.ma_dvi == "950" || p_nsdang.ma_dvi == "560" || p_nsdang.ma_dvi == "480" || p_nsdang.ma_dvi == "150"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                }
                else
                {
                    if (p_nsdang.ma_dvi == "141" || p_nsdang.ma_dvi == "142" || p_nsdang.ma_dvi == "148" ||
                            p_nsdang.ma_dvi == "140" || p_nsdang.ma_dvi == "143" || p_nsdang.ma_dvi == "480" || p_nsdang.ma_dvi == "150" || p_nsdang.ma_dvi == "146")
                        return;
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;
                }
            }
        }

        /// <summary>
        /// Imports bill numbers from an Excel file for the chosen partner, and refuses to run when
        /// no partner is set. b_dt_excel is emptied first so columns from a previous import do not
        /// carry over.
        /// </summary>
        private void btn_nh_excel_Click(object sender, EventArgs e)
        {
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                return;
            }
            se.se_nsd sN = se.Fse_KTRA();
            string FilePath = string.Empty;
            b_dt_excel.Columns.Clear();
            b_dt_excel.Rows.Clear();
            using (OpenFileDialog fDialog = new OpenFileDialog())
            {
                fDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
                fDialog.Title = "Select a Excel file";
                if (fDialog.ShowDialog() == DialogResult.OK)
                    FilePath = fDialog.FileName;
            }
            // A cancelled dialog leaves FilePath empty and ends the import.
            if (FilePath == string.Empty)
            {
                return;
            }
            try
            {
                using (OleDbConnection cn = new OleDbConnection())
                {
                    // Any path containing "xlsx" uses the ACE provider, and anything else uses
                    // Jet. IMEX=1 makes the providers read mixed-type columns as text. Only the
                    // sheet named Sheet1 is read.
                    if (FilePath.Contains("xlsx"))
                    {
                        cn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + @";Extended Properties=""Excel 12.0;IMEX=1"";";
                    }
                    else
                    {
                        cn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + @";Extended Properties=""Excel 8.0;IMEX=1"";";
                    }
                    using (OleDbDataAdapter da1 = new OleDbDataAdapter("select * from  [Sheet1$]", cn))
                    {
                        da1.Fill(b_dt_excel);
                    }
                }

                // A so_bill column is renamed to SO_HIEU. Errors are ignored so a sheet that
                // already uses SO_HIEU still loads.
                try
                {
                    Cthuvien.bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");
                }
                catch { }

                bang.P_DON(ref b_dt_excel, "SO_HIEU");
                // Each number is placed into so_hieu and processed by BILL_CT. The loop stops at
                // the first row after which b_loi_excel is "1", leaving that number in so_hieu.
                // After each row that passes, so_hieu is cleared and b_so_hieu_enter is set to
                // "1".
                for (int i = 0; i < b_dt_excel.Rows.Count; i++)
                {
                    b_loi_excel = "0";
                    so_hieu.Text = b_dt_excel.Rows[i]["so_hieu"].ToString();
                    BILL_CT();
                    if (b_loi_excel == "1")
                    {
                        break;
                    }
                    so_hieu.Text = "";
                    b_so_hieu_enter = "1";
                }
                // On a stop, the flag is reset and ultraDataSource1 is emptied and rebound,
                // discarding rows added by earlier iterations.
                if (b_loi_excel == "1")
                {
                    b_loi_excel = "0";
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    return;
                }

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

        }

        /// <summary>
        /// Upper-cases the chosen partner code and asks CPN_BANG_CUOC_HOI for its flag. "K"
        /// unchecks VAT and any other value checks it. ten_ctu is filled from the partner name only
        /// when blank. All errors, including no selected row or an empty result, are ignored.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            try
            {

                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dt = null;
                String ma_l;
                object[] pas ={ ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                dt = dbsql.Fdt_LKE(pas, "CPN_BANG_CUOC_HOI");
                ma_l = dt.Rows[0][0].ToString();
                if (ma_l == "K")
                {
                    chk_vat.Checked = false;
                }
                else { chk_vat.Checked = true; }
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
            }
            catch (Exception) { };

        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lines up the kluong_phat checkbox with the left edge of the first row's kluong cell. It
        /// does nothing when there are no rows or the cell has no UI element yet.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                System.Drawing.Rectangle rect1 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong_phat.Left = rect1.Left;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Each CheckedChanged handler below passes its own checkbox and gr_lke to chon_cot.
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
        /// Sets b_bstt to "K" and runs chon_cot for twelve checkboxes, including ma_kh.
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
        /// <summary>
        /// Runs chon_cot for the same checkboxes as CT_MOI except ma_kh, eleven in all, and leaves
        /// b_bstt unchanged.
        /// </summary>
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

      

      

        private void tong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tong, gr_lke);
        }

        private void ultraLabel8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Once the grid has been clicked (b_enter), entering a dchi cell loads the addresses for
        /// that row's ma_kh from CPN_DCHI_KH_LKE into dr_dchi_ct.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd p_nsdang = se.Fse_KTRA();
            string key = gr_lke.ActiveCell.Column.Key;
            // ma_kh is read for every activated cell, before the b_enter and column checks.
            String ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (b_enter)
            {
                if (key == "dchi")
                {
                    try
                    {
                        DataTable dt = null;
                        dt = Cthuvien.dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
                        this.dr_dchi_ct.DataSource = dt;
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }

                }
            }
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            // The flag is set on any grid click and never cleared in these handlers, so it stays
            // true afterward.
            b_enter = true;
        }

        private void ten_huyen_Click(object sender, EventArgs e)
        {

        }

        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            // Prints with mode "I" through P_IN.
            P_IN("I");
        }


        private void loai_tp_ValueChanged(object sender, EventArgs e)
        {

            // The partner list is refiltered before P_LKE_XN runs.
            P_TUYEN_PHAT();
            P_LKE_XN();
        }
        /// <summary>
        /// Rebinds ma_dtac to a copy of b_dt_bcuoc filtered by the route type index, so the master
        /// table is never changed. Index 1 calls P_BO_HANG with loai 1 and 2, index 2 with 0 and 2,
        /// and index 3 with 0 and 1. Index 0, or a failed read that leaves vt at 0, passes the copy
        /// on unfiltered.
        /// </summary>
        private void P_TUYEN_PHAT()
        {
            int vt = 0;
            try
            {
                vt = loai_tp.SelectedIndex;
            }
            catch { }
            DataTable dt = b_dt_bcuoc.Copy();
            if (vt == 1)
            {
                bang.P_BO_HANG(ref dt, "loai", "1");
                bang.P_BO_HANG(ref dt, "loai", "2");

            }
            if (vt == 2)
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "2");

            }
            if (vt == 3)
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "1");

            }
            try
            {
                // The loai column is dropped before binding, and its absence is ignored. The combo
                // then shows ten and returns ma.
                dt.Columns.Remove("loai");
            }
            catch { }
            ma_dtac.DataSource = dt;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base form
            // clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
