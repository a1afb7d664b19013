/*
 * Builds a printable partner listing and handles Enter-key entry in the listing grid gr_lke.
 * bd3_doitac_2 loads detail rows with CPN_DTAC_BK_CT and lays them out in table "BK", in two
 * side-by-side column groups when b_so_cot is 2. It then fills a one-row header table "CH" and
 * sends both to an Excel template, a printer or a report form. gr_lke_KeyDown validates or
 * recalculates the cell that Enter was pressed in, using ktra_tinh for province codes and
 * P_CUOC_COD for the COD fee. It then moves on with grid2.next_cell, after which P_DI_CHUYEN sends
 * focus back to so_hieu if the cursor did not leave the column. The handlers share form members
 * such as b_enter, b_bstt, b_so_hieu_enter and b_so_cot.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
using QuameFen;
using System.IO.Compression;

namespace transporter.Forms.KT
{
    public partial class bke_di_100 : Cthuvien.fnhap
    {
        #region "khai bao"


        /// <summary>
        /// b_kieu_in "E" fills an Excel template with InputExcel and "I" prints it with PrintExcel.
        /// Any other value opens a BC_KT report form with an .rpt template. When b_so_cot is 2,
        /// each output row holds two source rows side by side.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // sinh ban ke
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet ds_1 = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt_ex = new DataTable();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            // Only the last element varies (b_so_bke); the other query parameters are fixed.
            object[] _p1 = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke };

            try
            {
                // Tables[0] holds one row per item. Tables[1] is read later for the 740/741 weight
                // total.
                ds_2 = dbsql.Fds_LKE(_p1, "CPN_DTAC_BK_CT");
                dt_ex = ds_2.Tables[0];
                // An empty result stops here, because later steps read dt_ex.Rows[0] and
                // Rows[Count - 1].
                if (dt_ex.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }

            }
            catch (Exception ex1)
            {
                MessageBox.Show("Lỗi: " + ex1.Message);
                return;
            }
            dt_1 = new DataTable();

            // Column order matters because the two-column branch writes by index. stt..dthu are
            // indexes 0..8. For units 180–186, dvu and dchi add indexes 9..10, so the second group
            // starts at 9 or at 11.
            dt_1.Columns.Add("stt", typeof(string));
            dt_1.Columns.Add("so_hieu", typeof(string));
            dt_1.Columns.Add("ma_kh", typeof(string));
            dt_1.Columns.Add("kluong", typeof(string));
            dt_1.Columns.Add("tinh", typeof(string));
            dt_1.Columns.Add("ghi_chu", typeof(string));
            dt_1.Columns.Add("ttdn", typeof(string));
            dt_1.Columns.Add("bill_dtac", typeof(string));
            dt_1.Columns.Add("dthu", typeof(int));
            // Only ma_dvi 180 to 186 get the extra dvu/dchi columns, and this shifts every
            // second-group index by two.
            if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183"
                || nsd.ma_dvi == "184" || nsd.ma_dvi == "185" || nsd.ma_dvi == "186")
            {
                dt_1.Columns.Add("dvu", typeof(string));
                dt_1.Columns.Add("dchi", typeof(string));
            }
            // The second group repeats the first with a _1 suffix, in the same order.
            if (b_so_cot == 2)
            {
                dt_1.Columns.Add("stt_1", typeof(string));
                dt_1.Columns.Add("so_hieu_1", typeof(string));
                dt_1.Columns.Add("ma_kh_1", typeof(string));
                dt_1.Columns.Add("kluong_1", typeof(string));
                dt_1.Columns.Add("tinh_1", typeof(string));
                dt_1.Columns.Add("ghi_chu_1", typeof(string));
                dt_1.Columns.Add("ttdn_1", typeof(string));
                dt_1.Columns.Add("bill_dtac_1", typeof(string));
                dt_1.Columns.Add("dthu_1", typeof(int));
                if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183"
                    || nsd.ma_dvi == "184" || nsd.ma_dvi == "185" || nsd.ma_dvi == "186")
                {
                    dt_1.Columns.Add("dvu_1", typeof(string));
                    dt_1.Columns.Add("dchi_1", typeof(string));
                }
            }

            #region
            if (b_so_cot == 2)
            {
                // The left group takes floor(n/2) rows, and the right group takes the row at the
                // same offset after them. For 7 rows, b_nua is 3.5 and b_so_dong_dau is 3. Rows
                // 0–2 go left, rows 3–5 go right as stt 4–6, and row 6 is left for the odd-row
                // step.
                double b_nua = dt_ex.Rows.Count / 2d;
                int b_so_dong_dau = (int)System.Math.Floor(b_nua);

                for (int i = 0; i < b_so_dong_dau; i++)
                {
                    DataRow dr_newRow = dt_1.NewRow();
                    // stt is 1-based. Source columns 1..5 are copied by position into so_hieu,
                    // ma_kh, kluong, tinh and ghi_chu, so the query's column order must match.
                    dr_newRow[0] = i + 1;
                    dr_newRow[1] = dt_ex.Rows[i][1].ToString();
                    dr_newRow[2] = dt_ex.Rows[i][2].ToString();
                    dr_newRow[3] = dt_ex.Rows[i][3].ToString();
                    dr_newRow[4] = dt_ex.Rows[i][4].ToString();
                    dr_newRow[5] = dt_ex.Rows[i][5].ToString();
                    dr_newRow[6] = dt_ex.Rows[i]["ttdn"].ToString();
                    dr_newRow[7] = dt_ex.Rows[i]["bill_dtac"].ToString();
                    if(nsd.ma_dvi == "180" ||nsd.ma_dvi == "181" ||nsd.ma_dvi == "182" ||nsd.ma_dvi == "183"
                        ||nsd.ma_dvi == "184" ||nsd.ma_dvi == "185" || nsd.ma_dvi == "186" )
                        {
                        // dthu is an int column. A missing source column, or a value that cannot
                        // convert (DBNull gives ""), is swallowed here and leaves the cell empty
                        // without dropping the row.
                        try
                        {
                            dr_newRow["dthu"] = dt_ex.Rows[i]["dthu"].ToString();
                         }
                        catch
                        { 
                        }
                        dr_newRow["dvu"] = dt_ex.Rows[i]["dvu"].ToString();
                        dr_newRow["dchi"] = dt_ex.Rows[i]["dchi"].ToString();
                    }
                    else
                    {
                        try
                        {
                            dr_newRow["dthu"] = dt_ex.Rows[i]["dthu"].ToString();
                         }
                        catch
                        { 
                        }

                    }
                    // With dvu/dchi present, the right group uses stt_1 at 11 through dchi_1 at
                    // 21, and dthu_1 sits at 19.
                    if (nsd.ma_dvi == "180" ||nsd.ma_dvi == "181" ||nsd.ma_dvi == "182" ||nsd.ma_dvi == "183"
                        ||nsd.ma_dvi == "184" ||nsd.ma_dvi == "185" || nsd.ma_dvi == "186" )
                    {
                        dr_newRow[11] = i + b_so_dong_dau + 1;
                        dr_newRow[12] = dt_ex.Rows[i + b_so_dong_dau][1].ToString();
                        dr_newRow[13] = dt_ex.Rows[i + b_so_dong_dau][2].ToString();
                        dr_newRow[14] = dt_ex.Rows[i + b_so_dong_dau][3].ToString();
                        dr_newRow[15] = dt_ex.Rows[i + b_so_dong_dau][4].ToString();
                        dr_newRow[16] = dt_ex.Rows[i + b_so_dong_dau][5].ToString();
                        try
                        {
                            dr_newRow[19] = dt_ex.Rows[i + b_so_dong_dau]["dthu"].ToString();

                            }
                        catch
                        {
                            }

                        dr_newRow[17] = dt_ex.Rows[i + b_so_dong_dau]["ttdn"].ToString();
                        dr_newRow[18] = dt_ex.Rows[i + b_so_dong_dau]["bill_dtac"].ToString();
                        dr_newRow[20] = dt_ex.Rows[i + b_so_dong_dau]["dvu"].ToString();
                        dr_newRow[21] = dt_ex.Rows[i + b_so_dong_dau]["dchi"].ToString();
                    }
                    else
                    {
                        // Without dvu/dchi, the right group starts at 9, and dthu_1 is at 17.
                        dr_newRow[9] = i + b_so_dong_dau + 1;
                        dr_newRow[10] = dt_ex.Rows[i + b_so_dong_dau][1].ToString();
                        dr_newRow[11] = dt_ex.Rows[i + b_so_dong_dau][2].ToString();
                        dr_newRow[12] = dt_ex.Rows[i + b_so_dong_dau][3].ToString();
                        dr_newRow[13] = dt_ex.Rows[i + b_so_dong_dau][4].ToString();
                        dr_newRow[14] = dt_ex.Rows[i + b_so_dong_dau][5].ToString();
                        dr_newRow[15] = dt_ex.Rows[i + b_so_dong_dau]["ttdn"].ToString();
                        dr_newRow[16] = dt_ex.Rows[i + b_so_dong_dau]["bill_dtac"].ToString();
                        try
                        {
                            dr_newRow[17] = dt_ex.Rows[i + b_so_dong_dau]["dthu"].ToString();
                        }
                        catch
                        {
                           }
                    }

                    dt_1.Rows.Add(dr_newRow);
                    // Marks the row unchanged after each add; the table content is the same either
                    // way.
                    dt_1.AcceptChanges();
                }
                // This runs only for an odd count: Ceiling(3.5) = 4 is greater than 3. The last
                // source row then gets a row of its own, in the right group only, with the left
                // cells empty. For an even count, floor equals ceiling and nothing is added.
                if (b_so_dong_dau < Math.Ceiling(b_nua))
                {
                    DataRow dr_newRow = dt_1.NewRow();
                    if (nsd.ma_dvi == "180" ||nsd.ma_dvi == "181" ||nsd.ma_dvi == "182" ||nsd.ma_dvi == "183"
                        ||nsd.ma_dvi == "184" ||nsd.ma_dvi == "185" || nsd.ma_dvi == "186" )
                    {

                        // The lone row's stt is the total count, which continues the right-hand
                        // numbering (7 in the 7-row example).
                        dr_newRow[11] = dt_ex.Rows.Count;
                        dr_newRow[12] = dt_ex.Rows[dt_ex.Rows.Count - 1][1].ToString();
                        dr_newRow[13] = dt_ex.Rows[dt_ex.Rows.Count - 1][2].ToString();
                        dr_newRow[14] = dt_ex.Rows[dt_ex.Rows.Count - 1][3].ToString();
                        dr_newRow[15] = dt_ex.Rows[dt_ex.Rows.Count - 1][4].ToString();
                        dr_newRow[16] = dt_ex.Rows[dt_ex.Rows.Count - 1][5].ToString();

                        dr_newRow[17] = dt_ex.Rows[dt_ex.Rows.Count - 1]["ttdn"].ToString();
                        dr_newRow[18] = dt_ex.Rows[dt_ex.Rows.Count - 1]["bill_dtac"].ToString();
                        try
                        {
                            dr_newRow[19] = dt_ex.Rows[dt_ex.Rows.Count - 1]["dthu"].ToString();
                        }
                        catch
                        {
                           }
                        dr_newRow[20] = dt_ex.Rows[dt_ex.Rows.Count - 1]["dvu"].ToString();
                        dr_newRow[21] = dt_ex.Rows[dt_ex.Rows.Count - 1]["dchi"].ToString();

                }
                else
                {
                    dr_newRow[9] = dt_ex.Rows.Count;
                    dr_newRow[10] = dt_ex.Rows[dt_ex.Rows.Count - 1][1].ToString();
                    dr_newRow[11] = dt_ex.Rows[dt_ex.Rows.Count - 1][2].ToString();
                    dr_newRow[12] = dt_ex.Rows[dt_ex.Rows.Count - 1][3].ToString();
                    dr_newRow[13] = dt_ex.Rows[dt_ex.Rows.Count - 1][4].ToString();
                    dr_newRow[14] = dt_ex.Rows[dt_ex.Rows.Count - 1][5].ToString();
                    dr_newRow[15] = dt_ex.Rows[dt_ex.Rows.Count - 1]["ttdn"].ToString();
                    dr_newRow[16] = dt_ex.Rows[dt_ex.Rows.Count - 1]["bill_dtac"].ToString();
                    try
                    {
                        dr_newRow[17] = dt_ex.Rows[dt_ex.Rows.Count - 1]["dthu"].ToString();
                    }
                    catch
                    {
                        }
                }
                    dt_1.Rows.Add(dr_newRow);
                    dt_1.AcceptChanges();
                }
            }
            #endregion

            // Only this copy, named "BK", goes into the dataset the template reads; dt_1 itself is
            // not added.
            dt_2 = dt_1.Copy();
            dt_2.TableName = "BK";
            ds_1.Tables.Add(dt_2);

            // Looks up the selected ma_dtac partner with CPN_MA_KH_TEN. Its first cell becomes the
            // header's tinh value.
            DataTable dt_dt = dbsql.Fdt_LKE(((Infragistics.Win.UltraWinGrid.UltraCombo)(ma_dtac)).Value.ToString(), "CPN_MA_KH_TEN");
            DataTable dt_3 = new DataTable();
            dt_3.TableName = "CH";
            dt_3.Columns.Add("tinh", typeof(string));
            dt_3.Columns.Add("tong", typeof(string));
            dt_3.Columns.Add("ngay_ht", typeof(string));
            dt_3.Columns.Add("ten_dvi", typeof(string));
            dt_3.Columns.Add("ten_bc", typeof(string));
            // The listed units get five extra header columns, so_bke..cod, at indexes 5..9, ahead
            // of barcode. For other units index 5 is barcode and index 6 is gui_den, which changes
            // what the positional writes below fill.
            if (nsd.ma_dvi == "560" || nsd.ma_dvi == "530" || nsd.ma_dvi == "531"
                || nsd.ma_dvi == "532" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535"
                || nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171"
                || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183"
                || nsd.ma_dvi == "184"
                || nsd.ma_dvi == "260" || nsd.ma_dvi == "430" || nsd.ma_dvi == "280"
                || nsd.ma_dvi == "510"
                || nsd.ma_dvi == "660" || nsd.ma_dvi == "100" || nsd.ma_dvi == "101" || nsd.ma_dvi == "102"
                || nsd.ma_dvi == "820" || nsd.ma_dvi == "890")
            {
                dt_3.Columns.Add("so_bke", typeof(string));
                dt_3.Columns.Add("tong_kl", typeof(string));
                dt_3.Columns.Add("tong_sl", typeof(string));
                dt_3.Columns.Add("dtac", typeof(string));
                dt_3.Columns.Add("cod", typeof(string));
            }
            dt_3.Columns.Add("barcode", typeof(string));
            dt_3.Columns.Add("gui_den", typeof(string));
            dt_3.Columns.Add("knoi", typeof(string));
            dt_3.Columns.Add("phi_knoi", typeof(float));

            // The header is always exactly one row.
            dt_3.Rows.Add();
            dt_3.Rows[0][0] = dt_dt.Rows[0][0].ToString();
            // tong holds the item count, not a money total.
            dt_3.Rows[0][1] = dt_ex.Rows.Count;
            dt_3.Rows[0][2] = ngay_ht.Text;
            dt_3.Rows[0][3] = nsd.ten_dvi;
            dt_3.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // Index 5 is so_bke for the listed units and barcode for the rest.
            dt_3.Rows[0][5] = so_id_ctu.Text;
            DataTable dt_2b = ds_2.Tables[1].Copy();
            try
            {
                // Units 740/741 take the weight total from kluong_bke in the second result table,
                // formatted by CH_CSO. Others sum kluong over the detail rows. Any failure leaves
                // index 6 empty. For units outside the extended list, index 6 is gui_den, which is
                // set by name below.
                if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741")
                {
                    dt_3.Rows[0][6] = Cthuvien.chuyen.CH_CSO(dt_2b.Rows[0]["kluong_bke"].ToString(), -1);
                }
                else
                    dt_3.Rows[0][6] = bang.Fn_TIM_TONG(dt_ex, "kluong");
            }
            catch
            {
            }
            // Only the extended header has tong_sl (index 7, the item count) and dtac (index 8, a
            // copy of tinh); cod is set to an empty string.
            if (dt_3.Columns.Contains("cod"))
            {
                dt_3.Rows[0][7] = dt_ex.Rows.Count;
                dt_3.Rows[0][8] = dt_3.Rows[0]["tinh"].ToString();
                dt_3.Rows[0]["cod"] = "";
            }
            // gui_den, knoi and phi_knoi come from the first detail row only.
            dt_3.Rows[0]["gui_den"] = dt_ex.Rows[0]["ten_bke"].ToString();
            dt_3.Rows[0]["knoi"] = dt_ex.Rows[0]["knoi"].ToString();
            // float.Parse runs outside any try here, so an empty or non-numeric phi_knoi throws
            // out of the method before any output.
            dt_3.Rows[0]["phi_knoi"] = float.Parse(dt_ex.Rows[0]["phi_knoi"].ToString());

            ds_1.Tables.Add(dt_3);
            // The default template name is replaced by ten_bc from the PBP_KIEU_BC lookup when
            // that succeeds; any failure keeps the default. ".xml" or ".rpt" is appended depending
            // on the output mode.
            string ten_mau = "bd3_dtac";
            try
            {
                DataTable dt_ex1 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_mau = dt_ex1.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string loi = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // The offsets come from the session's ten_db and ten_dbo. If the first parse
                    // fails both stay 0; if only the second fails, b_x keeps its parsed value.
                    float b_x = 0;
                    float b_y = 0;
                    try
                    {
                        b_x = float.Parse(nsd.ten_db);
                        b_y = float.Parse(nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds_1, ten_mau + ".xml", "output/", ref loi, nsd.ten_sv, b_x, b_y, 0, 0);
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
                    // This branch reads the same offsets as the Excel-fill branch, but hands the
                    // result to PrintExcel.
                    float b_x = 0;
                    float b_y = 0;
                    try
                    {

                        b_x = float.Parse(nsd.ten_db);
                        b_y = float.Parse(nsd.ten_dbo);

                    }
                    catch
                    {
                    }
                    c_excelmau.PrintExcel(ds_1, ten_mau + ".xml", "output/", ref loi, nsd.ten_sv, b_x, b_y, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The form is shown non-modally, so the method returns while the report stays
                // open.
                QuameFen.BC_KT frm_ke_inan = new QuameFen.BC_KT(ds_1, ten_mau + ".rpt", "");
                frm_ke_inan.Show();
            }

        }
        #endregion
        #region "ham su dung"
        // khi nhan enter vao bang ke. 2009-01-24
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled. b_enter is set, then the action depends on the active column
            // key. With no active cell, b_cot stays empty and no case runs.
            se.se_nsd nsd = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                b_enter = true;
                string b_cot = "";
                try
                {
                    b_cot = gr_lke.ActiveCell.Column.Key;
                }
                catch
                {
                }
                switch (b_cot)
                {
                    case "ma_kh":
                        try
                        {
                            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            string b_tt = "K";
                            // A linear scan of the cached se.b_dt_ma_kh codes with an exact,
                            // case-sensitive match. An unknown code shows an error and the cursor
                            // stays in the cell.
                            for (int i = 0; i < se.b_dt_ma_kh.Rows.Count; i++)
                            {
                                if (b_ma_kh == se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                                {
                                    b_tt = "C";
                                    break;
                                }
                            }
                            if (b_tt == "K")
                            {
                                MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                                return;
                            }
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);
                        }
                        catch
                        {
                            MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                        }
                        break;
                    case "kluong":
                        try
                        {
                            // The weight only has to parse as an integer once commas are removed:
                            // "1,250" passes as 1250, "12.5" fails. The parsed value is used only
                            // for this check.
                            int b_kluong = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);
                        }
                        catch
                        {
                            MessageBox.Show("loi:khối lượng không hợp lệ:loi");
                        }
                        break;
                    // tinh, huyen, kluong_phat and loai_bp_phat all go through ktra_tinh, which
                    // recalculates and moves the cell itself when the code is accepted.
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
                        // Pressing Enter in ghi_chu ends the row. It jumps back to the grid's
                        // kluong cell only when b_so_id_ctu is set and the active row is neither
                        // the first nor the last. Otherwise focus returns to so_hieu for the next
                        // item.
                        if (b_so_id_ctu != "")
                        {
                            // chi xu ly o so id>0
                            if (gr_lke.ActiveRow.HasNextSibling() & gr_lke.ActiveRow.Index > 0)
                            {
                                gr_lke.PerformAction(UltraGridAction.FirstRowInBlock);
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
                        // Blank charge cells are set to "0" first, so the double.Parse calls below
                        // do not fail on empty text.
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["vat"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["vat"].Value = "0";
                        }
                        // tong is cuoc_phat + ppnl + cuoc_bs + vat, rounded to a whole number only
                        // for VND. For example, 10000 + 1500.6 + 0 + 0 gives 11501 for VND and
                        // 11500.6 otherwise.
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()), 0);
                        }
                        else
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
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
                    case "cod":
                        // P_CUOC_COD fills cuoc_bs from the COD amount. It returns false only for
                        // an unparseable amount, and then the cursor stays put.
                        if (!P_CUOC_COD()) break;
                        if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {
                            string ghi_chu_cod = "";
                            // For these units the note is " Thu " plus the CH_CSO-formatted amount
                            // and "; ". Other units get "Thu " plus whole thousands and "K", so
                            // 250,000 becomes "Thu 250K" and 1,999 becomes "Thu 1K".
                            if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "730"
                                || nsd.ma_dvi == "170" || nsd.ma_dvi == "171"
                                 || nsd.ma_dvi == "172")
                            {
                                ghi_chu_cod = " Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";
                            }
                            else
                            {
                                ghi_chu_cod = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                            }
                            // The prefix is added only if ghi_chu does not already contain it, so
                            // pressing Enter again does not repeat it.
                            if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ghi_chu_cod))
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu_cod + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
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
                        // previous ratio. With 10000 and 2000 the ratio is 0.2, so a total of
                        // 18000 becomes 15000 and 3000. If cuoc_phat was 0, the ratio is 0 and the
                        // whole total goes to cuoc_phat.
                        string c_cuoc_phat = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                        if (c_cuoc_phat == "")
                            c_cuoc_phat = "0";
                        double cuoc_1 = double.Parse(c_cuoc_phat);
                        string c_ppnl = gr_lke.ActiveRow.Cells["ppnl"].Text;
                        if (c_ppnl == "")
                            c_ppnl = "0";
                        double cuoc_2 = double.Parse(c_ppnl);
                        double cuoc_tong = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
                        double cuoc_phu_thu_ph = 0;
                        if (cuoc_1 > 0)
                        {
                            cuoc_phu_thu_ph = cuoc_2 / cuoc_1;
                        }
                        cuoc_1 = cuoc_tong / (1 + cuoc_phu_thu_ph);
                        cuoc_2 = cuoc_tong - cuoc_1;
                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = (cuoc_1);
                        gr_lke.ActiveRow.Cells["ppnl"].Value = (cuoc_2);
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                }
            }
        }
        /// <summary>
        /// Called with the column key from before the move. If grid2.next_cell found no further
        /// column, the key is unchanged, so focus goes back to so_hieu and b_bstt becomes "K".
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {
            string key = gr_lke.ActiveCell.Column.Key;
            //khi enter het cot, nhay sanh cot so
            if (b_cot == key)
            {
                so_hieu.Focus();
                b_bstt = "K";
            }
        }
        /// <summary>
        /// A blank COD counts as 0. Customer, amount, province, district and b_bao_gia "0" go to
        /// CPN_MA_COD_CT, and the first two cells of row 0 are summed into cuoc_bs as text. A
        /// lookup error is shown but still returns true, so only a bad amount returns false.
        /// </summary>
        private bool P_CUOC_COD()
        {
            string b_ma_khachhang = ((Infragistics.Win.UltraWinGrid.UltraCombo)(ma_dtac)).Value.ToString();
            int b_tien_cod = 0;
            try
            {
                string b_cod = Convert.ToString(gr_lke.ActiveRow.Cells["cod"].Value).Replace(",", "").Trim();
                if (b_cod != "") b_tien_cod = int.Parse(b_cod);
            }
            catch
            {
                MessageBox.Show("Lỗi: tiền COD không hợp lệ");
                return false;
            }
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
            string b_bao_gia = "0";
            try
            {
                object[] _p1 = new object[] { b_ma_khachhang, b_tien_cod, b_tinh, b_huyen, b_bao_gia };
                DataTable dt_cod = Cthuvien.dbsql.Fdt_LKE(_p1, "CPN_MA_COD_CT");
                int b_tongcuoc = int.Parse(dt_cod.Rows[0][0].ToString().Replace(",", "")) + int.Parse(dt_cod.Rows[0][1].ToString().Replace(",", ""));
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tongcuoc.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
            }
            return true;
        }
        /// <summary>
        /// Runs the same fee lookup as P_CUOC_COD for given values without touching the grid. An
        /// empty district is sent as "0". Any failure returns 0, so a zero fee and a failed lookup
        /// look the same to the caller.
        /// </summary>
        private int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
        {

            string b_ma_khachhang = ((Infragistics.Win.UltraWinGrid.UltraCombo)(ma_dtac)).Value.ToString();
            if (b_huyen == "") b_huyen = "0";
            string b_bao_gia = "0";
            try
            {
                object[] _p1 = new object[] { b_ma_khachhang, b_tien_cod, b_tinh, b_huyen, b_bao_gia };
                DataTable dt_cod = Cthuvien.dbsql.Fdt_LKE(_p1, "CPN_MA_COD_CT");
                int b_tongcuoc = int.Parse(dt_cod.Rows[0][0].ToString().Replace(",", "")) + int.Parse(dt_cod.Rows[0][1].ToString().Replace(",", ""));
                return b_tongcuoc;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Scans the columns to the right of the active one, stopping at the form's b_so_cot member
        /// rather than the grid's column count. It activates the first visible AllowEdit column and
        /// enters edit mode; setting i to b_so_cot ends the loop. If no column qualifies, nothing
        /// moves.
        /// </summary>
        private void next_cell(UltraGrid gr)
        {
            string key = gr.ActiveCell.Column.Key;
            int chiso = gr.ActiveCell.Column.Index;
            for (int i = chiso + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        i = b_so_cot;
                    }
                }
            }

        }
        /// <summary>
        /// With chk_tn checked, a tinh code is accepted if its upper-cased form is in
        /// se.b_dt_tinh.ma_tinh, or if it is exactly two characters long. An accepted code runs
        /// cuoc_chinh and then moves to the next cell.
        /// </summary>
        private void ktra_tinh(UltraGrid gr)
        {
            int b_co = 0;
            se.se_nsd nsd = se.Fse_KTRA();
            if (chk_tn.Checked)
            {
                string tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                int b_row = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", tinh.ToUpper());
                if (b_row >= 0)
                {
                    cuoc_chinh();

                    grid2.next_cell(gr);
                }
                else
                {
                    if (tinh.Length == 2)
                    {
                        cuoc_chinh();
                        grid2.next_cell(gr);
                    }
                    else
                    {
                        // A rejected code blocks only when Enter was pressed in tinh itself, where
                        // it shows an error and resets b_so_hieu_enter to "0". From the other
                        // columns that call this, the cursor just moves on.
                        if (gr_lke.ActiveCell.Column.Key == "tinh")
                        {
                            MessageBox.Show("Tỉnh chưa khai báo");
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
                // With chk_tn unchecked, the dr_den selection, if any, overrides the typed text.
                // The code must exactly match a ma value in dr_den's rows.
                string tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();

                try
                {
                    tinh = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch (Exception)
                {
                }
                for (int i = 0; i < dr_den.Rows.Count; i++)
                {
                    if (dr_den.Rows[i].Cells["ma"].Value.ToString() == tinh)
                    {
                        grid2.next_cell(gr);
                        b_co = 1;
                        break;
                    }
                }

                // On a match the accepted code is written back into tinh, so a selection from
                // dr_den replaces whatever was typed; no match only shows the error.
                if (b_co == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                }
                else
                {
                    gr.ActiveRow.Cells["tinh"].Value = tinh;
                }
            }
        }

        private void p_tinh_next()
        {

        }
        #endregion
    }
}
