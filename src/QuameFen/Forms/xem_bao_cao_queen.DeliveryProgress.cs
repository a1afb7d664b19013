/*
 * Produces delivery-progress, cash-on-delivery, cost, debt and noted-waybill reports from the
 * dates, customer code and partner code typed on the form, and fills a grid with mail handed over
 * for delivery. Most report methods follow one path: read the form fields, call a named stored
 * procedure through dbsql with the dates converted by chuyen.CNG_SO, reshape or renumber the
 * result, then add a one-row header table built from the form and from the session returned by
 * se.Fse_KTRA. The finished DataSet either goes to c_excelmau.InputExcel with an .xml template or
 * opens in a BC_KT viewer with an .rpt file. A mode argument of "E" picks the Excel path and any
 * other value picks the viewer. Several methods let a PBP_KIEU_BC lookup replace the default
 * template name, and the methods share no state beyond the form controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using QuameFen.Forms;
using transporter.Classes;
using transporter;

namespace QuameFen.Forms {
    public partial class xem_bao_cao_queen : fnhap {

        /// <summary>
        /// Prints the noted-waybill list. For the viewer it folds the records into two side-by-side
        /// halves of one table. For Excel it sends the records as they are, with a running STT
        /// number added. Only the two dates are sent to the procedure.
        /// </summary>
        private void bd3_ghichu(string b_kieu) {
            DataSet ds_thamso = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_bc1 = new DataTable();
            DataTable dt_bc2 = new DataTable();
            DataTable dt_bc3 = new DataTable(); 
            int tuiso = 0;
            try {
                // Any parse failure, including an empty box, leaves tuiso at 0 because the empty
                // catch swallows it.
                tuiso = Int32.Parse(tui_so.Text);
            } catch { }
            string ma_tinh = TRAN_KT.ma_tinh_bchinh(ma_kh.Text);
            object[] arr = new object[] { chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text)};
            // An empty result or any database error shows a message and ends the method before any
            // table is built, so the folding code below can rely on at least one source row.
            try {
                ds1 = dbsql.Fds_LKE(arr, "CPN_GHI_CHU_CT");
                dt_bc1 = ds1.Tables[0];
                if (dt_bc1.Rows.Count == 0) {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            } catch (Exception ex) {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }

            // Each output row holds two records: columns 0 to 5 take the left one and columns 6 to
            // 11, suffixed _1, take the right one. Every column is a string, so dates and numbers
            // reach the report already formatted by ToString.
            DataTable dt_khhd_ct1 = new DataTable();
            dt_khhd_ct1.Columns.Add("stt", typeof(string));
            dt_khhd_ct1.Columns.Add("ngay_ht", typeof(string));
            dt_khhd_ct1.Columns.Add("so_hieu", typeof(string));
            dt_khhd_ct1.Columns.Add("kluong", typeof(string));
            dt_khhd_ct1.Columns.Add("dthu", typeof(string));
            dt_khhd_ct1.Columns.Add("ghi_chu", typeof(string));
            dt_khhd_ct1.Columns.Add("stt_1", typeof(string));
            dt_khhd_ct1.Columns.Add("ngay_ht_1", typeof(string));
            dt_khhd_ct1.Columns.Add("so_hieu_1", typeof(string));
            dt_khhd_ct1.Columns.Add("kluong_1", typeof(string));
            dt_khhd_ct1.Columns.Add("dthu_1", typeof(string));
            dt_khhd_ct1.Columns.Add("ghi_chu_1", typeof(string));

            // The left half takes the first floor(n/2) records and the right half takes the next
            // floor(n/2). Example with 5 records: b is 2.5 and so_fix is 2, which gives rows (1
            // rec0 | 3 rec2) and (2 rec1 | 4 rec3). Record 4 is left for the trailing row below.
            // The stt and stt_1 values are each record's 1-based position in the source.
            double b = dt_bc1.Rows.Count / 2.0;
            int so_fix = (int)Math.Floor(b);
            for (int i = 0; i < so_fix; i++) {
                DataRow r = dt_khhd_ct1.NewRow();
                r[0] = i + 1;
                r[1] = dt_bc1.Rows[i][0].ToString();
                r[2] = dt_bc1.Rows[i][1].ToString();
                r[3] = dt_bc1.Rows[i][2].ToString();
                r[4] = dt_bc1.Rows[i][3].ToString();
                r[5] = dt_bc1.Rows[i][4].ToString();

                r[6] = i + so_fix + 1;
                r[7] = dt_bc1.Rows[i + so_fix][0].ToString();
                r[8] = dt_bc1.Rows[i + so_fix][1].ToString();
                r[9] = dt_bc1.Rows[i + so_fix][2].ToString();
                r[10] = dt_bc1.Rows[i + so_fix][3].ToString();
                r[11] = dt_bc1.Rows[i + so_fix][4].ToString();
                dt_khhd_ct1.Rows.Add(r); dt_khhd_ct1.AcceptChanges();
            }
            // The ceiling exceeds the floor only when n is odd. In that case one extra row fills
            // just the right half with the last record, numbered n, and leaves the left cells
            // null. With n = 1 the loop adds nothing, and this row alone carries record 1 on the
            // right.
            if (so_fix < Math.Ceiling(b)) {
                DataRow r = dt_khhd_ct1.NewRow();
                r[6] = dt_bc1.Rows.Count;
                r[7] = dt_bc1.Rows[dt_bc1.Rows.Count - 1][0].ToString();
                r[8] = dt_bc1.Rows[dt_bc1.Rows.Count - 1][1].ToString();
                r[9] = dt_bc1.Rows[dt_bc1.Rows.Count - 1][2].ToString();
                r[10] = dt_bc1.Rows[dt_bc1.Rows.Count - 1][3].ToString();
                r[11] = dt_bc1.Rows[dt_bc1.Rows.Count - 1][4].ToString();
                dt_khhd_ct1.Rows.Add(r);
                dt_khhd_ct1.AcceptChanges();
            }
            dt_bc2 = dt_khhd_ct1.Copy();

            // In Excel mode the unfolded records go out under the table name BK, with a new STT
            // column numbered from 1. The two-column table built above is used only by the viewer.
            if (b_kieu == "E") {
                dt_bc3 = dt_bc1.Copy();
                dt_bc3.TableName = "BK";
                dt_bc3.Columns.Add("STT");
                for (int i = 0; i < dt_bc3.Rows.Count; i++) {
                    dt_bc3.Rows[i]["STT"] = i + 1;
                }
                ds_thamso.Tables.Add(dt_bc3);
            } else { ds_thamso.Tables.Add(dt_bc2); }

            // Header table CH has one row. Its total is the source record count rather than the
            // number of folded rows, its period is the text "start-end", and its unit name comes
            // from the session.
            DataTable dt_thamso = new DataTable();
            dt_thamso.TableName = "CH";
            dt_thamso.Columns.Add("tinh", typeof(string));
            dt_thamso.Columns.Add("tong", typeof(string));
            dt_thamso.Columns.Add("ngay_ht", typeof(string));
            dt_thamso.Columns.Add("ten_dvi", typeof(string));
            dt_thamso.Columns.Add("ten_bc", typeof(string));

            dt_thamso.Rows.Add();
            dt_thamso.Rows[0][0] = "";
            dt_thamso.Rows[0][1] = dt_bc1.Rows.Count;
            dt_thamso.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se.se_nsd nsd = se.Fse_KTRA();
            dt_thamso.Rows[0][3] = nsd.ten_dvi;
            dt_thamso.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
            ds_thamso.Tables.Add(dt_thamso);

            // The default name is kept whenever the lookup throws or returns no rows, since the
            // empty catch swallows both cases. Otherwise the first row's ten_bc replaces it, and
            // that name is then used for both the .xml and the .rpt file.
            string ten_bc = "bd3_gchu";
            try {
                DataTable dt_4 = dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                ten_bc = dt_4.Rows[0]["ten_bc"].ToString();
            } catch { }
            string file = "";
            if (b_kieu == "E") {
                try {
                    // Page sizes are parsed from the session's ten_db and ten_dbo. A failed parse
                    // leaves 0, and if only the second parse fails the first keeps its parsed
                    // value. The outer catch turns template or export errors into a message box.
                    float page_w = 0, page_h = 0;
                    try {
                        page_w = float.Parse(nsd.ten_db);
                        page_h = float.Parse(nsd.ten_dbo);
                    } catch { }
                    c_excelmau.InputExcel(ds_thamso, ten_bc + ".xml", "output/", ref file, nsd.ten_sv, page_w, page_h, 0, 0);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            } else {
                // Viewer path: BC_KT receives the whole DataSet and the .rpt file name, and is
                // opened with Show.
                BC_KT bc = new BC_KT(ds_thamso, ten_bc + ".rpt", "");
                bc.Show();
            }

        }

        /// <summary>
        /// Prints one customer's waybill list in the same two-column fold as bd3_ghichu, with three
        /// fields per record instead of five. It always opens in the viewer, whatever the argument.
        /// </summary>
        private void bd3_kh(string b_kieu_in) {
            DataSet a = new DataSet();
            DataSet b = new DataSet();
            DataTable c = new DataTable();
            DataTable d = new DataTable();
            object[] arr = new object[] { ma_kh.Text, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_d.Text) };
            // An empty result or a database error shows a message and returns before any layout
            // work.
            try {
                b = dbsql.Fds_LKE(arr, "CPN_KH_BP_NGAY");
                c = b.Tables[0];
                if (c.Rows.Count == 0) {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            } catch (Exception ex) {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            DataTable dt_bc1 = new DataTable();
             dt_bc1.Columns.Add("stt", typeof(string));
            dt_bc1.Columns.Add("so_hieu", typeof(string));
            dt_bc1.Columns.Add("kluong", typeof(string));
            dt_bc1.Columns.Add("tinh", typeof(string));
            dt_bc1.Columns.Add("stt_1", typeof(string));
            dt_bc1.Columns.Add("so_hieu_1", typeof(string));
            dt_bc1.Columns.Add("kluong_1", typeof(string));
            dt_bc1.Columns.Add("tinh_1", typeof(string));
            
            // Same fold as bd3_ghichu. With 3 records, so_fix1 is 1, the loop makes (1 rec0 | 2
            // rec1), and the trailing row puts record 2, numbered 3, on the right.
            double b1 = c.Rows.Count / 2.0;
            int so_fix1 = (int)Math.Floor(b1);
            for (int i = 0; i < so_fix1; i++) {
                DataRow r = dt_bc1.NewRow();
                r[0] = i + 1;
                r[1] = c.Rows[i][0].ToString();
                r[2] = c.Rows[i][1].ToString();
                r[3] = c.Rows[i][2].ToString();
                r[4] = i + so_fix1 + 1;
                r[5] = c.Rows[i + so_fix1][0].ToString();
                r[6] = c.Rows[i + so_fix1][1].ToString();
                r[7] = c.Rows[i + so_fix1][2].ToString();
                dt_bc1.Rows.Add(r); dt_bc1.AcceptChanges();
            }
            if (so_fix1 < Math.Ceiling(b1)) {
                DataRow r = dt_bc1.NewRow();
                r[4] = c.Rows.Count;
                r[5] = c.Rows[c.Rows.Count - 1][0].ToString();
                r[6] = c.Rows[c.Rows.Count - 1][1].ToString();
                r[7] = c.Rows[c.Rows.Count - 1][2].ToString();
                dt_bc1.Rows.Add(r);
                dt_bc1.AcceptChanges();
            }
          
            d = dt_bc1.Copy();
            a.Tables.Add(d);
            
            // This name lookup runs outside any try block. A failing call, or a code that returns
            // no rows, throws out of the method after the main query has already succeeded. Both
            // the tinh and ten_kh header fields take the first column of the lookup's first row.
            DataTable khachhang = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_KH_TEN");

            DataTable dt_thamso1 = new DataTable();
    
            dt_thamso1.Columns.Add("tinh", typeof(string));
            dt_thamso1.Columns.Add("tong", typeof(string));
            dt_thamso1.Columns.Add("ngay_ht", typeof(string));
            dt_thamso1.Columns.Add("ten_dvi", typeof(string));
            dt_thamso1.Columns.Add("ten_kh", typeof(string));
            dt_thamso1.Rows.Add(new object[0]);
            dt_thamso1.Rows[0][0] = khachhang.Rows[0][0].ToString();
            // The total counts source records, not folded rows. The period shown is the start date
            // alone.
            dt_thamso1.Rows[0][1] = c.Rows.Count;
            dt_thamso1.Rows[0][2] = ngay_d.Text;
            se.se_nsd nsd = se.Fse_KTRA();
            dt_thamso1.Rows[0][3] = nsd.ten_dvi;
            dt_thamso1.Rows[0][4] = khachhang.Rows[0][0].ToString();
            a.Tables.Add(dt_thamso1);
            BC_KT bc = new BC_KT(a, "BD3_KH.rpt", "");
            bc.Show();
        }

        /// <summary>
        /// Builds the summarised debt report for the date range and always opens it in the viewer.
        /// There is no empty-result check and no error handling, so a database failure propagates
        /// to the caller.
        /// </summary>
        private void cong_no_th_ttinh() {
            DataSet a = new DataSet();
            DataSet b_ds = new DataSet();
            DataTable c = new DataTable();
            DataTable dt_bk = new DataTable();
            object[] arr = new object[] { chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text), "0"};
            b_ds = dbsql.Fds_LKE(arr,"CPN_TINH_DOANH_THU_TH_TAT");
            c= b_ds.Tables[0];
            // The result table is copied before it is added, so the original c stays free for the
            // totals below.
            dt_bk = c.Copy();
            a.Tables.Add(dt_bk);

            // Header columns are filled by bang.Fn_TIM_TONG: tong_1 to tong_3 take sluong1 to
            // sluong3, tong_4 takes so_du, tong takes tien, and tong_5 takes tong. Keep this
            // mapping in step with the .rpt fields when changing either side.
            DataTable dt_thamso1 = new DataTable();
            dt_thamso1.Columns.Add("ngay_d", typeof(string));
            dt_thamso1.Columns.Add("ngay_c", typeof(string));
            dt_thamso1.Columns.Add("tong_1", typeof(string));
            dt_thamso1.Columns.Add("tong_2", typeof(string));
            dt_thamso1.Columns.Add("tong_3", typeof(string));
            dt_thamso1.Columns.Add("tong_4", typeof(string));
            dt_thamso1.Columns.Add("tong", typeof(string));
            dt_thamso1.Columns.Add("tong_5", typeof(string));
            dt_thamso1.Rows.Add(new object[0]);
            dt_thamso1.Rows[0][0] = ngay_d.Text;
            dt_thamso1.Rows[0][1] = ngay_c.Text;
            dt_thamso1.Rows[0][2] = bang.Fn_TIM_TONG(c, "sluong1");
            dt_thamso1.Rows[0][3] = bang.Fn_TIM_TONG(c, "sluong2");
            dt_thamso1.Rows[0][4] = bang.Fn_TIM_TONG(c, "sluong3");
            dt_thamso1.Rows[0][5] = bang.Fn_TIM_TONG(c, "so_du");
            dt_thamso1.Rows[0][6] = bang.Fn_TIM_TONG(c, "tien");
            dt_thamso1.Rows[0][7] = bang.Fn_TIM_TONG(c, "tong");
            dt_thamso1.AcceptChanges();
            a.Tables.Add(dt_thamso1);
            BC_KT bc = new BC_KT(a, "cong_no_th_ttinh.rpt", "");
            bc.Show();
        }

        /// <summary>
        /// Province delivery-progress detail, filtered by the ma_kh text plus a fixed "0" flag. The
        /// template name is fixed here with no PBP_KIEU_BC lookup, and there is no empty-result or
        /// error check around the query.
        /// </summary>
        private void tien_do_bao_phat(string b_kieu_in)
        {
            DataSet a = new DataSet();
            DataSet b_ds = new DataSet();
            DataTable c = new DataTable();
            DataTable dt_bk = new DataTable();
            string b_ma_kh = ma_kh.Text;
            object[] arr = new object[] { chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),b_ma_kh,"0" };
            b_ds = dbsql.Fds_LKE(arr, "CPN_BC_TINH_TDO_PHAT");
            c = b_ds.Tables[0];
            dt_bk = c.Copy();
            dt_bk.TableName = "BK";
            // Overwrites the first column of every returned row with its 1-based position, so
            // three rows become 1, 2 and 3. The procedure's first column must accept an integer
            // value, or the assignment throws.
            for (int i = 1; i <= dt_bk.Rows.Count; i++) {
                dt_bk.Rows[i - 1][0] = i;
            }
            a.Tables.Add(dt_bk);
            DataTable dt_thamso1 = new DataTable();
            dt_thamso1.TableName = "CH";
            dt_thamso1.Columns.Add("ngay_d", typeof(string));
            dt_thamso1.Columns.Add("ngay_c", typeof(string));
            dt_thamso1.Columns.Add("buu_dien", typeof(string));
            dt_thamso1.Columns.Add("ten_cty", typeof(string));
            dt_thamso1.Rows.Add(new object[0]);
            se.se_nsd nsd = se.Fse_KTRA();
            dt_thamso1.Rows[0][0] = ngay_d.Text;
            dt_thamso1.Rows[0][1] = ngay_c.Text;
            dt_thamso1.Rows[0][2] = b_ma_kh;
            dt_thamso1.Rows[0][3] = nsd.ten_dvi;
            dt_thamso1.AcceptChanges();
            a.Tables.Add(dt_thamso1);
            
            string ten_bc= "tien_do_bao_phat";
            string file = "";
            // Only the Excel branch is wrapped in try. A viewer failure propagates to the caller.
            if (b_kieu_in == "E") {
                try
                {
                    float page_w = 0, page_h = 0;
                    try
                    {
                        page_w = float.Parse(nsd.ten_db);
                        page_h = float.Parse(nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(a, ten_bc + ".xml", "output/", ref file, "nortedex.png", 0, 0, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            } else {
                BC_KT bc = new BC_KT(a, "tien_do_bao_phat.rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Customer delivery-progress detail. The area and status choices are sent only when their
        /// controls are visible, and the template name can be overridden through PBP_KIEU_BC.
        /// </summary>
        private void tien_do_bao_phat_khct(string b_kieu_in) {
            DataSet a = new DataSet();
            DataSet b_ds = new DataSet();
            DataTable c = new DataTable();
            DataTable dt_bk = new DataTable();

            string b_ma_kh = ma_kh.Text;
            string b_kvuc = "1";
            // A hidden kvuc leaves the area flag at "1". A visible one sends its current Value as
            // text.
            if (kvuc.Visible) {
                b_kvuc = kvuc.Value.ToString();
            }
            string b_trang_thai = "0";
            // A hidden trang_thai leaves the status flag at "0".
            if (trang_thai.Visible) {
                b_trang_thai = trang_thai.Value.ToString();
            }
            // The parameter order is fixed: start date, end date, customer code, status flag, area
            // flag.
            object[] arr = new object[] { chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),b_ma_kh,b_trang_thai,b_kvuc};
            b_ds = dbsql.Fds_LKE(arr, "CPN_BC_KH_TDO_PHAT_1");
            c = b_ds.Tables[0];
            dt_bk = c.Copy();
            // Renumbers the first column 1..n in row order, replacing whatever the procedure
            // returned there.
            for (int i = 1; i <= dt_bk.Rows.Count; i++) {
                dt_bk.Rows[i - 1][0] = i;
            }
            dt_bk.TableName = "BK";
            a.Tables.Add(dt_bk);

            DataTable dt_thamso1 = new DataTable();
            dt_thamso1.Columns.Add("ngay_d", typeof(string));
            dt_thamso1.Columns.Add("ngay_c", typeof(string));
            dt_thamso1.Columns.Add("buu_dien", typeof(string));
            dt_thamso1.Columns.Add("ten_cty", typeof(string));
            dt_thamso1.Rows.Add(new object[0]);
            se.se_nsd nsd = se.Fse_KTRA();
            dt_thamso1.Rows[0][0] = ngay_d.Text;
            dt_thamso1.Rows[0][1] = ngay_c.Text;
            dt_thamso1.Rows[0][2] = b_ma_kh;
            dt_thamso1.Rows[0][3] = nsd.ten_dvi;
            dt_thamso1.AcceptChanges();
            dt_thamso1.TableName = "CH";
            a.Tables.Add(dt_thamso1);

            // A failed lookup or an empty lookup keeps the default name. Note that the viewer
            // branch below uses the fixed .rpt name, so the override reaches only the Excel
            // template.
            string ten_bc= "tien_do_bao_phat_kh";
            try {
                DataTable dt_4 = dbsql.Fdt_LKE("tien_do_bao_phat_kh", "PBP_KIEU_BC");
                ten_bc = dt_4.Rows[0]["ten_bc"].ToString();
            } catch { }
            string file = "";
            if (b_kieu_in == "E") {
                try {
                    float page_w = 0, page_h = 0;
                    try {
                        page_w = float.Parse(nsd.ten_db);
                        page_h = float.Parse(nsd.ten_dbo);
                    } catch { }
                    c_excelmau.InputExcel(a, ten_bc + ".xml", "output/", ref file, nsd.ten_sv, page_w, page_h, 0, 0);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }

            } else {
                BC_KT bc = new BC_KT(a, "tien_do_bao_phat_kh.rpt", "");
                bc.Show();
            }

        }

        /// <summary>
        /// Partner delivery-progress detail. It takes the partner code from ma_dtac and uses the
        /// same header, numbering and output choice as the customer version.
        /// </summary>
        private void tien_do_bao_phat_dtac_ct(string b_kieu_in) {
            DataSet a = new DataSet();
            DataSet b_ds = new DataSet();
            DataTable c = new DataTable();
            DataTable dt_bk = new DataTable();

            string b_ma_dtac = ma_dtac.Text;
            string b_trang_thai = "0";
            // trang_thai is read whether or not it is visible. If its Value is null, ToString
            // throws, and the catch keeps "0".
            try {
                  b_trang_thai = trang_thai.Value.ToString();
            } catch {
            }
            // The parameter order is fixed: start date, end date, partner code, status flag.
            object[] arr = new object[] { chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),b_ma_dtac,b_trang_thai};
            b_ds = dbsql.Fds_LKE(arr, "CPN_BC_DTAC_TDO_PHAT");
            c = b_ds.Tables[0];
            dt_bk = c.Copy();
            dt_bk.TableName = "BK";
            for (int i = 1; i <= dt_bk.Rows.Count; i++) {
                dt_bk.Rows[i - 1][0] = i;
            }
            a.Tables.Add(dt_bk);

            DataTable dt_thamso1 = new DataTable();
            dt_thamso1.Columns.Add("ngay_d", typeof(string));
            dt_thamso1.Columns.Add("ngay_c", typeof(string));
            dt_thamso1.Columns.Add("buu_dien", typeof(string));
            dt_thamso1.Columns.Add("ten_cty", typeof(string));
            dt_thamso1.Rows.Add(new object[0]);
            se.se_nsd nsd = se.Fse_KTRA();
            dt_thamso1.Rows[0][0] = ngay_d.Text;
            dt_thamso1.Rows[0][1] = ngay_c.Text;
            dt_thamso1.Rows[0][2] = b_ma_dtac;
            dt_thamso1.Rows[0][3] = nsd.ten_dvi;
            dt_thamso1.AcceptChanges();
            dt_thamso1.TableName = "CH";
            a.Tables.Add(dt_thamso1);

            string ten_bc= "tien_do_bao_phat_dtac";
            string file = "";
            if (b_kieu_in == "E") {
                try {
                    float page_w = 0, page_h = 0;
                    try {
                        page_w = float.Parse(nsd.ten_db);
                        page_h = float.Parse(nsd.ten_dbo);
                    } catch { }
                    c_excelmau.InputExcel(a, ten_bc + ".xml", "output/", ref file, nsd.ten_sv, page_w, page_h, 0, 0);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                BC_KT bc = new BC_KT(a, "tien_do_bao_phat_dtac.rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Delivery-progress summary by destination, always shown in the viewer. The typed
        /// destination code is translated before the query.
        /// </summary>
        private void tien_do_bao_phat_th() {
            DataSet a = new DataSet();
            DataSet b_ds = new DataSet();
            DataTable c = new DataTable();
            DataTable dt_bk = new DataTable();
            string b_tinh = noi_den.Text;
            string b_ma_bchinh = b_tinh;
            // An empty destination is passed on unchanged as an empty string. A non-empty one is
            // replaced by the first column of the first row returned by CPN_MA_TINH_MA_BCHINH. An
            // unknown code stops the method with a message before the report query runs.
            if (b_tinh != "") {
                DataTable dt = dbsql.Fdt_LKE(b_tinh, "CPN_MA_TINH_MA_BCHINH");
                if (dt.Rows.Count == 0) {
                    MessageBox.Show("loi:tinh chua khai bao");
                    return;
                }
                b_ma_bchinh = dt.Rows[0][0].ToString();
            }

            object[] arr = new object[] { chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),b_ma_bchinh };
            b_ds = dbsql.Fds_LKE(arr, "CPN_BC_TINH_TDO_PHAT_TH");
            c = b_ds.Tables[0];
            dt_bk = c.Copy();
            // Renumbers the first column 1..n, for example 4 rows become 1 to 4.
            for (int i = 1; i <= dt_bk.Rows.Count; i++) {
                dt_bk.Rows[i - 1][0] = i;
            }
            a.Tables.Add(dt_bk);

            DataTable dt_thamso1 = new DataTable();
            dt_thamso1.Columns.Add("ngay_d", typeof(string));
            dt_thamso1.Columns.Add("ngay_c", typeof(string));
            dt_thamso1.Columns.Add("buu_dien", typeof(string));
            dt_thamso1.Columns.Add("ten_cty", typeof(string));
            dt_thamso1.Rows.Add(new object[0]);
            se.se_nsd nsd = se.Fse_KTRA();
            dt_thamso1.Rows[0][0] = ngay_d.Text;
            dt_thamso1.Rows[0][1] = ngay_c.Text;
            // The header shows the code as typed, while the procedure received the translated
            // value.
            dt_thamso1.Rows[0][2] = b_tinh;
            dt_thamso1.Rows[0][3] = nsd.ten_dvi;
            dt_thamso1.AcceptChanges();
            a.Tables.Add(dt_thamso1);

            BC_KT bc = new BC_KT(a, "tien_do_bao_phat_tinh_th.rpt", "");
            bc.Show();
        }

        /// <summary>
        /// Customer delivery-progress summary, viewer only. It has no empty-result or error check,
        /// so a database failure propagates to the caller.
        /// </summary>
        private void tien_do_bao_phat_kh() {
            DataSet a = new DataSet();
            DataSet b_ds = new DataSet();
            DataTable c = new DataTable();
            DataTable dt_bk = new DataTable();
            string b_ma_kh = ma_kh.Text;
            object[] arr = new object[] { chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),ma_kh.Text };
            b_ds = dbsql.Fds_LKE(arr, "CPN_BC_KH_TDO_PHAT_TH");
            c = b_ds.Tables[0];
            dt_bk = c.Copy();
            // Renumbers the first column of each row with its 1-based position.
            for (int i = 1; i <= dt_bk.Rows.Count; i++) {
                dt_bk.Rows[i - 1][0] = i;
            }
            a.Tables.Add(dt_bk);
           
            DataTable dt_thamso1 = new DataTable();
            dt_thamso1.Columns.Add("ngay_d", typeof(string));
            dt_thamso1.Columns.Add("ngay_c", typeof(string));
            dt_thamso1.Columns.Add("ten_kh", typeof(string));
            dt_thamso1.Columns.Add("ten_cty", typeof(string));
            dt_thamso1.Rows.Add(new object[0]);
            se.se_nsd nsd = se.Fse_KTRA();
            dt_thamso1.Rows[0][0] = ngay_d.Text;
            dt_thamso1.Rows[0][1] = ngay_c.Text;
            dt_thamso1.Rows[0][2] = b_ma_kh;
            dt_thamso1.Rows[0][3] = nsd.ten_dvi;
            dt_thamso1.AcceptChanges();
            
            a.Tables.Add(dt_thamso1);

            BC_KT bc = new BC_KT(a, "tien_do_bao_phat_kh_th.rpt", "");
            bc.Show();
        }

        /// <summary>
        /// Partner delivery-progress summary, filtered by the ma_dtac text and always shown in the
        /// viewer.
        /// </summary>
        private void tien_do_bao_phat_dtac() {
            DataSet a = new DataSet();
            DataSet b_ds = new DataSet();
            DataTable c = new DataTable();
            DataTable dt_bk = new DataTable();
            string b_ma_dtac = ma_dtac.Text;
            object[] arr = new object[] { chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),ma_dtac.Text };
            b_ds = dbsql.Fds_LKE(arr, "CPN_BC_DTAC_TDO_PHAT_TH");
            c = b_ds.Tables[0];
            dt_bk = c.Copy();
            // Renumbers the first column of each row with its 1-based position.
            for (int i = 1; i <= dt_bk.Rows.Count; i++) {
                dt_bk.Rows[i - 1][0] = i;
            }
            a.Tables.Add(dt_bk);
            DataTable dt_thamso1 = new DataTable();
            dt_thamso1.Columns.Add("ngay_d", typeof(string));
            dt_thamso1.Columns.Add("ngay_c", typeof(string));
            dt_thamso1.Columns.Add("ten_kh", typeof(string));
            dt_thamso1.Columns.Add("ten_cty", typeof(string));
            dt_thamso1.Rows.Add(new object[0]);
            se.se_nsd nsd = se.Fse_KTRA();
            dt_thamso1.Rows[0][0] = ngay_d.Text;
            dt_thamso1.Rows[0][1] = ngay_c.Text;
            dt_thamso1.Rows[0][2] = b_ma_dtac;
            dt_thamso1.Rows[0][3] = nsd.ten_dvi;
            dt_thamso1.AcceptChanges();
            
            a.Tables.Add(dt_thamso1);
            BC_KT bc = new BC_KT(a, "tien_do_bao_phat_dtac_th.rpt", "");
            bc.Show();
        }

        /// <summary>
        /// Cash-on-delivery detail for the date range and the customer code in ma_kh. An empty
        /// result or a query error stops the method with a message.
        /// </summary>
        private void cod_ct(string b_kieu) {
            DataSet a = new DataSet();
            DataTable b = new DataTable();
            DataTable c = new DataTable();
            DataTable d = new DataTable();
            string b_ma_kh = ma_kh.Text;
            object[] arr = new object[] { chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),b_ma_kh };
            try {
                b = dbsql.Fdt_LKE(arr, "CPN_BC_COD_CT");
                if (b.Rows.Count == 0) {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            } catch (Exception ex) {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }

            // The Excel branch writes into an STT column that the procedure's result must already
            // contain, because unlike bd3_ghichu no column is added here. A missing column throws
            // outside any try block.
            if (b_kieu == "E") {
                c = b.Copy();
                c.TableName = "BK";
                for (int i = 0; i < c.Rows.Count; i++) {
                    c.Rows[i]["STT"] = i + 1;
                }
                a.Tables.Add(c);
            } else { a.Tables.Add(b); }

            // Header table CH carries both dates separately, the joined "start-end" text, and the
            // unit's name and address from the session.
            DataTable dt_thamso1 = new DataTable();
            dt_thamso1.TableName = "CH";
            dt_thamso1.Columns.Add("ngay_d", typeof(string));
            dt_thamso1.Columns.Add("ngay_c", typeof(string));
            dt_thamso1.Columns.Add("ngay_bc", typeof(string));
            dt_thamso1.Columns.Add("ten_dvi", typeof(string));
            dt_thamso1.Columns.Add("dchi_dvi", typeof(string));
            dt_thamso1.Rows.Add(new object[0]);
            dt_thamso1.Rows[0][0] = ngay_d.Text;
            dt_thamso1.Rows[0][1] = ngay_c.Text;
            dt_thamso1.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se.se_nsd nsd = se.Fse_KTRA();
            dt_thamso1.Rows[0][3] = nsd.ten_dvi;
            dt_thamso1.Rows[0][4] = nsd.dchi_dvi;
            a.Tables.Add(dt_thamso1);

            // A failed or empty PBP_KIEU_BC lookup keeps DT_COD_CT. Otherwise the looked-up name
            // is used for both the .xml and the .rpt file.
            string ten_bc = "DT_COD_CT";
            try {
                DataTable dt_4 = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                ten_bc = dt_4.Rows[0]["ten_bc"].ToString();
            } catch { }
            string file = "";
            if (b_kieu == "E") {
                try {
                    float page_w=0, page_h=0;
                    try {
                        page_w = float.Parse(nsd.ten_db);
                        page_h = float.Parse(nsd.ten_dbo);
                    } catch { }
                    c_excelmau.InputExcel(a, ten_bc + ".xml", "output/", ref file, nsd.ten_sv, page_w, page_h, 0, 0);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            } else {
                BC_KT bc = new BC_KT(a, ten_bc + ".rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Cost summary for the date range, with the same shape as cod_ct but without a customer
        /// filter and with a shorter header.
        /// </summary>
        private void chi_phi_th(string b_kieu) {
            DataSet a = new DataSet();
            DataTable b = new DataTable();
            DataTable c = new DataTable();
            DataTable d = new DataTable();
            object[] arr = new object[] { chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text) };
            try {
                b = dbsql.Fdt_LKE(arr, "CPN_BC_CHI_PHI_TH");
                if (b.Rows.Count == 0) {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            } catch (Exception ex) {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // As in cod_ct, the result must already have an STT column for the Excel numbering to
            // succeed.
            if (b_kieu == "E") {
                c = b.Copy();
                c.TableName = "BK";
                for (int i = 0; i < c.Rows.Count; i++) {
                    c.Rows[i]["STT"] = i + 1;
                }
                a.Tables.Add(c);
            } else { a.Tables.Add(b); }

            DataTable dt_thamso1 = new DataTable();
            dt_thamso1.TableName = "CH";
            dt_thamso1.Columns.Add("ngay_d", typeof(string));
            dt_thamso1.Columns.Add("ngay_c", typeof(string));
            dt_thamso1.Columns.Add("ten_dvi", typeof(string));
            dt_thamso1.Rows.Add(new object[0]);
            dt_thamso1.Rows[0][0] = ngay_d.Text;
            dt_thamso1.Rows[0][1] = ngay_c.Text;
            se.se_nsd nsd = se.Fse_KTRA();
            dt_thamso1.Rows[0][2] = nsd.ten_dvi;
            a.Tables.Add(dt_thamso1);

            // A failed or empty lookup keeps CHI_PHI_TH as the template name for both output
            // modes.
            string ten_bc = "CHI_PHI_TH";
            try {
                DataTable dt_4 = dbsql.Fdt_LKE("CHI_PHI_TH", "PBP_KIEU_BC");
                ten_bc = dt_4.Rows[0]["ten_bc"].ToString();
            } catch { }
            string file = "";
            if (b_kieu == "E") {
                try {
                    float page_w = 0, page_h = 0;
                    try {
                        page_w = float.Parse(nsd.ten_db);
                        page_h = float.Parse(nsd.ten_dbo);
                    } catch { }
                    c_excelmau.InputExcel(a, ten_bc + ".xml", "output/", ref file, nsd.ten_sv, page_w, page_h, 0, 0);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            } else {
                BC_KT bc = new BC_KT(a, ten_bc + ".rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Turns text into an int and falls back to 0 on any parse failure. For example, "42" gives
        /// 42, while "", "abc", null and "3000000000" (too large for Int32) all give 0.
        /// </summary>
        private int chuyen_int(string b_bien) {
            int c;
            try {
                c = Int32.Parse(b_bien);
            } catch {
                c = 0;
            }
            return c;
        }

        private void lbl1_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Refreshes the handed-over mail grid using the current start date and customer code.
        /// </summary>
        private void tt_ct_Click(object sender, EventArgs e) {
            Xem_tt_ct();
        }

        private void Xem_tt_ct() { //Thống kê chi tiết tra cứu vận đơn
            try {
                se.se_nsd nsd = new se.se_nsd();
                int b_ngay_d = 0;
                // An empty start date sends 0 instead of calling chuyen.CNG_SO, and an empty
                // customer code sends an empty string.
                if (ngay_d.Text != "") { b_ngay_d = chuyen.CNG_SO(ngay_d.Text); }
                string b_ma_kh = "";
                if (ma_kh.Text != "") { b_ma_kh = ma_kh.Text; }
                object[] arr = new object[] { b_ngay_d, b_ma_kh };
                DataTable dt0 = dbsql.Fdt_LKE(arr, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                // The grid is rebound on every search, so an empty result clears the previous
                // contents from the screen. Any exception is shown in a message.
                this.gr_bc37.DataSource = dt0;
            } catch (Exception ex) {
                MessageBox.Show("Lỗi: " + ex.Message);
            }
        }
    }
}
