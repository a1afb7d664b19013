/*
 * Builds the print data for a partner manifest and handles Enter-key entry in the gr_lke grid.
 * bd3_doitac_2 loads manifest rows from the database and lays them out in one or two columns in
 * table "BK". It adds a one-row header table "CH", then sends both to an Excel template or to a
 * report viewer. gr_lke_KeyDown validates the active cell by column key, recomputes charges and
 * moves to the next editable cell. ktra_tinh and cuoc_chinh fetch charges for the row, and
 * P_CUOC_COD fetches the COD charge. P_DI_CHUYEN sends focus back to so_hieu when the cursor
 * cannot advance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.PropertyGridInternal;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace transporter.Forms.KT
{
    public partial class bke_di_sgp : fnhap
    {
        #region In bk
    

        /// <summary>
        /// Builds the manifest print for b_so_bke. b_kieu_in "E" exports to Excel, "I" prints
        /// through Excel, and any other value opens the .rpt viewer. b_so_cot selects the layout,
        /// and data rows are only written to "BK" in the b_so_cot == 2 branch. It exits early with
        /// a message when the lookup fails or returns no rows.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in,int b_so_cot,string b_so_bke)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet ds_in = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt_inc = new DataTable();
            DataTable dt_inb = new DataTable();
            DataTable dt_cthu = new DataTable();
            string b_ngay_ht = ngay_dk_den.Text;
            // b_so_bke is passed as the last of the eight procedure parameters; the order must
            // match what CPN_DTAC_BK_CT expects.
            object[] p = { "", "0","0","0", "", "1", "", b_so_bke };
            try
            {
                // Table 0 holds the manifest rows. Table 1 is read later for kluong_bke, so the
                // procedure must return both tables.
                ds = (dbsql.Fds_LKE(p, "CPN_DTAC_BK_CT")); dt_inc = ds.Tables[0];
                if (dt_inc.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message); return;
            }

            DataTable tbl_in = new DataTable();
            // Rows are written by column position below, so this order fixes the indexes: stt 0,
            // so_hieu 1, ma_kh 2, kluong 3, tinh 4, ghi_chu 5, ttdn 6, bill_dtac 7, dthu 8.
            tbl_in.Columns.Add("stt", typeof(string)); tbl_in.Columns.Add("so_hieu", typeof(string));
            tbl_in.Columns.Add("ma_kh", typeof(string)); tbl_in.Columns.Add("kluong", typeof(string));
            tbl_in.Columns.Add("tinh", typeof(string));
            tbl_in.Columns.Add("ghi_chu", typeof(string));
            tbl_in.Columns.Add("ttdn", typeof(string)); tbl_in.Columns.Add("bill_dtac", typeof(string));
            tbl_in.Columns.Add("dthu", typeof(int));
            // For units 180–186, dvu and dchi become indexes 9 and 10, which pushes the right-hand
            // half from index 9 to index 11. This unit list is repeated four more times below, and
            // every copy must stay identical or the index writes hit the wrong columns.
            if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "186")
            {
                tbl_in.Columns.Add("dvu", typeof(string));
                tbl_in.Columns.Add("dchi", typeof(string));
            }
            // The right-hand half repeats every left column with a "_1" suffix, in the same order.
            if (b_so_cot == 2)
            {
                tbl_in.Columns.Add("stt_1", typeof(string));
                tbl_in.Columns.Add("so_hieu_1", typeof(string));
                tbl_in.Columns.Add("ma_kh_1", typeof(string));
                tbl_in.Columns.Add("kluong_1", typeof(string));
                tbl_in.Columns.Add("tinh_1", typeof(string));
                tbl_in.Columns.Add("ghi_chu_1", typeof(string));
                tbl_in.Columns.Add("ttdn_1", typeof(string));
                tbl_in.Columns.Add("bill_dtac_1", typeof(string));
                tbl_in.Columns.Add("dthu_1", typeof(int));
                if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "186")
                {
                    tbl_in.Columns.Add("dvu_1", typeof(string));
                    tbl_in.Columns.Add("dchi_1", typeof(string));
                }
            }

            // Splits the rows into two halves side by side. With 7 rows, b_nua is 3.5 and
            // b_so_dong_dau is 3. Rows 0–2 fill the left half and rows 3–5 fill the right half
            // (stt 4–6). Row 6 then gets an extra line of its own below.
            if (b_so_cot == 2)
            {
                // tinh tong so dong
                double b_nua = dt_inc.Rows.Count / 2d;
                int b_so_dong_dau = Convert.ToInt32(Math.Floor(b_nua));
                for (int b_i = 0; b_i < b_so_dong_dau; b_i++)
                {
                    DataRow r1 = tbl_in.NewRow();
                    // stt is numbered from 1, not from the source index.
                    r1[0] = b_i + 1;
                    // Source columns 1–5 are copied by position, so the procedure's column order
                    // matters here. Source column 0 is not printed.
                    r1[1] = dt_inc.Rows[b_i][1].ToString();
                    r1[2] = dt_inc.Rows[b_i][2].ToString();
                    r1[3] = dt_inc.Rows[b_i][3].ToString();
                    r1[4] = dt_inc.Rows[b_i][4].ToString();
                    r1[5] = dt_inc.Rows[b_i][5].ToString();
                    r1[6] = dt_inc.Rows[b_i]["ttdn"].ToString();
                    r1[7] = dt_inc.Rows[b_i]["bill_dtac"].ToString();
                    if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "186")
                    {
                        // dthu is an int column. The empty catch leaves the cell null when the
                        // source value cannot be stored there.
                        try { r1[8] = dt_inc.Rows[b_i]["dthu"].ToString(); }
                        catch { }
                        r1[9] = dt_inc.Rows[b_i]["dvu"].ToString();
                        r1[10] = dt_inc.Rows[b_i]["dchi"].ToString();
                    }
                    else
                    {
                        try { r1[8] = dt_inc.Rows[b_i]["dthu"].ToString(); }
                        catch { }
                    }

                    if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "186")
                    {
                        // Right half for units 180–186 is at indexes 11–21, with dthu at 19 and
                        // dvu/dchi at 20/21. The source row is offset by b_so_dong_dau from the
                        // left row.
                        r1[11] = (b_i + b_so_dong_dau + 1);
                        r1[12] = dt_inc.Rows[b_i + b_so_dong_dau][1].ToString();
                        r1[13] = dt_inc.Rows[b_i + b_so_dong_dau][2].ToString();
                        r1[14] = dt_inc.Rows[b_i + b_so_dong_dau][3].ToString();
                        r1[15] = dt_inc.Rows[b_i + b_so_dong_dau][4].ToString();
                        r1[16] = dt_inc.Rows[b_i + b_so_dong_dau][5].ToString();
                        try { r1[19] = dt_inc.Rows[b_i + b_so_dong_dau]["dthu"].ToString(); }
                        catch { }

                        r1[17] = dt_inc.Rows[b_i + b_so_dong_dau]["ttdn"].ToString();
                        r1[18] = dt_inc.Rows[b_i + b_so_dong_dau]["bill_dtac"].ToString();
                        r1[20] = dt_inc.Rows[b_i + b_so_dong_dau]["dvu"].ToString();
                        r1[21] = dt_inc.Rows[b_i + b_so_dong_dau]["dchi"].ToString();
                    }
                    else
                    {
                        // Standard right half is at indexes 9–17. stt continues after the left
                        // half, e.g. 4 for b_i 0 when b_so_dong_dau is 3.
                        r1[9] = (b_i + b_so_dong_dau + 1);
                        r1[10] = dt_inc.Rows[b_i + b_so_dong_dau][1].ToString();
                        r1[11] = dt_inc.Rows[b_i + b_so_dong_dau][2].ToString();
                        r1[12] = dt_inc.Rows[b_i + b_so_dong_dau][3].ToString();
                        r1[13] = dt_inc.Rows[b_i + b_so_dong_dau][4].ToString();
                        r1[14] = dt_inc.Rows[b_i + b_so_dong_dau][5].ToString();
                        r1[15] = dt_inc.Rows[b_i + b_so_dong_dau]["ttdn"].ToString();
                        r1[16] = dt_inc.Rows[b_i + b_so_dong_dau]["bill_dtac"].ToString();
                        try { r1[17] = dt_inc.Rows[b_i + b_so_dong_dau]["dthu"].ToString(); }
                        catch { }
                    }
                    tbl_in.Rows.Add(r1); tbl_in.AcceptChanges();
                }

                // neu chan le
                if (b_so_dong_dau < Math.Ceiling(b_nua))
                {
                    DataRow r1 = tbl_in.NewRow();
                    if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "186")
                    {
                        r1[11] = (dt_inc.Rows.Count);
                        r1[12] = dt_inc.Rows[dt_inc.Rows.Count - 1][1].ToString();
                        r1[13] = dt_inc.Rows[dt_inc.Rows.Count - 1][2].ToString();
                        r1[14] = dt_inc.Rows[dt_inc.Rows.Count - 1][3].ToString();
                        r1[15] = dt_inc.Rows[dt_inc.Rows.Count - 1][4].ToString();
                        r1[16] = dt_inc.Rows[dt_inc.Rows.Count - 1][5].ToString();
                        
                        r1[17] = dt_inc.Rows[dt_inc.Rows.Count - 1]["ttdn"].ToString();
                        r1[18] = dt_inc.Rows[dt_inc.Rows.Count - 1]["bill_dtac"].ToString();
                        try { r1[19] = dt_inc.Rows[dt_inc.Rows.Count - 1]["dthu"].ToString(); }
                        catch { }
                        r1[20] = dt_inc.Rows[dt_inc.Rows.Count - 1]["dvu"].ToString();
                        r1[21] = dt_inc.Rows[dt_inc.Rows.Count - 1]["dchi"].ToString();
                    }
                    else
                    {
                        r1[9] = (dt_inc.Rows.Count);
                        r1[10] = dt_inc.Rows[dt_inc.Rows.Count - 1][1].ToString();
                        r1[11] = dt_inc.Rows[dt_inc.Rows.Count - 1][2].ToString();
                        r1[12] = dt_inc.Rows[dt_inc.Rows.Count - 1][3].ToString();
                        r1[13] = dt_inc.Rows[dt_inc.Rows.Count - 1][4].ToString();
                        r1[14] = dt_inc.Rows[dt_inc.Rows.Count - 1][5].ToString();
                        r1[15] = dt_inc.Rows[dt_inc.Rows.Count - 1]["ttdn"].ToString();
                        r1[16] = dt_inc.Rows[dt_inc.Rows.Count - 1]["bill_dtac"].ToString();
                        try { r1[17] = dt_inc.Rows[dt_inc.Rows.Count - 1]["dthu"].ToString(); }
                        catch { }
                    }
                    tbl_in.Rows.Add(r1); tbl_in.AcceptChanges();
                }
            }

            // The finished layout is copied into the dataset under the name "BK".
            dt_inb = tbl_in.Copy();
            dt_inb.TableName = "BK";
            ds_in.Tables.Add(dt_inb);

            // The partner value from ma_dtac is looked up with CPN_MA_KH_TEN. The first cell of
            // the first result row goes into the header's "tinh" column.
            DataTable dt_dtac = dbsql.Fdt_LKE(ma_dtac.Value.ToString(), "CPN_MA_KH_TEN");
            DataTable dt_chung = new DataTable();
            dt_chung.TableName = "CH";
            dt_chung.Columns.Add("tinh", typeof(string)); dt_chung.Columns.Add("tong", typeof(string));
            dt_chung.Columns.Add("ngay_ht", typeof(string)); dt_chung.Columns.Add("ten_dvi", typeof(string));
            dt_chung.Columns.Add("ten_bc", typeof(string));
            // This unit list is not the same as the one above. For these units, columns so_bke,
            // tong_kl, tong_sl, dtac and cod take indexes 5–9 and barcode moves to 10. For all
            // other units barcode is index 5 and there is no index 6 or beyond.
            if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532" || b_nsd.ma_dvi == "533" ||
                b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535"
                || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "170" 
                || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" 
                || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184"
                || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "280"
                || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "100"
                || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "890")
            {
                dt_chung.Columns.Add("so_bke", typeof(string)); dt_chung.Columns.Add("tong_kl", typeof(string));
                dt_chung.Columns.Add("tong_sl", typeof(string));
                dt_chung.Columns.Add("dtac", typeof(string)); dt_chung.Columns.Add("cod", typeof(string));
            }
            dt_chung.Columns.Add("barcode", typeof(string));
            dt_chung.Rows.Add();
            // Header fields are written by index. Column 1 gets the row count, and column 5 gets
            // so_id_ctu, which lands in so_bke or in barcode depending on the unit list above.
            dt_chung.Rows[0][0] = dt_dtac.Rows[0][0].ToString();
            dt_chung.Rows[0][1] = dt_inc.Rows.Count;
            dt_chung.Rows[0][2] = ngay_ht.Text;
            dt_chung.Rows[0][3] = b_nsd.ten_dvi; dt_chung.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            dt_chung.Rows[0][5] = so_id_ctu.Text;
            dt_cthu = ds.Tables[1].Copy();
            try
            {
                // Units 740/741 take the total from table 1's kluong_bke, passed through
                // chuyen.CH_CSO. Other units sum the kluong column of the manifest rows. For units
                // outside the list above, writing index 6 throws and the empty catch skips the
                // total.
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741")
                {
                    dt_chung.Rows[0][6] = chuyen.CH_CSO(dt_cthu.Rows[0]["kluong_bke"].ToString(), -1);
                }
                else
                    dt_chung.Rows[0][6] = bang.Fn_TIM_TONG(dt_inc, "kluong");
            }
            catch { }
            // Only the extended header has these columns. tong_sl repeats the row count, dtac
            // copies the "tinh" header value, and cod is left blank.
            if (dt_chung.Columns.Contains("cod"))
            {
                dt_chung.Rows[0][7] = dt_inc.Rows.Count; dt_chung.Rows[0][8] = dt_chung.Rows[0]["tinh"].ToString();
                dt_chung.Rows[0]["cod"] = "";
            }
            object[] word_file_name = new object[] { "K" + ma_dtac.Text };
            ds_in.Tables.Add(dt_chung);
            
            // "bd3_dtac" is used when PBP_KIEU_BC cannot be read or returns no row. The name gets
            // ".xml" for Excel output or ".rpt" for the viewer.
            string b_report_file = "bd3_dtac";
            try
            {
                DataTable dt_report = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                b_report_file = dt_report.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string b_fileout = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Margins come from ten_db and ten_dbo. If the first parse succeeds and the
                    // second fails, b_left keeps its value and b_right stays 0.
                    float b_left = 0;float b_right = 0;
                    try {
                        b_left = float.Parse(b_nsd.ten_db);
                        b_right = float.Parse(b_nsd.ten_dbo);
                    }catch{}
                    c_excelmau.InputExcel(ds_in, b_report_file + ".xml", @"output/",
                         ref b_fileout, b_nsd.ten_sv,b_left,b_right, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float b_left = 0; float b_right = 0;
                    try
                    {
                        b_left = float.Parse(b_nsd.ten_db);
                        b_right = float.Parse(b_nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.PrintExcel(ds_in, b_report_file + ".xml", @"output/",
                           ref b_fileout, b_nsd.ten_sv,b_left,b_right, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else 
            {
                // The viewer opens non-modally, so this method returns straight after showing it.
                QuameFen.BC_KT f1 = new QuameFen.BC_KT(ds_in, b_report_file + ".rpt", "");
                f1.Show();
            }
        }
        #endregion


        #region sau cuoc_phat

        /// <summary>
        /// Only the Return key is handled. It sets b_enter, then validates or recalculates by the
        /// active column's key and moves the cursor with grid2.next_cell. If there is no active
        /// cell, b_cot stays empty and no case runs.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                b_enter = true;
                string b_cot = "";
                try { b_cot = gr_lke.ActiveCell.Column.Key; }
                catch { }
                switch (b_cot)
                {
                    case "ma_kh":
                        // kiem tra ma khach hang
                        try
                        {
                            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            string b_ktra = "K";
                            // Exact, case-sensitive linear match against the "ma" column of
                            // se.b_dt_ma_kh.
                            for (int b_ex = 0; b_ex < se.b_dt_ma_kh.Rows.Count; b_ex++)
                            {
                                if (b_ma_kh == se.b_dt_ma_kh.Rows[b_ex]["ma"].ToString())
                                {
                                    b_ktra = "C";
                                    break;
                                }
                            }

                            if (b_ktra == "K")
                            {
                                // This break leaves the switch, so an unknown code keeps the
                                // cursor in ma_kh.
                                MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi"); break;
                            }
                            // P_DI_CHUYEN must run after the move. It compares the original column
                            // with the new active column to detect that no move happened.
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);
                        }
                        catch { MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi"); }
                        break;
                    case "kluong":
                        try
                        {
                            // The parse only validates, and the value is not kept. Text that
                            // int.Parse rejects after removing commas shows the error and keeps
                            // the cursor in place.
                            int b_kl = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);
                        }
                        catch { MessageBox.Show("loi:khối lượng không hợp lệ:loi"); }
                        break;
                    // Province and district both go through ktra_tinh, which also recalculates the
                    // charges and moves the cursor itself.
                    case "tinh":
                        ktra_tinh(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "huyen":
                        ktra_tinh(gr_lke);
                       
                        P_DI_CHUYEN(b_cot);
                        break;

                    case "bill_dtac":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "dchi":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "ghi_chu":
                        // When b_so_id_ctu is set, the active row has a following row and the
                        // active row is not the first, the cursor jumps to the next row's kluong
                        // and then one cell on. In every other case focus returns to so_hieu.
                        if (b_so_id_ctu != "")
                        {
                            if (gr_lke.ActiveRow.HasNextSibling() & gr_lke.ActiveRow.Index > 0)
                            {
                                gr_lke.PerformAction(UltraGridAction.BelowRow);
                                gr_lke.ActiveRow.Cells["kluong"].Activate();
                                grid2.next_cell(gr_lke);
                            }
                            else
                            {
                                so_hieu.Focus();
                            }
                            
                        }
                        else
                        {
                            so_hieu.Focus();
                        }
                        break;

                    case "cuoc_phat":
                        // Blank charge cells are set to "0" first so that the double.Parse calls
                        // below always get a number.
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["cuoc_bs"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["vat"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["vat"].Value = "0";
                        }

                        // VND totals are rounded to whole units with Math.Round's default
                        // midpoint-to-even rule. For example, 10000 + 1500 + 0 + 1150.4 gives
                        // 12650. Other currencies keep the fractions.
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value =
                                Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) +
                                double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) +
                                 double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) +
                                 double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()), 0);
                        }
                        else
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value =
                                  double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) +
                                 double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) +
                                 double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) +
                                 double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
                        }


                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "dv_bs":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "cuoc_bs":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;

                    // P_CUOC_COD first fills cuoc_bs. It returns false only for an unreadable COD
                    // amount, which leaves the cursor in the cod cell.
                    case "cod":
                        // tu dong tinh cuoc bo sung
                        if (!P_CUOC_COD()) break;
                        if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" 
                            & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {

                            string b_ghi_chu_cod = "";
                            // For these units the note is " Thu " plus CH_CSO's text and "; ".
                            // Other units use thousands with integer division, e.g. 250000 gives
                            // "Thu 250K" and 1500 gives "Thu 1K".
                            if(b_nsd.ma_dvi=="740"||
                            b_nsd.ma_dvi=="741"||
                            b_nsd.ma_dvi=="730"||
                            b_nsd.ma_dvi=="170"||
                            b_nsd.ma_dvi=="171"||
                            b_nsd.ma_dvi=="172")
                            {
                                b_ghi_chu_cod = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""),-1) + "; ";
                            }
                            else
                            {
                                b_ghi_chu_cod = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                            }
                            // The Contains check stops the same note being added again on repeated
                            // Enter. A different amount produces a different note, which is put in
                            // front of the existing text.
                            if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu_cod))
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu_cod + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                            }

                        }
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "kluong_phat":
                        ktra_tinh(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "loai_bp_phat":
                        ktra_tinh(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "vat":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "tong":
                        // Splits an entered total back into cuoc_phat and ppnl, keeping their
                        // previous ratio; cuoc_bs and vat take no part. Example: 100000 and 15000
                        // give a ratio of 0.15, so a tong of 230000 becomes 200000 and 30000. When
                        // cuoc_phat is 0 the ratio is 0, so the whole total goes to cuoc_phat.
                        string b_cuoc_phat = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                        if (b_cuoc_phat == "") b_cuoc_phat = "0";
                        double b_cuocchinh = double.Parse(b_cuoc_phat);
                        string b_ppnl_text = gr_lke.ActiveRow.Cells["ppnl"].Text;
                        if (b_ppnl_text == "") b_ppnl_text = "0";
                        double b_ppnl = double.Parse(b_ppnl_text);
                        double b_tonggia = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
                        double b_phantram = 0;
                        if (b_cuocchinh > 0)
                        {
                           b_phantram =b_ppnl/b_cuocchinh;
                        }
                        b_cuocchinh = b_tonggia / (1 + b_phantram);
                        b_ppnl = b_tonggia - b_cuocchinh;

                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuocchinh;
                        gr_lke.ActiveRow.Cells["ppnl"].Value = b_ppnl;
                        
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                }
            }
        }
        /// <summary>
        /// Called right after a move attempt. An unchanged column key means no further editable
        /// column was found, so focus goes to so_hieu and b_bstt becomes "K".
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {
            string b_cot_ht = gr_lke.ActiveCell.Column.Key;
            if (b_cot == b_cot_ht)
            {
                so_hieu.Focus(); b_bstt = "K";
            }
        }

        /// <summary>
        /// Parses the COD amount, with blank meaning 0. It asks CPN_MA_COD_CT for the row's
        /// partner, amount, tinh and huyen, then stores the sum of the first two result columns in
        /// cuoc_bs. It returns false only when the amount cannot be parsed. A failed lookup shows
        /// its message but still returns true.
        /// </summary>
        private bool P_CUOC_COD()
        {
            string b_ma_dt = ma_dtac.Value.ToString();
            int b_thu_cod = 0;
            try
            {
                string b_cod = Convert.ToString(gr_lke.ActiveRow.Cells["cod"].Value).Replace(",", "").Trim();
                if (b_cod != "") b_thu_cod = int.Parse(b_cod);
            }
            catch { MessageBox.Show("Lỗi: tiền COD không hợp lệ"); return false; }
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
            
            // The fifth procedure parameter is always "0" here.
            string b_bh_vat_hang = "0";
            try
            {
                object[] b_gia_tri = new object[] { b_ma_dt, b_thu_cod,b_tinh,b_huyen,b_bh_vat_hang };
                DataTable b_gt = dbsql.Fdt_LKE(b_gia_tri, "CPN_MA_COD_CT");
                // Commas are removed before int.Parse. For example, "12,000" and "3,000" give
                // 15000.
                int b_tong = int.Parse(b_gt.Rows[0][0].ToString().Replace(",", "")) + int.Parse(b_gt.Rows[0][1].ToString().Replace(",", ""));
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tong.ToString(); 
            }
            catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); }
            return true;
        }
        /// <summary>
        /// kiem tra cuoc_cod co phat sinh ko
        /// </summary>
        private int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
        {
            string b_ma_dt = ma_dtac.Value.ToString();
            if (b_huyen == "") b_huyen = "0";
            string b_bh_vat_hang = "0";
            try
            {
                object[] b_gia_tri = new object[] { b_ma_dt, b_tien_cod, b_tinh, b_huyen, b_bh_vat_hang };
                DataTable b_gt = dbsql.Fdt_LKE(b_gia_tri, "CPN_MA_COD_CT");
                int b_tong = int.Parse(b_gt.Rows[0][0].ToString().Replace(",", "")) + int.Parse(b_gt.Rows[0][1].ToString().Replace(",", ""));
                return b_tong;
            }
            catch
            {
                return 0;
            }
        }
        
        #endregion sau cuoc_phat
        /// <summary>
        /// move next cell
        /// </summary>
        private void next_cell(UltraGrid gr)
        {
            string b_cot = gr.ActiveCell.Column.Key;
            int b_soc = gr.ActiveCell.Column.Index;

            for (int b_i = b_soc + 1; b_i < b_so_cot; b_i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[b_i].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[b_i].Hidden)
                    {
                        gr.ActiveRow.Cells[b_i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        b_i = b_so_cot;
                    }
                }
            }
        }

        /// <summary>
        /// With chk_tn checked, the tinh cell is checked against se.b_dt_tinh's ma_tinh, compared
        /// in upper case. A known code or any two-character code triggers cuoc_chinh and then a
        /// move. Otherwise the cursor only stops with a message when it is in the tinh column. With
        /// chk_tn unchecked, the code is checked against the dr_den list instead and no charge is
        /// calculated.
        /// </summary>
        private void ktra_tinh(UltraGrid gr)
        {
            int b_tontai = 0;
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (chk_tn.Checked)
            {
                string b_tinh1 = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                int b_row_tinh = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_tinh1.ToUpper());
                if (b_row_tinh >= 0)
                {
                    cuoc_chinh();
                    grid2.next_cell(gr);
                }
                else
                {
                    if (b_tinh1.Length == 2)
                    {
                        cuoc_chinh();
                        grid2.next_cell(gr);
                    }
                    else
                    {
                        if (gr_lke.ActiveCell.Column.Key == "tinh")
                        {
                            MessageBox.Show("Tỉnh chưa khai báo");

                            // Resetting b_so_hieu_enter to "0" happens only on this
                            // unknown-province path.
                            b_so_hieu_enter = "0";
                        }
                        else
                        {
                            grid2.next_cell(gr);
                        }
                    }
                }
            }
            else
            {
                string b_tinh1 = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                // When dr_den has a selected row, its "ma" replaces the typed text. When it has
                // none, the catch keeps the grid text.
                try { b_tinh1 = dr_den.SelectedRow.Cells["ma"].Text; }
                catch (Exception ex) { }
                for (int b_lke = 0; b_lke < dr_den.Rows.Count; b_lke++)
                {
                    if (dr_den.Rows[b_lke].Cells["ma"].Value.ToString() == b_tinh1)
                    {
                        grid2.next_cell(gr);
                        b_tontai = 1; break;
                    }

                }
                if (b_tontai == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                }
                else
                {
                    // The matched code is written back into tinh only after the cursor has moved.
                    gr.ActiveRow.Cells["tinh"].Value = b_tinh1;
                }

            }
        }

        private void p_tinh_next()
        {
        }
        /// <summary>
        /// ham tinh cuoc
        /// </summary>
        private void cuoc_chinh()
        {
            DataTable b_dt_kq = null;
            string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            string b_ma_dt = ma_dtac.Value.ToString();
            string b_kluong2 = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            if (b_kluong2 == "") b_kluong2 = "0";
            string b_tinh1 = gr_lke.ActiveRow.Cells["tinh"].Text;
            // A two-character tinh switches the cuoc_phat and cuoc_bs column formats to two
            // decimals. The format applies to the whole column and is not reset here for other
            // rows.
            if (b_tinh1.Length == 2)
            {
                string b_mask1 = "###.###.###";
                b_mask1 += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = b_mask1;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_mask1;
            }
            string b_loai_thu = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string b_dv_bs = gr_lke.ActiveRow.Cells["dv_bs"].Text;
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            // Weight blank or "0", empty tinh or empty loai_bp_phat means there is not enough
            // input, so the row's charges are left as they are.
            if (b_kluong2 == "0" || b_tinh1 == "" || b_loai_thu == "") return;
            object[] b_goi = new object[]{b_so_id,((UltraCombo)this.ma_dtac).Value,chuyen.CNG_CSO(ngay_ht.Text),
                b_kluong2,b_tinh1,b_loai_thu,b_dv_bs,b_huyen};
            if (!chk_lactuyen.Checked)
            {
                try
                {
                    b_dt_kq = dbsql.Fdt_LKE(b_goi, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_dt_kq.Rows[0]["cuoc_phat"].ToString();
                    gr_lke.ActiveRow.Cells["ma_nt"].Value = b_dt_kq.Rows[0]["ma_nt"].ToString();
                    gr_lke.ActiveRow.Cells["ppnl"].Value = b_dt_kq.Rows[0]["ppnl"].ToString();
                    if (chk_vat.Checked)
                    {
                        // A VAT of "0.0000" or blank is replaced by 10% of tong. For VND, a tong
                        // of 123456 gives a vat of 12346 and a tong of 135802. Other currencies
                        // keep the fractions.
                        if (b_dt_kq.Rows[0]["vat"].ToString().Trim() == "0.0000" || b_dt_kq.Rows[0]["vat"].ToString().Trim() == "")
                        {
                            if (b_dt_kq.Rows[0]["ma_nt"].ToString() == "VND")
                            {
                                b_dt_kq.Rows[0]["vat"] = Math.Round(double.Parse(b_dt_kq.Rows[0]["tong"].ToString()) * 0.1, 0);
                                b_dt_kq.Rows[0]["tong"] = Math.Round(double.Parse(b_dt_kq.Rows[0]["tong"].ToString()), 0) + double.Parse(b_dt_kq.Rows[0]["vat"].ToString());
                            }
                            else
                            {
                                b_dt_kq.Rows[0]["vat"] = double.Parse(b_dt_kq.Rows[0]["tong"].ToString()) * 0.1;
                                b_dt_kq.Rows[0]["tong"] = double.Parse(b_dt_kq.Rows[0]["tong"].ToString()) + double.Parse(b_dt_kq.Rows[0]["vat"].ToString());


                            }
                        }
                        this.gr_lke.ActiveRow.Cells["vat"].Value = b_dt_kq.Rows[0]["vat"].ToString();
                    }
                    // tong is always copied. Without chk_vat the vat cell is not touched and tong
                    // is the fetched value as is.
                    gr_lke.ActiveRow.Cells["tong"].Value = b_dt_kq.Rows[0]["tong"].ToString();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi: " + ex.Message);
                }
            }
            
        }
    }
}
