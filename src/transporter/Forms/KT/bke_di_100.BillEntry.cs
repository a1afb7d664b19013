/*
 * This form lets the user scan outgoing bills into the gr_lke grid and then post them to the
 * database as one list. Each number typed into so_hieu is handled by BILL_CT. It either selects a
 * row already in the grid, loads a priced row through stored procedures, or builds a row from
 * b_dt_excel. Every row reaches the grid through ultraDataSource1. btn_xn_Click checks the header
 * fields, normalizes the numeric columns and serializes the grid to XML. It then calls a procedure
 * picked from se.ma_dvi and resets the form through P_MOI. Several handlers share state:
 * b_so_id_ctu is the current document id ("0" after P_MOI), b_so_hieu_enter pulls focus back to
 * so_hieu after Enter, and b_bstt decides whether focus stays in so_hieu after a scan.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Cthuvien;

using System.Data.SqlClient;

using Infragistics.Win.UltraWinGrid;

namespace transporter.Forms.KT
{
    public partial class bke_di_100 : Cthuvien.fnhap 
    {
      
        /// <summary>
        /// Each guard below shows a message and returns before anything is posted. So the procedure
        /// is reached only when lost-route mode is off, a partner from BP_MA_BCUOC_DT is chosen,
        /// the receive date and list name are set, and, for six unit codes, the expected arrival
        /// date is set too.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {          
           // With chk_lactuyen checked, BILL_CT fills the grid through CHUYEN_HANG from an
           // existing document instead of building new rows, and posting is refused here.
           if (chk_lactuyen.Checked) 
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // The "ma" column of this table lists the partner codes accepted by the check below;
            // it is loaded before ma_dtac is tested for null.
            DataTable t_ma_dt = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");

            // ma_dtac.Value is turned into a string in the loop below and again later, so a
            // missing selection has to stop here.
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus(); return;
            }

            // "K" means not found and "C" means found. The scan compares string forms, so a value
            // "5" matches a "ma" of "5" but not "05".
            string b_ktra = "K";
            for (int i = 0; i < t_ma_dt.Rows.Count; i++)
            {
                if (ma_dtac.Value.ToString() == t_ma_dt.Rows[i]["ma"].ToString())
                {
                    b_ktra = "C";
                    break;
                }
            }
            if (b_ktra == "K") { MessageBox.Show("loi:Sai mã đối tác:loi");
            ma_dtac.Focus(); return; }
            // The grid is copied into a DataTable and handed to bang.P_TENCOL_LOW by reference
            // before the lower-case column keys below are read.
            DataTable t_ttin = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref t_ttin);
            // Thousands separators are removed and blanks become "0" in cod, ppnl and tong. For
            // example, "1,250,000" becomes "1250000" and "   " becomes "0". The trim is used only
            // in the test, so " 5 " keeps its spaces.
            for(int i=0;i<t_ttin.Rows.Count;i++)
            { t_ttin.Rows[i]["cod"] = t_ttin.Rows[i]["cod"].ToString().Replace(",", ""); if(t_ttin.Rows[i]["cod"].ToString().Trim()=="")t_ttin.Rows[i]["cod"] = "0";
            t_ttin.Rows[i]["ppnl"] = t_ttin.Rows[i]["ppnl"].ToString().Replace(",", ""); if (t_ttin.Rows[i]["ppnl"].ToString().Trim() == "") t_ttin.Rows[i]["ppnl"] = "0";
            t_ttin.Rows[i]["tong"] = t_ttin.Rows[i]["tong"].ToString().Replace(",", ""); if (t_ttin.Rows[i]["tong"].ToString().Trim() == "") t_ttin.Rows[i]["tong"] = "0";
            }
            // The table name is set before bang.bang_xml serializes the table.
            t_ttin.TableName = "bp";
            // In this second pass, cuoc_bs, cuoc_phat and huyen become "0" only when exactly
            // empty; unlike the pass above, a cell of spaces is left as is.
            for (int i = 0; i < t_ttin.Rows.Count; i++)
            {
                if (t_ttin.Rows[i]["cuoc_bs"].ToString() == "")
                {
                    t_ttin.Rows[i]["cuoc_bs"] = "0";
                }
                if (t_ttin.Rows[i]["cuoc_phat"].ToString() == "")
                {
                    t_ttin.Rows[i]["cuoc_phat"] = "0";
                }
                if (t_ttin.Rows[i]["huyen"].ToString() == "")
                {
                    t_ttin.Rows[i]["huyen"] = "0";
                }
                // kluong is rounded to a whole number with Math.Round's default rounding to even.
                // So "2.6" gives 3, "2.5" gives 2 and "3.5" gives 4; a value that doesn't parse is
                // left unchanged.
                try
                {
                    t_ttin.Rows[i]["kluong"] = int.Parse(Math.Round(double.Parse(t_ttin.Rows[i]["kluong"].ToString()), 0).ToString());
                }
                catch
                {
                }
                
            }

            // The whole list goes to the procedure as this one XML string, the first parameter in
            // both pt and ptx.
            string a = bang.bang_xml(t_ttin);
            // Both dates are converted to integers by chuyen.CNG_SO; a result of 30000101 is
            // rejected by the checks below.
            int d_ht = chuyen.CNG_SO(ngay_ht.Text);
            int d_dk = chuyen.CNG_SO(ngay_dk_den.Text);
          
                // Only these six unit codes require the expected arrival date; for other units
                // d_dk is sent even when it equals 30000101.
                if(se.ma_dvi =="148"||se.ma_dvi =="141"||se.ma_dvi =="142"||se.ma_dvi =="140"||se.ma_dvi =="146"||se.ma_dvi=="143")
                {
                    if (d_dk == 30000101)
                    {
                        MessageBox.Show("Lỗi: chưa có ngày dự kiến đến: Lỗi");
                        ngay_dk_den.Focus(); return;
                    }
                }

            // The receive date is checked for every unit.
            if (d_ht == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận"); return;
            }


            // ten_ctu_Leave fills this field from the partner's "ten" cell when it is left blank,
            // so it is usually empty only when no partner row was selected.
            string ghi_chu = ten_ctu.Text.ToString();
            if (ghi_chu == "") { MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi"); ten_ctu.Focus(); return; }

            #region ==== ma_dtac=================
            // Value is known to be non-null here; a selection whose string form is empty still
            // stops.
            string ma_dtac_x = ma_dtac.Value.ToString();
            if (ma_dtac_x == "") { MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi"); ma_dtac.Focus(); return; }
            #endregion

            // klg_bke stays 0 when kluong_bke is empty or not an integer; "12.5" also gives 0,
            // because int.Parse rejects decimals.
            int klg_bke = 0;
            try
            {
                klg_bke = int.Parse(kluong_bke.Value.ToString());
            }
            catch
            {
            }

            // kenh_noi stays "" when knoi has no selection and ToString on the null SelectedValue
            // throws; it is sent only in ptx.
            string kenh_noi = "";
            try
            {
                kenh_noi = knoi.SelectedValue.ToString();
            }
            catch
            {
            }
            // The parameters are positional. pt holds nine values for the default and 530-group
            // procedures, and ptx adds kenh_noi and phi_kn's text for the _2 and _100 procedures;
            // both arrays are built before the branch below.
            object[] pt ={a,d_ht,ma_dtac_x,b_so_id_ctu,ten_ctu.Text,chuyen.OBJ_S(tui_so.Value),gio.Text,d_dk,klg_bke};
            object[] ptx ={ a, d_ht, ma_dtac_x, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text, d_dk, klg_bke,kenh_noi,phi_kn .Value.ToString()};
            try
            {
                // The procedure name defaults here and is replaced for ten 53x codes; 320 and
                // 100/101/102 are checked next and use ptx. For example, "531" calls
                // CPN_KT_XN_BP_CUOC_DI_530 with pt, "101" calls CPN_KT_XN_BP_CUOC_DI_100 with ptx,
                // and "250" calls CPN_KT_XN_BP_CUOC_DI_1 with pt.
                string tenpro = "CPN_KT_XN_BP_CUOC_DI_1";
                if (se.ma_dvi == "530" || se.ma_dvi == "531" || se.ma_dvi == "532" || se.ma_dvi == "533" || se.ma_dvi == "534" || se.ma_dvi == "535" || se.ma_dvi == "539" || se.ma_dvi == "537" || se.ma_dvi == "538" || se.ma_dvi == "536") tenpro = "CPN_KT_XN_BP_CUOC_DI_530";
                if (se.ma_dvi == "320")
                {
                    tenpro = "CPN_KT_XN_BP_CUOC_DI_2";
                    dbsql.P_GOIHAM(ptx, tenpro);
                }
                else
                    if (se.ma_dvi == "100" || se.ma_dvi == "101" || se.ma_dvi == "102")
                    {
                        tenpro = "CPN_KT_XN_BP_CUOC_DI_100";
                        dbsql.P_GOIHAM(ptx, tenpro);
                    }
                    else
                    {
                        dbsql.P_GOIHAM(pt, tenpro);
                    }
                    

                       
                  
                // These steps run only after the call succeeds. An exception jumps to a catch and
                // leaves the grid filled for another try. P_MOI resets b_so_id_ctu to "0", so the
                // next confirmation starts a new document.
                P_LKE_XN();

                ultraDataSource1.Rows.Clear();

                MessageBox.Show("Xác nhận số liệu đi thành công");
                P_MOI();
            }
            catch (SqlException e1)
            {

                // The SQL errors and all other errors are reported the same way; the form is not
                // reset.
                MessageBox.Show("loi: " + e1.Message);
            }
            catch (Exception e1)
            {

                MessageBox.Show("loi: " + e1.Message);
            }

        }

        /// <summary>
        /// Pressing Enter in this date field reloads the list through P_LKE.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

        /// <summary>
        /// P_MOI clears the entry grid, then P_LKE_XN reloads the confirmed documents.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

        /// <summary>
        /// Clicking a confirmed document makes it current. Its so_id_ctu goes into b_so_id_ctu,
        /// which btn_xn_Click posts under and ultraButton3_Click deletes. Any failure, such as no
        /// active row, resets the form to a new document.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch (Exception ex)
            {
                P_MOI();
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        /// <summary>
        /// The grid is copied to a table, passed to bang.P_DON with the "xac_nhan" column, and
        /// rebound through ultraDataSource1 so the grid shows the processed rows.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable t_ttin = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref t_ttin, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, t_ttin);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Same round trip as btnchon_Click, but through bang.P_BO_HANG with column "xac_nhan" and
        /// value "X".
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable t_ttin = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref t_ttin, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, t_ttin);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// The procedure receives only b_so_id_ctu, so the document deleted is the one last chosen
        /// in gr_ctu_xn or loaded by BILL_CT. On success the grid is cleared, the confirmed list
        /// reloaded and the form reset; on failure the message is shown and nothing is cleared.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] pt = { b_so_id_ctu };
                try
                {
                    dbsql.P_GOIHAM(pt, "CPN_XN_DI_XOA_1");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }
                catch (SqlException e1)
                {

                    MessageBox.Show("loi: " + e1.Message);
                }
                catch (Exception e1)
                {

                    MessageBox.Show("loi: " + e1.Message);
                }
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }

        /// <summary>
        /// Puts the form back into new-document state. The id "0" set here is what btn_xn_Click
        /// sends when no document was chosen. Focus goes to ma_dtac, the first field btn_xn_Click
        /// checks.
        /// </summary>
        void P_MOI()
        {
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            ten_ctu.Text = "";
            CT_MOI();
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            ma_dtac.Focus();
        }

        /// <summary>
        /// Toggles the xac_nhan mark of the clicked row between "" and "X"; any other value is left
        /// alone. For a new row (so_id "0") in the listed units, the tinh and kluong columns are
        /// also made editable.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            // b_enter is cleared on every click in this grid.
            b_enter = false;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveCell != null)
            {
                // The row index comes from grid2.Fi_TIM_ROW and is used for every cell read below.
                int i = grid2.Fi_TIM_ROW(gr_lke);
                if (gr_lke.Rows[i].Cells["so_id"].Text == "0" && (se.ma_dvi == "530" || se.ma_dvi == "531" || se.ma_dvi == "532" || se.ma_dvi == "535" || se.ma_dvi == "533" || se.ma_dvi == "534" || se.ma_dvi == "350" || se.ma_dvi == "360" || se.ma_dvi == "100" || se.ma_dvi == "101" || se.ma_dvi == "102" || se.ma_dvi == "820" || se.ma_dvi == "890" || se.ma_dvi == "950" || se.ma_dvi == "560"))
                {
                    {

                        // CellActivation is set on the whole column of band 0, so once unlocked,
                        // tinh and kluong stay editable for every row, not just the clicked one.
                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;

                    }
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
                }

                // Only clicks in the xac_nhan column toggle the mark; clicks in other columns only
                // run the unlocking above.
                string f = gr_lke.ActiveCell.Column.Key;
                if (f == "xac_nhan")
                {
                    if (gr_lke.Rows[i].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[i].Cells["xac_nhan"].Value = "X";
                    }
                    else
                        if (gr_lke.Rows[i].Cells["xac_nhan"].Value.ToString() == "X")
                        {
                            gr_lke.Rows[i].Cells["xac_nhan"].Value = "";
                        }
                }
            }
        }

        /// <summary>
        /// Leaving the receive date reloads the confirmed documents, so the list follows the date
        /// typed.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Returns the key of the first checked option in this fixed order, or "" when none is
        /// checked; for example, with tinh and cod both checked it returns "tinh". so_hieu_KeyDown
        /// uses it to pick the cell to activate after a scan.
        /// </summary>
        string P_COT_SUA()
        {
            string cot_sua = "";
            if (ma_kh.Checked)
            {
                cot_sua = "ma_kh";
            }
            else
                if (tinh.Checked)
                {
                    cot_sua = "tinh";
                }
                else
                        if (huyen.Checked)
                        {
                            cot_sua = "huyen";
                        }
                        else
                            if (cod.Checked)
                            {
                                cot_sua = "cod";
                            }
                            else
                                if (kluong_phat.Checked)
                                {
                                    cot_sua = "kluong_phat";
                                }
                                else
                                    if (loai_bp_phat.Checked)
                                    {
                                        cot_sua = "loai_bp_phat";
                                    }
                                    else
                                        if (dv_bs.Checked)
                                        {
                                            cot_sua = "dv_bs";
                                        }
                                        else
                                            if (huyen.Checked)
                                            {
                                                cot_sua = "huyen";
                                            }
                                            else
                                                if (cuoc_phat.Checked)
                                                {
                                                    cot_sua = "cuoc_phat";
                                                }
                                                else
                                                    if (cuoc_bs.Checked)
                                                    {
                                                        cot_sua = "cuoc_bs";
                                                    }
                                                    else
                                                        if (bill_dtac.Checked)
                                                        {
                                                            cot_sua = "bill_dtac";
                                                        }
                                                        else
                                                            if (dchi.Checked)
                                                            {
                                                                cot_sua = "dchi";
                                                            }
                                                            else
                                                                if (ghi_chu.Checked)
                                                                {
                                                                    cot_sua = "ghi_chu";
                                                                }
            return cot_sua;
        }
        /// <summary>
        /// On Enter, the typed bill is passed to BILL_CT and focus moves to the cell chosen by
        /// P_COT_SUA. b_so_hieu_enter set to "1" makes so_hieu_Leave pull focus back once; any
        /// other key sets it to "0".
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The number is captured before BILL_CT, because so_hieu.Text is cleared right
                // after that call.
                string b_so_hieu = so_hieu.Text.Trim().ToUpper();
                Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
           
                // The limit for unit 530 counts rows before the new bill is added: with 60 rows
                // the 61st scan is refused, and with 59 rows it is accepted.
                int z = gr_lke.Rows.Count;
                if (se.ma_dvi == "530")
                {
                    if (z > 59)
                    {
                        MessageBox.Show("Chỉ nhập 60 bill/bảng kê"); return;
                    }
                }
               
                if (so_hieu.Text.Trim() != "")
                {

                    BILL_CT();
                    so_hieu.Text = "";
                    // BILL_CT sets b_bstt only when it builds a row by hand ("K" for unit 170, "C"
                    // otherwise). A bill found in the database keeps the previous value.
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        b_so_hieu_enter = "1";

                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                        // The row index is looked up from the number captured before so_hieu was
                        // cleared.
                        int k = bang.Fi_TIM_ROW(dt, "so_hieu",b_so_hieu);
                        // Unit 560 needs the scanned bill to be present in the grid, and every
                        // unit needs at least one row; otherwise focus returns to so_hieu.
                        if ((se.ma_dvi == "560" && k < 0) || gr_lke.Rows.Count == 0)
                        {
                            so_hieu.Focus(); return;
                        }

                        // Unit 560 activates the matching row; every other unit activates the
                        // first row.
                        if (se.ma_dvi == "560")
                        {
                            gr_lke.Rows[k].Activate();
                        }
                        else gr_lke.Rows[0].Activate();
                        // The chosen cell is activated and edit mode is left, so the cell is
                        // selected without being in edit mode. With no option checked, focus goes
                        // back to so_hieu.
                        string cot_sua = P_COT_SUA();
                        if (cot_sua != "")
                        {
                            gr_lke.ActiveRow.Cells[cot_sua].Activate();
                            gr_lke.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        }
                        else
                        {
                            so_hieu.Focus();
                        }
                        
                    }

                }
                else
                {
                    // Reached when Enter is pressed with an empty so_hieu; focus stays in the
                    // field.
                    MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    so_hieu.Focus();
                }
            }
            else 
            {
                b_so_hieu_enter = "0";
            }

        }
        /// <summary>
        /// A bill already in the grid is only selected, with no database call. Otherwise the number
        /// is resolved through CPN_SO_HIEU_CTU, or its _KT variant for eight 53x codes. A found
        /// bill is priced through CPN_BILL_DI_CUOC_CT, or in lost-route mode its document is
        /// loaded. An unknown bill is built by hand from b_dt_excel for the listed units only.
        /// </summary>
        void BILL_CT()
        {
            
                Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
 
                string so_hieu_1 = so_hieu.Text.ToUpper();
                // This duplicate check by so_hieu means scanning the same bill twice just selects
                // its row.
                int i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_1);
                if (i >= 0) { gr_lke.Rows[i].Cells["so_hieu"].Activate(); }
                else
                {
                    DataTable lke_bill = new DataTable();

                    object[] pt = { so_hieu_1 };
                    // The eight codes that switch to CPN_SO_HIEU_CTU_KT are a subset of those in
                    // btn_xn_Click; 536 and 537 are not among them.
                    string tenpro = "CPN_SO_HIEU_CTU";

                    if (se.ma_dvi == "530" || se.ma_dvi == "531" || se.ma_dvi == "532" || se.ma_dvi == "533" || se.ma_dvi == "534" || se.ma_dvi == "535" || se.ma_dvi == "539" || se.ma_dvi == "538")
                    {
                        tenpro = "CPN_SO_HIEU_CTU_KT";
                    }
                    DataTable dt = dbsql.Fdt_LKE(pt, tenpro);
                    // When the active row's tinh is two characters long, cuoc_phat and cuoc_bs get
                    // the format "###.###.###.##". With no active row the exception is ignored and
                    // the format is unchanged.
                    try
                    {
                        string lk_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                        if (lk_tinh.Length == 2)
                        {
                            string format = "###.###.###";
                            format += ".##";
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format;
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                        }

                    }
                    catch (Exception)
                    {

                    }
                    if (dt.Rows.Count > 0)
                    {
                        string id_ma = dt.Rows[0]["so_id"].ToString();
                        // Seven positional values: the bill's so_id, the partner, the date
                        // converted by CNG_CSO, 0, and three empty strings. The same array is
                        // reused for CUOC_CT, TIM_1 and TIM.
                        object[] sobill = { id_ma, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), 0, "", "", "" };
                        // In normal mode a bill is priced and added. In lost-route mode (else
                        // branch) the whole document that holds it is loaded instead.
                        if (!chk_lactuyen.Checked)
                        {



                            #region ==== dt & bs ====

                            try
                            {
                                lke_bill = dbsql.Fdt_LKE(sobill, "CPN_BILL_DI_CUOC_CT");
                            }
                            catch (SqlException e)
                            {
                                MessageBox.Show("loi: " + e.Message);
                                return;
                            }
                            

                            if (lke_bill.Rows.Count > 0)
                            {
                                // A non-blank, non-zero COD replaces cuoc_bs with the result of
                                // P_HOI_CUOC_COD(cod, tinh, huyen); otherwise cod is stored as
                                // "0". The local loai_tp string hides the form's loai_tp control
                                // only inside this block.
                                if (lke_bill.Rows[0]["cod"].ToString().Trim() != "" & lke_bill.Rows[0]["cod"].ToString().Trim()!="0")
                                {
                                    int cod = int.Parse(lke_bill.Rows[0]["cod"].ToString().Trim());
                                    string loai_tp = lke_bill.Rows[0]["tinh"].ToString().Trim();
                                    string huyen = lke_bill.Rows[0]["huyen"].ToString().Trim();
                                    int tongcuoccod = P_HOI_CUOC_COD(cod, loai_tp, huyen);
                                    lke_bill.Rows[0]["cuoc_bs"] = tongcuoccod.ToString();

                                }
                                else
                                {
                                    lke_bill.Rows[0]["cod"] = "0";
                                }

                                // VAT is added only when chk_vat is checked and vat reads exactly
                                // "0.0000". For VND, tong 123456 gives vat 12346 (12345.6 rounded)
                                // and tong 135802. Other currencies are not rounded, so tong 12.5
                                // gives vat 1.25 and tong 13.75.
                                if (chk_vat.Checked)
                                {
                                    if (lke_bill.Rows[0]["vat"].ToString().Trim() == "0.0000")
                                    {
                                        if (lke_bill.Rows[0]["ma_nt"].ToString() == "VND")
                                        {
                                            lke_bill.Rows[0]["vat"] = Math.Round((double.Parse(lke_bill.Rows[0]["tong"].ToString()) * 0.1), 0);
                                            lke_bill.Rows[0]["tong"] = Math.Round(double.Parse(lke_bill.Rows[0]["tong"].ToString()), 0) + double.Parse(lke_bill.Rows[0]["vat"].ToString());
                                        }
                                        else
                                        {
                                            lke_bill.Rows[0]["vat"] = double.Parse(lke_bill.Rows[0]["tong"].ToString()) * 0.1;
                                            lke_bill.Rows[0]["tong"] = double.Parse(lke_bill.Rows[0]["tong"].ToString()) + double.Parse(lke_bill.Rows[0]["vat"].ToString());
                                        }
                                    }
                                }

                                // Unit 560 adds the row through the bang_ultra overload taking 1,
                                // other units through the one taking gr_lke; both are rebound to
                                // the grid afterwards.
                                if (se.ma_dvi == "560")
                                {
                                    bang.bang_ultra(ref ultraDataSource1, lke_bill, 1);
                                }
                                else
                                {
                                    bang.bang_ultra(ref ultraDataSource1, lke_bill, gr_lke);
                                }

                                gr_lke.DataSource = ultraDataSource1;
                            }
                            else
                            {

                                // No priced row came back; b_loi_excel is set to "1" and the next
                                // call looks up where the bill was already processed.
                                b_loi_excel = "1";

                                #region ==== trong ngay da khai thac ====
                                try
                                {

                                    // If TIM_1 returns no rows, Rows[0] throws and the outer catch
                                    // shows the short message with just the bill number.
                                    lke_bill = dbsql.Fdt_LKE(sobill, "CPN_BILL_DI_TIM_1");
                                    string ten_ctu = lke_bill.Rows[0]["ten_ctu"].ToString();
                                    string ngay_ht_ = chuyen.CSO_CNG(lke_bill.Rows[0]["ngay_ht"].ToString());
                                    string nhom;
                                    try
                                    {


                                        // nhom 1, 2 and 3 map to loai_tp "0", "1" and "2", and
                                        // anything else to 3. The route and the confirmed list are
                                        // then refreshed; failures here are ignored, so the
                                        // message below still appears.
                                        nhom =lke_bill.Rows[0]["nhom"].ToString();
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
                                    catch
                                    {
                                    }
                                    
                                    // This local ma_dtac hides the ma_dtac control only inside
                                    // this block; it holds the partner the bill was already sent
                                    // to.
                                    string ma_dtac = lke_bill.Rows[0]["ma_dtac"].ToString();
                                    MessageBox.Show("Loi: Bill " + so_hieu_1 + " đã khai thác: Ctừ-" + ten_ctu + " Ngày-" + ngay_ht_ + " đi-" + ma_dtac);
                                }
                                catch
                                {
                                    MessageBox.Show("Loi: Bill " + so_hieu_1);
                                }
                                #endregion ==== trong ngay da khai thac ====
                            }

                            #endregion ==== dt & bs ==== ll

                        }
                        else
                        {
                            // In lost-route mode the bill must already sit in a document. Its
                            // document id and date are loaded into the form, CHUYEN_HANG loads
                            // that document, and the bill's row is activated.
                            lke_bill = dbsql.Fdt_LKE(sobill, "CPN_BILL_DI_TIM");
                            if (lke_bill.Rows.Count == 0)
                            {
                                MessageBox.Show("loi: Bill khong ton tai :loi");
                                so_hieu.Focus(); return;
                            }
                            b_so_id_ctu = lke_bill.Rows[0]["so_id_ctu"].ToString();
                            string ngay_nh1 = lke_bill.Rows[0]["ngay_ht"].ToString();
                            ngay_ht.Text = chuyen.CSO_CNG(ngay_nh1);

                            CHUYEN_HANG(b_so_id_ctu);
                            int so_hieu_i_v_tri = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_1);
                            gr_lke.Rows[so_hieu_i_v_tri].Activate();

                        }
                    }
                    else
                    {
                        // A bill not known to CPN_SO_HIEU_CTU can only be entered by hand for the
                        // unit codes in this list; for any other unit it is reported as missing.
                        if (se.ma_dvi == "531" || se.ma_dvi == "530" || se.ma_dvi == "532" || se.ma_dvi == "533" || se.ma_dvi == "534" || se.ma_dvi == "535" || se.ma_dvi == "570" || se.ma_dvi == "571" || se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "730" || se.ma_dvi == "731" || se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172"
                        || se.ma_dvi == "260" || se.ma_dvi == "350" || se.ma_dvi == "360" || se.ma_dvi == "420" || se.ma_dvi == "440" || se.ma_dvi == "460"
                        || se.ma_dvi == "400" || se.ma_dvi == "310" || se.ma_dvi == "330" || se.ma_dvi == "280" || se.ma_dvi == "150" || se.ma_dvi == "340"
                        || se.ma_dvi == "460" || se.ma_dvi == "220"

                        || se.ma_dvi == "660" || se.ma_dvi == "480" || se.ma_dvi == "100" || se.ma_dvi == "101" || se.ma_dvi == "102" || se.ma_dvi == "820" || se.ma_dvi == "950" || se.ma_dvi == "560" || se.ma_dvi == "539" || se.ma_dvi == "538" || se.ma_dvi == "536" || se.ma_dvi == "537" || se.ma_dvi == "101" || se.ma_dvi == "102")
                        {
                            if (ma_dtac.Value == null)
                            {
                                MessageBox.Show("loi:Chọn đối tác:loi");return;
                            }
                            // A one-row table is built with the grid's column names. Each field is
                            // copied from the b_dt_excel row with the same so_hieu. Each copy has
                            // its own try, so a missing column or value leaves only that field at
                            // its default.
                            bang.P_THEM_COL(ref lke_bill, new string[] { "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "cod", "kluong_phat", "xac_nhan", "loai_bp_phat", "dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong", "bill_dtac", "dchi", "ghi_chu" });
                            lke_bill.Rows.Add();

                            // bt is the matching row in b_dt_excel. If no row matches it is
                            // presumably negative, and then each Rows[bt] read below throws and is
                            // skipped.
                            int bt = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());

                            DataTable t_bke = grid2.Fdt_GRID_BANG(gr_lke);
                            lke_bill.Rows[0]["ma_dvi"] = se.ma_dvi;
                            lke_bill.Rows[0]["so_id"] = "0";
                            lke_bill.Rows[0]["ngay_ht"] = ngay_ht.Text;

                            lke_bill.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                            try
                            {
                                lke_bill.Rows[0]["kluong"] = b_dt_excel.Rows[bt]["kluong"];

                            }
                            catch
                            {

                            }

                            // A blank weight becomes "0". For unit 560, kluong_phat is then copied
                            // from the last row already in the grid, unless the excel kluong_qd
                            // below overrides it.
                            if (lke_bill.Rows[0]["kluong"].ToString() == "")
                            {
                                lke_bill.Rows[0]["kluong"] = "0";
                                if (se.ma_dvi == "560")
                                {
                                    try
                                    {
                                        lke_bill.Rows[0]["kluong_phat"] = t_bke.Rows[t_bke.Rows.Count - 1]["kluong_phat"].ToString();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            try
                            {
                                // kluong_qd from the excel data fills kluong_phat and takes
                                // precedence over the value copied for unit 560.
                                lke_bill.Rows[0]["kluong_phat"] = b_dt_excel.Rows[bt]["kluong_qd"];
                            }
                            catch
                            {
                            }
                            try
                            {
                                lke_bill.Rows[0]["huyen"] = b_dt_excel.Rows[bt]["huyen"];
                            }
                            catch
                            {
                            }
                            try
                            {
                                lke_bill.Rows[0]["cod"] = b_dt_excel.Rows[bt]["cod"];
                            }
                            catch
                            {
                            }
                            if (lke_bill.Rows[0]["cod"].ToString() == "")
                            {
                                lke_bill.Rows[0]["cod"] = "0";
                            }
                            try
                            {
                                // The excel loai_bp fills both loai_bp_phat and loai_bp, and below
                                // the excel dv fills both dv_bs and vung_sau.
                                lke_bill.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[bt]["loai_bp"];
                            }
                            catch
                            {
                            }
                            try
                            {
                                lke_bill.Rows[0]["loai_bp"] = b_dt_excel.Rows[bt]["loai_bp"];
                            }
                            catch
                            {
                            }
                            try
                            {
                                lke_bill.Rows[0]["ma_kh"] = b_dt_excel.Rows[bt]["ma_kh"];
                            }
                            catch
                            {
                            }
                            try
                            {
                                lke_bill.Rows[0]["tinh"] = b_dt_excel.Rows[bt]["tinh"];
                            }
                            catch
                            {
                            }
                            // For unit 560, tinh comes from the last row already in the grid and
                            // overrides the excel value, so consecutive hand-entered bills inherit
                            // it. With an empty grid the exception is caught and the excel value
                            // stays.
                            if (se.ma_dvi=="560")
                            {
                                try
                                {
                                    lke_bill.Rows[0]["tinh"] = t_bke.Rows[t_bke.Rows.Count -1]["tinh"].ToString();

                                }
                                catch
                                {
                                }
                            }



                            try
                            {
                                lke_bill.Rows[0]["dv_bs"] = b_dt_excel.Rows[bt]["dv"];
                            }
                            catch
                            {
                            }
                            try
                            {
                                lke_bill.Rows[0]["vung_sau"] = b_dt_excel.Rows[bt]["dv"];
                            }
                            catch
                            {
                            }
                            try
                            {
                                lke_bill.Rows[0]["bill_dtac"] = b_dt_excel.Rows[bt]["bill_dtac"];
                            }
                            catch
                            {
                            }
                            try
                            {
                                lke_bill.Rows[0]["dchi"] = b_dt_excel.Rows[bt]["dchi"];
                            }
                            catch
                            {
                            }
                            try
                            {
                                lke_bill.Rows[0]["ghi_chu"] = b_dt_excel.Rows[bt]["ghi_chu"];
                            }
                            catch
                            {
                            }
                            try
                            {
                                // Hand-built rows start marked "X", so they are included unless
                                // the mark is toggled off in gr_lke_ClickCell.
                                lke_bill.Rows[0]["xac_nhan"] = "X";
                            }
                            catch
                            {
                            }
                            // Changes are accepted so the row reaches bang_ultra as an unchanged
                            // row.
                            lke_bill.AcceptChanges();
                            if (se.ma_dvi == "560")
                            {
                                bang.bang_ultra(ref ultraDataSource1, lke_bill, 1);

                            }
                            else
                            {
                                bang.bang_ultra(ref ultraDataSource1, lke_bill, gr_lke);

                            }

                            gr_lke.DataSource = ultraDataSource1;
                            // p is the new row's index after rebinding; the first editable column
                            // at or after index 5 is activated on it.
                            int p = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());

                            // Only the first editable column is used, because of the break. b_bstt
                            // is set here for so_hieu_KeyDown: "K" for unit 170 keeps focus in
                            // so_hieu, and "C" lets the chosen cell be activated. If no column is
                            // editable, b_bstt is not changed.
                            for (int i2 = 5; i2 < gr_lke.DisplayLayout.Bands[0].Columns.Count; i2++)
                            {
                                if (gr_lke.DisplayLayout.Bands[0].Columns[i2].CellActivation == Activation.AllowEdit)
                                {
                                    string key = gr_lke.DisplayLayout.Bands[0].Columns[i2].Key;
                                    gr_lke.Rows[p].Cells[key].Activate();
                                    gr_lke.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                    if (se.ma_dvi == "170")
                                    {
                                        b_bstt = "K"; ;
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
           
           
        }

        /// <summary>
        /// After an Enter in so_hieu, leaving the field returns focus once; the flag is then
        /// cleared so the next leave goes through.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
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

        /// <summary>
        /// A blank list name is filled with the selected partner's "ten" text in upper case; a name
        /// already typed is kept.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "" && ma_dtac.SelectedRow != null)
            {
                ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The export goes through P_IN with mode "E".
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            P_IN("E");
        }
    }
}
