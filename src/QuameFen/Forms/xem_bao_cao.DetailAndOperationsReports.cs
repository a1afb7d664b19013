/*
 * Builds customer statements, revenue lists and monthly or daily reports for the xem_bao_cao form
 * from its date, customer and filter controls. Most methods follow the same path. They read the
 * controls, call a stored procedure through dbsql, and copy the result into a table usually named
 * BK. Beside it they build a one-row header table, usually named CH, with the date texts, the unit
 * name from the record returned by se.Fse_KTRA, and column totals. Several reports take their
 * template name from a PBP_KIEU_BC lookup and fall back to a fixed name. A kind argument of "E"
 * sends the DataSet to c_excelmau.InputExcel with an .xml template; other values open a BC_KT
 * window with an .rpt file, or for doanh_thu fill a grid on the form.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using QuameFen.Classes;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using System.Deployment;
using System.Deployment.Application;
using transporter;



    namespace QuameFen.Forms
    {
        public partial class xem_bao_cao : Cthuvien.fnhap
        {
            /// <summary>
            /// Builds the customer statement for the code made by joining the loai_dt and ma_dt
            /// texts, so "K" and "123" give "K123". A b_kieu_in of exactly "E" exports to Excel,
            /// and any other value opens the BC_KT preview.
            /// </summary>
            private void cn_kh_ct(String b_kieu_in)
            {
                DataSet ds = new DataSet();
                DataSet ds1 = new DataSet();
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                DataTable dt2 = new DataTable();
                int so_ngay_d = chuyen.CNG_SO(ngay_d.Text);
                int so_ngay_c = chuyen.CNG_SO(ngay_c.Text);
                string ma_kh = loai_dt.Text + ma_dt.Text;
                se.se_nsd user_info = se.Fse_KTRA();
                // When the user's unit code is 370 and the user name is HCM, only the code D371
                // may be reported. Any other code returns here with no message and nothing shown.
                if(user_info.ma_dvi=="370")
                {
                    if(user_info.nsd=="HCM" && ma_kh != "D371" )
                    {
                        return;
                    }
                }
                object[] sParam = new object[] { ma_kh, so_ngay_d, so_ngay_c };

                // CPN_BP_CN_LKE must return at least two tables. Table 0 holds the detail rows,
                // and the first cell of table 1 is read later for tien_ung, so a missing second
                // table throws at that point.
                ds1 = dbsql.Fds_LKE(sParam, "CPN_BP_CN_LKE");
                dt = ds1.Tables[0].Copy();
                // bang.P_DOI_TENCOL runs with phi and dthu before the copy, so BK and the four
                // totals below both see dt after that call. The dthu total reads a dthu column
                // from dt.
                bang.P_DOI_TENCOL(ref dt, "phi", "dthu");
                // BK is a DataTable copy, so nothing done to dt afterwards reaches the report
                // table.
                dt2 = dt.Copy();
                dt2.TableName = "BK";
                ds.Tables.Add(dt2);
                object[] sParam_t = new object[] { ma_kh };
                DataTable dt_ma = new DataTable();
                // Customer details for ma_kh; only the first returned row is read.
                dt_ma = dbsql.Fdt_LKE(sParam_t, "CPN_MA_CN_CT");
                // CH is a single-row header whose columns are all strings, so totals are stored as
                // already formatted text.
                dt1.Columns.Add("ngay_d", typeof(System.String));
                dt1.Columns.Add("ngay_c", typeof(System.String));
                dt1.Columns.Add("ma_kh", typeof(System.String));
                dt1.Columns.Add("ten_kh", typeof(System.String));
                dt1.Columns.Add("ten_tat", typeof(System.String));
                dt1.Columns.Add("dchi", typeof(System.String));
                dt1.Columns.Add("ngay_bc", typeof(System.String));
                dt1.Columns.Add("ten_cty", typeof(System.String));
                dt1.Columns.Add("dchi_cty", typeof(System.String));
                dt1.Columns.Add("kluong", typeof(System.String));
                dt1.Columns.Add("dthu", typeof(System.String));
                dt1.Columns.Add("ttoan", typeof(System.String));
                dt1.Columns.Add("ton", typeof(System.String));
                dt1.Columns.Add("tien_ung", typeof(System.String));
                dt1.Rows.Add();
                dt1.Rows[0]["ngay_d"] = ngay_d.Text;
                dt1.Rows[0]["ngay_c"] = ngay_c.Text;
                dt1.Rows[0]["ma_kh"] = ma_kh;
                // If the lookup returned no row or lacks one of the three columns, the exception
                // is swallowed and all three fields are blanked, even ones already set. The report
                // still builds with an empty customer block.
                try
                {
                    dt1.Rows[0]["ten_kh"] = dt_ma.Rows[0]["ten"].ToString();
                    dt1.Rows[0]["ten_tat"] = dt_ma.Rows[0]["ten_tat"].ToString();
                    dt1.Rows[0]["dchi"] = dt_ma.Rows[0]["dchi"].ToString();
                }
                catch
                {
                    dt1.Rows[0]["ten_kh"] = "";
                    dt1.Rows[0]["ten_tat"] = "";
                    dt1.Rows[0]["dchi"] = "";
                }
                dt1.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
                dt1.Rows[0]["ten_cty"] = user_info.ten_dvi;
                dt1.Rows[0]["dchi_cty"] = user_info.dchi_dvi;
                // Each total sums a column of dt through bang.Fn_TIM_TONG and passes the text of
                // that sum to chuyen.CH_CSO with 1. The four calls need kluong, dthu, ttoan and
                // ton columns in dt.
                dt1.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
                dt1.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
                dt1.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
                dt1.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();
                // tien_ung is taken from the first cell of the second result table without the
                // CH_CSO step the totals get. An empty second table throws here, outside any try,
                // and ends the method.
                dt1.Rows[0]["tien_ung"] = ds1.Tables[1].Rows[0][0].ToString();
                dt1.AcceptChanges();
                dt1.TableName = "CH";
                ds.Tables.Add(dt1);
                // Only the exact text E selects the Excel export.
                if (b_kieu_in == "E")
                {
                    String ten_bc = "cn_ct_ps_ton";
                    try
                    {
                        // Both branches look up the same key, CN_CT_PS_TON, and differ only in
                        // their fallback name. If the lookup throws or returns no row, the
                        // fallback stays and no _1 suffix is added, since the suffix step comes
                        // after the failing line.
                        DataTable dt2_kt = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                        ten_bc = dt2_kt.Rows[0]["ten_bc"].ToString();
                        // Codes not starting with K use the _1 variant, so D371 gives the
                        // looked-up name plus "_1". An empty code throws in Substring, and the
                        // catch keeps the looked-up name without the suffix.
                        if (ma_kh.Substring(0, 1) != "K")
                            ten_bc = ten_bc + "_1";
                    }
                    catch { }
                    string file_p = "";
                    try
                    {

                        // The four float arguments for InputExcel start at zero, and chieu_h is
                        // never changed. A parse failure on one user field leaves it and the
                        // fields after it at zero, while fields parsed before the failure keep
                        // their values.
                        float db = 0.0f;
                        float dbo = 0.0f;
                        float ip = 0.0f;
                        float chieu_h = 0.0f;
                        try
                        {
                            db = float.Parse(user_info.ten_db);
                            dbo = float.Parse(user_info.ten_dbo);
                            ip = float.Parse(user_info.ip);
                        }
                        catch { }

                        try
                        {
                            // The inner catch rethrows unchanged. Any export error therefore
                            // reaches the outer handler and ends as a message box instead of
                            // leaving the method.
                            c_excelmau.InputExcel(ds, ten_bc + ".xml", @"output/", ref file_p, user_info.ten_sv, db, dbo, ip, chieu_h);
                        }
                        catch (Exception) { throw; }
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // The print branch falls back to cong_no_ct but applies the same lookup key
                    // and the same K-prefix suffix rule as the Excel branch.
                    String ten_bc = "cong_no_ct";
                    try
                    {
                        DataTable dt2_kt = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                        ten_bc = dt2_kt.Rows[0]["ten_bc"].ToString();
                        if (ma_kh.Substring(0, 1) != "K")
                            ten_bc = ten_bc + "_1";
                    }
                    catch { }
                    // BC_KT receives the DataSet holding BK and CH together with the template file
                    // name.
                    BC_KT f_the = new BC_KT(ds, ten_bc + ".rpt", "");
                    f_the.Show();
                }
            }
            /// <summary>
            /// Builds the summary statement for the code in the ma_kh box. The local ma_kh hides
            /// the control of the same name, so the control is reached through this.ma_kh.
            /// </summary>
            private void cn_th_bill(String b_kieu_in)
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                DataTable dt2 = new DataTable();
                int so_ngay_d = chuyen.CNG_SO(ngay_d.Text);
                int so_ngay_c = chuyen.CNG_SO(ngay_c.Text);
                string TT = "K";
                // TT is C when chk_tt is ticked and K otherwise, and is sent as the fourth
                // procedure argument.
                if (chk_tt.Checked) TT = "C";
                string ma_kh = this.ma_kh.Text;
                object[] sParam = new object[] { ma_kh, so_ngay_d, so_ngay_c, TT };
                // Unlike cn_kh_ct, this fetches a single table, applies no column change, has no
                // unit check and builds no tien_ung column.
                dt = dbsql.Fdt_LKE(sParam, "CPN_BP_CN_TH_LKE");
                se.se_nsd user_info = se.Fse_KTRA();
                dt2 = dt.Copy();
                dt2.TableName = "BK";
                ds.Tables.Add(dt2);
                object[] sParam_t = new object[] { this.ma_kh.Text };
                DataTable dt_ma = new DataTable();
                dt_ma = dbsql.Fdt_LKE(sParam_t, "CPN_MA_CN_CT");
                dt1.Columns.Add("ngay_d", typeof(System.String));
                dt1.Columns.Add("ngay_c", typeof(System.String));
                dt1.Columns.Add("ma_kh", typeof(System.String));
                dt1.Columns.Add("ten_kh", typeof(System.String));
                dt1.Columns.Add("ten_tat", typeof(System.String));
                dt1.Columns.Add("dchi", typeof(System.String));
                dt1.Columns.Add("ngay_bc", typeof(System.String));
                dt1.Columns.Add("ten_cty", typeof(System.String));
                dt1.Columns.Add("dchi_cty", typeof(System.String));
                dt1.Columns.Add("kluong", typeof(System.String));
                dt1.Columns.Add("dthu", typeof(System.String));
                dt1.Columns.Add("ttoan", typeof(System.String));
                dt1.Columns.Add("ton", typeof(System.String));
                dt1.Rows.Add();
                dt1.Rows[0]["ngay_d"] = ngay_d.Text;
                dt1.Rows[0]["ngay_c"] = ngay_c.Text;
                dt1.Rows[0]["ma_kh"] = ma_kh;
                try
                {
                    dt1.Rows[0]["ten_kh"] = dt_ma.Rows[0]["ten"].ToString();
                    dt1.Rows[0]["ten_tat"] = dt_ma.Rows[0]["ten_tat"].ToString();
                    dt1.Rows[0]["dchi"] = dt_ma.Rows[0]["dchi"].ToString();
                }
                catch
                {
                    dt1.Rows[0]["ten_kh"] = "";
                    dt1.Rows[0]["ten_tat"] = "";
                    dt1.Rows[0]["dchi"] = "";
                }
                dt1.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
                dt1.Rows[0]["ten_cty"] = user_info.ten_dvi;
                dt1.Rows[0]["dchi_cty"] = user_info.dchi_dvi;
                dt1.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
                dt1.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
                dt1.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
                dt1.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();
                dt1.AcceptChanges();
                dt1.TableName = "CH";
                ds.Tables.Add(dt1);
                if (b_kieu_in == "E")
                {

                    // The Excel branch uses the looked-up name as it is. The print branch below
                    // adds _1 for codes not starting with K.
                    String ten_bc = "CN_TH";
                    try
                    {
                        DataTable dt2_kt = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                        ten_bc = dt2_kt.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    string file_p = "";
                    try
                    {

                        // Same float preparation as cn_kh_ct: parse failures leave zeros, and
                        // export errors end in a message box through the rethrow.
                        float db = 0.0f;
                        float dbo = 0.0f;
                        float ip = 0.0f;
                        float chieu_h = 0.0f;
                        try
                        {
                            db = float.Parse(user_info.ten_db);
                            dbo = float.Parse(user_info.ten_dbo);
                            ip = float.Parse(user_info.ip);
                        }
                        catch { }
                        try
                        {
                            c_excelmau.InputExcel(ds, ten_bc + ".xml", @"output/", ref file_p, user_info.ten_sv, db, dbo, ip, chieu_h);
                        }
                        catch (Exception) { throw; }
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    String ten_bc = "CN_TH";
                    try
                    {
                        DataTable dt2_kt = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                        ten_bc = dt2_kt.Rows[0]["ten_bc"].ToString();
                        if (ma_kh.Substring(0, 1) != "K")
                            ten_bc = ten_bc + "_1";
                    }
                    catch { }
                    BC_KT f_the = new BC_KT(ds, ten_bc + ".rpt", "");
                    f_the.Show();
                }
            }

            /// <summary>
            /// Builds a delivery sheet always at least 20 lines long. The rows returned for the
            /// start date and ma_kh come first, then blank rows numbered on from the last real row.
            /// </summary>
            private void BC_37()
            {   //BC_PHIEU_GIAO_NHAN_TUI_THU
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                int so_ngay_d = chuyen.CNG_SO(ngay_d.Text);
                object[] sParam = new object[] { so_ngay_d, ma_kh.Text };
                dt = dbsql.Fdt_LKE(sParam, "CPN_BC_THEO_DOI_CHUYEN_THU_GIAO");
                dt.TableName = "BK";
                int row = dt.Rows.Count;
                DataTable dt2 = new DataTable();
                dt2.Columns.Add("stt", typeof(System.String));
                dt2.Columns.Add("tinh", typeof(System.String));
                dt2.Columns.Add("ten_dvi", typeof(System.String));
                dt2.Columns.Add("ngay_ht", typeof(System.String));
                dt2.Columns.Add("chuyen_thu", typeof(System.String));
                dt2.Columns.Add("tui_so", typeof(System.String));
                dt2.Columns.Add("kluong", typeof(System.String));
                dt2.Columns.Add("tui_f", typeof(System.String));
                dt2.Columns.Add("ghi_chu", typeof(System.String));
                // j numbers the blank rows. With 3 returned rows the blanks are numbered 4 to 20,
                // giving 20 rows in all; with 20 or more rows the padding loop does not run.
                int j = 1 + row;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt2.NewRow();
                    // Columns are copied by position, so the order of the Columns.Add calls above
                    // must match these indexes.
                    dr[0] = dt.Rows[i]["stt"];
                    dr[1] = dt.Rows[i]["tinh"];
                    dr[2] = dt.Rows[i]["ten_dvi"];
                    dr[3] = dt.Rows[i]["ngay_ht"];
                    dr[4] = dt.Rows[i]["chuyen_thu"];
                    dr[5] = dt.Rows[i]["tui_so"];
                    dr[6] = dt.Rows[i]["kluong"];
                    dr[7] = dt.Rows[i]["tui_f"];
                    dr[8] = dt.Rows[i]["ghi_chu"];
                    dt2.Rows.Add(dr);
                }
                for (int i = row; i < 20; i++)
                {
                    DataRow dr = dt2.NewRow();
                    // Blank rows carry only their number, and every other column holds an empty
                    // string.
                    dr[0] = j;
                    dr[1] = "";
                    dr[2] = "";
                    dr[3] = "";
                    dr[4] = "";
                    dr[5] = "";
                    dr[6] = "";
                    dr[7] = "";
                    dr[8] = "";
                    dt2.Rows.Add(dr);
                    j = j + 1;
                }


                // Only ds1 reaches the report. It holds the copied line table, which has no name,
                // and the one-row TSO header.
                DataSet ds1 = new DataSet();
                ds1.Tables.Add(dt2.Copy());
                DataTable dt3 = new DataTable("TSO");
                dt3.Columns.Add("bc_nhan", typeof(System.String));
                dt3.Columns.Add("ngay_gui", typeof(System.String));
                dt3.Columns.Add("so_tui", typeof(System.String));

                DataRow dr1 = dt3.NewRow();
                string ten_dvi = "";
                // With no rows returned, bc_nhan stays empty and so_tui reads "0 túi".
                if (dt.Rows.Count > 0)
                {
                    ten_dvi = dt.Rows[0]["ten_dvi"].ToString();
                }
                dr1[0] = ten_dvi;
                dr1[1] = ngay_d.Text;
                dr1[2] = row.ToString() + " túi";
                dt3.Rows.Add(dr1);

                dt3.AcceptChanges();
                ds1.Tables.Add(dt3.Copy());
                BC_KT f_the = new BC_KT(ds1, "phieu_giao_tui_thu.rpt", "");
                f_the.Show();
            }

            /// <summary>
            /// Sends the khaithac.BC_28 result for the start date to BC28.rpt, together with a
            /// one-row table holding the date text as typed.
            /// </summary>
            private void BC_28()
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                int so_ngay_d = chuyen.CNG_SO(ngay_d.Text);

                dt = khaithac.BC_28(so_ngay_d);
                dt1 = dt.Copy();
                ds.Tables.Add(dt1);

                DataTable dt2 = new DataTable();
                dt2.Columns.Add("ngay_ht", typeof(System.String));
                dt2.Rows.Add();
                dt2.Rows[0][0] = ngay_d.Text;
                dt2.AcceptChanges();
                ds.Tables.Add(dt2);
                BC_KT f_the = new BC_KT(ds, "BC28.rpt", "");
                f_the.Show();
            }

            /// <summary>
            /// BC_29, BC_29_gui and BC_30 differ only in the type code and the report file they
            /// pass to BC_thang.
            /// </summary>
            private void BC_29()
            {
                BC_thang("DEN", "BC29.rpt");
            }

            private void BC_29_gui()
            {
                BC_thang("DI", "BC29_gui.rpt");
            }

            private void BC_30()
            {
                BC_thang("", "BC30.rpt");
            }

            /// <summary>
            /// The month's statements received (DEN), sent (DI), or sent by destination (BC 30), for the month typed
            /// in tui_so as MMyyyy (the box takes no '/') or else the month of ngay_d.
            /// </summary>
            private void BC_thang(string b_loai, string b_rpt)
            {
                DataSet ds = new DataSet();
                // A non-empty tui_so loses its slashes, is left-padded with zeros to six
                // characters and gets a slash after the second, so 12345 becomes 012345 and then
                // 01/2345. A longer entry is not padded and keeps all extra digits after the
                // slash. Otherwise the first three characters of ngay_d are dropped, which leaves
                // MM/yyyy when that box holds dd/MM/yyyy.
                string thang = tui_so.Text.Trim() != "" ? tui_so.Text.Trim().Replace("/", "").PadLeft(6, '0').Insert(2, "/") : ngay_d.Text.Substring(3);
                // The start comes from "01/" plus thang. The end value is that result plus 30,
                // whatever the length of the month.
                int so_ngay_d = chuyen.CNG_SO("01/" + thang);
                int so_ngay_c = so_ngay_d + 30;
                DataTable dt;
                // An empty type code selects CPN_BC30 with two arguments; any other code goes to
                // CPN_BC28 with the code as the third argument.
                if (b_loai == "")
                    dt = dbsql.Fdt_LKE(new object[] { so_ngay_d, so_ngay_c }, "CPN_BC30");
                else
                    dt = dbsql.Fdt_LKE(new object[] { so_ngay_d, so_ngay_c, b_loai }, "CPN_BC28");
                ds.Tables.Add(dt.Copy());

                DataTable dt2 = new DataTable();
                dt2.Columns.Add("thang", typeof(System.String));
                dt2.Rows.Add();
                // The header holds thang in the slashed form built above, not the raw tui_so text.
                dt2.Rows[0][0] = thang;
                dt2.AcceptChanges();
                ds.Tables.Add(dt2);
                BC_KT f_the = new BC_KT(ds, b_rpt, "");
                f_the.Show();
            }

            /// <summary>
            /// Builds the detailed revenue list for the date range and filters. A b_kieu of E
            /// exports through an Excel template; any other value hides gr_xem and binds the rows
            /// to one of two grids instead of opening a report window.
            /// </summary>
            private void doanh_thu(String b_kieu)
            {
                se.se_nsd user_info = se.Fse_KTRA();
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                string ma_dvu = (dvu.Text.Trim());
                // A blank dvu box sends -1 as the service code. When dich_vu is visible, its value
                // replaces this.
                if (ma_dvu == "") ma_dvu = "-1";

                string dich_v = "";
                string giao_hang = "";
                try
                {
                    // With dich_vu visible, the service, tinh and giao_hang values come from the
                    // combo controls, and the tinh values HCM and DNG are swapped for fixed
                    // numeric codes. Otherwise the noi_den text goes through
                    // TRAN_KT.ma_tinh_bchinh. A null Value throws, the catch hides it, and
                    // anything assigned before that point is kept.
                    if (dich_vu.Visible)
                    {
                        ma_dvu = dich_vu.Value.ToString();
                        dich_v = tinh.Value.ToString();
                        if (dich_v == "HCM") dich_v = "700000";
                        if (dich_v == "DNG") dich_v = "550000";
                        giao_hang = this.giao_hang.Value.ToString();
                    }
                    else
                    {
                        dich_v = this.noi_den.Text;
                        dich_v = transporter.Classes.TRAN_KT.ma_tinh_bchinh(dich_v);
                    }

                }
                catch { }
                // giao_hang is read again in its own try. A failure earlier in the block above,
                // such as a null tinh value, therefore does not leave it empty.
                try
                {
                    if (dich_vu.Visible)
                    {
                        giao_hang = this.giao_hang.Value.ToString();
                    }
                }
                catch { }
                string tui_so = "";
                try
                {
                    tui_so = this.tui_so.Text;
                }
                catch
                {
                }

                string tt = "K";
                if (chk_tct.Checked) tt = "C";
                // tt becomes C when chk_tct is ticked or the form was opened for doanh_thu_tct,
                // and K otherwise.
                if (m_ten_bao_cao == "doanh_thu_tct")
                {
                    tt = "C";
                }
                string ds_cn = "";
                // Codes of ticked ds_cn rows are joined with a trailing slash, so A and B give
                // "A/B/". With no row ticked the string is empty.
                foreach (UltraGridRow row in this.ds_cn.CheckedRows)
                {
                    ds_cn = ds_cn + row.Cells["ma"].Value.ToString() + "/";
                }
                string k_vuc = "";
                // k_vuc stays empty when kvuc is hidden or its Value cannot be read.
                if (kvuc.Visible)
                {
                    try
                    {
                        k_vuc = kvuc.Value.ToString();
                    }
                    catch { }
                }
                // sParam and sParam1 share the same first eleven arguments in the same order.
                // sParam1 adds the ds_cn list and is used only for units 530 and 531.
                object[] sParam = new object[] { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), this.ma_kh.Text, dich_v, gio.Value, ma_dvu, loai_bp.Value, giao_hang, tui_so, tt, k_vuc };
                object[] sParam1 = new object[] { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), this.ma_kh.Text, dich_v, gio.Value, ma_dvu, loai_bp.Value, giao_hang, tui_so, tt, k_vuc, ds_cn };


                // Unit 290 and units 530 and 531 have their own procedures, and every other unit
                // uses CPN_BC_DT_NGAY_CT_1. This check must stay in step with the one choosing the
                // argument array, since the 530 procedure receives twelve arguments.
                String stored_name = "CPN_BC_DT_NGAY_CT_1";
                if (user_info.ma_dvi == "290")
                {
                    stored_name = "CPN_BC_DT_NGAY_DS_CT";
                }
                if (user_info.ma_dvi == "530" || user_info.ma_dvi == "531")
                {
                    stored_name = "CPN_BC_DT_NGAY_CT_1_530";
                }

                try
                {
                    if (user_info.ma_dvi == "530" || user_info.ma_dvi == "531")
                    {
                        dt = dbsql.Fdt_LKE(sParam1, stored_name);
                    }
                    else
                    {
                        dt = dbsql.Fdt_LKE(sParam, stored_name);
                    }

                }
                catch (Exception exx)
                {
                    // A failed query shows the error and returns, so nothing below runs on the
                    // empty table from the declaration.
                    MessageBox.Show(exx.Message);
                    return;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // stt is overwritten with positions starting at 1, in the order the procedure
                    // returned the rows. The result must have an stt column that accepts integers.
                    dt.Rows[i]["stt"] = i + 1;
                }

                dt1 = dt.Copy();
                dt1.TableName = "BK";
                ds.Tables.Add(dt1);
                DataTable dt2 = new DataTable();
                dt2.TableName = "CH";
                dt2.Columns.Add("ngay_d", typeof(System.String));
                dt2.Columns.Add("ngay_c", typeof(System.String));
                dt2.Columns.Add("ten_cty", typeof(System.String));
                // CH holds the date range, the unit name and three totals formatted by
                // chuyen.SO_CSO. The nvgn column receives the tui_so text.
                dt2.Columns.Add("tong", typeof(System.String));
                dt2.Columns.Add("cc_ppnl_vat", typeof(System.String));
                dt2.Columns.Add("pp_vat", typeof(System.String));
                dt2.Columns.Add("nvgn", typeof(System.String));
                dt2.Rows.Add();
                dt2.Rows[0][0] = ngay_d.Text;
                dt2.Rows[0][1] = ngay_c.Text;
                dt2.Rows[0][2] = user_info.ten_dvi;
                dt2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
                dt2.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
                dt2.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
                dt2.Rows[0][6] = tui_so;
                dt2.AcceptChanges();
                ds.Tables.Add(dt2);
                String ten_bc = "DT_NGAY_CT";

                try
                {
                    DataTable dt2_kt = dbsql.Fdt_LKE("DT_NGAY_CT", "PBP_KIEU_BC");
                    ten_bc = dt2_kt.Rows[0]["ten_bc"].ToString();
                }
                catch { }

                // The dr_mau selection index is appended unless it is 0. Index 2 gives name_2, and
                // no selection (index -1) gives name_-1.
                try
                {
                    var c = dr_mau.SelectedIndex.ToString();
                    if (c != "0")
                    {
                        ten_bc = ten_bc + "_" + c;
                    }
                }
                catch { }
                string file_p = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        float db = 0.0f;
                        float dbo = 0.0f;
                        float ip = 0.0f;
                        float chieu_h = 0.0f;
                        try
                        {
                            db = float.Parse(user_info.ten_db);
                            dbo = float.Parse(user_info.ten_dbo);
                            ip = float.Parse(user_info.ip);
                        }
                        catch { }
                        try
                        {
                            c_excelmau.InputExcel(ds, ten_bc + ".xml", @"output/", ref file_p, user_info.ten_sv, db, dbo, ip, chieu_h);
                        }
                        catch (Exception) { throw; }
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {

                    // The grid path does not use ds. It passes dt with a column list and 1 to
                    // bang.P_BO_COT, then binds dt to a grid. Unit 375 gets gr_xem_375 with its
                    // own list, and every other unit gets gr_dthu.
                    if (user_info.ma_dvi == "375")
                    {
                        this.gr_xem.Visible = false;
                        bang.P_BO_COT(ref dt, "stt,ngay_ht,ten_kh,so_hieu,dchi_ct,kluong,tong,ghi_chu,loai_bp,so_kien,khoi,bxe_nhan,bta_nhan,bxe_phat,bta_phat,dt_nhan,ten_nhan", 1);
                        this.gr_xem_375.DataSource = dt;
                        this.gr_xem_375.Visible = true;
                    }
                    else
                    {
                        this.gr_xem_375.Visible = false;
                        this.gr_xem.Visible = false;
                        bang.P_BO_COT(ref dt, "stt,ngay_ht,ma_kh,so_hieu,bcuoc,dchi,kluong,cuoc_chinh,phu_phi,tong,bill_dtac,ghi_chu,l_sp,phong,pt_tt,cod,ppnl,vat,nvn,dchi_ct,ten_nhan,ma_nt,vung_sau,huyen,kluong_qd,tong_cuoc", 1);
                        this.gr_dthu.DataSource = dt;
                        this.gr_dthu.Visible = true;
                    }
                }


            }

            /// <summary>
            /// Builds the KQKD detail list and reads the filters the way doanh_thu does. Here the
            /// service code always starts at -1, no tt, kvuc or ds_cn value is sent, and the result
            /// goes to an Excel template or a BC_KT report rather than a grid.
            /// </summary>
            private void kqkd_ct(String b_kieu)
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                string ma_dvu = "-1";
                string dich_v = "";
                string giao_hang = "";
                try
                {
                    if (dich_vu.Visible)
                    {
                        ma_dvu = dich_vu.Value.ToString();
                        dich_v = tinh.Value.ToString();
                        if (dich_v == "HCM") dich_v = "700000";
                        if (dich_v == "DNG") dich_v = "550000";
                        giao_hang = this.giao_hang.Value.ToString();
                    }
                    else
                    {
                        dich_v = this.noi_den.Text;
                        dich_v = transporter.Classes.TRAN_KT.ma_tinh_bchinh(dich_v);
                    }

                }
                catch { }
                try
                {
                    if (dich_vu.Visible)
                    {
                        giao_hang = this.giao_hang.Value.ToString();
                    }
                }
                catch { }
                string tui_so = "";
                try
                {
                    tui_so = this.tui_so.Text;
                }
                catch
                {
                }
                // Nine arguments, in the same order as the first nine of doanh_thu's list.
                object[] sParam = new object[] { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), this.ma_kh.Text, dich_v, gio.Value, ma_dvu, loai_bp.Value, giao_hang, tui_so };
                try
                {
                    dt = dbsql.Fdt_LKE(sParam, "CPN_KQKD_NGAY_CT_1");
                }
                catch (Exception exx)
                {
                    MessageBox.Show(exx.Message);
                    return;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Same 1-based renumbering of stt as in doanh_thu, so the result needs an stt
                    // column.
                    dt.Rows[i]["stt"] = i + 1;
                }

                dt1 = dt.Copy();
                dt1.TableName = "BK";
                ds.Tables.Add(dt1);
                DataTable dt2 = new DataTable();
                dt2.TableName = "CH";
                dt2.Columns.Add("ngay_d", typeof(System.String));
                dt2.Columns.Add("ngay_c", typeof(System.String));
                dt2.Columns.Add("ten_cty", typeof(System.String));
                dt2.Columns.Add("tong_thu", typeof(System.String));
                dt2.Rows.Add();
                // The user record is fetched only here, after the query. It supplies both the
                // header unit name and the Excel arguments below.
                se.se_nsd user_info = se.Fse_KTRA();
                dt2.Rows[0][0] = ngay_d.Text;
                dt2.Rows[0][1] = ngay_c.Text;
                dt2.Rows[0][2] = user_info.ten_dvi;
                dt2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong_thu"), 1);
                dt2.AcceptChanges();
                ds.Tables.Add(dt2);
                // KQKD_CT_200 is kept when the KQKD_CT lookup throws or returns no row.
                String ten_bc = "KQKD_CT_200";

                try
                {
                    DataTable dt2_kt = dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                    ten_bc = dt2_kt.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                string file_p = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        float db = 0.0f;
                        float dbo = 0.0f;
                        float ip = 0.0f;
                        float chieu_h = 0.0f;
                        try
                        {
                            db = float.Parse(user_info.ten_db);
                            dbo = float.Parse(user_info.ten_dbo);
                            ip = float.Parse(user_info.ip);
                        }
                        catch { }
                        try
                        {
                            // The bare rethrow sends any export error to the outer catch, which
                            // shows its message.
                            c_excelmau.InputExcel(ds, ten_bc + ".xml", @"output/", ref file_p, user_info.ten_sv, db, dbo, ip, chieu_h);
                        }
                        catch { throw; }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // The print path uses the same resolved name as the export, with .rpt instead
                    // of .xml.
                    BC_KT f_the = new BC_KT(ds, ten_bc + ".rpt", "");
                    f_the.Show();

                }
            }
        }
    
  }
