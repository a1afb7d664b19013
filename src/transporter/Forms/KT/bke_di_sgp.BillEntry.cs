/*
 * Turns a typed or scanned bill number into rows of the gr_lke grid for an outgoing document.
 * Stored procedures supply each row; for some user units a row can also be built from the
 * b_dt_excel table. Clicking a row in gr_ctu_xn loads that document's bills through CHUYEN_HANG.
 * P_MOI resets the shared document id b_so_id_ctu to "0" and empties the grid. The fields
 * b_so_hieu_enter and b_bstt are written by BILL_CT and so_hieu_KeyDown and read by so_hieu_Leave
 * and so_hieu_KeyDown, and they decide whether focus goes back to the bill box or into an editable
 * grid cell. P_IN sends export to bd3_doitac or bd3_doitac_2 depending on the user's unit code and
 * the chosen template.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using System.Data;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace transporter.Forms.KT
{
    public partial class bke_di_sgp : fnhap
    {
        /// <summary>
        /// Any exception here sends the form through P_MOI before the message appears. Examples are
        /// no active row or a null so_id_ctu cell, and errors thrown inside CHUYEN_HANG.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        { 
            try
            {
                // b_so_id_ctu is shared with the delete button and BILL_CT, so this click sets the
                // document that those act on.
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
            // The grid is copied into a DataTable and passed to bang.P_DON with column xac_nhan.
            // It is then rebound through ultraDataSource1, which is what makes the grid show the
            // result.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");          
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();

        }
 
        private void btn_bo_Click(object sender, EventArgs e)
        {
            // Same copy, modify and rebind sequence as btnchon_Click, but uses bang.P_BO_HANG with
            // column xac_nhan and value "X".
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan","X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Nothing runs unless the user answers Yes. The stored procedure then receives
            // whatever b_so_id_ctu holds at that moment.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] pas3 ={b_so_id_ctu};
                try
                {
                    dbsql.P_GOIHAM(pas3, "CPN_XN_DI_XOA_1");
                    // These steps run only if CPN_XN_DI_XOA_1 returns without throwing. The
                    // document list is refreshed by P_LKE_XN before P_MOI resets b_so_id_ctu and
                    // the grid.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();                   
                }

                catch (SqlException loi)
                {
                    // Both handlers show the same message. The SqlException handler must come
                    // before the general Exception handler, because C# rejects a catch that can
                    // never be reached.
                    MessageBox.Show("loi: " + loi.Message);
                }
                catch (Exception loi)
                {
                    MessageBox.Show("loi: " + loi.Message);
                }
            }
        }       
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        private void P_MOI()
        {            
            // The shared document id goes back to "0", so later deletes and exports no longer
            // refer to the previously selected document.
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            ten_ctu.Text = "";
            CT_MOI();
            // Clearing the rows and then rebinding is what makes the grid show empty.
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;     
            ma_dtac.Focus();
        }
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            // b_enter is cleared on every cell click, including clicks outside xac_nhan.
            b_enter = false;
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (gr_lke.ActiveCell != null)
            {
                // The row index comes from the grid helper and is used for all the Rows[...]
                // lookups below.
                int b_vtri = grid2.Fi_TIM_ROW(gr_lke);  
                // A row with so_id "0" is one built locally by BILL_CT. For such rows, and only
                // for the listed unit codes, the tinh and kluong columns become editable. The
                // change applies to the whole column and stays in effect for later rows.
                if (gr_lke.Rows[b_vtri].Cells["so_id"].Text == "0"
                    & (b_nsd.ma_dvi == "530" ||
                    b_nsd.ma_dvi == "531" ||
                    b_nsd.ma_dvi == "532" ||
                    b_nsd.ma_dvi == "535" ||
                    b_nsd.ma_dvi == "533" ||
                    b_nsd.ma_dvi == "534" ||
                    b_nsd.ma_dvi == "350" ||
                    b_nsd.ma_dvi == "360" ||
                    b_nsd.ma_dvi == "100" ||
                    b_nsd.ma_dvi == "820" ||
                    b_nsd.ma_dvi == "890" ||
                    b_nsd.ma_dvi == "950"))
                {                 
                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                        gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;

                }
                 string b_cot = gr_lke.ActiveCell.Column.Key;
                // Clicking xac_nhan switches it between "" and "X". Any other value is left as it
                // is.
                if (b_cot == "xac_nhan")
                {
                    if (gr_lke.Rows[b_vtri].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[b_vtri].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[b_vtri].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[b_vtri].Cells["xac_nhan"].Value = "";
                    }
                }
            }
        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns the key of the first checked option, in this fixed order, or "" when none is
        /// checked. For example, if both tinh and cod are checked, the result is "tinh".
        /// so_hieu_KeyDown uses it to choose the cell to edit after a bill is entered.
        /// </summary>
        private string P_COT_SUA()
        {
            string b_hang = "";
            if (ma_kh.Checked)
            {
                b_hang = "ma_kh";
            }
            else if (tinh.Checked)
            {
                b_hang = "tinh";
            }
            else if (huyen.Checked)
            {
                b_hang = "huyen";
            }
            else if (cod.Checked)
            {
                b_hang = "cod";
            }
            else if (kluong_phat.Checked)
            {
                b_hang = "kluong_phat";
            }
            else if (loai_bp_phat.Checked)
            {
                b_hang = "loai_bp_phat";
            }
            else if (dv_bs.Checked)
            {
                b_hang = "dv_bs";
            }
            else if (cuoc_phat.Checked)
            {
                b_hang = "cuoc_phat";
            }
            else if (cuoc_bs.Checked)
            {
                b_hang = "cuoc_bs";
            }
            else if (bill_dtac.Checked)
            {
                b_hang = "bill_dtac";
            }
            else if (dchi.Checked)
            {
                b_hang = "dchi";
            }
            else if (ghi_chu.Checked)
            {
                b_hang = "ghi_chu";
            }
            return b_hang;
        }
       
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled. Any other key sets b_so_hieu_enter to "0", so so_hieu_Leave
            // will not pull focus back.
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    // The box is cleared only after BILL_CT returns, because BILL_CT reads
                    // so_hieu.Text several times.
                    so_hieu.Text = "";
                    // b_bstt is "K" when BILL_CT last set it that way, and then focus stays in the
                    // bill box for the next scan. Otherwise row 0 is activated and the column from
                    // P_COT_SUA is opened for editing, or focus returns to the box when no column
                    // is chosen.
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        // Setting the flag to "1" lets so_hieu_Leave bring focus back to this box
                        // once.
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        if (gr_lke.Rows.Count > 0)
                            gr_lke.Rows[0].Activate();
                        string b_cot = P_COT_SUA();
                        if (b_cot != "" && gr_lke.ActiveRow != null)
                        {
                            gr_lke.ActiveRow.Cells[b_cot].Activate();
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
                    // An empty bill box only shows the message and keeps focus there.
                    MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    so_hieu.Focus();
                }
            }
            else b_so_hieu_enter = "0";
        }
        /// <summary>
        /// If the bill is already in the grid, its cell is only activated. Otherwise
        /// CPN_SO_HIEU_CTU finds the bill's document; a smaller list of units uses the _KT variant.
        /// With a match, normal mode adds the bill's charge row, while chk_lactuyen mode loads the
        /// whole document. With no match, the listed units build a new row from b_dt_excel.
        /// </summary>
        private void BILL_CT()
        {                        
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_bill =so_hieu.Text.ToUpper();
            int b_vtri = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_bill);
            if (b_vtri < 0)
            {
            DataTable bldt = new DataTable();             
            object[] pas1 ={b_bill};
            string pas2="CPN_SO_HIEU_CTU";
            if (b_nsd.ma_dvi == "530" ||
                    b_nsd.ma_dvi == "531" ||
                    b_nsd.ma_dvi == "533" ||
                    b_nsd.ma_dvi == "534" ||
                    b_nsd.ma_dvi == "535")
            {
                pas2 = "CPN_SO_HIEU_CTU_KT";
            }
            DataTable dt = dbsql.Fdt_LKE(pas1, pas2);
                try
                {
                    // If the active row's tinh text has exactly two characters, cuoc_phat and
                    // cuoc_bs switch to the "###.###.###.##" mask with two decimals. Any
                    // exception, such as no active row, is swallowed, so the format simply stays
                    // as it was.
                    string b_cot = gr_lke.ActiveRow.Cells["tinh"].Text;
                    if (b_cot.Length == 2)
                    {
                        string mask2 = "###.###.###";
                        mask2 += ".##";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = mask2;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = mask2;
                    }
                }
                catch (Exception)
                {
                }
            if (dt.Rows.Count > 0)
            {
                string so_id_ctu = dt.Rows[0]["so_id"].ToString();
                    // This one array feeds both CPN_BILL_DI_CUOC_CT and CPN_BILL_DI_TIM. It holds
                    // the looked-up document id, the partner, the date converted by
                    // chuyen.CNG_CSO, 0 and three empty strings.
                    object[] pas3 = {so_id_ctu, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), 0, "", "", ""};
                if (chk_lactuyen.Checked == false)
                {
                    try
                    {
                        // If this query fails, the message is shown and the method returns without
                        // changing the grid.
                        bldt = dbsql.Fdt_LKE(pas3, "CPN_BILL_DI_CUOC_CT");
                    }
                  catch (Exception ex)
                  {
                      MessageBox.Show("loi: " + ex.Message);
                      return;
                  }
                    if (bldt.Rows.Count > 0)
                    {
                        // A cod value other than "" or "0" is parsed as an int. The COD charge
                        // from P_HOI_CUOC_COD for that value, tinh and huyen then replaces
                        // cuoc_bs.
                        if ((bldt.Rows[0]["cod"].ToString().Trim() != "") & (bldt.Rows[0]["cod"].ToString().Trim() != "0"))
                        {
                            int b_kluongCOD = int.Parse(bldt.Rows[0]["cod"].ToString().Trim());
                            string b_tinh = bldt.Rows[0]["tinh"].ToString().Trim();
                            string b_huyen = bldt.Rows[0]["huyen"].ToString().Trim();
                            int b_cuoc = P_HOI_CUOC_COD(b_kluongCOD, b_tinh, b_huyen);
                            bldt.Rows[0]["cuoc_bs"] = b_cuoc.ToString();
                        }
                        if (chk_vat.Checked)
                        {
                            // VAT is added only when chk_vat is checked and the vat text is
                            // exactly "0.0000". For VND, a tong of 125405 gives
                            // Math.Round(12540.5) = 12540, because the default rounding goes to
                            // the even value. tong then becomes 125405 + 12540 = 137945. Other
                            // currencies keep unrounded values: a tong of 12.5 gives vat 1.25 and
                            // tong 13.75.
                            if (bldt.Rows[0]["vat"].ToString().Trim() == "0.0000")
                            {
                                if (bldt.Rows[0]["ma_nt"].ToString() == "VND")
                                {
                                    bldt.Rows[0]["vat"] = Math.Round((double.Parse(bldt.Rows[0]["tong"].ToString()) * 0.1), 0);
                                    bldt.Rows[0]["tong"] = Math.Round(double.Parse(bldt.Rows[0]["tong"].ToString()), 0) + double.Parse(bldt.Rows[0]["vat"].ToString());
                                }
                                else
                                {
                                    bldt.Rows[0]["vat"] = double.Parse(bldt.Rows[0]["tong"].ToString()) * 0.1;
                                    bldt.Rows[0]["tong"] = double.Parse(bldt.Rows[0]["tong"].ToString()) + double.Parse(bldt.Rows[0]["vat"].ToString());
                                }
                            }
                        }
                        // The overload that also receives gr_lke is used to load bldt, and the
                        // grid is then rebound.
                        bang.bang_ultra(ref ultraDataSource1, bldt, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;
                    }
                    else
                    {
                        // No charge row means the bill cannot be added here. b_loi_excel is set to
                        // "1", and CPN_BILL_DI_TIM is asked for the document, date and partner
                        // that already hold the bill. If that lookup throws, including when it
                        // returns no rows, only the short message is shown.
                        b_loi_excel = "1";
                        try
                        {
                           bldt = dbsql.Fdt_LKE(pas3, "CPN_BILL_DI_TIM");
                           string tenctu = bldt.Rows[0]["ten_ctu"].ToString();
                           string ngayht = chuyen.CSO_CNG(bldt.Rows[0]["ngay_ht"].ToString());
                           string ctcp = bldt.Rows[0]["ma_dtac"].ToString();                           
                           MessageBox.Show("Loi: Bill " + b_bill + " đã khai thác: Ctừ-"+ tenctu +" Ngày-"+ ngayht +" đi-"+ ctcp);                 
                        }
                        catch
                        {
                           MessageBox.Show("Loi: Bill " + b_bill);
                        }
                    }
                }
                else
                {
                    //tim tat ca bill trong 1 ctu
                    bldt = dbsql.Fdt_LKE(pas3, "CPN_BILL_DI_TIM");
                    // With chk_lactuyen checked, an unknown bill stops here and focus returns to
                    // the bill box.
                    if (bldt.Rows.Count == 0)
                    {
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                        return;
                    }
                    // The shared document id and the date box are overwritten from the found row.
                    // CHUYEN_HANG then reloads the whole document, and the scanned bill's row is
                    // activated if the reload contains it.
                    b_so_id_ctu = bldt.Rows[0]["so_id_ctu"].ToString();
                    string ngayht = bldt.Rows[0]["ngay_ht"].ToString();
                    ngay_ht.Text = chuyen.CSO_CNG(ngayht);
                   
                    CHUYEN_HANG(b_so_id_ctu);
                    int c_vtri = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_bill);
                    if (c_vtri >= 0) gr_lke.Rows[c_vtri].Activate();
                }
            }
            else
            {
                // The bill is unknown to the lookup, so only the listed unit codes may add it by
                // hand. Every other unit gets the message in the else branch below.
                if (b_nsd.ma_dvi == "531" || 
                    b_nsd.ma_dvi == "530" ||
                    b_nsd.ma_dvi == "533" ||
                    b_nsd.ma_dvi == "534" ||
                    b_nsd.ma_dvi == "535" ||
                    b_nsd.ma_dvi == "570" ||
                    b_nsd.ma_dvi == "571" ||
                    b_nsd.ma_dvi == "740" ||
                    b_nsd.ma_dvi == "741" ||
                    b_nsd.ma_dvi == "730" ||
                    b_nsd.ma_dvi == "731" ||
                    b_nsd.ma_dvi == "170" ||
                    b_nsd.ma_dvi == "171" ||
                    b_nsd.ma_dvi == "172" ||
                    b_nsd.ma_dvi == "260" ||
                    b_nsd.ma_dvi == "350" ||
                    b_nsd.ma_dvi == "360" ||
                    b_nsd.ma_dvi == "420" ||
                    b_nsd.ma_dvi == "440" ||
                    b_nsd.ma_dvi == "460" ||
                    b_nsd.ma_dvi == "400" ||
                    b_nsd.ma_dvi == "310" ||
                    b_nsd.ma_dvi == "330" ||
                    b_nsd.ma_dvi == "280" ||
                    b_nsd.ma_dvi == "150" ||
                    b_nsd.ma_dvi == "340" ||
                    b_nsd.ma_dvi == "460" ||
                    b_nsd.ma_dvi == "220" ||
                    b_nsd.ma_dvi == "660" ||
                    b_nsd.ma_dvi == "480" ||
                    b_nsd.ma_dvi == "100" ||
                    b_nsd.ma_dvi == "820" ||
                    b_nsd.ma_dvi == "950")
                {
                    // A partner must be chosen first, otherwise the method returns without
                    // building a row.
                    if (ma_dtac.Value == null)
                    {
                        MessageBox.Show("loi:Chọn đối tác:loi");
                        return;
                    }
                    //doc du lieu tu cac file 
                    bang.P_THEM_COL(ref bldt, new string[] {
		           "stt"    ,
		           "ma_dvi"    ,
		           "so_id"    ,
		           "ngay_ht"    ,
		           "so_hieu"    ,
		           "loai_bp"    ,
		           "ma_kh"    ,
		           "ten_kh"    ,
		           "kluong"    ,
		           "tinh"    ,
		           "huyen"    ,
		           "vung_sau"    ,
		           "cod"    ,
		           "kluong_phat"    ,
		           "xac_nhan"    ,
		           "loai_bp_phat"    ,
		           "dv_bs"    ,
		           "ma_nt"    ,
		           "cuoc_phat"    ,
		           "cuoc_bs"    ,
		           "ppnl"    ,
		           "vat"    ,
                   "tong"    ,
		           "bill_dtac"    ,
		           "dchi"    ,
                   "ghi_chu"});
                    // Exactly one row is added, so Rows[0] below always refers to it. vtri is the
                    // matching row in b_dt_excel, found by the uppercased bill number.
                    bldt.Rows.Add();
                    int vtri = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                    bldt.Rows[0]["ma_dvi"] = b_nsd.ma_dvi;
                    // so_id "0" marks the row as built locally, which gr_lke_ClickCell checks
                    // before unlocking tinh and kluong.
                    bldt.Rows[0]["so_id"] = "0";
                    bldt.Rows[0]["ngay_ht"] = ngay_ht.Text;
                    bldt.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                    try
                    {
                        // Each copy from b_dt_excel has its own empty catch. A missing column or
                        // row leaves only that field blank, and the remaining fields are still
                        // filled.
                        bldt.Rows[0]["kluong"] = b_dt_excel.Rows[vtri]["kluong"];
                    }
                    catch { }
                    try
                    {
                        // The source column names differ from the target names here. kluong_qd
                        // fills kluong_phat, loai_bp fills both loai_bp_phat and loai_bp, and dv
                        // fills both dv_bs and vung_sau.
                        bldt.Rows[0]["kluong_phat"] = b_dt_excel.Rows[vtri]["kluong_qd"];
                    }
                    catch { }
                    try
                    {
                        bldt.Rows[0]["huyen"] = b_dt_excel.Rows[vtri]["huyen"];
                    }
                    catch { }
                    try
                        {
                            bldt.Rows[0]["cod"] = b_dt_excel.Rows[vtri]["cod"];
                        }
                    catch { }
                    try
                    {
                        bldt.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[vtri]["loai_bp"];
                    }
                    catch { }
                    try
                    {
                        bldt.Rows[0]["loai_bp"] = b_dt_excel.Rows[vtri]["loai_bp"];
                    }
                    catch { }
                    try
                    {
                        bldt.Rows[0]["ma_kh"] = b_dt_excel.Rows[vtri]["ma_kh"];
                    }
                    catch { }
                    try
                    {
                        bldt.Rows[0]["tinh"] = b_dt_excel.Rows[vtri]["tinh"];
                    }
                    catch { }
                    try
                    {
                        bldt.Rows[0]["dv_bs"] = b_dt_excel.Rows[vtri]["dv"];
                    }
                    catch { }
                    try
                    {
                        bldt.Rows[0]["vung_sau"] = b_dt_excel.Rows[vtri]["dv"];
                    }
                    catch { }
                    try
                    {
                        bldt.Rows[0]["bill_dtac"] = b_dt_excel.Rows[vtri]["bill_dtac"];
                    }
                    catch { }
                    try
                    {
                        bldt.Rows[0]["dchi"] = b_dt_excel.Rows[vtri]["dchi"];
                    }
                    catch { }
                    try
                    {
                        bldt.Rows[0]["ghi_chu"] = b_dt_excel.Rows[vtri]["ghi_chu"];
                    }
                    catch { }
                    try
                    {
                        // The new row starts as selected, with xac_nhan set to "X".
                        bldt.Rows[0]["xac_nhan"] = "X";
                    }
                    catch { }
                    // AcceptChanges marks the row as Unchanged before it is handed to the grid.
                    bldt.AcceptChanges();

                    bang.bang_ultra(ref ultraDataSource1, bldt, gr_lke);
                    gr_lke.DataSource = ultraDataSource1;
                    // so_hieu.Text is still filled at this point, because so_hieu_KeyDown clears
                    // it only after BILL_CT returns.
                    int b_vtri1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    // Starting from column index 5, the first column that allows editing gets its
                    // cell opened in the new row. b_bstt is set to "K" for unit "170" and "C" for
                    // all others. If no column qualifies, b_bstt keeps its earlier value.
                    for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                        {
                            string b_cot = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                            gr_lke.Rows[b_vtri1].Cells[b_cot].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            if (b_nsd.ma_dvi == "170")
                            {
                                b_bstt = "K";
                            }
                            else b_bstt = "C";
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
            else
            {
                // A duplicate bill makes no database call; the existing row's cell is simply
                // activated.
                gr_lke.Rows[b_vtri].Cells["so_hieu"].Activate();
            }
        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
           
              // The pull-back happens once after an Enter, because the flag is reset to "0" right
              // away.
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
            // A blank document name defaults to the partner text, and any error while reading it
            // is ignored.
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ma_dtac.Text;
                }
                catch { }
            }

        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {

        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            P_IN("E");
        }
        /// <summary>
        /// Units in the first list always use bd3_doitac_2 with 2. Units "740" and "741" use it
        /// only when template index 0 is selected, and otherwise use bd3_doitac with 1. All
        /// remaining units use bd3_doitac with 1. The document id comes from the so_id_ctu text
        /// box, not from the b_so_id_ctu field.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (b_nsd.ma_dvi == "530" || 
                b_nsd.ma_dvi == "531" ||
                b_nsd.ma_dvi == "532" ||
                b_nsd.ma_dvi == "533" ||
                b_nsd.ma_dvi == "534" ||
                b_nsd.ma_dvi == "535" ||
                b_nsd.ma_dvi == "170" ||
                b_nsd.ma_dvi == "171" ||
                b_nsd.ma_dvi == "180" ||
                b_nsd.ma_dvi == "181" ||
                b_nsd.ma_dvi == "182" ||
                b_nsd.ma_dvi == "183" ||
                b_nsd.ma_dvi == "184" ||
                b_nsd.ma_dvi == "260" ||
                b_nsd.ma_dvi == "430" ||
                b_nsd.ma_dvi == "100" ||
                b_nsd.ma_dvi == "820" ||
                b_nsd.ma_dvi == "890")
            {
                bd3_doitac_2(b_kieu, 2, so_id_ctu.Text);
            }       
             else if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741")
            {
                if (dr_mau.SelectedIndex == 0)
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
