/*
 * Builds an outgoing manifest one bill at a time and then confirms it. Pressing Enter in so_hieu
 * runs BILL_CT, which looks the bill up and merges a row into ultraDataSource1, the source bound
 * to gr_lke. If the bill has no record but the unit is in a listed group, BILL_CT builds the row
 * from b_dt_excel instead. Clicking the xac_nhan cell marks or unmarks a row. btn_xn_Click
 * validates the header, serializes the grid to XML and calls a procedure chosen by the unit code
 * a.ma_dvi. These handlers share b_so_id_ctu, the current document id ("0" means a new document),
 * and the b_bstt and b_so_hieu_enter flags that steer focus. P_MOI resets that state after
 * confirming or deleting.
 */
using System;
using System.Windows.Forms;
using System.Data.OracleClient;
using System.Data.SqlClient;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Excel = Microsoft.Office.Interop.Excel;



namespace transporter.Forms.KT
{
    public partial class bke_di : fnhap
    {
        /// <summary>
        /// Confirms the manifest. It checks the partner, then cleans the numeric grid columns, then
        /// checks the dates, the name and the partner code. It sends one procedure call, and on
        /// success it refreshes the list and starts a blank document.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // This stops the confirm before any check runs. In this mode BILL_CT opens the
            // document that already holds the bill and builds no new rows.
            if (chk_lactuyen.Checked)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            //---
            se.se_nsd a = se.Fse_KTRA();
            //---
            System.Data.DataTable dt;
            // The partner code list is read before the null check, so it is fetched even when no
            // partner is chosen.
            System.Data.DataTable dt0 = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            //----
            string str_dt = "K";
            for (int i = 0; i < dt0.Rows.Count; i++)
            {
                if (ma_dtac.Value.ToString() == dt0.Rows[i]["ma"].ToString())
                {
                    str_dt = "C";
                    break;
                }
            }
            if (str_dt == "K")
            {
                MessageBox.Show("loi:Sai mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            //----
            dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            Cthuvien.bang.P_TENCOL_LOW(ref dt);

            // Removes comma separators from cod, ppnl and tong, and turns blanks into "0". For
            // example, "1,250,000" becomes "1250000" and "   " becomes "0".
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                dt.Rows[r]["cod"] = dt.Rows[r]["cod"].ToString().Replace(",", "");
                if (dt.Rows[r]["cod"].ToString().Trim() == "")
                    dt.Rows[r]["cod"] = "0";
                dt.Rows[r]["ppnl"] = dt.Rows[r]["ppnl"].ToString().Replace(",", "");
                if (dt.Rows[r]["ppnl"].ToString().Trim() == "")
                    dt.Rows[r]["ppnl"] = "0";
                dt.Rows[r]["tong"] = dt.Rows[r]["tong"].ToString().Replace(",", "");
                if (dt.Rows[r]["tong"].ToString().Trim() == "")
                    dt.Rows[r]["tong"] = "0";
            }

            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Unlike the loop above, these three columns are compared untrimmed, so only a
                // truly empty value becomes "0" and a whitespace value is left as it is.
                if (dt.Rows[i]["cuoc_bs"].ToString() == "")
                {
                    dt.Rows[i]["cuoc_bs"] = "0";
                }
                if (dt.Rows[i]["cuoc_phat"].ToString() == "")
                {
                    dt.Rows[i]["cuoc_phat"] = "0";
                }
                if (dt.Rows[i]["huyen"].ToString() == "")
                {
                    dt.Rows[i]["huyen"] = "0";
                }
                try
                {
                    // Rounds the weight to a whole number with Math.Round's default to-even rule:
                    // "2.6" becomes 3 and "2.5" becomes 2. A value that does not parse is left
                    // unchanged by the empty catch.
                    dt.Rows[i]["kluong"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["kluong"].ToString()), 0).ToString());
                }
                catch { }
            }

            // The TableName "bp" is set before bang.bang_xml turns the table into the XML string
            // that becomes the first argument of every confirm procedure.
            String chuoi = bang.bang_xml(dt);
            int ngay_nhan = chuyen.CNG_SO(ngay_ht.Text);
            int ngay_kt = chuyen.CNG_SO(ngay_dk_den.Text);
            //---
            if (a.ma_dvi == "148" || a.ma_dvi == "141" || a.ma_dvi == "142" || a.ma_dvi == "140" || a.ma_dvi == "146" || a.ma_dvi == "143")
            {
                // Only the six listed units must enter an expected arrival date; chuyen.CNG_SO
                // returning 30000101 for it refuses the confirm.
                if (ngay_kt == 30000101)
                {
                    MessageBox.Show("Lỗi: chưa có ngày dự kiến đến: Lỗi");
                    ngay_dk_den.Focus();
                    return;
                }
            }
            //------
            if (ngay_nhan == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            //------
            string str_ten_ctu = ten_ctu.Text.ToString();
            // The name is not trimmed, so a name made only of spaces passes.
            if (str_ten_ctu == "")
            {
                MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                ten_ctu.Focus();
                return;
            }
            //---
            string ma_kh = ma_dtac.Value.ToString();
            // ma_dtac.Value was already checked for null above; here an empty code is refused.
            if (ma_kh == "")
            {
                MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
                ma_dtac.Focus();
                return;
            }
            //---
            int kl_bke = 0;
            try
            {
                // A weight that is null or not an integer, such as "12.5", leaves kl_bke at 0.
                kl_bke = int.Parse(kluong_bke.Value.ToString());
            }
            catch
            {
            }
            String str_knoi = "";
            try
            {
                // With no selection the call throws and str_knoi stays empty.
                str_knoi = knoi.SelectedValue.ToString();
            }
            catch { }
            // oPara holds nine values in the order the procedures expect. The id is b_so_id_ctu,
            // so "0" sends a new document and any other value sends the loaded one.
            Object[] oPara = {
				    chuoi,
				    ngay_nhan,
                    ma_kh,
                    b_so_id_ctu, str_ten_ctu, chuyen.OBJ_S(tui_so.Value), //so_id, ten_ctu  
                    gio.Text, //gio.Text
                    ngay_kt, kl_bke
				                    };
            //---
            Object[] oPara1 = {
				    chuoi,
				    ngay_nhan,
                    ma_kh,
                    b_so_id_ctu, str_ten_ctu, chuyen.OBJ_S(tui_so.Value), //so_id, ten_ctu  
                    gio.Text, //gio.Text
                    ngay_kt, kl_bke,
                    str_knoi,
                    phi_kn.Value.ToString()
				                    };
            //---
            try
            {
                // Later checks override the default. For example, "531" calls
                // CPN_KT_XN_BP_CUOC_DI_530 with oPara, "320" calls _2 with oPara1, "101" calls
                // _100 with oPara1, and any other unit calls _1 with oPara.
                String sSql = "CPN_KT_XN_BP_CUOC_DI_1";
                if (a.ma_dvi == "530" || a.ma_dvi == "531" || a.ma_dvi == "532" || a.ma_dvi == "533" || a.ma_dvi == "534" || a.ma_dvi == "535" || a.ma_dvi == "539"
                    || a.ma_dvi == "537" || a.ma_dvi == "538" || a.ma_dvi == "536")
                {
                    sSql = "CPN_KT_XN_BP_CUOC_DI_530";
                }
                if (a.ma_dvi == "320")
                {
                    sSql = "CPN_KT_XN_BP_CUOC_DI_2";
                    dbsql.P_GOIHAM(oPara1, sSql);
                }
                else if (a.ma_dvi == "100" || a.ma_dvi == "101" || a.ma_dvi == "102")
                {
                    sSql = "CPN_KT_XN_BP_CUOC_DI_100";
                    dbsql.P_GOIHAM(oPara1, sSql);
                }
                else dbsql.P_GOIHAM(oPara, sSql);
                //---
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu đi thành công");
                P_MOI();
            }
            catch (SqlException ex)
            {
                // Database errors and other errors are reported the same way, and the form state
                // is left as it was.
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex1)
            {
                MessageBox.Show("loi: " + ex1.Message);
            }
        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the date box reloads the pending list through P_LKE.
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }

        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Clears the current document first, then refreshes the list of confirmed documents.
            P_MOI();
            P_LKE_XN();
        }

        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                // b_so_id_ctu is set before CHUYEN_HANG loads that document. If there is no active
                // row or the load throws, P_MOI puts b_so_id_ctu back to "0" so a later confirm
                // does not reuse a half-loaded id.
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
            // Copies the grid into a table so Cthuvien.bang.P_DON can act on it by the xac_nhan
            // column, then rebinds the result.
            System.Data.DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            Cthuvien.bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            // Does the same as the select button but through P_BO_HANG, with the xac_nhan column
            // and the value "X".
            Cthuvien.bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Only Yes deletes. The current b_so_id_ctu is sent as it is, so with no loaded
            // document the call receives "0".
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Object[] oPara = {
                   	 b_so_id_ctu
                                 };
                try
                {
                    dbsql.P_GOIHAM(oPara, "CPN_XN_DI_XOA_1");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    // After the delete, the grid is cleared and the list refreshed before P_MOI
                    // resets the document state.
                    P_LKE_XN();
                    P_MOI();
                }
                catch (SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex1)
                {
                    MessageBox.Show("loi: " + ex1.Message);
                }
            }
        }
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Returns the form to a new document. b_so_id_ctu "0" is what the confirm and delete calls
        /// send for a document not yet saved.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            ten_ctu.Text = "";
            CT_MOI();
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            ma_dtac.Focus();
        }
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // b_enter is cleared on every cell click, even when there is no active cell.
            b_enter = false;
            //--
            se.se_nsd a = se.Fse_KTRA();
            if (gr_lke.ActiveCell != null)
            {
                int r_goc = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);

                // Rows with so_id "0" are the ones BILL_CT builds by hand. For the listed units,
                // clicking one unlocks tinh and kluong. CellActivation is set on the column, so
                // the unlock then applies to every row of the band.
                if ((gr_lke.Rows[r_goc].Cells["so_id"].Text == "0") & (a.ma_dvi == "530" || a.ma_dvi == "531" || a.ma_dvi == "532" || a.ma_dvi == "535" || a.ma_dvi == "533" || a.ma_dvi == "534"
                    || a.ma_dvi == "350" || a.ma_dvi == "360" || a.ma_dvi == "100" || a.ma_dvi == "101" || a.ma_dvi == "102"
                    || a.ma_dvi == "820" || a.ma_dvi == "890" || a.ma_dvi == "950" || a.ma_dvi == "560"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                //-------
                string col2 = gr_lke.ActiveCell.Column.Key;
                // A click in xac_nhan toggles between "" and "X". Any other value is left
                // unchanged.
                if (col2 == "xac_nhan")
                {
                    if (gr_lke.Rows[r_goc].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[r_goc].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[r_goc].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[r_goc].Cells["xac_nhan"].Value = "";
                    }

                }
            }

        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            // Leaving the date box refreshes the list of confirmed documents for the new date.
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns the key of the first checked option, in the order of these tests, as the column
        /// to edit after a bill is added. With both tinh and cod checked it returns "tinh"; with
        /// none checked it returns "".
        /// </summary>
        private String P_COT_SUA()
        {
            string str_cot = "";
            if (ma_kh.Checked)
            {
                str_cot = "ma_kh";
            }
            else if (tinh.Checked)
            {
                str_cot = "tinh";
            }
            else if (huyen.Checked)
            {
                str_cot = "huyen";
            }
            else if (cod.Checked)
            {
                str_cot = "cod";
            }
            else if (kluong_phat.Checked)
            {
                str_cot = "kluong_phat";
            }
            else if (loai_bp_phat.Checked)
            {
                str_cot = "loai_bp_phat";
            }
            else if (dv_bs.Checked)
            {
                str_cot = "dv_bs";
            }
            else if (huyen.Checked)
            {
                str_cot = "huyen";
            }
            else if (cuoc_phat.Checked)
            {
                str_cot = "cuoc_phat";
            }
            else if (cuoc_bs.Checked)
            {
                str_cot = "cuoc_bs";
            }
            else if (bill_dtac.Checked)
            {
                str_cot = "bill_dtac";
            }
            else if (dchi.Checked)
            {
                str_cot = "dchi";
            }
            else if (ghi_chu.Checked)
            {
                str_cot = "ghi_chu";
            }
            return str_cot;
        }
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                String str_sohieu = so_hieu.Text.Trim().ToUpper();
                se.se_nsd a = se.Fse_KTRA();
                int so_dong = gr_lke.Rows.Count;
                // For unit 530 the check is so_dong > 59, so a manifest that already has 60 rows
                // refuses another bill.
                if (a.ma_dvi == "530")
                {
                    if (so_dong > 59)
                    {
                        MessageBox.Show("Chỉ nhập 60 bill/bảng kê");
                        return;
                    }
                }
                if (so_hieu.Text.Trim() != "")
                {
                    // BILL_CT reads so_hieu.Text itself, so the box can be cleared only after the
                    // call.
                    BILL_CT();
                    so_hieu.Text = "";
                    // b_bstt keeps the value from an earlier call unless BILL_CT's hand-built
                    // branch sets it. "K" keeps the cursor in so_hieu for the next bill.
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        // Setting b_so_hieu_enter to "1" makes so_hieu_Leave pull focus back once.
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        System.Data.DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                        // The row index is looked up in a fresh copy of the grid, using the
                        // trimmed, upper-cased bill number.
                        int ir = Cthuvien.bang.Fi_TIM_ROW(dt, "so_hieu", str_sohieu);
                        //------
                        if (a.ma_dvi == "560")
                        {
                            // Unit 560 activates the entered bill's row when it is found; other
                            // units activate the first grid row.
                            if (ir >= 0)
                                gr_lke.Rows[ir].Activate();
                        }
                        else if (gr_lke.Rows.Count > 0)
                            gr_lke.Rows[0].Activate();
                        string str_cot = P_COT_SUA();
                        // With a column chosen and a row active, editing opens straight in that
                        // cell. Otherwise the cursor returns to so_hieu.
                        if (str_cot != "" && gr_lke.ActiveRow != null)
                        {
                            gr_lke.ActiveRow.Cells[str_cot].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            so_hieu.Focus();
                        }
                    }

                }
                else
                {
                    MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    so_hieu.Focus();
                }

            }
            else
            {
                // Any key other than Enter clears the flag, so leaving the box lets focus move on.
                b_so_hieu_enter = "0";
            }
        }
        /// <summary>
        /// Adds one bill to the grid. A bill already in the grid is just activated. A bill the
        /// database knows is loaded with its charges, or reported when it has no charges. In lac
        /// tuyen mode the bill's whole document is opened instead. An unknown bill is built by hand
        /// for the listed units and refused for the others.
        /// </summary>
        private void BILL_CT()
        {
            se.se_nsd a = se.Fse_KTRA();
            //---
            string str_sohieu = so_hieu.Text.ToUpper();
            // This duplicate guard stops the same bill from being added twice.
            int ir = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", str_sohieu);
            if (ir >= 0)
            {
                gr_lke.Rows[ir].Cells["so_hieu"].Activate();
            }
            else
            {
                //---
                System.Data.DataTable dt = new System.Data.DataTable();
                Object[] oPara = {
                str_sohieu
                                  };
                // The listed units look bills up through CPN_SO_HIEU_CTU_KT; all others use
                // CPN_SO_HIEU_CTU.
                string str_store = "CPN_SO_HIEU_CTU";
                if (a.ma_dvi == "530" || a.ma_dvi == "531" || a.ma_dvi == "532" || a.ma_dvi == "533" || a.ma_dvi == "534" || a.ma_dvi == "535" || a.ma_dvi == "539"
                    || a.ma_dvi == "538")
                {
                    str_store = "CPN_SO_HIEU_CTU_KT";
                }
                System.Data.DataTable dtkt = dbsql.Fdt_LKE(oPara, str_store);
                //------
                try
                {
                    // When the active row's tinh has exactly two characters, cuoc_phat and cuoc_bs
                    // get the format "###.###.###.##". With no active row the exception is
                    // swallowed and the formats stay as they were.
                    string ctinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    if (ctinh.Length == 2)
                    {
                        string fm = "";
                        fm = "###.###.###";
                        fm = fm + ".##";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                    }
                }
                catch (Exception)
                {
                }
                if (dtkt.Rows.Count > 0)
                {
                    // Only the first returned row's so_id is used.
                    string b_so_id = dtkt.Rows[0]["so_id"].ToString();
                    // The arguments are the bill id, the partner, the date through chuyen.CNG_CSO,
                    // then 0 and three empty strings. The later lookups reuse the same array.
                    Object[] oPara1 = {
                b_so_id,
                ma_dtac.Value,
                chuyen.CNG_CSO(ngay_ht.Text),
                0,"","",""
                                  };
                    if (!chk_lactuyen.Checked)
                    {
                        try
                        {
                            dt = dbsql.Fdt_LKE(oPara1, "CPN_BILL_DI_CUOC_CT");
                        }
                        catch (SqlException ex)
                        {
                            MessageBox.Show("loi: " + ex.Message);
                            return;
                        }
                        if (dt.Rows.Count > 0)
                        {
                            // A non-empty, non-zero cod asks P_HOI_CUOC_COD for the surcharge
                            // using cod, tinh and huyen, and the answer replaces cuoc_bs.
                            // Otherwise cod is set to "0".
                            if ((dt.Rows[0]["cod"].ToString().Trim() != "") & (dt.Rows[0]["cod"].ToString().Trim() != "0"))
                            {
                                int b_tien_cod = int.Parse(dt.Rows[0]["cod"].ToString().Trim());
                                string b_tinh = dt.Rows[0]["tinh"].ToString().Trim();
                                string b_huyen = dt.Rows[0]["huyen"].ToString().Trim();
                                int cp = P_HOI_CUOC_COD(b_tien_cod, b_tinh, b_huyen);
                                dt.Rows[0]["cuoc_bs"] = cp.ToString();
                            }
                            else
                            {
                                dt.Rows[0]["cod"] = "0";
                            }
                            if (chk_vat.Checked)
                            {
                                // VAT is added only when the stored vat text is exactly "0.0000".
                                if (dt.Rows[0]["vat"].ToString().Trim() == "0.0000")
                                {
                                    if (dt.Rows[0]["ma_nt"].ToString() == "VND")
                                    {
                                        // For VND: with tong 123456, vat is round(12345.6) = 12346
                                        // and tong becomes 123456 + 12346 = 135802. Other
                                        // currencies are not rounded: 100.5 gives vat 10.05 and
                                        // tong 110.55.
                                        dt.Rows[0]["vat"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                                        dt.Rows[0]["tong"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()), 0) + double.Parse(dt.Rows[0]["vat"].ToString());
                                    }
                                    else
                                    {
                                        dt.Rows[0]["vat"] = double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1;
                                        dt.Rows[0]["tong"] = double.Parse(dt.Rows[0]["tong"].ToString()) + double.Parse(dt.Rows[0]["vat"].ToString());
                                    }
                                }
                            }
                            //----------
                            if (a.ma_dvi == "560")
                            {
                                bang.bang_ultra(ref ultraDataSource1, dt, 1);
                            }
                            else
                            {
                                bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                            }
                            gr_lke.DataSource = ultraDataSource1;
                        }
                        else
                        {
                            // The bill exists but returns no charge rows. b_loi_excel is set to
                            // "1", and CPN_BILL_DI_TIM_1 is asked which document already holds the
                            // bill.
                            b_loi_excel = "1";
                            try
                            {
                                dt = dbsql.Fdt_LKE(oPara1, "CPN_BILL_DI_TIM_1");
                                string ten_ctu_bill = dt.Rows[0]["ten_ctu"].ToString();
                                string str_ngay_ht = chuyen.CSO_CNG(dt.Rows[0]["ngay_ht"].ToString());
                                //-----
                                try
                                {
                                    //---------
                                    string nhom = dt.Rows[0]["nhom"].ToString();
                                    // nhom "1", "2" and "3" map to loai_tp "0", "1" and "2";
                                    // anything else sets 3. P_TUYEN_PHAT and P_LKE_XN then refresh
                                    // the form. Errors in this block are ignored so the message
                                    // below still shows.
                                    if (nhom == "1")
                                    {
                                        loai_tp.Value = "0";
                                    }
                                    else if (nhom == "2")
                                    {
                                        loai_tp.Value = "1";
                                    }
                                    else if (nhom == "3")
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
                                catch { }
                                //---------
                                string ma_dtact = dt.Rows[0]["ma_dtac"].ToString();
                                MessageBox.Show("Loi: Bill " + str_sohieu + " đã khai thác: Ctừ-" + ten_ctu_bill + " Ngày-" + str_ngay_ht + " đi-" + ma_dtact);
                            }
                            catch
                            {
                                // If the lookup fails or returns no row, only the bill number is
                                // reported.
                                MessageBox.Show("Loi: Bill " + str_sohieu );
                            }
                        }
                    }
                    else
                    {
                        // In lac tuyen mode the owning document is found. Its id and date are put
                        // on the form, and CHUYEN_HANG loads it before the bill's row is
                        // activated.
                        dt = dbsql.Fdt_LKE(oPara1, "CPN_BILL_DI_TIM");
                        if (dt.Rows.Count == 0)
                        {
                            MessageBox.Show("loi: Bill khong ton tai :loi");
                            so_hieu.Focus();
                            return;
                        }
                        b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                        string b_ngay_ht = dt.Rows[0]["ngay_ht"].ToString();
                        ngay_ht.Text = chuyen.CSO_CNG(b_ngay_ht);
                        CHUYEN_HANG(b_so_id_ctu);
                        int ir1 = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", str_sohieu);
                        gr_lke.Rows[ir1].Activate();
                    }
                }
                else
                {
                        // Only these units may add a bill the database does not know. Every other
                        // unit gets the "Bill khong ton tai" message below.
                        if ((a.ma_dvi == "531") || (a.ma_dvi == "530") || (a.ma_dvi == "532") || (a.ma_dvi == "533") || (a.ma_dvi == "534") || (a.ma_dvi == "535") || (a.ma_dvi == "570")
                            || (a.ma_dvi == "571") || (a.ma_dvi == "740") || (a.ma_dvi == "741") || (a.ma_dvi == "730") || (a.ma_dvi == "731") || (a.ma_dvi == "170") || (a.ma_dvi == "171") 
                            || (a.ma_dvi == "172") || (a.ma_dvi == "260") || (a.ma_dvi == "350") || (a.ma_dvi == "360") || (a.ma_dvi == "420") || (a.ma_dvi == "440") || (a.ma_dvi == "460") || (a.ma_dvi == "400") 
                             || (a.ma_dvi == "310") || (a.ma_dvi == "330") || (a.ma_dvi == "280") || (a.ma_dvi == "150") || (a.ma_dvi == "340") || (a.ma_dvi == "460") || (a.ma_dvi == "220") || (a.ma_dvi == "660")  
                             || (a.ma_dvi == "480") || (a.ma_dvi == "100") || (a.ma_dvi == "101") || (a.ma_dvi == "102") || (a.ma_dvi == "820") || (a.ma_dvi == "950") || (a.ma_dvi == "560")
                             || (a.ma_dvi == "539") || (a.ma_dvi == "538") || (a.ma_dvi == "536") || (a.ma_dvi == "537") || (a.ma_dvi == "101") || (a.ma_dvi == "102") || (a.ma_dvi == "620")     
                             || (a.ma_dvi == "621"))
                        {
                            if (ma_dtac.Value == null)
                            {
                                MessageBox.Show("loi:Chọn đối tác:loi");
                                return;
                            }

                            // dt is still the empty table created above. It is given the full grid
                            // column list, because the assignments below index it by name.
                            bang.P_THEM_COL(ref dt, "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "cod", "kluong_phat", "xac_nhan",
                              "loai_bp_phat", "dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong", "bill_dtac", "dchi", "ghi_chu");
                        dt.Rows.Add();
                            // If the bill is not in b_dt_excel, ir1 is not a valid row. Each copy
                            // below then throws, and its empty catch leaves that column blank.
                            int ir1 = Cthuvien.bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                        // dtbke is a copy of the grid taken before the new row is merged. For unit
                        // 560 its last row supplies defaults.
                        System.Data.DataTable dtbke = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);


                        //---
                        dt.Rows[0]["ma_dvi"] = a.ma_dvi;
                        // so_id "0" marks the row as hand-built. gr_lke_ClickCell checks this
                        // value before unlocking tinh and kluong.
                        dt.Rows[0]["so_id"] = "0";
                        dt.Rows[0]["ngay_ht"] = ngay_ht.Text;
                        dt.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                        try
                        {
                            dt.Rows[0]["kluong"] = b_dt_excel.Rows[ir1]["kluong"];
                        }
                        catch
                        {
                        }
                        // A blank weight becomes "0". For unit 560 kluong_phat is also copied from
                        // the last grid row.
                        if (dt.Rows[0]["kluong"].ToString() == "")
                        {
                            dt.Rows[0]["kluong"] = "0";
                            if (a.ma_dvi == "560")
                            {
                                try
                                {
                                    dt.Rows[0]["kluong_phat"] = dtbke.Rows[dtbke.Rows.Count - 1]["kluong_phat"].ToString();
                                }
                                catch { }
                            }
                        }
                        try
                        {
                            // This runs after the unit 560 default, so a kluong_qd value from
                            // b_dt_excel replaces the copied kluong_phat.
                            dt.Rows[0]["kluong_phat"] = b_dt_excel.Rows[ir1]["kluong_qd"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["huyen"] = b_dt_excel.Rows[ir1]["huyen"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["cod"] = b_dt_excel.Rows[ir1]["cod"];
                        }
                        catch
                        {
                        }
                        if (dt.Rows[0]["cod"].ToString() == "")
                        {
                            dt.Rows[0]["cod"] = "0";
                        }
                        try
                        {
                            // The single loai_bp value from b_dt_excel fills both loai_bp_phat and
                            // loai_bp. The dv value likewise fills both dv_bs and vung_sau below.
                            dt.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[ir1]["loai_bp"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["loai_bp"] = b_dt_excel.Rows[ir1]["loai_bp"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["ma_kh"] = b_dt_excel.Rows[ir1]["ma_kh"];
                        }
                        catch
                        {
                        }

                        try
                        {
                            dt.Rows[0]["tinh"] = b_dt_excel.Rows[ir1]["tinh"];
                        }
                        catch
                        {
                        }
                        // For unit 560 the last grid row's tinh replaces the one copied from
                        // b_dt_excel.
                        if (a.ma_dvi == "560")
                        {
                            try
                            {
                                dt.Rows[0]["tinh"] = dtbke.Rows[dtbke.Rows.Count - 1]["tinh"].ToString();
                            }
                            catch { }
                        }

                        try
                        {
                            dt.Rows[0]["dv_bs"] = b_dt_excel.Rows[ir1]["dv"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["vung_sau"] = b_dt_excel.Rows[ir1]["dv"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["bill_dtac"] = b_dt_excel.Rows[ir1]["bill_dtac"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["dchi"] = b_dt_excel.Rows[ir1]["dchi"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            dt.Rows[0]["ghi_chu"] = b_dt_excel.Rows[ir1]["ghi_chu"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            // The new row starts marked for confirmation.
                            dt.Rows[0]["xac_nhan"] = "X";
                        }
                        catch
                        {
                        }

                        dt.AcceptChanges();
                        //---
                        if (a.ma_dvi == "560")
                        {
                            bang.bang_ultra(ref ultraDataSource1, dt, 1);
                        }
                        else
                        {
                            bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                        }
                        gr_lke.DataSource = ultraDataSource1;
                        int ir_moi = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        // The scan starts at column index 5 and stops at the first editable
                        // column, where editing opens on the new row. Unit 170 sets b_bstt to "K",
                        // others to "C". If no column qualifies, b_bstt keeps its earlier value.
                        for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                            {
                                string col_key = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                                gr_lke.Rows[ir_moi].Cells[col_key].Activate();
                                gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                if (a.ma_dvi == "170")
                                {
                                    b_bstt = "K";
                                }
                                else
                                    b_bstt = "C";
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
            // This runs only right after an Enter, so focus returns to so_hieu once and then moves
            // freely.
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
            // An empty name is filled with the chosen partner's ten in upper case. A name the user
            // typed is kept.
            if (ten_ctu.Text.Trim() == "" && ma_dtac.SelectedRow != null)
            {
                ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {


        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // Prints with the "E" mode of P_IN.
            P_IN("E");
        }
    }
}
