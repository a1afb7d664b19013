/*
 * Handles bill entry on a form that lists bill rows in gr_lke, bound through ultraDataSource1,
 * under a voucher whose id is kept in b_so_id_ctu. Typing a number into so_hieu and pressing Enter
 * calls BILL_CT, which either jumps to a row already in the grid, loads a priced row from a stored
 * procedure, reports the voucher where the bill was already recorded, or builds a new row from the
 * imported sheet b_dt_excel for the listed unit codes. The fields b_bstt, b_so_hieu_enter, b_enter
 * and b_loi_excel carry state between the key, focus and click handlers and the import loop. P_MOI
 * resets the voucher and the grid, and P_IN routes printing or export by the user's unit code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using Infragistics.Win;

namespace transporter.Forms.KT
{
    public partial class bke_di_260 : Cthuvien.fnhap
    {
        /// <summary>
        /// Resets the form through P_MOI before calling P_LKE_XN.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // Takes the voucher id from the clicked row of gr_ctu_xn and keeps it in
                // b_so_id_ctu, which the delete button reuses, before passing it to CHUYEN_HANG.
                // Any failure, such as no active row or a null cell, resets the form through P_MOI
                // and shows the message.
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch (Exception ex)
            {
                P_MOI();
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // Copies the grid into a DataTable, passes it to bang.P_DON with the column xac_nhan,
            // then loads the result back into ultraDataSource1 and rebinds the grid.
            DataTable b_dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref b_dt, "xac_nhan");
            Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, b_dt);
            gr_lke.DataSource = this.ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable b_dt = grid2.Fdt_GRID_BANG(gr_lke);
            // Passes the grid copy to bang.P_BO_HANG with column xac_nhan and value "X". "X" is
            // the marker that a click on the xac_nhan cell toggles. The result is then rebound.
            bang.P_BO_HANG(ref b_dt, "xac_nhan", "X");
            bang.bang_ultra(ref this.ultraDataSource1, b_dt);
            gr_lke.DataSource = this.ultraDataSource1;
            gr_lke.Focus();
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Runs only on Yes. The current voucher id b_so_id_ctu is the only parameter to
            // CPN_XN_DI_XOA_1. After it succeeds, the grid is emptied, the listing reloaded and
            // the form reset. A database error leaves the grid as it was and shows the message.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] b_tso = { b_so_id_ctu };
                try
                {
                    dbsql.P_GOIHAM(b_tso, "CPN_XN_DI_XOA_1");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = this.ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }
                catch (SqlException ex_sql)
                {
                    MessageBox.Show("loi: " + ex_sql.Message);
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

        private void P_MOI()
        {
            // Sets the voucher id back to "0" and clears its text boxes. CT_MOI then resets column
            // selection and b_bstt. The grid is emptied and focus goes to the partner box, so
            // entry starts there.
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            ten_ctu.Text = "";
            CT_MOI();
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = this.ultraDataSource1;
            ma_dtac.Focus();
        }

        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // Clearing b_enter stops gr_lke_AfterCellActivate from loading addresses. gr_lke_Click
            // sets it back to true.
            b_enter = false;
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveCell != null)
            {
                int idt = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
                // A row with so_id "0" is one built in BILL_CT and not yet saved. For the listed
                // unit codes, its tinh and kluong columns become editable. CellActivation is set
                // on the whole column, so it stays until another handler, such as
                // gr_lke_BeforeCellActivate, changes it.
                if (gr_lke.Rows[idt].Cells["so_id"].Text == "0" & (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532" || b_nsd.ma_dvi == "535" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "560"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
                }
                String col = gr_lke.ActiveCell.Column.Key;
                // Clicking the xac_nhan cell toggles it between empty and "X"; any other value is
                // left unchanged.
                if (col == "xac_nhan")
                {
                    if (gr_lke.Rows[idt].Cells["xac_nhan"].Value.ToString() == "")
                    { gr_lke.Rows[idt].Cells["xac_nhan"].Value = "X"; }
                    else if (gr_lke.Rows[idt].Cells["xac_nhan"].Value.ToString() == "X")
                    { gr_lke.Rows[idt].Cells["xac_nhan"].Value = ""; }
                }
            }
        }
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            // Leaving the date box reloads the listing through P_LKE_XN.
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private String P_COT_SUA()
        {
            // Returns the column key of the first checked option, in the order written, or an
            // empty string when none is checked. so_hieu_KeyDown uses it to choose which cell to
            // open for editing after a bill is entered. For example, with both cod and dchi
            // checked the result is "cod".
            String b_cot_sua = "";
            if (ma_kh.Checked)
            {
                b_cot_sua = "ma_kh";
            }
            else
            if (tinh.Checked)
            {
                b_cot_sua = "tinh";
            }
            else
            if (huyen.Checked)
            {
                b_cot_sua = "huyen";
            }
            else
            if (cod.Checked)
            {
                b_cot_sua = "cod";
            }
            else
            if (kluong_phat.Checked)
            {
                b_cot_sua = "kluong_phat";
            }
            else
            if (loai_bp_phat.Checked)
            {
                b_cot_sua = "loai_bp_phat";
            }
            else
            if (dv_bs.Checked)
            {
                b_cot_sua = "dv_bs";
            }
            else
            if (huyen.Checked)
            {
                b_cot_sua = "huyen";
            }
            else
            if (cuoc_phat.Checked)
            {
                b_cot_sua = "cuoc_phat";
            }
            else
            if (cuoc_bs.Checked)
            {
                b_cot_sua = "cuoc_bs";
            }
            else
            if (bill_dtac.Checked)
            {
                b_cot_sua = "bill_dtac";
            }
            else
            if (dchi.Checked)
            {
                b_cot_sua = "dchi";
            }
            else
            if (ghi_chu.Checked)
            {
                b_cot_sua = "ghi_chu";
            }
            return b_cot_sua;
        }

       

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter submits the bill number. Any other key sets b_so_hieu_enter to "0", so
            // so_hieu_Leave lets focus move away.
            if (e.KeyCode == Keys.Enter)
            {
                // The number is captured, trimmed and upper-cased, before BILL_CT runs, because
                // so_hieu is cleared right after that call.
                String b_so_hieu=so_hieu.Text.Trim().ToUpper();
                Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    so_hieu.Text = "";
                    // When b_bstt is "K" (set by CT_MOI, and by BILL_CT for unit 170), the cursor
                    // stays in so_hieu for the next number. Otherwise a grid row is activated and
                    // the cell chosen by P_COT_SUA is opened for editing. In both cases
                    // b_so_hieu_enter "1" makes so_hieu_Leave pull focus back.
                    if (b_bstt == "K")
                    { so_hieu.Focus();
                    b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        DataTable b_dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                        int intIdx = Cthuvien.bang.Fi_TIM_ROW(b_dt, "so_hieu", b_so_hieu);
                        // For unit 560, the row matching the entered number is activated, and only
                        // if it is found. For other units the first grid row is activated.
                        if (b_nsd.ma_dvi == "560")
                        {
                            if (intIdx >= 0)
                                gr_lke.Rows[intIdx].Activate();
                        }
                        else if (gr_lke.Rows.Count > 0)
                            gr_lke.Rows[0].Activate();
                        String col = P_COT_SUA();
                        // With no option checked, or no active row, focus returns to so_hieu
                        // instead of opening a cell.
                        if (col != "" && gr_lke.ActiveRow != null)
                        {
                            gr_lke.ActiveRow.Cells[col].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        { 
                            so_hieu.Focus();
                        }
                    }
                }
                else
                { 
                    // A blank number shows this message and keeps focus in so_hieu.
                    MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    so_hieu.Focus();
                }
            }
            else
                    {  b_so_hieu_enter="0";}
        }

        private void BILL_CT()
        {
            // Resolves the number in so_hieu into a grid row. It reads so_hieu.Text itself, so
            // both the Enter key and the Excel import loop can drive it. A number already in the
            // grid only gets its cell activated. Otherwise the number is looked up, and the
            // outcome picks one of three paths: pricing, locating the voucher that holds it, or
            // building a new row.
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            String b_so_hieu=so_hieu.Text.ToUpper();
            int intIdx = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            if (intIdx >= 0)
            {
                gr_lke.Rows[intIdx].Cells["so_hieu"].Activate();
            }
            else
            {
                DataTable b_dt = new DataTable();
                object[] b_tso = { b_so_hieu};
                String table = "CPN_SO_HIEU_CTU";
                // Units 530, 531, 533, 534 and 535 look numbers up in CPN_SO_HIEU_CTU_KT instead
                // of CPN_SO_HIEU_CTU. A non-empty result takes the pricing path; an empty one
                // takes the new-row path.
                if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535")
                {
                    table = "CPN_SO_HIEU_CTU_KT";
                }
                DataTable atable = Cthuvien.dbsql.Fdt_LKE(b_tso, table);
                try
                {
                    // When the active row's tinh has two characters or is "CNO", chk_tn is
                    // unchecked and both fee columns get the format "###.###.###.##". The try lets
                    // this step be skipped when there is no active row.
                    String tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    if (tinh.Length == 2 || tinh == "CNO")
                    {
                        this.chk_tn.Checked = false;
                        String strFomat = "###.###.###";
                        strFomat += ".##";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = strFomat;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = strFomat;
                    }
                }
                catch (Exception ex)
                { }
                if (atable.Rows.Count > 0)
                {
                    String b_so_id = atable.Rows[0]["so_id"].ToString();
                    int c_tn = 0;
                    // c_tn is 0 when chk_tn is checked and 1 when not. It is the last of eight
                    // parameters. The others are the bill's so_id, the partner, the date from
                    // CNG_CSO, and the placeholders 0 and three empty strings.
                    if (this.chk_tn.Checked)
                    {
                        c_tn = 0;
                    }
                    else
                    {
                        c_tn = 1;
                    }
                    object[] b1 = { b_so_id, ma_dtac.Value, chuyen.CNG_CSO(this.ngay_ht.Text), 0, "", "", "", c_tn };
                    // With chk_lactuyen unchecked, the bill is priced through
                    // CPN_BILL_DI_CUOC_CT_260. With it checked, the code instead finds the voucher
                    // holding the bill and loads that voucher.
                    if (this.chk_lactuyen.Checked == false)
                    {
                        try
                        {
                            b_dt = dbsql.Fdt_LKE(b1, "CPN_BILL_DI_CUOC_CT_260");
                        }
                        catch (SqlException ex)
                        {
                            MessageBox.Show("loi: " + ex.Message);
                            // A database error stops here without changing the grid.
                            return;
                        }
                        if (b_dt.Rows.Count > 0)
                        {
                            // A cod that is neither empty nor "0" is parsed as an int and priced
                            // by P_HOI_CUOC_COD with the row's tinh and huyen; the result replaces
                            // cuoc_bs. An empty cod is stored as "0".
                            if (b_dt.Rows[0]["cod"].ToString().Trim() != "" & b_dt.Rows[0]["cod"].ToString().Trim() != "0")
                            {
                                int b_cod = int.Parse(b_dt.Rows[0]["cod"].ToString().Trim());
                                String b_tinh = b_dt.Rows[0]["tinh"].ToString().Trim();
                                String b_huyen = b_dt.Rows[0]["huyen"].ToString().Trim();
                                int b_cuoc = P_HOI_CUOC_COD(b_cod, b_tinh, b_huyen);
                                b_dt.Rows[0]["cuoc_bs"] = b_cuoc.ToString();
                            }
                            else
                            { b_dt.Rows[0]["cod"] = "0"; }
                            // VAT is added only when chk_vat is checked and the returned vat reads
                            // exactly "0.0000". The rate is 10 when CNG_SO of the date is below
                            // 20220200 and 8 otherwise, so b_vat_percent is 0.1 or 0.08.
                            if (chk_vat.Checked)
                            {
                                double b_vat_percent = 0;
                                double b_thue_suat = 0;
                                if (chuyen.CNG_SO(ngay_ht.Text) < 20220200)
                                {
                                    b_thue_suat = 10;
                                }
                                else
                                {
                                    b_thue_suat = 8;
                                }
                                b_vat_percent = b_thue_suat / 100;
                                if (b_dt.Rows[0]["vat"].ToString().Trim() == "0.0000")
                                {
                                    // VND amounts are rounded to whole units. Example: a tong of
                                    // 123456.7 at 8% gives vat Math.Round(9876.536) = 9877 and
                                    // tong 123457 + 9877 = 133334. Other currencies keep their
                                    // fractions.
                                    if (b_dt.Rows[0]["ma_nt"].ToString() == "VND")
                                    {
                                        b_dt.Rows[0]["vat"] = Math.Round((double.Parse(b_dt.Rows[0]["tong"].ToString()) * b_vat_percent));
                                        b_dt.Rows[0]["tong"] = Math.Round(double.Parse(b_dt.Rows[0]["tong"].ToString())) + double.Parse(b_dt.Rows[0]["vat"].ToString());
                                    }
                                    else
                                    {
                                        b_dt.Rows[0]["vat"] = (double.Parse(b_dt.Rows[0]["tong"].ToString()) * b_vat_percent);
                                        b_dt.Rows[0]["tong"] = double.Parse(b_dt.Rows[0]["tong"].ToString()) + double.Parse(b_dt.Rows[0]["vat"].ToString());
                                    }
                                }
                            }
                            // Unit 560 loads the table through the bang_ultra overload that takes
                            // 1; other units use the overload that takes gr_lke. The grid's data
                            // source is then reassigned.
                            if (b_nsd.ma_dvi == "560")
                            {
                                bang.bang_ultra(ref ultraDataSource1, b_dt, 1);
                            }
                            else
                                bang.bang_ultra(ref ultraDataSource1, b_dt, gr_lke);
                            gr_lke.DataSource = this.ultraDataSource1;
                        }
                        else
                        {
                            // An empty pricing result is treated as a bill already recorded.
                            // b_loi_excel "1" tells the import loop in btn_nh_excel_Click to stop
                            // and clear the grid.
                            b_loi_excel = "1";
                            try
                            {
                                b_dt = dbsql.Fdt_LKE(b1, "CPN_BILL_DI_TIM_1");
                                // CPN_BILL_DI_TIM_1 supplies the recording voucher's name, date
                                // and partner for the message. Its nhom maps to loai_tp: "1" to
                                // "0", "2" to "1", "3" to "2", and anything else to the int 3. The
                                // partner list and listing are then refreshed. Failures in this
                                // mapping are ignored so the message still shows; a failed lookup
                                // shows a shorter message with only the number.
                                String b_ten_ctu = b_dt.Rows[0]["ten_ctu"].ToString();
                                String b_ngay_ht = chuyen.CSO_CNG(b_dt.Rows[0]["ngay_ht"].ToString());
                                try
                                {
                                    String nhom_ma = b_dt.Rows[0]["nhom"].ToString();
                                    if (nhom_ma == "1")
                                    {
                                        loai_tp.Value = "0";
                                    }
                                    else
                                    if (nhom_ma == "2")
                                    {
                                        loai_tp.Value = "1";
                                    }
                                    else
                                    if (nhom_ma == "3")
                                    {
                                        loai_tp.Value = "2";
                                    }
                                    else
                                    {
                                        loai_tp.Value = 3;
                                    }
                                    P_TUYEN_PHAT();
                                    P_LKE_XN();
                                }
                                catch
                                {
                                }
                                string b_ma_dtac = b_dt.Rows[0]["ma_dtac"].ToString();
                                MessageBox.Show("Loi: Bill " +  b_so_hieu + " đã khai thác: Ctừ-" + b_ten_ctu + " Ngày-" + b_ngay_ht + " đi-" + b_ma_dtac);
                            }
                            catch
                            {
                                MessageBox.Show("Loi: Bill " + b_so_hieu);
                            }
                        }
                    }
                    else
                    {
                        // Looks up the voucher holding the bill, and stops with a message if none
                        // is found. Otherwise that voucher's id and date replace the form's
                        // current ones, CHUYEN_HANG loads it, and the bill's row is activated.
                        b_dt = dbsql.Fdt_LKE(b1, "CPN_BILL_DI_TIM");
                            if (b_dt.Rows.Count == 0)
                            {
                                MessageBox.Show("loi: Bill khong ton tai :loi");
                                so_hieu.Focus();
                                return;
                            }
                            b_so_id_ctu=b_dt.Rows[0]["so_id_ctu"].ToString();
                            String b_ngay = b_dt.Rows[0]["ngay_ht"].ToString();
                            this.ngay_ht.Text = chuyen.CSO_CNG(b_ngay);
                            CHUYEN_HANG(b_so_id_ctu);
                            intIdx = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                            gr_lke.Rows[intIdx].Activate();
                    }
                }
                else
                {
                    // When the number is not found, only the listed unit codes may create a row
                    // for it, and only with a partner chosen in ma_dtac. Other units get the
                    // not-found message.
                    if (b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534"
                        || b_nsd.ma_dvi == "535" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571"
                        || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741"
                        || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "731" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171"
                        || b_nsd.ma_dvi == "172" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "360"
                        || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460"
                        || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "150"
                        || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "660"
                        || b_nsd.ma_dvi == "480" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "560")
                    {
                        if (ma_dtac.Value == null)
                        {
                            MessageBox.Show("loi:Chọn đối tác:loi");
                            return;
                        }
                        // Builds a one-row table with the grid's columns. irow is the number's row
                        // in the imported sheet b_dt_excel. Each copy from the sheet sits in its
                        // own try, so a missing sheet row or column leaves that field unset while
                        // the others still fill.
                        bang.P_THEM_COL(ref b_dt, "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu",
                        "loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen","vung_sau", "cod", "kluong_phat",
                        "xac_nhan", "loai_bp_phat", "dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong", "bill_dtac", "dchi", "ghi_chu");
                        b_dt.Rows.Add();
                        int irow = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                        DataTable bdt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                        b_dt.Rows[0]["ma_dvi"] = b_nsd.ma_dvi;
                        // so_id "0" marks the row as not yet saved; the click and activation
                        // handlers test for it.
                        b_dt.Rows[0]["so_id"] = "0";
                        b_dt.Rows[0]["ngay_ht"] = ngay_ht.Text;
                        b_dt.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                        try
                        { b_dt.Rows[0]["kluong"] = b_dt_excel.Rows[irow]["kluong"]; }
                        catch { }
                        // An empty kluong becomes "0". For unit 560, kluong_phat is then copied
                        // from the last grid row. The sheet's kluong_qd, copied next, replaces it
                        // when present.
                        if (b_dt.Rows[0]["kluong"].ToString() == "")
                        {
                            b_dt.Rows[0]["kluong"] = "0";
                            if (b_nsd.ma_dvi == "560")
                            {
                                try
                                {
                                    b_dt.Rows[0]["kluong_phat"] = bdt.Rows[bdt.Rows.Count - 1]["kluong_phat"].ToString();
                                }
                                catch { }
                            }
                        }
                        try
                        { b_dt.Rows[0]["kluong_phat"] = b_dt_excel.Rows[irow]["kluong_qd"]; }
                        catch { }
                        try
                        { b_dt.Rows[0]["huyen"] = b_dt_excel.Rows[irow]["huyen"]; }
                        catch { }
                        try
                        { b_dt.Rows[0]["cod"] = b_dt_excel.Rows[irow]["cod"]; }
                        catch { }
                        if (b_dt.Rows[0]["cod"].ToString() == "")
                        { b_dt.Rows[0]["cod"] = "0"; }
                        try
                        { b_dt.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[irow]["loai_bp"];}
                        catch { }
                        try
                        { b_dt.Rows[0]["loai_bp"] = b_dt_excel.Rows[irow]["loai_bp"]; }
                        catch { }
                        try
                        { b_dt.Rows[0]["ma_kh"] = b_dt_excel.Rows[irow]["ma_kh"]; }
                        catch { }

                        try
                        { b_dt.Rows[0]["tinh"] = b_dt_excel.Rows[irow]["tinh"]; }
                        catch { }

                        // For unit 560, tinh from the last grid row overrides the sheet's tinh
                        // whenever the grid has rows.
                        if (b_nsd.ma_dvi == "560")
                        {
                            try
                            {
                                b_dt.Rows[0]["tinh"] = bdt.Rows[bdt.Rows.Count - 1]["tinh"].ToString();
                            }
                            catch { }
                        }

                        // The sheet's dv fills both dv_bs and vung_sau.
                        try
                        { b_dt.Rows[0]["dv_bs"] = b_dt_excel.Rows[irow]["dv"]; }
                        catch { }
                        try
                        { b_dt.Rows[0]["vung_sau"] = b_dt_excel.Rows[irow]["dv"]; }
                        catch { }
                        try
                        { b_dt.Rows[0]["bill_dtac"] = b_dt_excel.Rows[irow]["bill_dtac"]; }
                        catch { }
                        try
                        { b_dt.Rows[0]["dchi"] = b_dt_excel.Rows[irow]["dchi"]; }
                        catch { }
                        try
                        { b_dt.Rows[0]["ghi_chu"] = b_dt_excel.Rows[irow]["ghi_chu"]; }
                        catch { }
                        // New rows start with "X" in xac_nhan.
                        try
                        { b_dt.Rows[0]["xac_nhan"] = "X"; }
                        catch { }

                        // AcceptChanges leaves the new row in the Unchanged state before it is
                        // loaded into the grid.
                        b_dt.AcceptChanges();
                        
                        if (b_nsd.ma_dvi == "560")
                        {
                            bang.bang_ultra(ref ultraDataSource1, b_dt, 1);
                        }
                        else
                            bang.bang_ultra(ref ultraDataSource1, b_dt, gr_lke);
                        gr_lke.DataSource = this.ultraDataSource1;
                        intIdx = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        // Scans columns from index 5 onward. The first one whose CellActivation is
                        // AllowEdit is activated in the new row and opened for editing. b_bstt
                        // then becomes "K" for unit 170 and "C" for other units; so_hieu_KeyDown
                        // reads it to decide whether focus returns to so_hieu.
                        for (int n = 5; n < gr_lke.DisplayLayout.Bands[0].Columns.Count; n++)
                        {
                            if (gr_lke.DisplayLayout.Bands[0].Columns[n].CellActivation == Activation.AllowEdit)
                            {
                                String b_col = gr_lke.DisplayLayout.Bands[0].Columns[n].Key;
                                gr_lke.Rows[intIdx].Cells[b_col].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                if (b_nsd.ma_dvi == "170") { b_bstt = "K"; } else b_bstt = "C";
                                break;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                }
            }
        }
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Right after Enter, focus is pulled back to so_hieu once and the flag is cleared, so
            // the next Leave lets focus go.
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
            // Fills a blank ten_ctu with the selected partner's ten, upper-cased; existing text is
            // kept.
            if (ten_ctu.Text.Trim() == "" && ma_dtac.SelectedRow != null)
            { ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper(); }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // Passes "E"; ultraButton1_Click_1 passes "I".
            P_IN("E");
        }


        private void P_IN(String b_kieu)
        {
            // Routes by unit code. The first listed units use bd3_doitac_2 with 2. Units 740 and
            // 741 use bd3_doitac_2 only when dr_mau's first entry is selected, and bd3_doitac with
            // 1 otherwise. All other units use bd3_doitac with 1. Each call gets b_kieu and the
            // voucher id shown in so_id_ctu.
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171"
                || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "890")
            {
                bd3_doitac_2(b_kieu, 2, so_id_ctu.Text);
            }
            else
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741")
                {
                    if (this.dr_mau.SelectedIndex == 0)
                    {
                        bd3_doitac_2(b_kieu, 2, so_id_ctu.Text);
                    }
                    else
                    {
                        bd3_doitac(b_kieu, 1, so_id_ctu.Text);
                    }
                }
                else
                {
                    bd3_doitac(b_kieu, 1, so_id_ctu.Text);
                }
        }
    }
}
