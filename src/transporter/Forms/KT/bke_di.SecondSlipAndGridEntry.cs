/*
 * Holds the two-column partner slip builder and the Enter-key handling for the slip-line grid
 * gr_lke. bd3_doitac_2 loads slip lines, lays them out in two side-by-side halves in table BK and
 * adds a header table CH. It then sends both tables to the Excel writer or the report viewer, as
 * the one-column builder does. On Enter, gr_lke_KeyDown checks or computes the active cell by its
 * column key, then moves on through Cthuvien.grid2.next_cell and P_DI_CHUYEN, which returns focus
 * to so_hieu once the cursor stays in the same column. ktra_tinh validates the destination and
 * calls cuoc_chinh to price the row, and P_CUOC_COD prices the COD surcharge into cuoc_bs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
namespace transporter.Forms.KT
{
    public partial class bke_di : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the slip as BK rows that each hold two source lines. BK rows are filled only when
        /// b_so_cot is 2, which is the value P_IN passes. It exits early with a message on a query
        /// failure or an empty result.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            DataSet b_ds_tra = new DataSet();
            DataSet b_dsdc_tra = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt_in = new DataTable();
            DataTable b_dt_dc = new DataTable();
            String b_ngay_ht = "";
            b_ngay_ht = ngay_dk_den.Text;
     
            string[] if_tra = { "", "0", "0", "0", "", "1", "",b_so_bke};
            try
            {
                // Uses the same fixed parameters and query as the one-column builder, without its
                // per-code variants. The result must also carry a second table, which is read
                // further down for kluong_bke.
                b_dsdc_tra = Cthuvien.dbsql.Fds_LKE(if_tra, "CPN_DTAC_BK_CT");


                b_dt = b_dsdc_tra.Tables[0];
                if (b_dt.Rows.Count == 0)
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

            // tao data cho bang
            DataTable b_dt_bk = new DataTable();

            // Column order fixes the indexes used below: 0 stt, 1 so_hieu, 2 ma_kh, 3 kluong, 4
            // tinh, 5 ghi_chu, 6 ttdn, 7 bill_dtac, 8 dthu.
            b_dt_bk.Columns.Add("stt", typeof(string));
            b_dt_bk.Columns.Add("so_hieu", typeof(string));
            b_dt_bk.Columns.Add("ma_kh", typeof(string));

            b_dt_bk.Columns.Add("kluong", typeof(string));

            b_dt_bk.Columns.Add("tinh", typeof(string));
            b_dt_bk.Columns.Add("ghi_chu", typeof(string));
            b_dt_bk.Columns.Add("ttdn", typeof(string));
            b_dt_bk.Columns.Add("bill_dtac", typeof(string));
            b_dt_bk.Columns.Add("dthu", typeof(Int32));
            // Codes 180 to 186 add dvu and dchi at indexes 9 and 10, which pushes every right-half
            // column up by two, so stt_1 sits at 11 instead of 9.
            if (b_nsd.ma_dvi == "180"||b_nsd.ma_dvi =="181"||b_nsd.ma_dvi=="182" ||b_nsd.ma_dvi=="183" ||b_nsd.ma_dvi =="184"||b_nsd.ma_dvi=="185" ||b_nsd.ma_dvi =="186")
            {
                b_dt_bk.Columns.Add("dvu", typeof(string));
                b_dt_bk.Columns.Add("dchi", typeof(string));
            }
            // Right-half columns mirror the left ones with a _1 suffix. They span indexes 11 to 21
            // for codes 180 to 186, and 9 to 17 otherwise.
            if (b_so_cot == 2)
            {
                b_dt_bk.Columns.Add("stt_1", typeof(string));
                b_dt_bk.Columns.Add("so_hieu_1", typeof(string));
                b_dt_bk.Columns.Add("ma_kh_1", typeof(string));

                b_dt_bk.Columns.Add("kluong_1", typeof(string));
                b_dt_bk.Columns.Add("tinh_1", typeof(string));
                b_dt_bk.Columns.Add("ghi_chu_1", typeof(string));
                b_dt_bk.Columns.Add("ttdn_1", typeof(string));
                b_dt_bk.Columns.Add("bill_dtac_1", typeof(string));
                b_dt_bk.Columns.Add("dthu_1", typeof(Int32));
                if (b_nsd.ma_dvi == "180"||b_nsd.ma_dvi =="181"||b_nsd.ma_dvi=="182" ||b_nsd.ma_dvi=="183" ||b_nsd.ma_dvi =="184"||b_nsd.ma_dvi=="185" ||b_nsd.ma_dvi =="186")
                {
                    b_dt_bk.Columns.Add("dvu_1", typeof(string));
                    b_dt_bk.Columns.Add("dchi_1", typeof(string));
                }
            }
            if (b_so_cot == 2)
            {

                double b_le_soi = (double)b_dt.Rows.Count / 2;


                int b_tt = (int)Math.Floor(b_le_soi);
                for (int i = 0; i < b_tt; i++)
                {
                    DataRow b_row = b_dt_bk.NewRow();
                    b_row[0] = i + 1;
                    // Source columns 1 to 5 are read by position, so the query must keep so_hieu,
                    // ma_kh, kluong, tinh and ghi_chu in that order after its first column.
                    b_row[1] = b_dt.Rows[i][1].ToString();
                    b_row[2] = b_dt.Rows[i][2].ToString();
                    b_row[3] = b_dt.Rows[i][3].ToString();
                    b_row[4] = b_dt.Rows[i][4].ToString();
                    b_row[5] = b_dt.Rows[i][5].ToString();
                    b_row[6] = b_dt.Rows[i]["ttdn"].ToString();
                    b_row[7] = b_dt.Rows[i]["bill_dtac"].ToString();
                    if (b_nsd.ma_dvi == "180"||b_nsd.ma_dvi =="181"||b_nsd.ma_dvi=="182" ||b_nsd.ma_dvi=="183" ||b_nsd.ma_dvi =="184"||b_nsd.ma_dvi=="185" ||b_nsd.ma_dvi =="186")
                    {
                        // dthu is an Int32 column. A missing source column or a value that does
                        // not convert is swallowed and leaves the cell empty.
                        try { b_row[8] = b_dt.Rows[i]["dthu"].ToString(); } catch { }
                        b_row[9] = b_dt.Rows[i]["dvu"].ToString();
                        b_row[10] = b_dt.Rows[i]["dchi"].ToString();
                    }
                    else
                    {
                        try { b_row[8] = b_dt.Rows[i]["dthu"].ToString(); } catch { }

                    }
                    if (b_nsd.ma_dvi == "180"||b_nsd.ma_dvi =="181"||b_nsd.ma_dvi=="182" ||b_nsd.ma_dvi=="183" ||b_nsd.ma_dvi =="184"||b_nsd.ma_dvi=="185" ||b_nsd.ma_dvi =="186")
                    {
                        // Right-half numbering continues from the left half. The line at i + b_tt
                        // is shown as number i + b_tt + 1; for example, 4 appears beside 1 in the
                        // 7-line case.
                        b_row[11] = i + b_tt + 1;
                        b_row[12] = b_dt.Rows[i + b_tt][1].ToString();
                        b_row[13] = b_dt.Rows[i + b_tt][2].ToString();
                        b_row[14] = b_dt.Rows[i + b_tt][3].ToString();
                        b_row[15] = b_dt.Rows[i + b_tt][4].ToString();
                        b_row[16] = b_dt.Rows[i + b_tt][5].ToString();
                        try { b_row[19] = b_dt.Rows[i + b_tt]["dthu"].ToString(); }
                        catch { }
                        b_row[17] = b_dt.Rows[i + b_tt]["ttdn"].ToString();
                        b_row[18] = b_dt.Rows[i + b_tt]["bill_dtac"].ToString();
                        b_row[20] = b_dt.Rows[i + b_tt]["dvu"].ToString();
                        b_row[21] = b_dt.Rows[i + b_tt]["dchi"].ToString();
                    }
                    else
                    {
                        b_row[9] = i + b_tt + 1;
                        b_row[10] = b_dt.Rows[i + b_tt][1].ToString();
                        b_row[11] = b_dt.Rows[i + b_tt][2].ToString();
                        b_row[12] = b_dt.Rows[i + b_tt][3].ToString();
                        b_row[13] = b_dt.Rows[i + b_tt][4].ToString();
                        b_row[14] = b_dt.Rows[i + b_tt][5].ToString();
                        b_row[15] = b_dt.Rows[i + b_tt]["ttdn"].ToString();
                        b_row[16] = b_dt.Rows[i + b_tt]["bill_dtac"].ToString();
                        try { b_row[17] = b_dt.Rows[i + b_tt]["dthu"].ToString(); }
                        catch { }
                    }
                    b_dt_bk.Rows.Add(b_row);
                    b_dt_bk.AcceptChanges();
                }
                // Only an odd line count makes Ceiling exceed Floor. The extra row leaves its left
                // half empty and puts the last line on the right, numbered with the total count,
                // for example 7.
                if (b_tt < Math.Ceiling(b_le_soi))
                {
                    DataRow b_row = b_dt_bk.NewRow();
                    if (b_nsd.ma_dvi == "180"||b_nsd.ma_dvi =="181"||b_nsd.ma_dvi=="182" ||b_nsd.ma_dvi=="183" ||b_nsd.ma_dvi =="184"||b_nsd.ma_dvi=="185" ||b_nsd.ma_dvi =="186")
                    {
                        b_row[11] = b_dt.Rows.Count;
                        b_row[12] = b_dt.Rows[b_dt.Rows.Count - 1][1].ToString();
                        b_row[13] = b_dt.Rows[b_dt.Rows.Count - 1][2].ToString();
                        b_row[14] = b_dt.Rows[b_dt.Rows.Count - 1][3].ToString();
                        b_row[15] = b_dt.Rows[b_dt.Rows.Count - 1][4].ToString();
                        b_row[16] = b_dt.Rows[b_dt.Rows.Count - 1][5].ToString();
                        b_row[17] = b_dt.Rows[b_dt.Rows.Count - 1]["ttdn"].ToString();
                        b_row[18] = b_dt.Rows[b_dt.Rows.Count - 1]["bill_dtac"].ToString();
                        try { b_row[19] = b_dt.Rows[b_dt.Rows.Count - 1]["dthu"].ToString(); }
                        catch { }
                        b_row[20] = b_dt.Rows[b_dt.Rows.Count - 1]["dvu"].ToString();
                        b_row[21] = b_dt.Rows[b_dt.Rows.Count - 1]["dchi"].ToString();
                    }
                    else
                    {
                        b_row[9] = b_dt.Rows.Count;
                        b_row[10] = b_dt.Rows[b_dt.Rows.Count - 1][1].ToString();
                        b_row[11] = b_dt.Rows[b_dt.Rows.Count - 1][2].ToString();
                        b_row[12] = b_dt.Rows[b_dt.Rows.Count - 1][3].ToString();
                        b_row[13] = b_dt.Rows[b_dt.Rows.Count - 1][4].ToString();
                        b_row[14] = b_dt.Rows[b_dt.Rows.Count - 1][5].ToString();
                        b_row[15] = b_dt.Rows[b_dt.Rows.Count - 1]["ttdn"].ToString();
                        b_row[16] = b_dt.Rows[b_dt.Rows.Count - 1]["bill_dtac"].ToString();
                        try { b_row[17] = b_dt.Rows[b_dt.Rows.Count - 1]["dthu"].ToString(); }
                        catch { }
                    }
                    b_dt_bk.Rows.Add(b_row);
                    b_dt_bk.AcceptChanges();
                }
            }
            // Copied and renamed BK so the template finds it by that name; b_dt_bk itself is not
            // added to the DataSet.
            b_dt_in = b_dt_bk.Copy();
            b_dt_in.TableName = "BK";
            b_ds_tra.Tables.Add(b_dt_in);


            // data CH

            DataTable b_dt_dtac = Cthuvien.dbsql.Fdt_LKE(ma_dtac.Value.ToString(), "CPN_MA_KH_TEN");
            // In header CH, tinh holds the partner name from the CPN_MA_KH_TEN lookup on ma_dtac.
            // Values are written by position, so the optional block below moves barcode from index
            // 5 to index 10.
            DataTable b_dt_firt = new DataTable();
            b_dt_firt.TableName = "CH";
            b_dt_firt.Columns.Add("tinh", typeof(string));
            b_dt_firt.Columns.Add("tong", typeof(string));
            b_dt_firt.Columns.Add("ngay_ht", typeof(string));
            b_dt_firt.Columns.Add("ten_dvi", typeof(string));
            b_dt_firt.Columns.Add("ten_bc", typeof(string));
            // For codes outside this list, index 5 is barcode, so the slip number written to index
            // 5 lands there. The index 6 write then falls into the try below and is dropped.
            if (b_nsd.ma_dvi == "530" ||b_nsd.ma_dvi =="531" ||b_nsd.ma_dvi =="532" ||b_nsd.ma_dvi =="533" ||b_nsd.ma_dvi =="534" ||b_nsd.ma_dvi =="535" ||b_nsd.ma_dvi =="740" || b_nsd.ma_dvi =="741" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi =="181" ||b_nsd.ma_dvi=="182" ||b_nsd.ma_dvi=="183" ||b_nsd.ma_dvi =="184" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "101" || b_nsd.ma_dvi == "102" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "560")
            {
                b_dt_firt.Columns.Add("so_bke", typeof(string));
                b_dt_firt.Columns.Add("tong_kl", typeof(string));
                b_dt_firt.Columns.Add("tong_sl", typeof(string));
               
                
                b_dt_firt.Columns.Add("dtac", typeof(string));
                b_dt_firt.Columns.Add("cod", typeof(string));

            }
            b_dt_firt.Columns.Add("barcode", typeof(string));

            b_dt_firt.Rows.Add();


            b_dt_firt.Rows[0][0] = b_dt_dtac.Rows[0][0].ToString();
            b_dt_firt.Rows[0][1] = b_dt.Rows.Count;
            b_dt_firt.Rows[0][2] = ngay_ht.Text;
            b_dt_firt.Rows[0][3] = b_nsd.ten_dvi;
            b_dt_firt.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // so_id_ctu holds the same slip number that P_IN passed in as b_so_bke.
            b_dt_firt.Rows[0][5] = so_id_ctu.Text;
            DataTable b_dt_tk = new DataTable();
            // Requires the slip query to return a second table, whose first row supplies
            // kluong_bke.
            b_dt_tk = b_dsdc_tra.Tables[1].Copy();
            try
            {
                // For 740 and 741, tong_kl is kluong_bke formatted through chuyen.CH_CSO. For
                // other codes it is the kluong total over the lines. Any failure leaves it empty.
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741")
                {
                    b_dt_firt.Rows[0][6] = Cthuvien.chuyen.CH_CSO(b_dt_tk.Rows[0]["kluong_bke"].ToString(), -1);
                }
                else
                b_dt_firt.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(b_dt, "kluong");
            }
            catch{}

            // A cod column marks the extended header. In that case tong_sl is the line count, dtac
            // repeats the partner name from tinh, and cod is blank.
            if (b_dt_firt.Columns.Contains("cod"))
            {
            b_dt_firt.Rows[0][7] = b_dt.Rows.Count;
            b_dt_firt.Rows[0][8] = b_dt_firt.Rows[0]["tinh"].ToString();
                b_dt_firt.Rows[0]["cod"] = "";
            }

            Object[] b_plke = { "K" + ma_dtac.Text };
            b_ds_tra.Tables.Add(b_dt_firt);

            // in
            string b_ten_in = "bd3_dtac";
            // The template base name is resolved as in the one-column builder, but without the
            // dr_mau suffix.
            try
            {
                System.Data.DataTable b_dt_tenin = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                b_ten_in = b_dt_tenin.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string b_local="";
            if (b_kieu_in =="E")
            { 
                try
                {
                    // Offsets from ten_db and ten_dbo default to 0 when they do not parse, as in
                    // the one-column builder.
                    float v_ten_db = 0;
                    float v_ten_dbo = 0;
                    try
                    {
                        v_ten_db = float.Parse(b_nsd.ten_db);
                        v_ten_dbo = float.Parse(b_nsd.ten_dbo);
                    }
                    catch { }
                    
                    c_excelmau.InputExcel(b_ds_tra, b_ten_in + ".xml", "output/", ref b_local,b_nsd.ten_sv,v_ten_db,v_ten_dbo, 0, 0);

                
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
                    float v_ten_db = 0;
                    float v_ten_dbo = 0;
                    try
                    {
                        v_ten_db = float.Parse(b_nsd.ten_db);
                        v_ten_dbo = float.Parse(b_nsd.ten_dbo);
                    }
                    catch { }

                    c_excelmau.PrintExcel(b_ds_tra, b_ten_in + ".xml", "output/", ref b_local, b_nsd.ten_sv, v_ten_db, v_ten_dbo, 0, 0);
            
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                QuameFen.BC_KT b_ctrpt = new QuameFen.BC_KT(b_ds_tra, b_ten_in + ".rpt", "");
                b_ctrpt.Show();
            }

        }

        /// <summary>
        /// Handles Enter only. It records b_enter, reads the active column key (left empty if there
        /// is no active cell) and runs that column's check before moving on. The column blocks are
        /// independent ifs, but the keys are distinct, so at most one block runs.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {

            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (e.KeyCode == Keys.Enter)
            {
                b_enter = true;
                string v_cot = "";
                try
                {
                    v_cot = ((Infragistics.Shared.KeyedSubObjectBase)(gr_lke.ActiveCell.Column)).Key;
                }
                catch { }
                if (v_cot == "ma_kh")
                {
                    try
                    {
                        // A customer code is accepted only if it exactly equals some ma value in
                        // Cthuvien.se.b_dt_ma_kh, so case and spaces must match. A rejected code
                        // keeps the cursor in place.
                        String b_makh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                        String b_text = "K";
                        for (int j = 0; j < Cthuvien.se.b_dt_ma_kh.Rows.Count; j++)
                        {
                            if (b_makh == Cthuvien.se.b_dt_ma_kh.Rows[j]["ma"].ToString())
                            {
                                b_text = "C";
                                break;
                            }
                        }
                        if (b_text == "K")
                        {
                            System.Windows.Forms.MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                        }
                        else
                        {
                            Cthuvien.grid2.next_cell(gr_lke);
                           
                            P_DI_CHUYEN(v_cot);
                        }
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                    }
                }

                if (v_cot == "kluong")
                {
                    try
                    {
                        // The value is parsed only as a check. Commas are stripped, so 1,250
                        // passes as 1250, while 12.5 or an empty cell fails and shows the error
                        // without moving.
                        Int32 b_kluong = Int32.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));

                        Cthuvien.grid2.next_cell(gr_lke);
                      
                        P_DI_CHUYEN(v_cot);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("loi:khối lượng không hợp lệ:loi");
                    }
                }

                if (v_cot == "tinh")
                {
                    // Both destination columns go through the same check, which may price the row
                    // and move the cursor.
                    ktra_tinh(gr_lke);
                    
                    P_DI_CHUYEN(v_cot);
                }
                if (v_cot == "huyen")
                {
                    ktra_tinh(gr_lke);
                  
                    P_DI_CHUYEN(v_cot);
                }

                // bill_dtac, dchi, dv_bs, cuoc_bs and vat need no check and only advance the
                // cursor.
                if (v_cot == "bill_dtac")
                {
                    Cthuvien.grid2.next_cell(gr_lke);
                    P_DI_CHUYEN(v_cot);
                }
                if (v_cot == "dchi")
                {
                    Cthuvien.grid2.next_cell(gr_lke);
                    P_DI_CHUYEN(v_cot);
                }
                if (v_cot == "ghi_chu")
                {
                    // After the note column, an existing slip (b_so_id_ctu not blank) whose active
                    // row is neither the first nor the last gets a new row, and editing resumes
                    // after kluong. Otherwise focus goes to so_hieu for the next item.
                    if (b_so_id_ctu != "")
                    {
                        if (gr_lke.ActiveRow.HasNextSibling() & gr_lke.ActiveRow.Index > 0)
                        {
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AddNew);
                            gr_lke.ActiveRow.Cells["kluong"].Activate();
                            Cthuvien.grid2.next_cell(gr_lke);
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
                }
                if (v_cot == "cuoc_phat")
                {
                    // Blank charge parts are set to 0 first so that the sum below can parse them.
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
                    // tong is the sum of cuoc_phat, ppnl, cuoc_bs and vat. For VND it is rounded
                    // to whole units, for example 10000 + 1500 + 0 + 1150 = 12650, while other
                    // currencies keep decimals.
                    if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                    {
                        gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()), 0);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
                    }
                    Cthuvien.grid2.next_cell(gr_lke);

                    P_DI_CHUYEN(v_cot);
                }

                if (v_cot == "dv_bs")
                {
                    Cthuvien.grid2.next_cell(gr_lke);

                    P_DI_CHUYEN(v_cot);
                }
                if (v_cot == "cuoc_bs")
                {
                    Cthuvien.grid2.next_cell(gr_lke);
                    P_DI_CHUYEN(v_cot);
                }
                if (v_cot == "cod")
                {
                    // P_CUOC_COD recomputes cuoc_bs from the COD amount first. An amount that does
                    // not parse stops here with the cursor unchanged.
                    if (!P_CUOC_COD()) return;
                    if ((gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0") & (gr_lke.ActiveRow.Cells["cod"].Text.ToString() != ""))
                    {
                        string b_cod ="";
                        // The note text depends on the code. These codes get " Thu " plus the
                        // amount formatted by chuyen.CH_CSO and "; ". The rest get the amount in
                        // thousands by integer division, so 250,000 gives "Thu 250K" and 1,500
                        // gives "Thu 1K".
                        if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172")
                        {
                            b_cod = " Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""),-1) + "; ";
                        } else
                        b_cod ="Thu " + (Int32.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                        // The note is prepended only when ghi_chu does not already contain it, so
                        // pressing Enter again does not repeat it.
                        if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_cod) == false)
                        {

                            gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_cod + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    Cthuvien.grid2.next_cell(gr_lke);

                    P_DI_CHUYEN(v_cot);
                }

                // kluong_phat and loai_bp_phat feed the price, so they rerun ktra_tinh, which can
                // reprice the row.
                if (v_cot == "kluong_phat")
                {
                    ktra_tinh(gr_lke);
                    
                    P_DI_CHUYEN(v_cot);
                  
                    
                }
               
                if (v_cot == "loai_bp_phat")
                {
                    ktra_tinh(gr_lke);

                    P_DI_CHUYEN(v_cot);
                    
                }


                if (v_cot == "vat")
                {
                    Cthuvien.grid2.next_cell(gr_lke);

                    P_DI_CHUYEN(v_cot);
                }
                if (v_cot == "tong")
                {

                    // Editing tong splits it back into cuoc_phat and ppnl in their previous ratio,
                    // leaving vat and cuoc_bs out of the split. For example, cuoc_phat 10000 and
                    // ppnl 2000 give a ratio of 0.2, so a tong of 18000 becomes cuoc_phat 15000
                    // and ppnl 3000.
                    string b_cuoc_phat = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;

                    if (b_cuoc_phat == "") b_cuoc_phat = "0";



                    Double v_cuoc_phat = Double.Parse(b_cuoc_phat);

                    Double v_ppnl = Double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);
                    Double v_tong = Double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);



                    Double v_heso = 0;

                    // When cuoc_phat is not positive, the ratio stays 0, so the whole tong goes to
                    // cuoc_phat and ppnl becomes 0.
                    if (v_cuoc_phat > 0)
                    {
                        v_heso = v_ppnl / v_cuoc_phat;
                    }



                    v_cuoc_phat = v_tong / (1 + v_heso);



                    v_ppnl = v_tong - v_cuoc_phat;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = v_cuoc_phat;
                    gr_lke.ActiveRow.Cells["ppnl"].Value = v_ppnl;
                    Cthuvien.grid2.next_cell(gr_lke);

                    P_DI_CHUYEN(v_cot);
                }

            }
        }

        /// <summary>
        /// Called after a column's handler has tried to move the cursor. If the active cell is
        /// still in column b_cot, focus returns to so_hieu and b_bstt is set to K.
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {             
            string v_cot = ((Infragistics.Shared.KeyedSubObjectBase)(gr_lke.ActiveCell.Column)).Key;


            if (b_cot == v_cot)
            {
                so_hieu.Focus();
                b_bstt = "K";
            }
        }
        /// <summary>
        /// Validates the COD cell and prices the surcharge. A blank COD counts as 0, and commas are
        /// stripped so 1,500,000 parses, while a non-integer or a value beyond Int32 shows an error
        /// and returns false. The CPN_MA_COD_CT lookup takes the partner, COD amount, tinh, huyen
        /// and a fixed 0, and the sum of the first two columns of its first row goes into cuoc_bs.
        /// Lookup errors are shown but still return true.
        /// </summary>
        private bool P_CUOC_COD()
        {
            String b_ma = ma_dtac.Value.ToString();
            Int32 b_tien_cod=0;
            try
                { String b_cod = Convert.ToString(gr_lke.ActiveRow.Cells["cod"].Value).Replace(",", "").Trim(); if (b_cod != "") b_tien_cod=Int32.Parse(b_cod);}
            catch { MessageBox.Show("Lỗi: tiền COD không hợp lệ"); return false; }
            String b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            String b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
            String b_bp_dv = "0";
            try
            {
                Object[] b_pl = { b_ma, b_tien_cod, b_tinh, b_huyen, b_bp_dv };
                System.Data.DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(b_pl, "CPN_MA_COD_CT");
                Int32 i_cod = Int32.Parse(b_dt.Rows[0][0].ToString().Replace(",", "")) + Int32.Parse(b_dt.Rows[0][1].ToString().Replace(",", ""));
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = i_cod.ToString();


            }
            catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); }
            return true;
        }
        /// <summary>
        /// Runs the same COD price lookup as P_CUOC_COD but does not touch the grid. A blank huyen
        /// is sent as 0, and any failure, including an empty result, returns 0 without a message.
        /// </summary>
        private Int32 P_HOI_CUOC_COD(Int32 b_tien_cod, String b_tinh,String b_huyen)
        {
            String b_ma = ma_dtac.Value.ToString();
            
            if (b_huyen == "") b_huyen = "0";
            String b_bp_dv = "0";
            try
            {
                Object[] b_pl = { b_ma, b_tien_cod, b_tinh, b_huyen, b_bp_dv };
                System.Data.DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(b_pl, "CPN_MA_COD_CT");
                Int32 i_cod = Int32.Parse(b_dt.Rows[0][0].ToString().Replace(",", "")) + Int32.Parse(b_dt.Rows[0][1].ToString().Replace(",", ""));
                return i_cod;
               


            }
            catch { return 0; }
          
        }
        /// <summary>
        /// Moves to the first column after the active one that is editable and visible, scanning
        /// indexes below b_so_cot. It activates that cell in the same row and enters edit mode, and
        /// leaves the cursor in place if no column qualifies. Setting i to b_so_cot ends the scan
        /// after the first match.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {

            string v_cot = ( gr.ActiveCell.Column).Key;
            int b_tt = gr.ActiveCell.Column.Index;
            for (int i = b_tt + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate();

                        gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

                        i = b_so_cot;
                    }
                }
            }
        }
        /// <summary>
        /// Checks the destination in the active row. With chk_tn checked, the trimmed code is
        /// upper-cased and looked up in ma_tinh of Cthuvien.se.b_dt_tinh. A found code, or any
        /// two-character code, prices the row through cuoc_chinh and moves on. An unknown code
        /// blocks only in the tinh column; elsewhere the cursor simply moves.
        /// </summary>
        private void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            Int32 b_dk_mande = 0;
            String b_dk_tinh = "";
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (this.chk_tn.Checked == true)
            {
                b_dk_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                Int32 b_tinh_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", b_dk_tinh.ToUpper());

                if (b_tinh_row >= 0)
                {
                    this.cuoc_chinh();
                    Cthuvien.grid2.next_cell(gr);
                }
                else
                {
                    if (b_dk_tinh.Length == 2)
                    {
                        this.cuoc_chinh();
                        Cthuvien.grid2.next_cell(gr);
                    }
                    else
                    {
                        if ((gr_lke.ActiveCell.Column).Key == "tinh")
                        {
                            MessageBox.Show("Tỉnh chưa khai báo");
                            b_so_hieu_enter = "0";
                        }
                        else
                        {
                            Cthuvien.grid2.next_cell(gr);
                        }
                    }
                }


            }
            else
            {

                b_dk_mande = 0;
                // With chk_tn unchecked, the code is taken from the row but replaced by ma from
                // dr_den's selected row whenever a row is selected. It must then match a ma among
                // dr_den's rows, and it is written back into tinh only on a match.
                b_dk_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                try
                {
                    b_dk_tinh = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch (Exception ex)
                {
                }
                
                for (int k = 0; k < dr_den.Rows.Count; k++)
                {
                    if (dr_den.Rows[k].Cells["ma"].Value.ToString() == b_dk_tinh)
                    {
                        Cthuvien.grid2.next_cell(gr);
                        b_dk_mande = 1;
                        break;
                    }
                }
                if (b_dk_mande == 0)
                {

                    System.Windows.Forms.MessageBox.Show("Lỗi: mã nước không hợp lệ");

                }
                else
                {
                    gr.ActiveRow.Cells["tinh"].Value = b_dk_tinh;
                }



            }
        }

        private void p_tinh_next()
        {
        }
        /// <summary>
        /// Prices the active row. The weight from kluong_phat has commas removed and a blank
        /// treated as 0, so 1,500 becomes 1500. Nothing is looked up when the weight is 0 or the
        /// destination or loai_bp_phat is blank. A two-character destination also switches
        /// cuoc_phat and cuoc_bs to the ###.###.###.## display format.
        /// </summary>
        private void cuoc_chinh()
        {
            DataTable b_dt_cc = null;
            string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            String b_ma_dtac = ma_dtac.Value.ToString();
            string b_trongluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            if (b_trongluong == "") b_trongluong = "0";
            string b_noi_den = gr_lke.ActiveRow.Cells["tinh"].Text;
            if (b_noi_den.Length == 2)
            {
                String b_format = "###.###.###";
                b_format = b_format + "." + "##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = b_format;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                
            }

            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string b_bphat_dd = gr_lke.ActiveRow.Cells["dv_bs"].Text;
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            if ((b_trongluong == "0") | (b_noi_den == "") | (b_loai_bp == ""))
            {

            }
            else
            {
                // The lookup runs only while chk_lactuyen is unchecked. The date goes through
                // chuyen.CNG_CSO, and b_so_id identifies the row.
                Object[] b_plke = { b_so_id,ma_dtac.Value,Cthuvien.chuyen.CNG_CSO(ngay_ht.Text),b_trongluong, b_noi_den, b_loai_bp,b_bphat_dd,b_huyen};
                if (!chk_lactuyen.Checked)
                {
                    try
                    {
                        b_dt_cc = Cthuvien.dbsql.Fdt_LKE(b_plke, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");
                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_dt_cc.Rows[0]["cuoc_phat"].ToString();
                        gr_lke.ActiveRow.Cells["ma_nt"].Value = b_dt_cc.Rows[0]["ma_nt"].ToString();
                        gr_lke.ActiveRow.Cells["ppnl"].Value = b_dt_cc.Rows[0]["ppnl"].ToString();
                        // With chk_vat checked and no VAT returned (blank or 0.0000), VAT is
                        // computed as 10% of tong and added to it. For VND both values are rounded
                        // to whole units, so tong 12000 gives vat 1200 and tong 13200; other
                        // currencies stay unrounded. Without chk_vat the vat cell is left as it
                        // is, though tong is still written.
                        if (chk_vat.Checked)
                        {
                        if (b_dt_cc.Rows[0]["vat"].ToString().Trim() == "0.0000" || b_dt_cc.Rows[0]["vat"].ToString().Trim() == "")
                        {
                            if (b_dt_cc.Rows[0]["ma_nt"].ToString() == "VND")
                            {
                                b_dt_cc.Rows[0]["vat"] = Math.Round(double.Parse(b_dt_cc.Rows[0]["tong"].ToString()) * 0.1, 0);
                                b_dt_cc.Rows[0]["tong"] = Math.Round(double.Parse(b_dt_cc.Rows[0]["tong"].ToString()), 0) + double.Parse(b_dt_cc.Rows[0]["vat"].ToString());
                            }
                            else
                            {
                                b_dt_cc.Rows[0]["vat"] = (double.Parse(b_dt_cc.Rows[0]["tong"].ToString()) * 0.1);
                                b_dt_cc.Rows[0]["tong"] = double.Parse(b_dt_cc.Rows[0]["tong"].ToString()) + double.Parse(b_dt_cc.Rows[0]["vat"].ToString());
                            }
                        }
                            gr_lke.ActiveRow.Cells["vat"].Value = b_dt_cc.Rows[0]["vat"].ToString();
                        }
                        gr_lke.ActiveRow.Cells["tong"].Value = b_dt_cc.Rows[0]["tong"].ToString();
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including an empty result, is reported, and cells already
                        // written before it keep their new values.
                        MessageBox.Show("Lỗi: " + ex.Message);
                    }                    
                }                
            }
        }
    }
}
