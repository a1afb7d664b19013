/*
 * Handles grid editing, fee recalculation, Excel import and partner filtering for the same form.
 * cuoc_chinh reprices the active row from its weight, tinh, loai_bp_phat, dv_bs and huyen through
 * CPN_BILL_DI_CUOC_CT_XEM_260, using the same VAT rate rule as BILL_CT. btn_nh_excel_Click fills
 * b_dt_excel from the chosen file and feeds each number through so_hieu into BILL_CT, stopping
 * when BILL_CT sets b_loi_excel to "1". Leaving the partner box sets chk_vat from
 * CPN_BANG_CUOC_HOI, and P_TUYEN_PHAT narrows the partner list by loai_tp. The checkbox handlers,
 * CT_MOI and CT_XEM all pass checkboxes to chon_cot.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
#endregion

namespace transporter.Forms.KT {
    public partial class bke_di_260 : fnhap {
        // Thêm mới
        private void cuoc_chinh() {
            // Reprices the active row. kluong_phat is read with commas removed, so "1,250" becomes
            // "1250", and an empty value counts as "0". The method returns with no pricing when
            // the weight is "0" or tinh or loai_bp_phat is blank. Nothing is priced when
            // chk_lactuyen is checked.
            DataTable dt_con = null;
            string so_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            string ma_dt = ma_dtac.Value.ToString();
            string kluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            if (kluong == "") kluong = "0";
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            // Same rule as BILL_CT: a two-character tinh or "CNO" unchecks chk_tn and applies the
            // two-decimal fee format.
            if (tinh.Length == 2 || tinh == "CNO") {
                chk_tn.Checked = false;
                string fmat = "###.###.###";
                fmat += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = fmat;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fmat;
            }
            string loai_bphat = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string dvbs = gr_lke.ActiveRow.Cells["dv_bs"].Text;
            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            if (kluong == "0" || tinh == "" || loai_bphat == "") {
                return;
            }
            // 0 when chk_tn is checked and 1 when not; it is the ninth parameter.
            int an_cuocnoiTHANH = 0;
            if (chk_tn.Checked) {
                an_cuocnoiTHANH = 0;
            }
            else {
                an_cuocnoiTHANH = 1;
            }
            object[] _list = {so_id, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text),
                    kluong, tinh, loai_bphat,dvbs,huyen,an_cuocnoiTHANH};
            if (!chk_lactuyen.Checked) {
                try {
                    dt_con = dbsql.Fdt_LKE(_list, "CPN_BILL_DI_CUOC_CT_XEM_260");
                    // The returned cuoc_phat, cuoc_bs, ma_nt and ppnl are copied straight into the
                    // row. An empty result makes Rows[0] throw, and the error is shown as a
                    // message.
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value =
                        dt_con.Rows[0]["cuoc_phat"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = dt_con.Rows[0]["cuoc_bs"].ToString();
                    gr_lke.ActiveRow.Cells["ma_nt"].Value = dt_con.Rows[0]["ma_nt"].ToString();
                    gr_lke.ActiveRow.Cells["ppnl"].Value = dt_con.Rows[0]["ppnl"].ToString();
                    double tile = 0;
                    double phan_tram = 0;
                    // The rate is 10% when the date number is below 20220200 and 8% otherwise, as
                    // in BILL_CT.
                    if (chuyen.CNG_SO(ngay_ht.Text) < 20220200) {
                        phan_tram = 10;
                    }
                    else {
                        phan_tram = 8;
                    }
                    tile = phan_tram / 100;
                    // Unlike BILL_CT, a vat of "", "0.00" or "0.0000" all count as missing here.
                    // The vat cell is written only when chk_vat is checked, but tong is written
                    // either way. So with chk_vat unchecked, the row gets the procedure's tong
                    // unchanged.
                    if (chk_vat.Checked) {
                        if (dt_con.Rows[0]["vat"].ToString().Trim() == "0.0000" ||
                            dt_con.Rows[0]["vat"].ToString().Trim() == "" ||
                            dt_con.Rows[0]["vat"].ToString().Trim() == "0.00") {
                            if (dt_con.Rows[0]["ma_nt"].ToString() == "VND") {
                                dt_con.Rows[0]["vat"] = Math.Round(
                                    double.Parse(dt_con.Rows[0]["tong"].ToString()) * (tile),
                                    0);
                                dt_con.Rows[0]["tong"] = Math.Round(
                                    double.Parse(dt_con.Rows[0]["tong"].ToString()),
                                    0) + double.Parse(dt_con.Rows[0]["vat"].ToString());
                            }
                            else {
                                dt_con.Rows[0]["vat"] =
                                    double.Parse(dt_con.Rows[0]["tong"].ToString()) * (tile);
                                dt_con.Rows[0]["tong"] = double.Parse(
                                    dt_con.Rows[0]["tong"].ToString()) + double.Parse(dt_con.Rows[0]["vat"].ToString());
                            }
                        }
                        gr_lke.ActiveRow.Cells["vat"].Value =
                            dt_con.Rows[0]["vat"].ToString();
                    }
                    gr_lke.ActiveRow.Cells["tong"].Value =
                        dt_con.Rows[0]["tong"].ToString();
                }
                catch (Exception ex) {
                    MessageBox.Show("Lỗi: " + ex.Message);
                }
            }
        }
        private void chk_tn_CheckedChanged(object sender, EventArgs e) {
            // When unchecked, tinh cells use the dr_den drop-down. When checked, the value list is
            // removed, so tinh is typed freely.
            if (chk_tn.Checked == false) {
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
            }
            else {
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
            }
        }
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e) {
            // For the listed unit codes, every activation passes cod to chon_cot. A row with so_id
            // "0" opens tinh and cod for editing. Any other row locks tinh and kluong, except for
            // units 141, 142, 148, 140 and 480, which leave them as they are. These settings apply
            // to whole columns and follow whichever row was activated last.
            se.se_nsd _user = se.Fse_KTRA();
            int _row = grid2.Fi_TIM_ROW(gr_lke);
            if (_user.ma_dvi == "530" || _user.ma_dvi == "531" || _user.ma_dvi == "532" ||
                _user.ma_dvi == "533" || _user.ma_dvi == "534" || _user.ma_dvi == "535" ||
                _user.ma_dvi == "350" || _user.ma_dvi == "360" ||
                _user.ma_dvi == "141" || _user.ma_dvi == "142" || _user.ma_dvi == "148" ||
                _user.ma_dvi == "140" ||
                _user.ma_dvi == "100" || _user.ma_dvi == "820" || _user.ma_dvi == "890" ||
                _user.ma_dvi == "950" ||
                _user.ma_dvi == "480" || _user.ma_dvi == "560") {
                chon_cot(cod, gr_lke);
                if (gr_lke.Rows[_row].Cells["so_id"].Text == "0" &&
                    (_user.ma_dvi == "530" || _user.ma_dvi == "531" || _user.ma_dvi == "532" ||
                     _user.ma_dvi == "533" || _user.ma_dvi == "534" || _user.ma_dvi == "535" ||
                     _user.ma_dvi == "350" || _user.ma_dvi == "360" ||
                     _user.ma_dvi == "141" || _user.ma_dvi == "142" || _user.ma_dvi == "148" ||
                     _user.ma_dvi == "140" ||
                     _user.ma_dvi == "100" || _user.ma_dvi == "820" || _user.ma_dvi == "890" ||
                     _user.ma_dvi == "950" ||
                     _user.ma_dvi == "480" || _user.ma_dvi == "150" || _user.ma_dvi == "560"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                }
                else {
                    if (!(_user.ma_dvi == "141" || _user.ma_dvi == "142" || _user.ma_dvi == "148" ||
                        _user.ma_dvi == "140" || _user.ma_dvi == "480" || _user.ma_dvi == "150")) {
                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation =
                            Activation.NoEdit;
                        gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation =
                            Activation.NoEdit;
                    }
                }
            }
        }
        private void btn_nh_excel_Click(object sender, EventArgs e) {
            // A partner must be chosen first, since BILL_CT refuses to build new rows without one.
            if (ma_dtac.Value == null) {
                MessageBox.Show("loi:Chọn đối tác:loi");
                return;
            }
            se.se_nsd _user = se.Fse_KTRA();
            string FilePath = string.Empty;
            // b_dt_excel is emptied of rows and columns, so the new file's layout replaces the old
            // one. BILL_CT reads from it by so_hieu.
            b_dt_excel.Columns.Clear();
            b_dt_excel.Rows.Clear();
            OpenFileDialog theDialog = new OpenFileDialog() {
                Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx",
                Title = "Select a Excel file"
            };
            if (theDialog.ShowDialog() == DialogResult.OK)
                FilePath = theDialog.FileName;
            //nếu filepath ko có gì thì return
            if (FilePath == string.Empty) {
                return;
            }
            // Tạo kết nối Excel
            var _excel = new System.Data.OleDb.OleDbConnection();
            try {
                // Paths containing "xlsx" open through the ACE 12.0 provider and others through
                // Jet 4.0. IMEX=1 makes the driver read mixed-type columns as text. Only the sheet
                // named Sheet1 is read.
                if (FilePath.Contains("xlsx")) // 2010
                {
                    _excel.ConnectionString =
                        "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath +
                        ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else {
                    // office 2003 file xls
                    _excel.ConnectionString =
                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath +
                        ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                // Mở Data Adapter
                var exceldata = new System.Data.OleDb.OleDbDataAdapter(
                    "select * from  [Sheet1$]", _excel);
                exceldata.Fill(b_dt_excel); // Đổ dữ liệu
                try {
                    // A so_bill column is renamed to SO_HIEU; a file without one keeps its own
                    // columns. DataTable column lookup ignores case, so later reads of "so_hieu"
                    // find SO_HIEU.
                    bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");
                }
                catch {
                }
                // bang.P_DON is applied on SO_HIEU before the loop.
                bang.P_DON(ref b_dt_excel, "SO_HIEU");
                // Each number goes through so_hieu.Text into BILL_CT, exactly as if typed.
                // b_loi_excel is reset before each row. When BILL_CT sets it to "1", the loop
                // stops and the grid is cleared, discarding rows added so far.
                for (int i = 0; i < b_dt_excel.Rows.Count; i++) {
                    b_loi_excel = "0";
                    so_hieu.Text = b_dt_excel.Rows[i]["so_hieu"].ToString();
                    BILL_CT();
                    if (b_loi_excel == "1") {
                        break;
                    }
                    so_hieu.Text = "";
                    b_so_hieu_enter = "1";
                }
                if (b_loi_excel == "1") {
                    b_loi_excel = "0";
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            finally {
                // The connection is disposed whether the import succeeds or fails.
                _excel.Dispose();
            }
        }

        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            // bang cuoc hoi
            try
            {
                // Upper-cases the partner code. A first cell of "K" from CPN_BANG_CUOC_HOI turns
                // chk_vat off; any other value turns it on. A blank ten_ctu gets the partner's
                // name. Any failure, such as no selected row or an empty result, is ignored.
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dt_ban = null;
                object[] _param_value1 = { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() };
                dt_ban = dbsql.Fdt_LKE(_param_value1, "CPN_BANG_CUOC_HOI");
                string ban_bg = dt_ban.Rows[0][0].ToString();
                if (ban_bg == "K")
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
            catch (Exception)
            {
            }
        }
        private void so_hieu_TextChanged(object sender, EventArgs e) {

        }
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            try {
                // Aligns the kluong_phat checkbox with the left edge of the kluong column's first
                // cell. With no rows or no drawn element, the exception is ignored.
                Rectangle rect =
                    gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong_phat.Left = rect.Left;
            }
            catch (Exception) {
                
            }
        }
        private void kluong_phat_CheckedChanged(object sender, EventArgs e) {
            chon_cot(kluong_phat, gr_lke);
        }

        private void tinh_CheckedChanged(object sender, EventArgs e) {
            chon_cot(tinh, gr_lke);
        }
        private void CT_MOI() {
            // Setting b_bstt to "K" makes so_hieu_KeyDown keep focus in so_hieu after each entry.
            // Twelve column checkboxes go to chon_cot here. CT_XEM passes eleven of them, all but
            // ma_kh, and leaves b_bstt alone.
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

        private void CT_XEM() {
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

        /// <summary>
        /// Each option checkbox handler passes its own checkbox to chon_cot.
        /// </summary>
        private void huyen_CheckedChanged(object sender, EventArgs e) {
            chon_cot(huyen, gr_lke);
        }

        private void cod_CheckedChanged(object sender, EventArgs e) {
            chon_cot(cod, gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, EventArgs e) {
            chon_cot(ghi_chu, gr_lke);
        }

        private void cuoc_phat_CheckedChanged(object sender, EventArgs e) {
            chon_cot(cuoc_phat, gr_lke);
        }

        private void dv_bs_CheckedChanged(object sender, EventArgs e) {
            chon_cot(dv_bs, gr_lke);
        }

        private void cuoc_bs_CheckedChanged(object sender, EventArgs e) {
            chon_cot(cuoc_bs, gr_lke);
        }
        private void loai_bp_phat_CheckedChanged(object sender, EventArgs e) {
            chon_cot(loai_bp_phat, gr_lke);
        }
    private void label1_Click(object sender, EventArgs e) {

    }

    private void bill_dtac_CheckedChanged(object sender, EventArgs e) {
        chon_cot(bill_dtac, gr_lke);
    }

    private void dchi_CheckedChanged(object sender, EventArgs e) {
        chon_cot(dchi, gr_lke);
    }

    private void ma_kh_CheckedChanged(object sender, EventArgs e) {
        chon_cot(ma_kh, gr_lke);
    }

    private void tong_CheckedChanged(object sender, EventArgs e) {
        chon_cot(tong, gr_lke);
    }

    private void ultraLabel8_Click(object sender, EventArgs e) {

    }

    private void gr_lke_AfterCellActivate(object sender, EventArgs e) {
        se.se_nsd _user = se.Fse_KTRA();
        // ma_kh is read from the active row before the column is checked. Only when b_enter is
        // true (set by gr_lke_Click, cleared by gr_lke_ClickCell) does activating a dchi cell load
        // that ma_kh's addresses from CPN_DCHI_KH_LKE into dr_dchi_ct.
        string col_chon = gr_lke.ActiveCell.Column.Key;
        string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
        if (b_enter == true) {
            switch (col_chon) {
                case "dchi": {
                    try
                    {
                        DataTable ds_ct = null;
                        ds_ct = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
                        dr_dchi_ct.DataSource = ds_ct;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    break;
                }
            }
        }
    }

    private void gr_lke_Click(object sender, EventArgs e) {
        b_enter = true;
    }

    private void ten_huyen_Click(object sender, EventArgs e)
    {

    }

    private void ultraButton1_Click_1(object sender, EventArgs e)
    {
        P_IN("I");
    }

    private void loai_tp_ValueChanged(object sender, EventArgs e) {
        // Changing loai_tp rebuilds the partner list and then reloads the listing.
        P_TUYEN_PHAT();
        P_LKE_XN();
    }
    private void P_TUYEN_PHAT() {
        // Narrows the partner list by loai_tp's index. Index 1 passes loai values "1" and "2" to
        // bang.P_BO_HANG, index 2 passes "0" and "2", and index 3 passes "0" and "1". Index 0, or
        // a failed read, leaves the copy as it is. Working on a copy keeps b_dt_bcuoc whole for
        // the next change. The loai column is dropped before binding, with ma as the value and ten
        // as the display text.
        int e_chon = 0;
        try {
            e_chon = loai_tp.SelectedIndex;
        }
        catch {
        }
        DataTable dt_loc = b_dt_bcuoc.Copy();
        if (e_chon == 1)// tn
        {
            //xóa vc
            bang.P_BO_HANG(ref dt_loc, "loai", "1");
            bang.P_BO_HANG(ref dt_loc, "loai", "2");
        }
        if (e_chon == 2) {
            //xoa ttin
            bang.P_BO_HANG(ref dt_loc, "loai", "0");
            bang.P_BO_HANG(ref dt_loc, "loai", "2");
        }
        if (e_chon == 3) {
            bang.P_BO_HANG(ref dt_loc, "loai", "0");
            bang.P_BO_HANG(ref dt_loc, "loai", "1");
        }
        try {
            dt_loc.Columns.Remove("loai");
        }
        catch {
        }
        this.ma_dtac.DataSource = dt_loc;
        this.ma_dtac.DisplayMember = "ten";
        this.ma_dtac.ValueMember = "ma";
    }

    protected override void Dispose(bool disposing) {
        // Disposes the designer components container when disposing, then the base form.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    }
}
