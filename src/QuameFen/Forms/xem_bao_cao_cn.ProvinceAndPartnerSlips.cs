/*
 * Builds tabular reports from the values on this form and either exports them to Excel or opens
 * them in a report viewer. Each of the four methods follows the same path: read the form controls,
 * apply the checks on the value returned by se.Fse_KTRA(), query through dbsql.Fds_LKE, and stop
 * with a message on an exception or an empty first table. It then reshapes the rows into a table
 * named "BK" and builds a one-row header table named "CH". Next it takes the template name from
 * the PBP_KIEU_BC lookup or keeps a default. Finally it passes the DataSet to
 * c_excelmau.InputExcel with a ".xml" template when the kind argument is "E", or to a BC_KT window
 * with a ".rpt" template otherwise. The methods keep no state between calls; they share only the
 * form controls.
 */
namespace QuameFen.Forms 
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Cthuvien;
    using transporter;

    public partial class xem_bao_cao_cn : fnhap
    {
        //tong hop di tinh
        void bd3_tinh(string b_kieu, int b_so_cot)
        {
            // Sends the province, date range, bag number, hour, service and part type; with
            // b_so_cot equal to 2 the rows are laid out as two side-by-side halves, and with any
            // other value they are copied as returned.
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            System.Data.DataTable dt_1;
            System.Data.DataTable dt=new System.Data.DataTable();

            int ps_so_tui=0;
            try
            {
                // A non-numeric or empty tui_so leaves ps_so_tui at 0, because the parse failure
                // is swallowed.
                ps_so_tui=int.Parse(tui_so.Text);
            }
            catch
            { }
            // tinh2 feeds both the main query and the province-name lookup for the header, so both
            // use the same converted code.
            string tinh2 = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh_den.Text);
            string ps_gio;
            // When the hour control is hidden, "-1" is sent in place of an hour.
            if (gio.Visible)
                ps_gio = gio.Value.ToString();
            else
                ps_gio = "-1";
            se.se_nsd se_nsd1= se.Fse_KTRA();
            // For a session whose ma_dvi is "370" and nsd is "HCM", only tinh2 "700000" is
            // accepted; any other province returns before the query runs.
            if (se_nsd1.ma_dvi == "370") // kiem tra chi xem dung
            {
                if (se_nsd1.nsd == "HCM" & tinh2 != "700000")
                {
                    MessageBox.Show("Loi:khong vuot quyen:loi");
                    return;
                }
            }
            int p_ngayd = chuyen.CNG_SO(ngay_d.Text);
            // p_ngayc starts equal to p_ngayd, so a hidden end-date control gives a one-day range.
            int p_ngayc = p_ngayd;
            if (ngay_c.Visible)
            {
                p_ngayc = chuyen.CNG_SO(ngay_c.Text);
            }
            // The array is positional: its order must match what CPN_BK_TINH expects.
            object[] arr = new object[] { tinh2, p_ngayd, p_ngayc, ps_so_tui, ps_gio, dich_vu.Value.ToString(), loai_bp.Value.ToString() };
            try
            {
                // After this block dt_1 is known to hold at least one row, since both an exception
                // and an empty result end the method with a message.
                ds1 = dbsql.Fds_LKE(arr, "CPN_BK_TINH");

                dt_1=ds1.Tables[0];
                if (dt_1.Rows.Count == 0)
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
            System.Data.DataTable dt_2 = new System.Data.DataTable();
            if (b_so_cot == 2)
            {
                dt_2.Columns.Add("stt", typeof(string));
                dt_2.Columns.Add("so_hieu", typeof(string));
                dt_2.Columns.Add("ma_kh", typeof(string));
                dt_2.Columns.Add("kluong", typeof(string));
                dt_2.Columns.Add("ghi_chu", typeof(string));
                dt_2.Columns.Add("stt_1", typeof(string));
                dt_2.Columns.Add("so_hieu_1", typeof(string));
                dt_2.Columns.Add("ma_kh_1", typeof(string));
                dt_2.Columns.Add("kluong_1", typeof(string));
                dt_2.Columns.Add("ghi_chu_1", typeof(string));
                // Worked case with 7 rows: b_2 is 3.5 and c_2 is 3. The loop pairs source rows 0–2
                // (stt 1–3) with rows 3–5 (stt_1 4–6). Ceiling(3.5) = 4 exceeds 3, so one extra
                // row carries row 6 on the right with stt_1 7 and a blank left half. With 6 rows
                // there is no extra row. With 1 row the loop is skipped and only the extra row is
                // built.
                double b_2 = dt_1.Rows.Count / 2d;
                int c_2 = (int)Math.Floor(b_2);
                for (int i = 0; i < c_2; i++)
                {
                    DataRow ldr = dt_2.NewRow();

                    ldr[0] = i + 1;
                    // Source columns 0–3 fill so_hieu, ma_kh, kluong and ghi_chu by position, so
                    // the query's column order decides what lands where.
                    ldr[1] = dt_1.Rows[i][0].ToString();
                    ldr[2] = dt_1.Rows[i][1].ToString();
                    ldr[3] = dt_1.Rows[i][2].ToString();
                    ldr[4] = dt_1.Rows[i][3].ToString();
                    ldr[5] = i + c_2 + 1;
                    ldr[6] = dt_1.Rows[i + c_2][0].ToString();
                    ldr[7] = dt_1.Rows[i + c_2][1].ToString();
                    ldr[8] = dt_1.Rows[i + c_2][2].ToString();
                    ldr[9] = dt_1.Rows[i + c_2][3].ToString();
                    dt_2.Rows.Add(ldr);
                    dt_2.AcceptChanges();
                }
                if (c_2 < Math.Ceiling(b_2))
                {
                    DataRow ldr = dt_2.NewRow();

                    // Only the right half is filled; the left-hand columns of this last row stay
                    // DBNull.
                    ldr[5] = dt_1.Rows.Count;
                    ldr[6] = dt_1.Rows[dt_1.Rows.Count - 1][0].ToString();
                    ldr[7] = dt_1.Rows[dt_1.Rows.Count - 1][1].ToString();
                    ldr[8] = dt_1.Rows[dt_1.Rows.Count - 1][2].ToString();
                    ldr[9] = dt_1.Rows[dt_1.Rows.Count - 1][3].ToString();
                    dt_2.Rows.Add(ldr);
                    dt_2.AcceptChanges();
                }

                dt=dt_2.Copy();

            }
            else
            {
                // In the single-column layout the BK table keeps the query's own columns and
                // order.
                dt = dt_1.Copy();
            }
            //tong
            dt.TableName = "BK";
            ds.Tables.Add(dt);
            System.Data.DataTable dt_ch_1 = dbsql.Fdt_LKE(tinh2, "CPN_MA_TINH_TEN");

            System.Data.DataTable dt_ch = new System.Data.DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_dvi", typeof(string));
            dt_ch.Columns.Add("ten_bc", typeof(string));
            dt_ch.Columns.Add("tong_kl", typeof(string));

            dt_ch.Rows.Add();
            try
            {
                // The first cell of the name lookup becomes the province title; an empty or failed
                // lookup leaves it blank instead of stopping the report.
                dt_ch.Rows[0][0] = dt_ch_1.Rows[0][0].ToString();
            }
            catch
            {
                dt_ch.Rows[0][0] = "";
            }

            // tong counts source rows, not BK rows, so in the two-column layout it is about twice
            // the number of printed lines.
            dt_ch.Rows[0][1] = dt_1.Rows.Count;
            dt_ch.Rows[0][2] = ngay_d.Text;
            dt_ch.Rows[0][3] = se_nsd1.ten_dvi;
            dt_ch.Rows[0][4] = "BẢN KÊ ĐI TỈNH";
            // tong_kl is the sum of the kluong column over the unreshaped query result.
            dt_ch.Rows[0][5] = bang.Fn_TIM_TONG(dt_1, "kluong");

            ds.Tables.Add(dt_ch);
            // "bd3" remains the template name whenever the PBP_KIEU_BC lookup throws, returns no
            // rows or lacks a ten_bc column.
            string ltenbc = "bd3";
            try
            {
                System.Data.DataTable dt_kbc = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                ltenbc = dt_kbc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string lfile_out = "";
            if (b_kieu == "E")
            {
                try
                {
                    // Page width and height come from the session's ten_db and ten_dbo. Both stay
                    // 0 if the first parse fails. If only the second parse fails, pt_rong keeps
                    // its parsed value and pt_cao stays 0.
                    float pt_rong = 0;
                    float pt_cao = 0;
                    try
                    {
                        pt_rong = float.Parse(se_nsd1.ten_db);
                        pt_cao = float.Parse(se_nsd1.ten_dbo);

                    }
                    catch
                    { }
                    // lfile_out is passed by reference but not read afterwards in this method;
                    // export errors are shown in a message box rather than thrown.
                    c_excelmau.InputExcel(ds, ltenbc + ".xml", "output/", ref lfile_out, se_nsd1.ten_sv, pt_rong, pt_cao, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            else
            {
                // Any b_kieu other than "E" opens the viewer on the same DataSet with the .rpt
                // template.
                BC_KT f = new BC_KT(ds, ltenbc + ".rpt", "");
                f.Show();
            }
        }
        //Di tinh tong hop - Start
        void bd3_tinh_th(string b_kieu, int b_so_cot)
        {
            // A summary variant that sends only the date range to CPN_BK_TINH_TH. It has no
            // session check and no bag or hour filter, and it copies the rows unchanged into BK.
            // Its header carries only the province name.
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            System.Data.DataTable dt_1;
            System.Data.DataTable dt;

            // Here tinh2 only drives the header's province-name lookup; it is not part of the
            // query.
            string tinh2 = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh_den.Text);
            string ps_gio;
            if (gio.Visible)
                ps_gio = gio.Value.ToString();
            else
                ps_gio = "-1";
            se.se_nsd se_nsd1 = se.Fse_KTRA();
            int p_ngayd = chuyen.CNG_SO(ngay_d.Text);
            int p_ngayc = p_ngayd;
            if (ngay_c.Visible)
            {
                p_ngayc = chuyen.CNG_SO(ngay_c.Text);
            }
            // Only the two dates are sent, in this order.
            object[] arr = new object[] { p_ngayd, p_ngayc};
            try
            {
                ds1 = dbsql.Fds_LKE(arr, "CPN_BK_TINH_TH");

                dt_1 = ds1.Tables[0];
                if (dt_1.Rows.Count == 0)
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
            System.Data.DataTable dt_2 = new System.Data.DataTable();
            
                // The result is copied as is, whatever b_so_cot holds.
                dt = dt_1.Copy();
            //tong
            dt.TableName = "BK";
            ds.Tables.Add(dt);
            System.Data.DataTable dt_ch_1 = dbsql.Fdt_LKE(tinh2, "CPN_MA_TINH_TEN");

            System.Data.DataTable dt_ch = new System.Data.DataTable();
            dt_ch.TableName = "CH";
            // The CH table here has a single "tinh" column, so a template for this report can rely
            // on nothing else in the header.
            dt_ch.Columns.Add("tinh", typeof(string));

            dt_ch.Rows.Add();
            try
            {
                dt_ch.Rows[0][0] = dt_ch_1.Rows[0][0].ToString();
            }
            catch
            {
                dt_ch.Rows[0][0] = "";
            }

            ds.Tables.Add(dt_ch);
            // The default "BD3_TINH_TH" is kept if the PBP_KIEU_BC lookup fails.
            string ltenbc = "BD3_TINH_TH";
            try
            {
                System.Data.DataTable dt_kbc = dbsql.Fdt_LKE("BD3_TINH_TH", "PBP_KIEU_BC");
                ltenbc = dt_kbc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string lfile_out = "";
            if (b_kieu == "E")
            {
                try
                {
                    float pt_rong = 0;
                    float pt_cao = 0;
                    try
                    {
                        pt_rong = float.Parse(se_nsd1.ten_db);
                        pt_cao = float.Parse(se_nsd1.ten_dbo);

                    }
                    catch
                    { }
                    c_excelmau.InputExcel(ds, ltenbc + ".xml", "output/", ref lfile_out, se_nsd1.ten_sv, pt_rong, pt_cao, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            else
            {
                BC_KT f = new BC_KT(ds, ltenbc + ".rpt", "");
                f.Show();
            }
        }
        //Di tinh tong hop - End
        void bd3_tinh_hk(string b_kieu_in)
        {
            // A one-day variant that takes the province from tinh instead of tinh_den and queries
            // CPN_TINH_CTHU_NGAY_TUI_1. Its header carries formatted totals of parcels, weight and
            // converted weight.
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            System.Data.DataTable dt_1;
            System.Data.DataTable dt;
            int ps_so_tui = 0;
            try
            {
                ps_so_tui=int.Parse(tui_so.Text);
            }
            catch
            { }
            string tinh2 = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh.Text);
            // If ma_tinh_bchinh returns the text "HCM" or "DNG", it is replaced by a fixed code
            // here, before the session check and the query see it.
            if (tinh2 == "HCM") tinh2 = "700000";
            if (tinh2 == "DNG") tinh2 = "550000";
            string ps_gio = "0";
            if (gio.Visible)
                ps_gio = gio.Value.ToString();
            else
                ps_gio ="-1";
            se.se_nsd se_nsd1 = se.Fse_KTRA();
            // Same rule as in bd3_tinh: the "370"/"HCM" session may only use tinh2 "700000".
            if (se_nsd1.ma_dvi == "370") // kiem tra chi xem dung
            {
                if (se_nsd1.nsd == "HCM" & tinh2 != "700000")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }
            }
            // Only ngay_d is sent, so this report always covers a single day, whatever ngay_c
            // shows.
            object[] arr = new object[] { tinh2, chuyen.CNG_SO(ngay_d.Text), ps_so_tui, ps_gio,dich_vu.Value.ToString(), loai_bp.Value.ToString() };
            try
            {
                ds1 = dbsql.Fds_LKE(arr, "CPN_TINH_CTHU_NGAY_TUI_1");
                dt_1 = ds1.Tables[0];

                if (dt_1.Rows.Count == 0)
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
             
            dt = dt_1.Copy();
            //tong
            dt.TableName = "BK";
            ds.Tables.Add(dt);
            System.Data.DataTable dt_ch_1 = dbsql.Fdt_LKE(tinh2, "CPN_MA_TINH_TEN");

            System.Data.DataTable dt_ch = new System.Data.DataTable();
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_dvi", typeof(string));
            dt_ch.Columns.Add("ten_bc", typeof(string));
            dt_ch.Columns.Add("gio", typeof(string));
            dt_ch.Columns.Add("so_kien", typeof(string));
            dt_ch.Columns.Add("tong_txt", typeof(string));
            dt_ch.Rows.Add();

            // Each total is summed over the query result and formatted by SO_CSO with 0 as its
            // second argument before going into the header.
            string p_sokien = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "so_kien"), 0);
            string p_kluong = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "kluong"), 0);
            string p_kluongqd = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "kluong_qd"), 0);
            try { dt_ch.Rows[0][0] = dt_ch_1.Rows[0][0].ToString(); } catch { dt_ch.Rows[0][0] = ""; }
            // Unlike bd3_tinh, the tong column here holds the weight total rather than a row
            // count.
            dt_ch.Rows[0][1] = p_kluong;
            dt_ch.Rows[0][2] = ngay_d.Text;
            dt_ch.Rows[0][3] = se_nsd1.ten_dvi;
            dt_ch.Rows[0][4] = "BẢNG KÊ HÀNG KHÔNG";
            // gio.Text is written even when the hour control is hidden and "-1" was sent to the
            // query.
            dt_ch.Rows[0][5] = gio.Text;
            dt_ch.Rows[0][6] = p_sokien;
            // tong_txt joins the three totals into one sentence for the template.
            dt_ch.Rows[0][7] = "Tổng " + p_sokien + " kiện, khối lượng " + p_kluong + " kg, quy đổi " + p_kluongqd + " kg";

            dt_ch.TableName = "CH";
            ds.Tables.Add(dt_ch);
            string ltenbc = "bd3";
            try
            {
                // Looks up the same "BD3_TINH" entry as bd3_tinh, so both reports resolve to the
                // same template name.
                System.Data.DataTable dt_2 = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                ltenbc = dt_2.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string lfile_out = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float pt_rong = 0;
                    float pt_cao = 0;
                    try
                    {
                        pt_rong = float.Parse(se_nsd1.ten_db);
                        pt_cao = float.Parse(se_nsd1.ten_dbo);

                    }
                    catch
                    { }
                    c_excelmau.InputExcel(ds, ltenbc + ".xml", "output/", ref lfile_out, se_nsd1.ten_sv, pt_rong, pt_cao, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            else
            {
                BC_KT f = new BC_KT(ds, ltenbc + ".rpt", "");
                f.Show();
            }
        }
        //inbk doi tac
        void bd3_doitac(string b_kieu_in, int b_so_cot)
        {
            // Partner list. The filter comes either from so_bke, decoded as year + start + end +
            // partner code or taken as a bill number, or from the date, partner and bag controls.
            // Some sessions are held to one partner. The BK columns depend on ma_dvi and b_so_cot.
            // The template name may get a dr_mau suffix.
            string ngay_d2 = "";
            string ngay_c2 = "";
            string ma_dtac2 = "";
            se.se_nsd se_nsd1 = se.Fse_KTRA();
            int ps_so_tui = 0;   string ps_so_bill="0";

            // A non-blank so_bke overrides the date, partner and bag controls entirely; ps_so_tui
            // then stays 0.
            if (so_bke.Text.Trim() != "")
            {
                try
                {
                    string p_nam = System.DateTime.Now.ToString("yyyy");
                    // When so_bke starts with the current four-digit year, the next two
                    // four-character groups are each prefixed with that year to form the start and
                    // end values, and the rest is the partner code. For example,
                    // year+"AAAA"+"BBBB"+"XYZ" gives ngay_d2 = year+"AAAA", ngay_c2 = year+"BBBB"
                    // and ma_dtac2 = "XYZ".
                    if (so_bke.Text.Trim().Substring(0, 4) == p_nam )
                    {
                        ngay_d2 = System.DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(4, 4);
                        ngay_c2 = System.DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(8, 4);
                        ma_dtac2 = so_bke.Text.Substring(12);
                    }
                    else if (so_bke.Text.Trim() != "")// truong hop xem bill
                    {
                        // Any other non-blank text is sent as a bill number, with both dates set
                        // to "0".
                        ps_so_bill = so_bke.Text.Trim();
                        ngay_d2 = "0";
                        ngay_c2 = "0";
                    }
                }
                catch
                {
                    // Text too short for Substring(0, 4), or a year match shorter than 12
                    // characters, ends up here as a bill number with dates "0"; ma_dtac2 then
                    // stays empty.
                    ps_so_bill = so_bke.Text.Trim();
                    ngay_d2 = "0";
                    ngay_c2 = "0";
                }
            }
            else
            {
                // Without so_bke, the dates are converted by CNG_CSO and the partner comes
                // straight from ma_dtac.
                ngay_d2 = chuyen.CNG_CSO(ngay_d.Text);
                ngay_c2 = chuyen.CNG_CSO(ngay_c.Text);
                ma_dtac2 = ma_dtac.Text;
                try
                {
                    ps_so_tui = int.Parse(tui_so.Text);
                }
                catch
                { }
                
            }
            // These three session combinations each accept a single partner code. Because
            // bill-number mode leaves ma_dtac2 empty, such sessions are refused in that mode
            // before any query.
            if (se_nsd1.ma_dvi == "200" & se_nsd1.nsd == "HCM")
            {
                if (ma_dtac2 != "SPXHCM" )
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if (se_nsd1.ma_dvi == "210" & se_nsd1.nsd=="HANOI")
            {
                if (ma_dtac2 != "HANOI")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if (se_nsd1.ma_dvi == "210" & se_nsd1.nsd == "BINHMINH")
            {
                if (ma_dtac2 != "BM" )
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }

            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            System.Data.DataTable dt_1 = new System.Data.DataTable();
            System.Data.DataTable dt = new System.Data.DataTable();
            string ps_macu = "";
            if (ma_kh_moi.Visible)
            {
                // ps_macu is sent empty unless ma_kh_moi is visible.
                ps_macu = ma_kh_moi.Text;
            }
            string ps_dvu = dvu.Text;
            // A non-blank service text is wrapped as "%," + text + "%" (for example "ABC" becomes
            // "%,ABC%"); blank or whitespace-only text is sent unchanged.
            if (ps_dvu.Trim() != "") ps_dvu = "%," + ps_dvu + "%" ;
            // Positional parameters for CPN_DTAC_BK_CT_1; kvuc.Value is passed as the raw object.
            object[] arr = new object[] { ma_dtac2, ngay_d2, ngay_c2, ps_so_tui, ma_nv.Text, kvuc.Value,ps_dvu, ps_so_bill,ps_macu };
            try
            {

                ds1 = dbsql.Fds_LKE(arr, "CPN_DTAC_BK_CT_1");
                dt_1 = ds1.Tables[0];
                if (dt_1.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
                try{
                    // When the query returns a second table with a non-empty first cell and
                    // ma_dtac is blank, that value is written into ma_dtac. The later header
                    // lookups read ma_dtac.Text, so they then use it. A missing second table is
                    // ignored.
                    if (ds1.Tables[1].Rows[0][0].ToString() != "") {
                        if(ma_dtac.Text.Trim() == "")
                        {
                            ma_dtac.Text = ds1.Tables[1].Rows[0][0].ToString();  
                        }
               }
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
             
            // The first six columns (indexes 0–5) are common to every layout; later steps fill
            // them by index, so the order of these Add calls matters.
            System.Data.DataTable dt_2 = new System.Data.DataTable();
            dt_2.Columns.Add("stt", typeof(string));
            dt_2.Columns.Add("so_hieu", typeof(string));
            dt_2.Columns.Add("ma_kh", typeof(string));
            dt_2.Columns.Add("kluong", typeof(string));
            dt_2.Columns.Add("tinh", typeof(string));
            dt_2.Columns.Add("ghi_chu", typeof(string));
            // For these ma_dvi values with b_so_cot 1, 18 more columns are added, taking indexes
            // 6–23. so_kien is typed int, so the value put there must convert to an integer.
            if (se_nsd1.ma_dvi == "200" || se_nsd1.ma_dvi == "141" || se_nsd1.ma_dvi == "148" || se_nsd1.ma_dvi == "210"
                || se_nsd1.ma_dvi == "230" || se_nsd1.ma_dvi == "250" || se_nsd1.ma_dvi == "251" || se_nsd1.ma_dvi == "490" || se_nsd1.ma_dvi == "610" 
                || se_nsd1.ma_dvi == "630" || se_nsd1.ma_dvi == "631" || se_nsd1.ma_dvi == "101" || se_nsd1.ma_dvi == "102" || se_nsd1.ma_dvi == "590" 
                || se_nsd1.ma_dvi == "640" || se_nsd1.ma_dvi == "530" || se_nsd1.ma_dvi == "533" || se_nsd1.ma_dvi == "534" || se_nsd1.ma_dvi == "535" 
                || se_nsd1.ma_dvi == "160" || se_nsd1.ma_dvi == "260" || se_nsd1.ma_dvi == "261" || se_nsd1.ma_dvi == "262" || se_nsd1.ma_dvi == "540")
            {
                if (b_so_cot == 1)
                {
                    dt_2.Columns.Add("bill_dtac", typeof(string));
                    dt_2.Columns.Add("dchi", typeof(string));
                    dt_2.Columns.Add("dvu", typeof(string));
                    dt_2.Columns.Add("loai_bp", typeof(string));
                    dt_2.Columns.Add("ngay_ht", typeof(string));
                    dt_2.Columns.Add("ten_kh", typeof(string));
                    dt_2.Columns.Add("ngay_phat", typeof(string));
                    dt_2.Columns.Add("gio_phat", typeof(string));
                    dt_2.Columns.Add("dtac", typeof(string));
                    dt_2.Columns.Add("cod", typeof(string));
                    dt_2.Columns.Add("nguoi_nhan", typeof(string));
                    dt_2.Columns.Add("ttdn", typeof(string));
                    dt_2.Columns.Add("phong", typeof(string));
                    dt_2.Columns.Add("dt_gui", typeof(string));
                    dt_2.Columns.Add("dchi_kh", typeof(string));
                    dt_2.Columns.Add("nvgn", typeof(string));
                    dt_2.Columns.Add("so_kien", typeof(int));
                    dt_2.Columns.Add("mo_ta", typeof(string));
                }
            }
            // The two-column layout adds the "_1" copies at indexes 6–11 instead; the extended
            // columns above are not added in this case.
            if (b_so_cot == 2)
            {
                dt_2.Columns.Add("stt_1", typeof(string));
                dt_2.Columns.Add("so_hieu_1", typeof(string));
                dt_2.Columns.Add("ma_kh_1", typeof(string));
                dt_2.Columns.Add("kluong_1", typeof(string));
                dt_2.Columns.Add("tinh_1", typeof(string));
                dt_2.Columns.Add("ghi_chu_1", typeof(string));
            }
            if (b_so_cot == 2)
            {
                // Same halving as in bd3_tinh (7 rows give 3 paired lines plus one right-only
                // line), but the source is read from columns 1–5, because stt is generated here.
                double b_2 = dt_1.Rows.Count / 2d;
                int c_2 = (int)Math.Floor(b_2);
                for (int i = 0; i < c_2; i++)
                {
                    DataRow ldr = dt_2.NewRow();

                    ldr[0] = i + 1;
                    ldr[1] = dt_1.Rows[i][1].ToString();
                    ldr[2] = dt_1.Rows[i][2].ToString();
                    ldr[3] = dt_1.Rows[i][3].ToString();
                    ldr[4] = dt_1.Rows[i][4].ToString();
                    ldr[5] = dt_1.Rows[i][5].ToString();
                    ldr[6] = i + c_2 + 1;
                    ldr[7] = dt_1.Rows[i + c_2][1].ToString();
                    ldr[8] = dt_1.Rows[i + c_2][2].ToString();
                    ldr[9] = dt_1.Rows[i + c_2][3].ToString();
                    ldr[10] = dt_1.Rows[i + c_2][4].ToString();
                    ldr[11] = dt_1.Rows[i + c_2][5].ToString();
                    dt_2.Rows.Add(ldr);
                    dt_2.AcceptChanges();
                }
                if (c_2 < Math.Ceiling(b_2))
                {
                    DataRow ldr = dt_2.NewRow();
                    ldr[6] = dt_1.Rows.Count;
                    ldr[7] = dt_1.Rows[dt_1.Rows.Count - 1][1].ToString();
                    ldr[8] = dt_1.Rows[dt_1.Rows.Count - 1][2].ToString();
                    ldr[9] = dt_1.Rows[dt_1.Rows.Count - 1][3].ToString();
                    ldr[10] = dt_1.Rows[dt_1.Rows.Count - 1][4].ToString();
                    ldr[11] = dt_1.Rows[dt_1.Rows.Count - 1][5].ToString();
                    dt_2.Rows.Add(ldr);
                    dt_2.AcceptChanges();
                }
            }
            else
            {
                // One line per source row, with stt renumbered from 1 and source columns 1–5
                // copied.
                for (int i = 0, n = dt_1.Rows.Count; i < n; i++)
                {
                    DataRow ldr = dt_2.NewRow();
                    ldr[0] = i + 1;
                    ldr[1] = dt_1.Rows[i][1].ToString();
                    ldr[2] = dt_1.Rows[i][2].ToString();
                    ldr[3] = dt_1.Rows[i][3].ToString();
                    ldr[4] = dt_1.Rows[i][4].ToString();
                    ldr[5] = dt_1.Rows[i][5].ToString();

                    // Same ma_dvi set as the column check above, so for b_so_cot 1 the target
                    // indexes 6–23 exist.
                    if (se_nsd1.ma_dvi == "200" || se_nsd1.ma_dvi == "210" || se_nsd1.ma_dvi == "230" || se_nsd1.ma_dvi == "141" || se_nsd1.ma_dvi == "148"
                    || se_nsd1.ma_dvi == "250" || se_nsd1.ma_dvi == "251" || se_nsd1.ma_dvi == "490" || se_nsd1.ma_dvi == "610" || se_nsd1.ma_dvi == "630" 
                    || se_nsd1.ma_dvi == "631" || se_nsd1.ma_dvi == "101" || se_nsd1.ma_dvi == "102" || se_nsd1.ma_dvi == "590" || se_nsd1.ma_dvi == "640" 
                    || se_nsd1.ma_dvi == "530" || se_nsd1.ma_dvi == "533" || se_nsd1.ma_dvi == "534" || se_nsd1.ma_dvi == "535"
                    || se_nsd1.ma_dvi == "160" || se_nsd1.ma_dvi == "260" || se_nsd1.ma_dvi == "261" || se_nsd1.ma_dvi == "262" || se_nsd1.ma_dvi == "540")
                    {
                        // Source columns 6–20 map one-to-one onto target indexes 6–20.
                        ldr[6] = dt_1.Rows[i][6].ToString();
                        ldr[7] = dt_1.Rows[i][7].ToString();
                        ldr[8] = dt_1.Rows[i][8].ToString();
                        ldr[9] = dt_1.Rows[i][9].ToString();
                        ldr[10] = dt_1.Rows[i][10].ToString();
                        ldr[11] = dt_1.Rows[i][11].ToString();
                        ldr[12] = dt_1.Rows[i][12].ToString();
                        ldr[13] = dt_1.Rows[i][13].ToString();
                        ldr[14] = dt_1.Rows[i][14].ToString();
                        ldr[15] = dt_1.Rows[i][15].ToString();
                        ldr[16] = dt_1.Rows[i][16].ToString();
                        ldr[17] = dt_1.Rows[i][17].ToString();
                        ldr[18] = dt_1.Rows[i][18].ToString();
                        ldr[19] = dt_1.Rows[i][19].ToString();
                        ldr[20] = dt_1.Rows[i][20].ToString();
                        try
                        {
                            // Source column 21 is skipped: columns 22–24 fill nvgn, so_kien and
                            // mo_ta. If the source has fewer columns, or a so_kien value does not
                            // convert to int, the catch leaves the remaining cells empty.
                            ldr[21] = dt_1.Rows[i][22].ToString();
                            ldr[22] = dt_1.Rows[i][23].ToString();
                            ldr[23] = dt_1.Rows[i][24].ToString();
                        }
                        catch { }
                    }
                    dt_2.Rows.Add(ldr);
                    dt_2.AcceptChanges();
                }
            }
            if (se_nsd1.ma_dvi == "560")
            {
                // For ma_dvi "560" the query result itself becomes BK, with column 0 overwritten
                // by the row numbers 1..n, and the reshaped dt_2 is not used.
                for (int i = 0; i < dt_1.Rows.Count; i++)
                {
                    dt_1.Rows[i][0] = (i + 1).ToString();
                }
                dt = dt_1.Copy();
            }
            else dt = dt_2.Copy();
            //tong
            dt.TableName = "BK";
            ds.Tables.Add(dt);
            // The header name is looked up from ma_dtac.Text, which may have been filled from the
            // second query table, not from ma_dtac2.
            System.Data.DataTable dt_ch_1 = dbsql.Fdt_LKE(ma_dtac.Text, "CPN_MA_KH_TEN");

            System.Data.DataTable dt_ch = new System.Data.DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_dvi", typeof(string));
            dt_ch.Columns.Add("ten_bc", typeof(string));
            // The column sets added for "200"/"210" and for the list below never overlap. Either
            // way the extra columns begin at index 5, and the fills further down rely on that.
            if (se_nsd1.ma_dvi == "200" || se_nsd1.ma_dvi == "210")
            {
                dt_ch.Columns.Add("nv_phat", typeof(string));
                dt_ch.Columns.Add("dtac", typeof(string));
            }
            if (se_nsd1.ma_dvi == "560" || se_nsd1.ma_dvi == "141" || se_nsd1.ma_dvi == "148" || se_nsd1.ma_dvi == "142" 
                || se_nsd1.ma_dvi == "230" || se_nsd1.ma_dvi == "250" ||se_nsd1.ma_dvi=="251" || se_nsd1.ma_dvi == "610" || se_nsd1.ma_dvi == "630" 
                || se_nsd1.ma_dvi == "631" || se_nsd1.ma_dvi == "101" || se_nsd1.ma_dvi == "102" || se_nsd1.ma_dvi == "590" || se_nsd1.ma_dvi == "640" 
                || se_nsd1.ma_dvi == "530" || se_nsd1.ma_dvi == "533" || se_nsd1.ma_dvi == "534" || se_nsd1.ma_dvi == "535" 
                || se_nsd1.ma_dvi == "160" || se_nsd1.ma_dvi == "260" || se_nsd1.ma_dvi == "261" || se_nsd1.ma_dvi == "262")
            {
                if (b_so_cot == 1)
                {
                    // For b_so_cot 1 these take indexes 5–9; "cod" exists only in this case.
                    dt_ch.Columns.Add("so_bke", typeof(string));
                    dt_ch.Columns.Add("tong_kl", typeof(string));
                    dt_ch.Columns.Add("tong_sl", typeof(string));
                    dt_ch.Columns.Add("dtac", typeof(string));
                    dt_ch.Columns.Add("cod", typeof(string));
                }
            }
            // barcode is always the last column and is filled by name, so its index does not
            // matter.
            dt_ch.Columns.Add("barcode", typeof(string));

            dt_ch.Rows.Add();
            try { dt_ch.Rows[0][0] = dt_ch_1.Rows[0][0].ToString(); } catch { dt_ch.Rows[0][0] = ""; }
            // tong is the number of query rows.
            dt_ch.Rows[0][1] = dt_1.Rows.Count;
            dt_ch.Rows[0][2] = ngay_d.Text;
            dt_ch.Rows[0][3] = se_nsd1.ten_dvi;
            dt_ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";

            if (se_nsd1.ma_dvi == "200" || se_nsd1.ma_dvi == "210")
            {
                if (ma_nv.Text != "")
                {
                    dt_ch.Rows[0][5] = "Nhân viên phát: " + ma_nv.Text;
                }
                else dt_ch.Rows[0][5] = "";
                try
                {
                    // The partner's display name comes from CPN_MA_CN_CT with "K" in front of
                    // ma_dtac.Text; any failure leaves it blank.
                    object[] arr2 = new object[] { "K" + ma_dtac.Text };
                    System.Data.DataTable dt_3 = new System.Data.DataTable();
                    dt_3 = dbsql.Fdt_LKE(arr2, "CPN_MA_CN_CT");
                    dt_ch.Rows[0][6] = dt_3.Rows[0]["ten"].ToString();
                }
                catch
                {
                    dt_ch.Rows[0][6] = "";
                }
            }
            if (se_nsd1.ma_dvi == "560" || se_nsd1.ma_dvi == "141" || se_nsd1.ma_dvi == "142" || se_nsd1.ma_dvi == "148" || se_nsd1.ma_dvi == "230" 
                || se_nsd1.ma_dvi == "251" || se_nsd1.ma_dvi == "250" || se_nsd1.ma_dvi == "610" || se_nsd1.ma_dvi == "631" || se_nsd1.ma_dvi == "630" 
                || se_nsd1.ma_dvi == "101" || se_nsd1.ma_dvi == "102" || se_nsd1.ma_dvi == "590" || se_nsd1.ma_dvi == "640" || se_nsd1.ma_dvi == "530" 
                || se_nsd1.ma_dvi == "533" || se_nsd1.ma_dvi == "534" || se_nsd1.ma_dvi == "535" || se_nsd1.ma_dvi == "160" || se_nsd1.ma_dvi == "260" 
                || se_nsd1.ma_dvi == "261" || se_nsd1.ma_dvi == "262")
            {
                if (b_so_cot == 1)
                {
                    // For these five units so_bke is shown as typed. Other units in this set get a
                    // code built from characters 4–7 of each converted date plus ma_dtac2, which
                    // is the same text the barcode uses.
                    if (se_nsd1.ma_dvi == "141" || se_nsd1.ma_dvi == "142" || se_nsd1.ma_dvi == "148" || se_nsd1.ma_dvi == "251" || se_nsd1.ma_dvi == "250")
                    {
                        dt_ch.Rows[0][5] = so_bke.Text;
                    }
                    else{
                        dt_ch.Rows[0][5] = chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + ma_dtac2;
                    }
                    // Weight total and row count fill tong_kl and tong_sl; a failed partner-name
                    // lookup leaves dtac empty.
                    dt_ch.Rows[0][6] = bang.Fn_TIM_TONG(dt_1, "kluong");
                    dt_ch.Rows[0][7] = dt_1.Rows.Count;
                    
                    object[] arr2 = new object[] { "K" + ma_dtac.Text };
                     System.Data.DataTable dt_3 = new System.Data.DataTable();
                    try
                    {
                        dt_3 = dbsql.Fdt_LKE(arr2, "CPN_MA_CN_CT");
                        dt_ch.Rows[0][8] = dt_3.Rows[0]["ten"].ToString();
                    }
                    catch
                    {
                    }
                }
            }
            // The barcode is the same code wrapped in "*". It is built from the date controls even
            // when so_bke was used.
            dt_ch.Rows[0]["barcode"] = "*" + chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + ma_dtac2 + "*";
            try
            {
                // Setting "cod" throws when that column was not added; the catch then leaves the
                // COD total out.
                dt_ch.Rows[0]["cod"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_1, "cod").ToString(),1);
            }
            catch { }

            ds.Tables.Add(dt_ch);

            string ltenbc="bd3_dtac";
            try
            {
                System.Data.DataTable dt_kbc = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ltenbc = dt_kbc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            try
            {

                // A non-empty dr_mau value is appended as a suffix, so "bd3_dtac" with dr_mau "2"
                // selects "bd3_dtac_2.xml" or "bd3_dtac_2.rpt". A null Value throws on ToString,
                // and the catch keeps the name unchanged.
                string p_dr_mau = dr_mau.Value.ToString();
                if (p_dr_mau != "")
                {
                    ltenbc = ltenbc + "_"+p_dr_mau;
                }
            }
            catch { }

            string lfile_out = "";
            if (b_kieu_in == "E")
            {
                try
                {

                    float pt_rong = 0;
                    float pt_cao = 0;
                    try
                    {
                        // Same page-size rule as the other methods: values that do not parse leave
                        // 0.
                        pt_rong = float.Parse(se_nsd1.ten_db);
                        pt_cao = float.Parse(se_nsd1.ten_dbo);

                    }
                    catch
                    { }
                    c_excelmau.InputExcel(ds, ltenbc+".xml", "output/", ref lfile_out, se_nsd1.ten_sv, pt_rong, pt_cao, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            else
            {
                // The viewer receives the same DataSet, with the template name including any
                // dr_mau suffix.
                BC_KT f = new BC_KT(ds, ltenbc+".rpt", "");
                f.Show();
            }
        }
    }

}
