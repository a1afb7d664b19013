/*
 * Prints a two-column variant of the partner slip and handles keyboard entry in the gr_lke grid.
 * bd3_doitac_2 fetches the same slip rows as bd3_doitac and folds them so each printed row carries
 * one item on the left and one from the second half on the right. It then builds a CH header row
 * and sends the DataSet to Excel export, Excel print or the report form. gr_lke_KeyDown reacts to
 * Enter according to the active column: it validates the value, fills derived cells (tong, cuoc_bs
 * through P_CUOC_COD, a note in ghi_chu) and moves on with grid2.next_cell, after which
 * P_DI_CHUYEN returns focus to so_hieu if the column did not change. ktra_tinh checks the
 * destination against se.b_dt_tinh or the dr_den list, depending on chk_tn, and calls cuoc_chinh.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Infragistics.Win;
namespace transporter.Forms.KT
{
    public partial class bke_di_260 : fnhap
    {
        /// <summary>
        /// Takes the same three arguments as bd3_doitac, but rows are produced only when b_so_cot
        /// is 2. With any other value, BK goes out with its columns and no rows, while CH is still
        /// filled.
        /// </summary>
        void bd3_doitac_2(string b_kieu_in, int b_so_cot,string b_so_bke)
        {
           // khởi tạo
            
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet b_ds = new DataSet();
            DataSet b_dsx = new DataSet();
            DataTable b_dtx = new DataTable();
            DataTable b_dtx_1 = new DataTable();
            DataTable b_dtdn = new DataTable();
            string b_ngay_dk_den = ngay_dk_den.Text;
            // Same eight query parameters as bd3_doitac. The first result table gives the items,
            // and the second, read later as b_dt_tinh, gives slip-level values such as kluong_bke.
            object[] _param = { "", "0", "0", "0", "", "1",  "", b_so_bke };
           
            // tìm dữ liệu
            try
            {
                b_dsx = dbsql.Fds_LKE(_param, "CPN_DTAC_BK_CT"); // tìm dữ liệu
                b_dtx = b_dsx.Tables[0];
                if (b_dtx.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }

         // tạo bảng in chuẩn
            DataTable b_dt = new DataTable();
            // The left-hand block takes positions 0–8, with dvu and dchi at 9–10 for codes
            // 180–186. The right-hand copies with the _1 suffix follow, starting at 9 normally and
            // at 11 for those codes, which is why the fill code has two index sets.
            b_dt.Columns.Add("stt", typeof(string));
            b_dt.Columns.Add("so_hieu", typeof(string));
            b_dt.Columns.Add("ma_kh", typeof(string));
            b_dt.Columns.Add("kluong", typeof(string));
            b_dt.Columns.Add("tinh", typeof(string));
            b_dt.Columns.Add("ghi_chu", typeof(string));
            b_dt.Columns.Add("ttdn", typeof(string));
            b_dt.Columns.Add("bill_dtac", typeof(string));
            b_dt.Columns.Add("dthu", typeof(int));
            if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "186")
            {
                b_dt.Columns.Add("dvu", typeof(string));
                b_dt.Columns.Add("dchi", typeof(string));
            }
            if (b_so_cot == 2)
            {
                b_dt.Columns.Add("stt_1", typeof(string));
                b_dt.Columns.Add("so_hieu_1", typeof(string));
                b_dt.Columns.Add("ma_kh_1", typeof(string));
                b_dt.Columns.Add("kluong_1", typeof(string));
                b_dt.Columns.Add("tinh_1", typeof(string));
                b_dt.Columns.Add("ghi_chu_1", typeof(string));
                b_dt.Columns.Add("ttdn_1", typeof(string));
                b_dt.Columns.Add("bill_dtac_1", typeof(string));
                b_dt.Columns.Add("dthu_1", typeof(int));
                if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "186")
                {
                    b_dt.Columns.Add("dvu_1", typeof(string));
                    b_dt.Columns.Add("dchi_1", typeof(string));
                }
            }


          // xử lý b_dtx thông tin từng bưu gửi
            if (b_so_cot == 2)
            {
                // Folds the list in half: b_ns_dong1 = floor(count/2) print rows, where row i
                // pairs source row i on the left with source row i + b_ns_dong1 on the right. With
                // 7 items, rows 0–2 pair with 3–5 and the numbers read 1|4, 2|5, 3|6; item 7 goes
                // into the extra row below.
                double b_ns_dong= (double)b_dtx.Rows.Count / 2;
                int b_ns_dong1 = (int)Math.Floor(b_ns_dong);
                for (int i = 0; i < b_ns_dong1; i++)
                {
                    DataRow _new = b_dt.NewRow();
                    _new[0] = i + 1;
                    _new[1] = b_dtx.Rows[i][1].ToString();
                    _new[2] = b_dtx.Rows[i][2].ToString();
                    _new[3] = b_dtx.Rows[i][3].ToString();
                    _new[4] = b_dtx.Rows[i][4].ToString();
                    _new[5] = b_dtx.Rows[i][5].ToString();
                    // ttdn and bill_dtac are read by name, so the source must have them. dthu is
                    // read inside a try, so a source without it leaves the cell empty.
                    _new[6] = b_dtx.Rows[i]["ttdn"].ToString();
                    _new[7] = b_dtx.Rows[i]["bill_dtac"].ToString();
                    if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "186")
                    {
                        try
                        {
                            _new[8] = b_dtx.Rows[i]["dthu"].ToString();
                        }
                        catch
                        {
                        }
                        _new[9] = b_dtx.Rows[i]["dvu"].ToString();
                        _new[10] = b_dtx.Rows[i]["dchi"].ToString(); 
                    }
                    else
                    {
                        try
                        {
                            _new[8] = b_dtx.Rows[i]["dthu"].ToString();
                        }
                        catch
                        {
                        }
                    }
                    // Right-hand half. stt continues from b_ns_dong1 + 1, so with 6 items the
                    // right column reads 4, 5, 6.
                    if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "186")
                    {
                        _new[11] = i + b_ns_dong1 + 1;
                        _new[12] = b_dtx.Rows[i + b_ns_dong1][1].ToString();
                        _new[13] = b_dtx.Rows[i + b_ns_dong1][2].ToString();
                        _new[14] = b_dtx.Rows[i + b_ns_dong1][3].ToString();
                        _new[15] = b_dtx.Rows[i + b_ns_dong1][4].ToString();
                        _new[16] = b_dtx.Rows[i + b_ns_dong1][5].ToString();

                        try
                        {
                            _new[19] = b_dtx.Rows[i + b_ns_dong1]["dthu"].ToString();
                        }
                        catch
                        {
                        }
                        _new[17] = b_dtx.Rows[i + b_ns_dong1]["ttdn"].ToString();
                        _new[18] = b_dtx.Rows[i + b_ns_dong1]["bill_dtac"].ToString();
                        _new[20] = b_dtx.Rows[i + b_ns_dong1]["dvu"].ToString(); 
                        _new[21] = b_dtx.Rows[i + b_ns_dong1]["dchi"].ToString(); 
                    }
                    else
                    {
                        _new[9] = i + b_ns_dong1 + 1;
                        _new[10] = b_dtx.Rows[i + b_ns_dong1][1].ToString();
                        _new[11] = b_dtx.Rows[i + b_ns_dong1][2].ToString();
                        _new[12] = b_dtx.Rows[i + b_ns_dong1][3].ToString();
                        _new[13] = b_dtx.Rows[i + b_ns_dong1][4].ToString();
                        _new[14] = b_dtx.Rows[i + b_ns_dong1][5].ToString();
                        _new[15] = b_dtx.Rows[i + b_ns_dong1]["ttdn"].ToString();
                        _new[16] = b_dtx.Rows[i + b_ns_dong1]["bill_dtac"].ToString();
                        try
                        {
                            _new[17] = b_dtx.Rows[i + b_ns_dong1]["dthu"].ToString();
                        }
                        catch
                        {
                        }
                    }
                    b_dt.Rows.Add(_new);
                    b_dt.AcceptChanges();
                }
                // An odd count leaves one item over: ceiling(7/2) = 4 > 3. A final row carries the
                // last source row on the right side only, numbered with the total count, and its
                // left side stays empty. With a single item the loop runs zero times, and this row
                // is the whole slip.
                if (b_ns_dong1 < Math.Ceiling(b_ns_dong))  // còn trường hợp số dòng le
                {
                    DataRow _new = b_dt.NewRow();
                    if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "186")
                    {
                        _new[11] = b_dtx.Rows.Count;
                        _new[12] = b_dtx.Rows[b_dtx.Rows.Count - 1][1].ToString();
                        _new[13] = b_dtx.Rows[b_dtx.Rows.Count - 1][2].ToString();
                        _new[14] = b_dtx.Rows[b_dtx.Rows.Count - 1][3].ToString();
                        _new[15] = b_dtx.Rows[b_dtx.Rows.Count - 1][4].ToString();
                        _new[16] = b_dtx.Rows[b_dtx.Rows.Count - 1][5].ToString();
                        _new[17] = b_dtx.Rows[b_dtx.Rows.Count - 1]["ttdn"].ToString();
                        _new[18] = b_dtx.Rows[b_dtx.Rows.Count - 1]["bill_dtac"].ToString();
                        try
                        {
                            _new[19] = b_dtx.Rows[b_dtx.Rows.Count - 1]["dthu"].ToString();
                        }
                        catch
                        {
                        }
                        _new[20] = b_dtx.Rows[b_dtx.Rows.Count - 1]["dvu"].ToString();
                        _new[21] = b_dtx.Rows[b_dtx.Rows.Count - 1]["dchi"].ToString(); 
                    }
                    else
                    {
                        _new[9] = b_dtx.Rows.Count;
                        _new[10] = b_dtx.Rows[b_dtx.Rows.Count - 1][1].ToString();
                        _new[11] = b_dtx.Rows[b_dtx.Rows.Count - 1][2].ToString();
                        _new[12] = b_dtx.Rows[b_dtx.Rows.Count - 1][3].ToString();
                        _new[13] = b_dtx.Rows[b_dtx.Rows.Count - 1][4].ToString();
                        _new[14] = b_dtx.Rows[b_dtx.Rows.Count - 1][5].ToString();
                        _new[15] = b_dtx.Rows[b_dtx.Rows.Count - 1]["ttdn"].ToString();
                        _new[16] = b_dtx.Rows[b_dtx.Rows.Count - 1]["bill_dtac"].ToString();
                        try
                        {
                            _new[17] = b_dtx.Rows[b_dtx.Rows.Count - 1]["dthu"].ToString();
                        }
                        catch
                        {
                        }
                    }
                    b_dt.Rows.Add(_new);
                    b_dt.AcceptChanges();
                }
            }

            // xử lý chung
            b_dtx_1 = b_dt.Copy();
            b_dtx_1.TableName = "BK";
            b_ds.Tables.Add(b_dtx_1);

            // xử lý bảng chung
            DataTable b_dt_doitac = dbsql.Fdt_LKE(ma_dtac.Value.ToString(), "CPN_MA_KH_TEN");
            // CH's tinh gets the first cell of the CPN_MA_KH_TEN lookup for ma_dtac.Value, not
            // ma_dtac.Text as in bd3_doitac; tong is the number of items.
            DataTable b_dt_ch = new DataTable();
            b_dt_ch.TableName = "CH";
            b_dt_ch.Columns.Add("tinh", typeof(string));
            b_dt_ch.Columns.Add("tong", typeof(string));
            b_dt_ch.Columns.Add("ngay_ht", typeof(string));
            b_dt_ch.Columns.Add("ten_dvi", typeof(string));
            b_dt_ch.Columns.Add("ten_bc", typeof(string));
            // Because && binds tighter than ||, this reads as "code not in the excluded list, or
            // code 560". When it holds, so_bke to cod take positions 5–9 and barcode is 10;
            // otherwise barcode is position 5.
            if (b_nsd.ma_dvi != "530" && b_nsd.ma_dvi != "531" && b_nsd.ma_dvi != "532" && b_nsd.ma_dvi != "533" && b_nsd.ma_dvi != "534" && b_nsd.ma_dvi != "535" && b_nsd.ma_dvi != "740" && b_nsd.ma_dvi != "741" && b_nsd.ma_dvi != "170" && b_nsd.ma_dvi != "171" && b_nsd.ma_dvi != "180" && b_nsd.ma_dvi != "181" && b_nsd.ma_dvi != "182" && b_nsd.ma_dvi != "183" && b_nsd.ma_dvi != "184" && b_nsd.ma_dvi != "260" && b_nsd.ma_dvi != "430" && b_nsd.ma_dvi != "280" && b_nsd.ma_dvi != "510" && b_nsd.ma_dvi != "660" && b_nsd.ma_dvi != "100" && b_nsd.ma_dvi != "820" && b_nsd.ma_dvi != "890" || b_nsd.ma_dvi == "560")
            {
                b_dt_ch.Columns.Add("so_bke", typeof(string));
                b_dt_ch.Columns.Add("tong_kl", typeof(string));
                b_dt_ch.Columns.Add("tong_sl", typeof(string));
                b_dt_ch.Columns.Add("dtac", typeof(string));
                b_dt_ch.Columns.Add("cod", typeof(string));
            }
            b_dt_ch.Columns.Add("barcode", typeof(string));
            b_dt_ch.Rows.Add();
            b_dt_ch.Rows[0][0] = b_dt_doitac.Rows[0][0].ToString();
            b_dt_ch.Rows[0][1] = b_dtx.Rows.Count;
            b_dt_ch.Rows[0][2] = ngay_ht.Text;
            b_dt_ch.Rows[0][3] = b_nsd.ten_dvi;
            b_dt_ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // Position 5 is written for every code: it is so_bke when the block ran and barcode
            // otherwise, so those codes get so_id_ctu.Text in barcode.
            b_dt_ch.Rows[0][5] = so_id_ctu.Text;
            // The try below also absorbs the write to position 6 for codes whose CH has only six
            // columns, and a second table with no rows.
            DataTable b_dt_tinh = b_dsx.Tables[1].Copy();
            try
            {
                // 740 and 741 show the slip-level kluong_bke from the second table, passed through
                // chuyen.CH_CSO with -1; other codes use bang.Fn_TIM_TONG over the items' kluong
                // column.
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741")
                {
                    b_dt_ch.Rows[0][6] = chuyen.CH_CSO(b_dt_tinh.Rows[0]["kluong_bke"].ToString(), -1);
                }
                else
                    b_dt_ch.Rows[0][6] = bang.Fn_TIM_TONG(b_dtx,"kluong");
            }
            catch
            {
            }
            // Only a CH that got the five extra columns is filled further: tong_sl repeats the
            // item count, dtac copies the value already in tinh, and cod is left blank.
            if (b_dt_ch.Columns.Contains("cod"))
            {
                b_dt_ch.Rows[0][7] = b_dtx.Rows.Count;
                b_dt_ch.Rows[0][8] = b_dt_ch.Rows[0]["tinh"].ToString();
                b_dt_ch.Rows[0]["cod"] = "";
            }
            object[] _param1 = { "K" + ma_dtac.Text };
            b_ds.Tables.Add(b_dt_ch);
            // The template base name resolves as in bd3_doitac but without the dr_mau suffix, so
            // every dr_mau choice uses the same template here.
            string b_ten_bc = "bd3_dtac";

            try
            {
                DataTable b_dt1 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                b_ten_bc = b_dt1.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string s = "";
            // ten_db and ten_dbo are parsed as in bd3_doitac, and a failed parse leaves 0. Export
            // and print each catch their own errors and show the message.
            if (b_kieu_in == "E")
            {
                // xuất excel
                try
                {
                    float b_ten_db = 0f;
                    float b_ten_dbo = 0f;
                    try
                    {
                        b_ten_db = float.Parse(b_nsd.ten_db);
                        b_ten_dbo = float.Parse(b_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                   
                    c_excelmau.InputExcel(b_ds, b_ten_bc + ".xml", "output/",ref s, b_nsd.ten_sv, b_ten_db, b_ten_dbo, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                // in excel
                try
                {
                    float b_ten_db = 0f;
                    float b_ten_dbo = 0f;
                    try
                    {
                        b_ten_db = float.Parse(b_nsd.ten_db);
                         b_ten_dbo = float.Parse(b_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.PrintExcel(b_ds, b_ten_bc + ".xml", "output/", ref s, b_nsd.ten_sv,b_ten_db, b_ten_dbo, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // in crystal
                QuameFen.BC_KT fnew = new QuameFen.BC_KT(b_ds, b_ten_bc + ".rpt", "");
                fnew.Show();
            }
        }
        /// <summary>
        /// Acts only on the Enter key. It sets b_enter, then dispatches on the active column key;
        /// with no active cell the key stays empty and no case runs. Most cases validate or
        /// compute, move with grid2.next_cell, and call P_DI_CHUYEN with the column they started
        /// from.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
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
                            string b_kt_kh = "K";
                            // Scans se.b_dt_ma_kh for an exact, case-sensitive match on ma. An
                            // unknown code shows a message, and the cursor stays on the cell.
                            for (int i = 0; i < se.b_dt_ma_kh.Rows.Count; i++)
                            {
                                if (b_ma_kh == se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                                {
                                    b_kt_kh = "C";
                                    break;
                                }
                            }
                            if (b_kt_kh == "K")
                            {
                                MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                                break;
                            }
                            else
                            {
                                grid2.next_cell(gr_lke);
                                P_DI_CHUYEN(b_cot);
                            }
                        }
                        catch
                        {
                            MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                        }
                        break;

                    case "kluong":
                        try
                        {
                            // Only checks that the weight parses as a whole number once commas are
                            // removed: 1,250 passes as 1250, while 1.5 fails and the cursor stays.
                            // The parsed value is used for nothing but this check.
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
                    // validates the destination, calls cuoc_chinh and moves the cursor.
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
                        // With a non-empty b_so_id_ctu, and an active row that is not the first
                        // and has a next sibling, a new row is added and entry restarts at its
                        // kluong. Every other case sends focus back to so_hieu.
                        if (b_so_id_ctu != "")
                        {
                            if (gr_lke.ActiveRow.HasNextSibling() == true & gr_lke.ActiveRow.Index > 0)
                            {
                                gr_lke.PerformAction(UltraGridAction.AddNew);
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
                        // Blank charge cells are set to "0" first, because the sum below parses
                        // each cell's Value and an empty string would throw.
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
                        // tong is the sum of the four charges. For VND it is rounded to whole
                        // units with Math.Round's default banker's rounding, so 10000 + 1500 + 0 +
                        // 1150.5 = 12650.5 becomes 12650; other currencies keep their decimals.
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString())
                                                                + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString())
                                                                + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString())
                                                                + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()), 0);
                        }
                        else
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = (double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString())
                                                                + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString())
                                                                + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString())
                                                                + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()));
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
                        // P_CUOC_COD recomputes cuoc_bs from the COD amount. It returns false only
                        // when the amount is not a number, and then the cursor stays on cod.
                        if (!P_CUOC_COD()) break;
                        if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {
                            string b_noidung = "";
                            // The note goes in front of ghi_chu, and only if ghi_chu does not
                            // already contain it, so repeated Enter presses add it once. For these
                            // six codes the amount goes through chuyen.CH_CSO; other codes get
                            // whole thousands by integer division, so 250,000 gives "Thu 250K" and
                            // 1,500 gives "Thu 1K".
                            if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171"|| b_nsd.ma_dvi == "172")
                            {
                                b_noidung = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";
                            }
                            else
                            {
                                b_noidung = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                            }
                            if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_noidung))
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_noidung + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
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

                    case "tong"://e nhập tổng cước phát sẽ lấy theo 1.08 để ước tính lại cước phát
                        // Splits a typed total back into cuoc_phat and ppnl, keeping cuoc_bs and
                        // the old ratio ppnl/(cuoc_phat + cuoc_bs). For example, cuoc_phat 100,
                        // cuoc_bs 0 and ppnl 10 give ratio 0.1; typing tong 118.8 then yields
                        // cuoc_phat = 118.8 / 1.08 / 1.1 - 0 = 100 and ppnl = 118.8 - 100 = 18.8.
                        // When cuoc_phat is 0 the ratio is 0, and vat is left unchanged.
                        string tinh_cuocphat = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                        if (tinh_cuocphat == "")
                            tinh_cuocphat = "0";
                        double cuocphat = double.Parse(tinh_cuocphat);
                        string tinh_cuocbs = gr_lke.ActiveRow.Cells["cuoc_bs"].Text;
                        if (tinh_cuocbs == "")
                            tinh_cuocbs = "0";
                        double cuoc_bs = double.Parse(tinh_cuocbs);
                        string tinh_ppnl = gr_lke.ActiveRow.Cells["ppnl"].Text;
                        if (tinh_ppnl == "")
                            tinh_ppnl = "0";
                        double ppnl = double.Parse(tinh_ppnl);
                        double tong = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
                        double tinh_thu = 0;
                        if (cuocphat > 0)
                        {
                            tinh_thu = ppnl / (cuocphat + cuoc_bs);
                        }
                        cuocphat = (tong / 1.08) / (1 + tinh_thu) - cuoc_bs;
                        ppnl = (tong - (cuocphat + cuoc_bs));
                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = cuocphat;
                        gr_lke.ActiveRow.Cells["ppnl"].Value = ppnl;
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                }
            }
        }
        /// <summary>
        /// Called after a move. If the active column is still the one where Enter was pressed, the
        /// cursor did not move, so focus returns to so_hieu and b_bstt becomes K.
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {
            string c_cot = gr_lke.ActiveCell.Column.Key;
            if (b_cot == c_cot)
            {
                so_hieu.Focus();
                b_bstt = "K";
            }
        }
        /// <summary>
        /// Reads the COD amount from the active row (commas removed, blank means 0) together with
        /// the row's tinh and huyen, and queries CPN_MA_COD_CT with ma_dtac and loai_cuoc 0. It
        /// writes the sum of the first two columns of the first result row into cuoc_bs as text, so
        /// 12,000 and 1,200 give 13200.
        /// </summary>
        private bool P_CUOC_COD()
        {
            string c_ma_dtac = ma_dtac.Value.ToString();
            int c_tien_cod = 0;
            try
            {
                string c_cod = Convert.ToString(gr_lke.ActiveRow.Cells["cod"].Value).Replace(",", "").Trim();
                if (c_cod != "") c_tien_cod = int.Parse(c_cod);
            }
            catch { MessageBox.Show("Lỗi: tiền COD không hợp lệ"); return false; }

            string c_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString(); ;
            string c_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
            string c_loai_cuoc = "0";
            try
            {
                object[] p = new object[] { c_ma_dtac, c_tien_cod, c_tinh, c_huyen, c_loai_cuoc };
                DataTable b_dt = dbsql.Fdt_LKE(p, "CPN_MA_COD_CT");
                int b_sum = int.Parse(b_dt.Rows[0][0].ToString().Replace(",", ""))
                            + int.Parse(b_dt.Rows[0][1].ToString().Replace(",", ""));
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_sum.ToString();
            }
            catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); }
            // A failed lookup is only reported: the method still returns true, so the caller goes
            // on with the note and the move, and cuoc_bs keeps its previous value.
            return true;
        }
        /// <summary>
        /// Runs the same CPN_MA_COD_CT query for given values, sending a blank huyen as 0. It
        /// returns the sum of the first two result columns, or 0 on any failure, so a caller cannot
        /// tell a zero charge from a failed lookup.
        /// </summary>
        private int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
        {
            string c_ma_dtac = ma_dtac.Value.ToString();
            if (b_huyen == "") b_huyen = "0";
            string c_loai_cuoc = "0";
            try
            {
                object[] p = new object[] { c_ma_dtac, b_tien_cod, b_tinh, b_huyen, c_loai_cuoc };
                DataTable b_dt = dbsql.Fdt_LKE(p, "CPN_MA_COD_CT");
                int b_sum = int.Parse(b_dt.Rows[0][0].ToString().Replace(",", ""))
                            + int.Parse(b_dt.Rows[0][1].ToString().Replace(",", ""));
                return b_sum;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Activates the first column after the active one that is editable and visible, scanning
        /// indices below b_so_cot, and puts it in edit mode. Setting i to b_so_cot ends the loop
        /// after the first hit; if no column qualifies, the active cell stays.
        /// </summary>
        private void next_cell(UltraGrid gr)
        {
            string c_cot = gr.ActiveCell.Column.Key;
            int b_cot = gr.ActiveCell.Column.Index;
            for (int i = b_cot + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        i = b_so_cot;
                    }
                }
            }
        }
        /// <summary>
        /// Validates the destination in the tinh cell. A two-character entry or CNO unchecks
        /// chk_tn, and the box stays unchecked for later calls, so such values are always checked
        /// against dr_den.
        /// </summary>
        private void ktra_tinh(UltraGrid gr)
        {
            int b_set_focus = 0;
            se.se_nsd b_nsd = se.Fse_KTRA();
            string c_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
            if (c_tinh.Length == 2 || c_tinh == "CNO")
            {
                chk_tn.Checked = false;
            }
            // With chk_tn checked, the upper-cased code is looked up in ma_tinh of se.b_dt_tinh. A
            // non-negative result counts as found, so cuoc_chinh runs and the cursor moves.
            if (chk_tn.Checked)
            {
                string c_t = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                int c_ktra = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", c_t.ToUpper());
                if (c_ktra >= 0)
                {
                    cuoc_chinh();
                    grid2.next_cell(gr);
                }
                else
                {
                    if (c_t.Length == 2)
                    {
                        cuoc_chinh();
                        grid2.next_cell(gr);
                    }
                    else
                    {
                        // An unknown code blocks entry only when Enter was pressed in tinh itself,
                        // where b_so_hieu_enter is also set to 0. From the other columns that call
                        // this method, the cursor moves on without a message.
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
                // With chk_tn unchecked, the code comes from the selected dr_den row when there is
                // one, replacing what was typed. It must match a ma in dr_den to be written back
                // into tinh and to move the cursor; otherwise a message is shown. cuoc_chinh runs
                // either way.
                try
                {
                    c_tinh = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch (Exception) { }
                for (int i = 0; i < dr_den.Rows.Count; i++)
                {
                    if (dr_den.Rows[i].Cells["ma"].Value.ToString() == c_tinh)
                    {
                        grid2.next_cell(gr);
                        b_set_focus = 1;
                        break;
                    }
                }
                if (b_set_focus == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                }
                else
                {
                    gr.ActiveRow.Cells["tinh"].Value = c_tinh;
                }
                cuoc_chinh();
            }
        }
        void p_tinh_next()
        {
        }
    }
}
