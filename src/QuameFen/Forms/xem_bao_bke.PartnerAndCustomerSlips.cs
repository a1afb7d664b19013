/*
 * Builds four printable courier reports from stored queries run through dbsql: a partner delivery
 * list, a list of waybills that carry notes, a one-day list for one customer and a revenue
 * summary. Each method reads its filters from the form's controls, runs one query, reshapes the
 * rows into a body table and a one-row header table ("CH" where named), puts both in a DataSet and
 * passes it either to BC_KT with an .rpt name or to c_excelmau.InputExcel with an .xml template
 * name. In the two-column layout the first half of the query rows fills the left side and the
 * second half fills the right side of each body row. The login returned by Cthuvien.se.Fse_KTRA
 * decides by unit code which columns exist and which partner may be listed, so every positional
 * index written later must match the columns added earlier in the same call.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Management;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Win.UltraWinMaskedEdit;
using transporter.Classes;
using transporter;


namespace QuameFen.Forms
{
    public partial class xem_bao_bke : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the partner delivery list, either one waybill per row (b_so_cot 1) or two per row
        /// (b_so_cot 2), and shows it as a Crystal report or, when b_kieu_in is "E", exports it to
        /// Excel. The filter comes either from a typed list number in so_bke or, when that box is
        /// empty, from the date range, partner box and bag number.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot)
        {
            // so_bke_d and so_bke_c are the lower and upper bounds sent to the query; ma_doi_tac
            // is the partner code checked against the login below.
            string so_bke_d = "",so_bke_c="",ma_doi_tac="";
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            int so_tui = 0;
            // Stays "0" unless the typed text is treated as an existing list number, in which case
            // the date bounds are "0" instead.
            string so_bke_cu = "0";


            // A typed number takes priority over the date range and partner box; so_tui then stays
            // 0 because the bag box is read only in the else branch.
            if (so_bke.Text.Trim() != "")
            {
                try
                {

                    string nam_hte = DateTime.Now.ToString("yyyy");
                    // Text that starts with the current year is split by position: the partner
                    // code is everything from the thirteenth character on. Text shorter than 12
                    // characters makes a Substring call throw, and the catch then treats the whole
                    // text as an existing list number.
                    if (so_bke.Text.Trim().Substring(0, 4) == nam_hte)
                    {
                        so_bke_d = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(4, 4);
                        so_bke_c = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(8, 4);
                        ma_doi_tac = so_bke.Text.Substring(12);
                    }
                    else if (so_bke.Text.Trim() != "")
                    {

                        so_bke_cu = so_bke.Text.Trim();
                        so_bke_d = "0";
                        so_bke_c = "0";
                    }

                }
                catch
                {
                    // Same fallback as the else branch above; ma_doi_tac stays empty here because
                    // the assignment at the end of the try was not reached.
                    so_bke_cu = so_bke.Text.Trim();
                    so_bke_d = "0";
                    so_bke_c = "0";
                }

            }
            else
            {
                so_bke_d = Cthuvien.chuyen.CNG_CSO(ngay_d.Text);
                so_bke_c = Cthuvien.chuyen.CNG_CSO(ngay_c.Text);
                ma_doi_tac = ma_dtac.Text;
                // A bag number that is empty or not an integer leaves so_tui at 0 without a
                // message.
                try
                {
                    so_tui = Int32.Parse(tui_so.Text);
                }
                catch
                {
                }
            } 
            // Some logins may only list one fixed partner; a mismatch shows a message and returns
            // before any query runs. The single & evaluates both comparisons, with the same result
            // as && here.
            if (nsd.ma_dvi=="200" & nsd.nsd=="HCM")
            {
                if (ma_doi_tac != "SPXHCM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if (nsd.ma_dvi == "210" & nsd.nsd == "HANOI")
            {
                if (ma_doi_tac != "HANOI")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if (nsd.ma_dvi == "210" & nsd.nsd == "BINHMINH")
            {
                if (ma_doi_tac != "BM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            DataSet ds1 = new DataSet();
            DataSet bc = new DataSet();
            DataTable dt = new DataTable();

            string ma_kh_tao = "";
            // The new-customer code is sent only while its box is visible; otherwise the query
            // gets an empty string.
            if (ma_kh_moi.Visible)
            {
                ma_kh_tao = ma_kh_moi.Text;
            }
            string ma_dvu = dvu.Text;
            // A non-empty service code is wrapped as a pattern, for example "X" becomes "%,X%"; an
            // empty service is sent unchanged.
            if (ma_dvu.Trim() != "")
                ma_dvu = "%," + ma_dvu + "%";
            // Parameters are positional, so this order must match what CPN_DTAC_BK_CT_1 expects.
            object[] strSql = {
                ma_doi_tac, so_bke_d, so_bke_c,so_tui,ma_nv.Text, kvuc.Value,
                ma_dvu,so_bke_cu, ma_kh_tao
            };
            try
            {
                bc = dbsql.Fds_LKE(strSql,"CPN_DTAC_BK_CT_1");
                dt = bc.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
                // The query may return a second table whose first cell holds a partner code; it
                // fills the partner box only when the user left it blank. A missing table or row
                // is ignored.
                try
                {
                    if (bc.Tables[1].Rows[0][0].ToString() != "")
                    {
                        if (ma_dtac.Text.Trim()== "")
                        {
                            ma_dtac.Text= bc.Tables[1].Rows[0][0].ToString();
                        }
                    }
                }
                catch
                { }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // The first six columns are shared by both layouts and map to source columns 1 to 5
            // plus the row number; later code writes by position, so the order of every
            // Columns.Add below fixes the indexes used when rows are filled.
            DataTable da = new DataTable();
            da.Columns.Add("stt", typeof(string));
            da.Columns.Add("so_hieu", typeof(string));
            da.Columns.Add("ma_kh", typeof(string));
            da.Columns.Add("kluong", typeof(string));
            da.Columns.Add("tinh", typeof(string));
            da.Columns.Add("ghi_chu", typeof(string));
            // For these units the single-column list gets eighteen extra columns at indexes 6 to
            // 23, which the fill loop below writes as r[6] to r[23].
            if (nsd.ma_dvi == "200"|| nsd.ma_dvi == "141" || nsd.ma_dvi == "148" ||
                nsd.ma_dvi == "210" || nsd.ma_dvi == "230" || nsd.ma_dvi == "250"||
                nsd.ma_dvi == "251" || nsd.ma_dvi == "490" || nsd.ma_dvi == "610"||
                nsd.ma_dvi == "630" || nsd.ma_dvi == "631" || nsd.ma_dvi == "101" || nsd.ma_dvi == "590" ||
                nsd.ma_dvi == "102" || nsd.ma_dvi == "640"|| nsd.ma_dvi == "530"||
                nsd.ma_dvi == "533"||nsd.ma_dvi == "534"||nsd.ma_dvi == "535" || nsd.ma_dvi == "160" ||
                nsd.ma_dvi == "260"|| nsd.ma_dvi == "261" || nsd.ma_dvi == "262" ||
                nsd.ma_dvi == "540" )
            {
                if (b_so_cot == 1)
                {
                    da.Columns.Add("bill_dtac", typeof(string));
                    da.Columns.Add("dchi", typeof(string));
                    da.Columns.Add("dvu", typeof(string));
                    da.Columns.Add("loai_bp", typeof(string));
                    da.Columns.Add("ngay_ht", typeof(string));
                    da.Columns.Add("ten_kh", typeof(string));
                    da.Columns.Add("ngay_phat", typeof(string));
                    da.Columns.Add("gio_phat", typeof(string));
                    da.Columns.Add("dtac", typeof(string));
                    da.Columns.Add("cod", typeof(string));
                    da.Columns.Add("nguoi_nhan", typeof(string));
                    da.Columns.Add("ttdn", typeof(string));
                    da.Columns.Add("phong", typeof(string));
                    da.Columns.Add("dt_gui", typeof(string));
                    da.Columns.Add("dchi_kh", typeof(string));
                    da.Columns.Add("nvgn", typeof(string));
                    da.Columns.Add("so_kien", typeof(int));
                    da.Columns.Add("mo_ta", typeof(string));
                }
            }
            // The right-hand half mirrors the first six columns and takes indexes 6 to 11.
            if (b_so_cot==2)
            {
                da.Columns.Add("stt_1", typeof(string));
                da.Columns.Add("so_hieu_1", typeof(string));
                da.Columns.Add("ma_kh_1", typeof(string));
                da.Columns.Add("kluong_1", typeof(string));
                da.Columns.Add("tinh_1", typeof(string));
                da.Columns.Add("ghi_chu_1", typeof(string));
            }
            // These two columns land at indexes 24 and 25 in single-column mode, matching r[24]
            // and r[25] in the fill loop.
            if (nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "142")
            {
                da.Columns.Add("ten_nnhan", typeof(string));
                da.Columns.Add("dt_nnhan", typeof(string));
            }
            if (b_so_cot ==2)
            {
                // Splits n rows into pairs: row i goes left and row i + floor(n/2) goes right.
                // With 5 rows, ds_so is 2.5 and so_phan_mot is 2, giving body rows (1,3) and
                // (2,4), where numbers are the printed stt values.
                double ds_so = (double)dt.Rows.Count / 2;
                int so_phan_mot = (int)Math.Floor(ds_so);
                for (int i = 0; i < so_phan_mot; i++)
                {
                    DataRow r = da.NewRow();
                    r[0] = i + 1;
                    r[1] = dt.Rows[i][1].ToString();
                    r[2] = dt.Rows[i][2].ToString();
                    r[3] = dt.Rows[i][3].ToString();
                    r[4] = dt.Rows[i][4].ToString();
                    r[5] = dt.Rows[i][5].ToString();
                    r[6] = i + so_phan_mot + 1;
                    r[7] = dt.Rows[i + so_phan_mot][1].ToString();
                    r[8] = dt.Rows[i + so_phan_mot][2].ToString();
                    r[9] = dt.Rows[i + so_phan_mot][3].ToString();
                    r[10] = dt.Rows[i + so_phan_mot][4].ToString();
                    r[11] = dt.Rows[i + so_phan_mot][5].ToString();
                    da.Rows.Add(r);
                    da.AcceptChanges();
                }
                // Only an odd count reaches this; the last source row goes alone into the right
                // half with stt equal to the row count. With 5 rows the third body row has an
                // empty left side and 5 on the right.
                if (so_phan_mot < Math.Ceiling(ds_so))
                {
                    DataRow r1 = da.NewRow();
                    r1[6] = dt.Rows.Count;
                    r1[7] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                    r1[8] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                    r1[9] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                    r1[10] = dt.Rows[dt.Rows.Count - 1][4].ToString();
                    r1[11] = dt.Rows[dt.Rows.Count - 1][5].ToString();
                    da.Rows.Add(r1);
                    da.AcceptChanges();
                }
            }
            else
            {
                // Single-column path: one body row per source row, numbered from 1 in place of
                // source column 0.
                int so = dt.Rows.Count;
                for (int h = 0; h < so; h++)
                {
                    DataRow r = da.NewRow();
                    r[0] = h + 1;
                    r[1] = dt.Rows[h][1].ToString();
                    r[2] = dt.Rows[h][2].ToString();
                    r[3] = dt.Rows[h][3].ToString();
                    r[4] = dt.Rows[h][4].ToString();
                    r[5] = dt.Rows[h][5].ToString();
                    // Only units that added the extra columns copy them; for other units r[6] and
                    // above would not exist.
                    if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210" ||
                        nsd.ma_dvi == "230" || nsd.ma_dvi == "141" ||
                        nsd.ma_dvi == "148" || nsd.ma_dvi == "250"||
                        nsd.ma_dvi == "251" || nsd.ma_dvi == "490" || nsd.ma_dvi == "610"||
                        nsd.ma_dvi == "630" || nsd.ma_dvi == "631" || nsd.ma_dvi == "101" || nsd.ma_dvi == "590" ||
                        nsd.ma_dvi == "102" || nsd.ma_dvi == "640"|| nsd.ma_dvi == "530"||
                        nsd.ma_dvi == "533"||nsd.ma_dvi == "534"||nsd.ma_dvi == "535"
                        || nsd.ma_dvi == "160" ||
                        nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" ||
                        nsd.ma_dvi == "540")
                    {
                        // Source columns 6 to 20 map straight across to indexes 6 to 20.
                        r[6] = dt.Rows[h][6].ToString();
                        r[7] = dt.Rows[h][7].ToString();
                        r[8] = dt.Rows[h][8].ToString();
                        r[9] = dt.Rows[h][9].ToString();
                        r[10] = dt.Rows[h][10].ToString();
                        r[11] = dt.Rows[h][11].ToString();
                        r[12] = dt.Rows[h][12].ToString();
                        r[13] = dt.Rows[h][13].ToString();
                        r[14] = dt.Rows[h][14].ToString();
                        r[15] = dt.Rows[h][15].ToString();
                        r[16] = dt.Rows[h][16].ToString();
                        r[17] = dt.Rows[h][17].ToString();
                        r[18] = dt.Rows[h][18].ToString();
                        r[19] = dt.Rows[h][19].ToString();
                        r[20] = dt.Rows[h][20].ToString();
                        if (nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "142")
                        {
                            // Source column 21 is skipped and source columns 22 to 24 go to
                            // indexes 21 to 23. When the source has fewer columns, or a value
                            // doesn't fit the target column, the exception is swallowed and the
                            // rest of those cells stay empty.
                            try
                            {
                                r[21] = dt.Rows[h][22].ToString();
                                r[22] = dt.Rows[h][23].ToString();
                                r[23] = dt.Rows[h][24].ToString();
                            }
                            catch
                            { }
                            // Receiver name and phone are read by column name, not position, so
                            // they don't depend on where the query places them.
                            r[24] = dt.Rows[h]["ten_nnhan"].ToString();
                            r[25] = dt.Rows[h]["dt_nnhan"].ToString();
                        }
                        else
                        {
                            try
                            {
                                r[21] = dt.Rows[h][22].ToString();
                                r[22] = dt.Rows[h][23].ToString();
                                r[23] = dt.Rows[h][24].ToString();
                            }
                            catch
                            { }
                        }
                    }
                    da.Rows.Add(r);
                    da.AcceptChanges();
                }
            }
            
            // Unit 560 gets no extra columns above and instead uses the raw query table, with its
            // first column overwritten by a running number from "1".
            DataTable dt3 = da.Copy();
            if (nsd.ma_dvi == "560")
            {
                for (int i=0;i<dt.Rows.Count;i++)
                {
                    dt.Rows[i][0] = (i + 1).ToString();
                }
                dt3= dt.Copy();
            }
            // The template looks up the body table by the name "BK" and the header table by "CH".
            dt3.TableName = "BK";
            ds1.Tables.Add(dt3);

            // Looks up a display name for the partner code; its first cell becomes the header's
            // "tinh" value. The lookup uses the partner box, which the second result table above
            // may have filled.
            DataTable dt1_ttin = Cthuvien.dbsql.Fdt_LKE(ma_dtac.Text, "CPN_MA_KH_TEN");

            // One-row header table; its first five columns are always at indexes 0 to 4, and any
            // unit-specific columns added next start at index 5.
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_dvi", typeof(string));
            dt_ch.Columns.Add("ten_bc", typeof(string));
            // nv_phat and dtac take indexes 5 and 6 for these two units.
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210")
            {
                dt_ch.Columns.Add("nv_phat", typeof(string));
                dt_ch.Columns.Add("dtac", typeof(string));
            }
            // In single-column mode these units get so_bke, tong_kl, tong_sl, dtac and cod at
            // indexes 5 to 9, which the block further down fills by position.
            if (nsd.ma_dvi == "560" || nsd.ma_dvi == "141"
                || nsd.ma_dvi == "148" || nsd.ma_dvi == "142" || nsd.ma_dvi == "230"||
                nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "610"
                || nsd.ma_dvi == "630" || nsd.ma_dvi == "631" || nsd.ma_dvi == "101" || nsd.ma_dvi == "590" ||
                nsd.ma_dvi == "102" || nsd.ma_dvi == "640" || nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || 
                nsd.ma_dvi == "534"|| nsd.ma_dvi == "535"|| nsd.ma_dvi == "160" || nsd.ma_dvi == "260" ||
                nsd.ma_dvi == "261" || nsd.ma_dvi == "262")
            {
                if (b_so_cot == 1)
                {
                    dt_ch.Columns.Add("so_bke", typeof(string));
                    dt_ch.Columns.Add("tong_kl", typeof(string));
                    dt_ch.Columns.Add("tong_sl", typeof(string));
                    dt_ch.Columns.Add("dtac", typeof(string));
                    dt_ch.Columns.Add("cod", typeof(string));
                }
            }
            // Added last, so it is always read and written by name rather than index.
            dt_ch.Columns.Add("barcode", typeof(string));
            dt_ch.Rows.Add();
            try { dt_ch.Rows[0][0] = dt1_ttin.Rows[0][0].ToString(); } catch { dt_ch.Rows[0][0] = ""; }
            // "tong" is the number of source rows, not the number of body rows; with 5 waybills in
            // two columns it is 5, though only 3 body rows exist.
            dt_ch.Rows[0][1] = dt.Rows.Count;
            dt_ch.Rows[0][2] = ngay_d.Text;
            dt_ch.Rows[0][3] = nsd.ten_dvi;
            dt_ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // Fills the employee line and the partner's branch name; an empty employee box leaves
            // the line blank.
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210")
            {
                if (ma_nv.Text != "")
                {
                    dt_ch.Rows[0][5] = "Nhân viên phát: " + ma_nv.Text;
                }
                else
                    dt_ch.Rows[0][5] = "";
                // Branch lookup keyed by "K" followed by the partner code; if it fails or returns
                // no row the name stays blank.
                try
                {
                    object[] p_truy = { "K" + ma_dtac.Text };
                    DataTable dt_truy = new DataTable();
                    dt_truy = dbsql.Fdt_LKE(p_truy, "CPN_MA_CN_CT");
                    dt_ch.Rows[0][6] = dt_truy.Rows[0]["ten"].ToString();
                }
                catch
                {
                    dt_ch.Rows[0][6] = "";
                }
            }
            if (nsd.ma_dvi == "560" || nsd.ma_dvi == "141"
                || nsd.ma_dvi == "142" || nsd.ma_dvi == "148" || nsd.ma_dvi == "230" ||
                 nsd.ma_dvi == "251"||nsd.ma_dvi == "250" || nsd.ma_dvi == "610"
                || nsd.ma_dvi == "631" || nsd.ma_dvi == "630" || nsd.ma_dvi == "101" || nsd.ma_dvi == "590" ||
                nsd.ma_dvi == "102" || nsd.ma_dvi == "640" || nsd.ma_dvi == "530" || nsd.ma_dvi == "533" ||
                nsd.ma_dvi == "534" || nsd.ma_dvi == "535" || nsd.ma_dvi == "160" || nsd.ma_dvi == "260" ||
                nsd.ma_dvi == "261" || nsd.ma_dvi == "262")
            {
                if (b_so_cot == 1)
                {
                    if (nsd.ma_dvi == "141" || nsd.ma_dvi == "142" ||
                        nsd.ma_dvi == "148" || nsd.ma_dvi == "251"
                        || nsd.ma_dvi == "250")
                    {
                        // These units print the list number exactly as typed; the others compose
                        // it from four characters of each converted date plus the partner code.
                        dt_ch.Rows[0][5] = so_bke.Text;
                    }
                    else
                    {
                        dt_ch.Rows[0][5] = Cthuvien.chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) +
                            Cthuvien.chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) +ma_doi_tac;
                    }
                    // Total weight is summed over the raw query rows, so it is the same for either
                    // layout.
                    dt_ch.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");
                    dt_ch.Rows[0][7] = dt.Rows.Count;
                    object[] p_truy = { "K" + ma_dtac.Text };
                    DataTable dt_truy = new DataTable();
                    // A failed branch lookup leaves the dtac cell empty without a message.
                    try
                    {
                        dt_truy = dbsql.Fdt_LKE(p_truy, "CPN_MA_CN_CT");
                        dt_ch.Rows[0][8] = dt_truy.Rows[0]["ten"].ToString();
                    }
                    catch
                    {
                    }
                }
            }
            // Uses the same date-plus-partner composition as the composed list number above,
            // wrapped in asterisks; units that print the typed number still get this composed
            // barcode.
            dt_ch.Rows[0]["barcode"] = "*" + 
                Cthuvien.chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) +
                            Cthuvien.chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + ma_doi_tac + "*";
            // Only some header layouts have a "cod" column, and the query may lack one; either
            // case throws here and the cod total is left out.
            try
            {
                dt_ch.Rows[0]["cod"] = Cthuvien.chuyen.CH_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cod").ToString(), 1);
            }
            catch
            { }
            ds1.Tables.Add(dt_ch);
            // The template name defaults to "bd3_dtac", may be replaced by the name stored for
            // "BD3_DTAC" in PBP_KIEU_BC, and then gets the chosen layout suffix; for example
            // "bd3_dtac" with layout "2" becomes "bd3_dtac_2". The same base name gets ".xml" for
            // Excel and ".rpt" for the report.
            string tenbc = "bd3_dtac";
            try
            {
                DataTable dt_kieu_bc = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                tenbc = dt_kieu_bc.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }
            try
            {
                // An empty layout choice keeps the base name; a null dr_mau.Value throws and is
                // ignored the same way.
                string mau_bc = dr_mau.Value.ToString();
                if (mau_bc != "")
                {
                    tenbc = tenbc + "_" + mau_bc;
                }
            }
            catch
            { }
            string file_n = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both values fall back to 0 when the login fields are not numbers; they go to
                    // the Excel export together with the login's server name.
                    float hang_tren = 0;
                    float hang_duoi = 0;
                    try
                    {
                        hang_tren = float.Parse(nsd.ten_db);
                        hang_duoi = float.Parse(nsd.ten_dbo);
                    }
                    catch
                    { } 
                    // file_n is passed by reference and receives whatever the export writes back;
                    // export errors are shown in a message rather than thrown.
                    c_excelmau.InputExcel(ds1, tenbc + ".xml", "output/", ref file_n,nsd.ten_sv,hang_tren,hang_duoi,0,0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The report window receives the same DataSet with tables BK and CH.
                BC_KT fBaocao = new BC_KT(ds1, tenbc + ".rpt", "");
                fBaocao.Show();
            }
           
        }
        /// <summary>
        /// Lists waybills that carry notes between the two dates, always in the two-column layout
        /// for the printed report; for Excel (b_kieu "E") it exports the raw query rows with a
        /// running number instead.
        /// </summary>
        private void bd3_ghichu(string b_kieu)
        {
            DataSet ds1 = new DataSet();
            DataSet bc = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();
            int so_tui = 0;
            try
            {
                so_tui = Int32.Parse(tui_so.Text);
            }
            catch
            {
            }
            string ma_tinh = TRAN_KT.ma_tinh_bchinh(ma_kh.Text);
            
            
            // Only the two dates are sent; the customer and bag boxes do not filter this query.
            object[] strSql = {
                Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text)};

            try
            {
                bc = Cthuvien.dbsql.Fds_LKE(strSql, "CPN_GHI_CHU_CT");
                dt = bc.Tables[0];
                if (dt.Rows.Count == 0)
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
            // Two mirrored groups of six columns; source columns 0 to 4 fill indexes 1 to 5 on the
            // left and 7 to 11 on the right, with stt at 0 and 6.
            DataTable da = new DataTable();
            da.Columns.Add("stt", typeof(string));
            da.Columns.Add("ngay_ht", typeof(string));
            da.Columns.Add("so_hieu", typeof(string));
            da.Columns.Add("kluong", typeof(string));
            da.Columns.Add("dthu", typeof(string));
            da.Columns.Add("ghi_chu", typeof(string));
            da.Columns.Add("stt_1", typeof(string));
            da.Columns.Add("ngay_ht_1", typeof(string));
            da.Columns.Add("so_hieu_1", typeof(string));
            da.Columns.Add("kluong_1", typeof(string));
            da.Columns.Add("dthu_1", typeof(string));
            da.Columns.Add("ghi_chu_1", typeof(string));
            // Same half split as the partner list: with 7 rows, so_phan_mot is 3, rows pair as
            // (1,4), (2,5), (3,6), and row 7 goes alone on the right of a fourth body row.
            double ds_so = (double)dt.Rows.Count / 2;
            int so_phan_mot = (int)Math.Floor(ds_so);
            for (int i = 0; i < so_phan_mot; i++)
            {
                DataRow r = da.NewRow();
                r[0] = i + 1;
                r[1] = dt.Rows[i][0].ToString();
                r[2] = dt.Rows[i][1].ToString();
                r[3] = dt.Rows[i][2].ToString();
                r[4] = dt.Rows[i][3].ToString();
                r[5] = dt.Rows[i][4].ToString();
                r[6] = i + so_phan_mot + 1;
                r[7] = dt.Rows[i + so_phan_mot][0].ToString();
                r[8] = dt.Rows[i + so_phan_mot][1].ToString();
                r[9] = dt.Rows[i + so_phan_mot][2].ToString();
                r[10] = dt.Rows[i + so_phan_mot][3].ToString();
                r[11] = dt.Rows[i + so_phan_mot][4].ToString();
                da.Rows.Add(r);
                da.AcceptChanges();
            }
            if (so_phan_mot < Math.Ceiling(ds_so))
            {
                DataRow r1 = da.NewRow();
                r1[6] = dt.Rows.Count;
                r1[7] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                r1[8] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                r1[9] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                r1[10] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                r1[11] = dt.Rows[dt.Rows.Count - 1][4].ToString();
                da.Rows.Add(r1);
                da.AcceptChanges();
            }
            dt_bk = da.Copy();
            // Excel gets one row per waybill: a copy of the query table named "BK" with an "STT"
            // column appended at the end and numbered from 1.
            if (b_kieu == "E")
            {
                DataTable dt_E = dt.Copy();
                dt_E.TableName = "BK";
                dt_E.Columns.Add("STT");
                for (int h = 0; h < dt_E.Rows.Count; h++)
                {
                    dt_E.Rows[h]["STT"] = h + 1;
                }
                ds1.Tables.Add(dt_E);
            }
            else
            {
                // The report path uses the two-column table, which keeps its default empty table
                // name.
                ds1.Tables.Add(dt_bk);
            }
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_dvi", typeof(string));
            dt_ch.Columns.Add("ten_bc", typeof(string));
            dt_ch.Rows.Add();
            // No province is shown for this list; "tong" counts waybills, not body rows, and the
            // date cell shows the range as from-date, a dash, then to-date.
            dt_ch.Rows[0][0] = "";
            dt_ch.Rows[0][1] = dt.Rows.Count;
            dt_ch.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt_ch.Rows[0][3] = nsd.ten_dvi;
            dt_ch.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
            ds1.Tables.Add(dt_ch);
            // The template name defaults to "bd3_gchu" unless PBP_KIEU_BC holds a name for
            // "BD3_GCHU"; no layout suffix is added here.
            string tenbc = "bd3_gchu";
            try
            {
                DataTable dt_kieu_bc = Cthuvien.dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                tenbc = dt_kieu_bc.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }
            string file_n = "";
            if (b_kieu == "E")
            {
                try
                {
                    // Same Excel export settings as the partner list, with 0 when the login fields
                    // are not numbers.
                    float hang_tren = 0;
                    float hang_duoi = 0;
                    try
                    {
                        hang_tren = float.Parse(nsd.ten_db);
                        hang_duoi = float.Parse(nsd.ten_dbo);
                    }
                    catch
                    { }
                    c_excelmau.InputExcel(ds1, tenbc + ".xml", "output/", ref file_n, nsd.ten_sv, hang_tren, hang_duoi,0,0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT fBaocao = new BC_KT(ds1, tenbc + ".rpt", "");
                fBaocao.Show();
            }
        }
        /// <summary>
        /// Lists one customer's waybills for the single day in the from-date box, always in two
        /// columns and always as a Crystal report.
        /// </summary>
        private void bd3_kh(string b_kieu_in)
        {
            DataSet ds1 = new DataSet();
            DataSet bc = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();
       

            // The from-date is sent as both bounds, so the to-date box is never used by this list.
            object[] strSql = {
                 ma_kh.Text, 
                   Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_d.Text)
               };

            try
            {
                bc = Cthuvien.dbsql.Fds_LKE(strSql, "CPN_KH_BP_NGAY");
                dt = bc.Tables[0];
                if (dt.Rows.Count == 0)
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
            // Four mirrored columns per side; source columns 0 to 2 fill indexes 1 to 3 on the
            // left and 5 to 7 on the right.
            DataTable da = new DataTable();
            da.Columns.Add("stt", typeof(string));
            da.Columns.Add("so_hieu", typeof(string));
            da.Columns.Add("kluong", typeof(string));
            da.Columns.Add("tinh", typeof(string));
            da.Columns.Add("stt_1", typeof(string));
            da.Columns.Add("so_hieu_1", typeof(string));
            da.Columns.Add("kluong_1", typeof(string));
            da.Columns.Add("tinh_1", typeof(string));
            // Same half split: with 3 rows, so_phan_mot is 1, the first body row holds rows 1 and
            // 2, and row 3 sits alone on the right of a second body row.
            double ds_so = (double)dt.Rows.Count / 2;
            int so_phan_mot = (int)Math.Floor(ds_so);
            for (int i = 0; i < so_phan_mot; i++)
            {
                DataRow r = da.NewRow();
                r[0] = i + 1;
                r[1] = dt.Rows[i][0].ToString();
                r[2] = dt.Rows[i][1].ToString();
                r[3] = dt.Rows[i][2].ToString();
                r[4] = i + so_phan_mot + 1;
                r[5] = dt.Rows[i + so_phan_mot][0].ToString();
                r[6] = dt.Rows[i + so_phan_mot][1].ToString();
                r[7] = dt.Rows[i + so_phan_mot][2].ToString();
                da.Rows.Add(r);
                da.AcceptChanges();
            }
            if (so_phan_mot < Math.Ceiling(ds_so))
            {
                DataRow r1 = da.NewRow();
                r1[4] = dt.Rows.Count;
                r1[5] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                r1[6] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                r1[7] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                da.Rows.Add(r1);
                da.AcceptChanges();
            }
            dt_bk = da.Copy();
            ds1.Tables.Add(dt_bk);
            // The customer name from this lookup fills both "tinh" and "ten_kh"; an empty result
            // would throw at Rows[0], and nothing in this method catches it.
            DataTable dt1 = Cthuvien.dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_KH_TEN");
            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_dvi", typeof(string));
            dt_ch.Columns.Add("ten_kh", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = dt1.Rows[0][0].ToString();
            dt_ch.Rows[0][1] = dt.Rows.Count;
            dt_ch.Rows[0][2] = ngay_d.Text;
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt_ch.Rows[0][3] = nsd.ten_dvi;
            dt_ch.Rows[0][4] = dt1.Rows[0][0].ToString();
            ds1.Tables.Add(dt_ch);

            // The report file name is fixed here and is not looked up in PBP_KIEU_BC.
            BC_KT fBaocao = new BC_KT(ds1, "BD3_KH.rpt", "");
            fBaocao.Show();
           
        }
        /// <summary>
        /// Builds the revenue summary for the date range: the query rows go to the report
        /// unchanged, and one header row holds the range and the column totals.
        /// </summary>
        private void cong_no_th_ttinh()
        {
            DataSet ds1 = new DataSet();
            DataSet bc = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            // The third parameter is always "0".
            object[] strSql = {
                 Cthuvien.chuyen.CNG_SO(ngay_d.Text), 
               Cthuvien.chuyen.CNG_SO(ngay_c.Text),"0"
               };
           
            // No try/catch and no empty check here, so a query error reaches the caller and an
            // empty result still opens the report with zero totals.
            bc = Cthuvien.dbsql.Fds_LKE(strSql, "CPN_TINH_DOANH_THU_TH_TAT");
            dt = bc.Tables[0];
            dt_bk = dt.Copy();
            ds1.Tables.Add(dt_bk);
            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("tong_1", typeof(string));
            dt_ch.Columns.Add("tong_2", typeof(string));
            dt_ch.Columns.Add("tong_3", typeof(string));
            dt_ch.Columns.Add("tong_4", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("tong_5", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            // Header names don't follow the summed columns one to one: so_du goes to tong_4, tien
            // goes to "tong" and the source "tong" goes to tong_5. The template reads these by
            // name, so the mapping must stay as written.
            dt_ch.Rows[0][2] = Cthuvien.bang.Fn_TIM_TONG(dt, "sluong1");
            dt_ch.Rows[0][3] = Cthuvien.bang.Fn_TIM_TONG(dt, "sluong2");
            dt_ch.Rows[0][4] = Cthuvien.bang.Fn_TIM_TONG(dt, "sluong3");
            dt_ch.Rows[0][5] = Cthuvien.bang.Fn_TIM_TONG(dt, "so_du");
            dt_ch.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt, "tien");
            dt_ch.Rows[0][7] = Cthuvien.bang.Fn_TIM_TONG(dt, "tong");
            dt_ch.AcceptChanges();
            ds1.Tables.Add(dt_ch);
            BC_KT fBaocao = new BC_KT(ds1, "cong_no_th_ttinh.rpt", "");
            fBaocao.Show();
        }
    }
}
