/*
 * Builds several on-screen or Excel reports for this form from a single pattern. Each method reads
 * the date range and filters from the form's controls and turns the dates into numbers with
 * chuyen.CNG_SO. It calls a stored procedure through dbsql, copies the rows into a DataSet table
 * named BK, and adds a one-row header table with the dates, the company name from the se session
 * and column totals. When the print kind is "E" the DataSet goes to c_excelmau.InputExcel with an
 * .xml template; otherwise a BC_KT window opens with an .rpt file. Template names start from a
 * constant and are replaced by the ten_bc value that PBP_KIEU_BC returns for a report key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {
        #region Khu vuc In Cong No
        /// <summary>
        /// Kiểm tra cong no chi tiet
        /// </summary>
        void cn_kh_ct(string b_kieu_in)
        {
            // dts collects the tables the report reads by name (BK for the detail rows, CH for the
            // header), while dts_in holds the raw procedure result, whose second table supplies
            // tien_ung below.
            DataSet dts = new DataSet();
            DataSet dts_in = new DataSet();

            DataTable dt_nguon = new DataTable();
            DataTable dt_tong = new DataTable();
            DataTable dt_ma = new DataTable();

            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            // The local ma_kh joins the two code boxes and hides the form's ma_kh member for the
            // rest of this method, so every later use of ma_kh here means this joined string.
            string ma_kh = loai_dt.Text + ma_dt.Text;
            se.se_nsd se_1 = se.Fse_KTRA();
            // For session unit "370" with user "HCM", the method returns without building anything
            // unless the joined code is exactly "D371". Because & is used, both sides are always
            // evaluated; with plain booleans the result is the same as &&.
            if (se_1.ma_dvi == "370")//tphcm
            {
                if (se_1.nsd == "HCM" & ma_kh != "D371") return;
            }
            // The procedure receives the customer code, then the start date number, then the end
            // date number, in that order.
            object[] para = new object[] { ma_kh, b_ngay_d, b_ngay_c };
            dts_in = dbsql.Fds_LKE(para, "CPN_BP_CN_LKE");
            dt_nguon = dts_in.Tables[0].Copy();
            // The totals below and the report read a column named dthu, so the phi column of the
            // source is brought under that name first; dt_1 is copied after this step and carries
            // the new name too.
            bang.P_DOI_TENCOL(ref dt_nguon, "phi", "dthu");
            DataTable dt_1 = dt_nguon.Copy();
            dt_1.TableName = "BK";
            dts.Tables.Add(dt_1);

            //in chi tiet cong no
            object[] para1 = new object[] { ma_kh };
            DataTable dt_in = new DataTable();
            // The customer lookup is by code only; its first row supplies the name, short name and
            // address in the header.
            dt_in = dbsql.Fdt_LKE(para1, "CPN_MA_CN_CT");
            // Every header column is a string, so the totals are stored as formatted text and not
            // as numbers.
            dt_tong.Columns.Add("ngay_d", typeof(string));
            dt_tong.Columns.Add("ngay_c", typeof(string));
            dt_tong.Columns.Add("ma_kh", typeof(string));
            dt_tong.Columns.Add("ten_kh", typeof(string));
            dt_tong.Columns.Add("ten_tat", typeof(string));
            dt_tong.Columns.Add("dchi", typeof(string));
            dt_tong.Columns.Add("ngay_bc", typeof(string));
            dt_tong.Columns.Add("ten_cty", typeof(string));
            dt_tong.Columns.Add("dchi_cty", typeof(string));
            dt_tong.Columns.Add("kluong", typeof(string));
            dt_tong.Columns.Add("dthu", typeof(string));
            dt_tong.Columns.Add("ttoan", typeof(string));
            dt_tong.Columns.Add("ton", typeof(string));
            dt_tong.Columns.Add("tien_ung", typeof(string));
            //
            dt_tong.Rows.Add();
            dt_tong.Rows[0]["ngay_d"] = ngay_d.Text;
            dt_tong.Rows[0]["ngay_c"] = ngay_c.Text;
            dt_tong.Rows[0]["ma_kh"] = ma_kh;
            // If the lookup returned no row or lacks one of these columns, all three fields are
            // blanked together and the report still builds.
            try
            {
                dt_tong.Rows[0]["ten_kh"] = dt_in.Rows[0]["ten"].ToString();
                dt_tong.Rows[0]["ten_tat"] = dt_in.Rows[0]["ten_tat"].ToString();
                dt_tong.Rows[0]["dchi"] = dt_in.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dt_tong.Rows[0]["ten_kh"] = "";
                dt_tong.Rows[0]["ten_tat"] = "";
                dt_tong.Rows[0]["dchi"] = "";
            }
            dt_tong.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dt_tong.Rows[0]["ten_cty"] = se_1.ten_dvi;
            dt_tong.Rows[0]["dchi_cty"] = se_1.dchi_dvi;
            // Each total is the Fn_TIM_TONG value for the column over all source rows, turned to
            // text and passed through chuyen.CH_CSO with 1; an empty source still yields a header
            // row.
            dt_tong.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_nguon, "kluong").ToString(), 1).ToString();
            dt_tong.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_nguon, "dthu").ToString(), 1).ToString();
            dt_tong.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_nguon, "ttoan").ToString(), 1).ToString();
            dt_tong.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_nguon, "ton").ToString(), 1).ToString();
            // Reads the first cell of the second result table; the procedure must return at least
            // two tables and a row in the second, or this line throws out of the method.
            dt_tong.Rows[0]["tien_ung"] = dts_in.Tables[1].Rows[0][0].ToString();
            // AcceptChanges marks the hand-built row as unchanged before the table is named CH and
            // handed to the report.
            dt_tong.AcceptChanges();
            dt_tong.TableName = "CH";
            dts.Tables.Add(dt_tong);
            //-----------------------------------------------
            if (b_kieu_in == "E")
            {
                string ten_file_mau = "cn_ct_ps_ton";
                try
                {
                    // The template name comes from PBP_KIEU_BC for the key CN_CT_PS_TON; if the
                    // lookup fails or returns no rows, the default cn_ct_ps_ton is kept.
                    DataTable dt_ma1 = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_file_mau = dt_ma1.Rows[0]["ten_bc"].ToString();

                    // Codes not starting with "K" get the "_1" variant of the template. An empty
                    // code makes Substring throw; the catch then keeps whatever name was already
                    // set, so a looked-up name can end up without the suffix.
                    if (ma_kh.Substring(0, 1) != "K") ten_file_mau += "_1";
                }
                catch
                {
                }
                //
                string b_file = "";
                try
                {
                    // If a parse fails, the values parsed before it keep their numbers and the
                    // rest stay 0; for example, a numeric ten_db with a non-numeric ten_dbo gives
                    // fse its value and leaves fsei and fseo at 0. fes is never set and is always
                    // passed as 0.
                    float fse = 0.0f, fsei = 0.0f, fseo = 0.0f, fes = 0.0f;
                    try
                    {
                        fse = float.Parse(se_1.ten_db);
                        fsei = float.Parse(se_1.ten_dbo);
                        fseo = float.Parse(se_1.ip);
                    }
                    catch
                    {

                    }
                    try
                    {
                        // The template is looked up as name plus ".xml" with "output/" as the
                        // folder argument; any exception from the export is passed on to the
                        // outer handler, which shows its message to the user.
                        c_excelmau.InputExcel(dts, ten_file_mau + ".xml", "output/", ref b_file, se_1.ten_sv, fse, fsei, fseo, fes);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The screen branch uses the same lookup key and "_1" rule as the Excel branch,
                // but its default name differs (cong_no_ct instead of cn_ct_ps_ton).
                string ten_bc = "cong_no_ct";
                try
                {
                    DataTable dt_ma2 = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_bc = dt_ma2.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K") ten_bc += "_1";
                }
                catch
                {
                }
                // BC_KT is opened modeless, so this method returns as soon as the window is shown.
                BC_KT frm = new BC_KT(dts, ten_bc + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// BC tong hop cong no ck - noi bo
        /// Tong hop cong no
        /// </summary>
        void cn_th_bill(string b_kieu_in)
        {
            // Follows the same BK plus CH layout as cn_kh_ct, but takes the customer code straight
            // from the ma_kh box and has no tien_ung column.
            DataSet dts = new DataSet();

            DataTable dt_nguon = new DataTable();
            DataTable dt_tong = new DataTable();

            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            // The fourth procedure argument is "C" when chk_tt is ticked and "K" otherwise.
            string k_ck = "K";
            if (chk_tt.Checked) k_ck = "C";
            string ma_khach = ma_kh.Text;
            // Argument order is code, start date number, end date number, flag; the code may be
            // empty, and it is passed through as typed.
            object[] para = new object[] { ma_khach, b_ngay_d, b_ngay_c, k_ck };
            dt_nguon = dbsql.Fdt_LKE(para, "CPN_BP_CN_TH_LKE");
            se.se_nsd se_1 = se.Fse_KTRA();


            DataTable dt_1 = dt_nguon.Copy();
            dt_1.TableName = "BK";
            dts.Tables.Add(dt_1);

            //in tong hop cong no
            object[] para1 = new object[] { ma_kh.Text };
            DataTable dt_in = new DataTable();
            dt_in = dbsql.Fdt_LKE(para1, "CPN_MA_CN_CT");
            dt_tong.Columns.Add("ngay_d", typeof(string));
            dt_tong.Columns.Add("ngay_c", typeof(string));
            dt_tong.Columns.Add("ma_kh", typeof(string));
            dt_tong.Columns.Add("ten_kh", typeof(string));
            dt_tong.Columns.Add("ten_tat", typeof(string));
            dt_tong.Columns.Add("dchi", typeof(string));
            dt_tong.Columns.Add("ngay_bc", typeof(string));
            dt_tong.Columns.Add("ten_cty", typeof(string));
            dt_tong.Columns.Add("dchi_cty", typeof(string));
            dt_tong.Columns.Add("kluong", typeof(string));
            dt_tong.Columns.Add("dthu", typeof(string));
            dt_tong.Columns.Add("ttoan", typeof(string));
            dt_tong.Columns.Add("ton", typeof(string));
            //
            dt_tong.Rows.Add();
            dt_tong.Rows[0]["ngay_d"] = ngay_d.Text;
            dt_tong.Rows[0]["ngay_c"] = ngay_c.Text;
            dt_tong.Rows[0]["ma_kh"] = ma_khach;
            try
            {
                dt_tong.Rows[0]["ten_kh"] = dt_in.Rows[0]["ten"].ToString();
                dt_tong.Rows[0]["ten_tat"] = dt_in.Rows[0]["ten_tat"].ToString();
                dt_tong.Rows[0]["dchi"] = dt_in.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dt_tong.Rows[0]["ten_kh"] = "";
                dt_tong.Rows[0]["ten_tat"] = "";
                dt_tong.Rows[0]["dchi"] = "";
            }
            dt_tong.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dt_tong.Rows[0]["ten_cty"] = se_1.ten_dvi;
            dt_tong.Rows[0]["dchi_cty"] =se_1.dchi_dvi;
            // Totals are computed from dt_nguon itself, which has the same rows as the BK copy
            // added above.
            dt_tong.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_nguon, "kluong").ToString(), 1).ToString();
            dt_tong.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_nguon, "dthu").ToString(), 1).ToString();
            dt_tong.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_nguon, "ttoan").ToString(), 1).ToString();
            dt_tong.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_nguon, "ton").ToString(), 1).ToString();
            dt_tong.AcceptChanges();
            dt_tong.TableName = "CH";
            dts.Tables.Add(dt_tong);
            //-----------------------------------------------
            if (b_kieu_in == "E")
            {
                string ten_file_mau = "CN_TH";
                try
                {
                    // Only the name from PBP_KIEU_BC is used on this path; no "_1" suffix is added
                    // here, unlike the screen branch below.
                    DataTable dt_ma1 = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ten_file_mau = dt_ma1.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                //
                string b_file = "";
                try
                {
                    float fse = 0.0f, fsei = 0.0f, fseo = 0.0f, fes = 0.0f;
                    try
                    {
                        fse = float.Parse(se_1.ten_db);
                        fsei = float.Parse(se_1.ten_dbo);
                        fseo = float.Parse(se_1.ip);
                    }
                    catch
                    {

                    }
                    try
                    {
                        // Same export call as in cn_kh_ct: any failure is passed on and its message
                        // is shown to the user.
                        c_excelmau.InputExcel(dts, ten_file_mau + ".xml", "output/", ref b_file, se_1.ten_sv, fse, fsei, fseo, fes);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                string ten_bc = "CN_TH";
                try
                {
                    DataTable dt_ma2 = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ten_bc = dt_ma2.Rows[0]["ten_bc"].ToString();
                    // The "_1" suffix rule applies only when the screen report is chosen; an empty
                    // code throws inside the try and keeps the name already set.
                    if (ma_khach.Substring(0, 1) != "K") ten_bc += "_1";
                }
                catch
                {
                }
                BC_KT frm = new BC_KT(dts, ten_bc + ".rpt", "");
                frm.Show();
            }
        }
        #endregion
        #region Khu vuc in chuyen thu
        /// <summary>
        /// Bang ke di chuyen thu gui 37
        /// </summary>
        void BC_37()
        {
            // Builds a fixed 20-line bag hand-over sheet for one day and one customer code, plus a
            // TSO table with the receiving unit, the date and the bag count.
            DataSet dts = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            // Only the start date is used; the procedure receives the date number first, then the
            // code.
            object[] para = new object[] { b_ngay_d, ma_kh.Text };

            dt_1 = dbsql.Fdt_LKE(para, "CPN_BC_THEO_DOI_CHUYEN_THU_GIAO");
            dt_1.TableName = "BK";
            // so_dong is the number of real bags; it drives both the padding below and the bag
            // count text in TSO.
            int so_dong = dt_1.Rows.Count;
            //
            DataTable dt_in = new DataTable();
            dt_in.Columns.Add("stt", typeof(string));
            dt_in.Columns.Add("tinh", typeof(string));
            dt_in.Columns.Add("ten_dvi", typeof(string));
            dt_in.Columns.Add("ngay_ht", typeof(string));
            dt_in.Columns.Add("chuyen_thu", typeof(string));
            dt_in.Columns.Add("tui_so", typeof(string));
            dt_in.Columns.Add("kluong", typeof(string));
            dt_in.Columns.Add("tui_f", typeof(string));
            dt_in.Columns.Add("ghi_chu", typeof(string));
            //
            int stt = so_dong + 1;
            // Copies only the nine printed columns, by name, from the procedure result; the
            // procedure must return all of them or the copy throws.
            for (int i = 0; i < dt_1.Rows.Count; i++)
            {
                DataRow dr = dt_in.NewRow();
                dr[0] = dt_1.Rows[i]["stt"];
                dr[1] = dt_1.Rows[i]["tinh"];
                dr[2] = dt_1.Rows[i]["ten_dvi"];
                dr[3] = dt_1.Rows[i]["ngay_ht"];
                dr[4] = dt_1.Rows[i]["chuyen_thu"];
                dr[5] = dt_1.Rows[i]["tui_so"];
                dr[6] = dt_1.Rows[i]["kluong"];
                dr[7] = dt_1.Rows[i]["tui_f"];
                dr[8] = dt_1.Rows[i]["ghi_chu"];
                dt_in.Rows.Add(dr);
            }
            // Pads the sheet with blank lines up to 20, numbering them after the real rows. For
            // example, 7 real rows give blank lines numbered 8 to 20, for 20 lines in total; with
            // 20 or more real rows, no blank line is added.
            for (int i = so_dong; i < 20; i++)
            {
                DataRow dr = dt_in.NewRow();
                dr[0] = stt;
                dr[1] = "";
                dr[2] = "";
                dr[3] = "";
                dr[4] = "";
                dr[5] = "";
                dr[6] = "";
                dr[7] = "";
                dr[8] = "";
                dt_in.Rows.Add(dr);
                stt++;
            }
            //
            dts.Tables.Add(dt_in.Copy());
            //
            dt_2 = new DataTable("TSO");
            dt_2.Columns.Add("bc_nhan", typeof(string));
            dt_2.Columns.Add("ngay_gui", typeof(string));
            dt_2.Columns.Add("so_tui", typeof(string));
            //
            DataRow dr_2 = dt_2.NewRow();
            // The receiving unit is taken from the first row's ten_dvi; with no rows, it stays
            // empty.
            string ten_qhe = "";
            if (dt_1.Rows.Count > 0)
            {
                ten_qhe = dt_1.Rows[0]["ten_dvi"].ToString();
            }
            dr_2[0] = ten_qhe;
            dr_2[1] = ngay_d.Text;
            // The count is the number of real rows only, not the padded lines; 7 rows give "7
            // túi".
            dr_2[2] = so_dong.ToString() + " túi";
            //
            dt_2.Rows.Add(dr_2);
            dt_2.AcceptChanges();
            //
            dts.Tables.Add(dt_2.Copy());
            // The report file name is fixed here, with no PBP_KIEU_BC lookup and no Excel path.
            BC_KT frm = new BC_KT(dts, "phieu_giao_tui_thu.rpt", "");
            frm.Show();
        }
        /// <summary>
        ///  Bang ke di chuyen thu gui chi nhanh
        /// </summary>
        void BC_28()
        {
            // Lists one day's dispatch rows from khaithac.BC_28 and adds a one-cell table with
            // that day as typed in ngay_d.
            DataSet dts = new DataSet();
            DataTable dt_nguon = new DataTable();
            DataTable dt_in = new DataTable();


            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            // Only the start date number is passed; the end date box is not read.
            dt_nguon = QuameFen.Classes.khaithac.BC_28(b_ngay_d);

            dt_in = dt_nguon.Copy();
            dts.Tables.Add(dt_in);

            // This table has no name set and the DataSet gives it a default one; BC28.rpt gets the
            // day from it in the form the user typed.
            DataTable dt_tmp = new DataTable();
            dt_tmp.Columns.Add("ngay_ht", typeof(string));
            dt_tmp.Rows.Add();
            dt_tmp.Rows[0][0] = ngay_d.Text;
            dt_tmp.AcceptChanges();
            dts.Tables.Add(dt_tmp);
            BC_KT frm = new BC_KT(dts, "BC28.rpt", "");
            frm.Show();
        }
        /// <summary>
        /// In chi tiet chuyen thu
        /// </summary>
        void BC_29()
        {
        }
        void BC_29_gui()
        {

        }
        /// <summary>
        ///  Bang ke di chuyen thu KH 
        /// </summary>
        void BC_30()
        {
        }
        #endregion
        #region Khu vuc in doanh thu
        /// <summary>
        /// Doan nay chia chi tiet theo doanh thu
        /// </summary>
        /// <param name="b_kieu"></param>
        void doanh_thu(string b_kieu)
        {
            // Builds the daily revenue detail report; the print kind "E" sends it to Excel, and
            // any other value shows it on screen.
            se.se_nsd se_1 = se.Fse_KTRA();
            DataSet dts = new DataSet();
            DataTable dt_nguon = new DataTable();
            DataTable dt_1 = new DataTable();

            // A blank service box becomes "-1". When dich_vu is visible, its value replaces this,
            // so the text box is used only when the combo is hidden.
            string b_dvu = dvu.Text.Trim();
            if (b_dvu == "") b_dvu = "-1";
            string b_tinh = "";
            string b_giao_hang = "";
            try
            {
                // When the dich_vu combo is visible, the service, province and delivery values
                // come from the combos; otherwise the province code is worked out from the noi_den
                // text.
                if (dich_vu.Visible)
                {
                    b_dvu = dich_vu.Value.ToString();
                    b_tinh = tinh.Value.ToString();
                    // The combo codes "HCM" and "DNG" are changed to the numeric codes the
                    // procedure receives; all other values pass through unchanged.
                    if (b_tinh == "HCM") b_tinh = "700000";//tphcm
                    if (b_tinh == "DNG") b_tinh = "550000";//Da nang
                    b_giao_hang = giao_hang.Value.ToString();
                }
                else
                {
                    // With the combos hidden, the destination text is turned into a province code
                    // by TRAN_KT.ma_tinh_bchinh.
                    b_tinh = noi_den.Text;
                    b_tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(b_tinh);
                }
            }
            catch
            {

            }
            // Reads giao_hang a second time, so b_giao_hang is still filled when an earlier read in the
            // block above, such as a null tinh value, threw before reaching it.
            try
            {
                if (dich_vu.Visible)
                {
                    b_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch
            {

            }
            string b_tui_so = "";
            try
            {
                b_tui_so = tui_so.Text;
            }
            catch
            {
            }
            // The flag is "C" when chk_tct is ticked or when this form was opened as the
            // doanh_thu_tct report, and "K" otherwise.
            string k_ck = "K";
            if (chk_tct.Checked) k_ck = "C";
            if (m_ten_bao_cao == "doanh_thu_tct")
            {
                k_ck = "C";
            }
            string b_kvuc = "";
            // The area value is read only while kvuc is visible; a null value leaves it empty.
            if (kvuc.Visible)
            {
                try
                {
                    b_kvuc = kvuc.Value.ToString();
                }
                catch
                {
                }
            }
            // Eleven positional arguments. kqkd_ct sends the first nine in the same order and
            // tt_ct_ngay the first eight, so a change in order must be made in all three.
            object[] para = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, b_tinh, gio.Value, b_dvu, loai_bp.Value, b_giao_hang, b_tui_so, k_ck, b_kvuc };
            string ten_sp = "CPN_BC_DT_NGAY_CT_1";
            // Session unit "290" reads from a different procedure with the same arguments; that
            // procedure must return the same column names for the numbering and totals below.
            if (se_1.ma_dvi == "290")
            {
                ten_sp = "CPN_BC_DT_NGAY_DS_CT";
            }
            // A failing procedure shows its message and stops the method before any report is
            // built.
            try
            {
                dt_nguon = dbsql.Fdt_LKE(para, ten_sp);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            //
            for (int i = 0; i < dt_nguon.Rows.Count; i++)
            {
                // Renumbers stt from 1 in the order the rows came back, replacing whatever the
                // procedure put there; the result must have a writable stt column.
                dt_nguon.Rows[i]["stt"] = i + 1;
            }
            dt_1 = dt_nguon.Copy();
            dt_1.TableName = "BK";
            dts.Tables.Add(dt_1);

            //Them chung
            DataTable dt_2 = new DataTable();
            // The header carries the dates, the company name and three column totals; the nvgn
            // column holds the bag number text typed in tui_so.
            dt_2.TableName = "CH";
            dt_2.Columns.Add("ngay_d", typeof(string));
            dt_2.Columns.Add("ngay_c", typeof(string));

            dt_2.Columns.Add("ten_cty", typeof(string));
            dt_2.Columns.Add("tong", typeof(string));
            dt_2.Columns.Add("cc_ppnl_vat", typeof(string));
            dt_2.Columns.Add("pp_vat", typeof(string));

            dt_2.Columns.Add("nvgn", typeof(string));
            //
            dt_2.Rows.Add();
            dt_2.Rows[0][0] = ngay_d.Text;
            dt_2.Rows[0][1] = ngay_c.Text;
            dt_2.Rows[0][2] = se_1.ten_dvi;
            // Each total is the Fn_TIM_TONG value for the column over all source rows, passed
            // through chuyen.SO_CSO with 1.
            dt_2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "tong"), 1);
            dt_2.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "cc_ppnl_vat"), 1);
            dt_2.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "pp_vat"), 1);

            dt_2.Rows[0][6] = b_tui_so;
            dt_2.AcceptChanges();
            dts.Tables.Add(dt_2);
            //-----------------------------------------------
            string ten_file_mau = "DT_NGAY_CT";
            // If PBP_KIEU_BC fails or returns no rows, the default DT_NGAY_CT is kept.
            try
            {
                DataTable dt_ma1 = dbsql.Fdt_LKE("DT_NGAY_CT", "PBP_KIEU_BC");
                ten_file_mau = dt_ma1.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            //
            try
            {
                // A non-zero template choice adds its index to the name: with the default name,
                // index 2 gives DT_NGAY_CT_2, and no selection (-1) gives DT_NGAY_CT_-1. Index 0
                // keeps the base name.
                string b_mau = dr_mau.SelectedIndex.ToString();
                if (b_mau != "0")
                {
                    ten_file_mau += "_" + b_mau;
                }
            }
            catch
            {

            }

            string b_file = "";
            // Both outputs use the same template name; only the extension differs, .xml for Excel
            // and .rpt for screen.
            if (b_kieu == "E")
            {
                try
                {
                    float fse = 0.0f, fsei = 0.0f, fseo = 0.0f, fes = 0.0f;
                    try
                    {
                        fse = float.Parse(se_1.ten_db);
                        fsei = float.Parse(se_1.ten_dbo);
                        fseo = float.Parse(se_1.ip);
                    }
                    catch
                    {

                    }
                    try
                    {
                        c_excelmau.InputExcel(dts, ten_file_mau + ".xml", "output/", ref b_file, se_1.ten_sv, fse, fsei, fseo, fes);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The screen path uses the same name plus ".rpt", including any suffix added from
                // dr_mau.
                BC_KT frm = new BC_KT(dts, ten_file_mau + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Doan nay chia chi tiet theo kqkd
        /// </summary>
        /// <param name="b_kieu"></param>
        void kqkd_ct(string b_kieu)
        {
            // Builds the business-result detail report in the same way as doanh_thu, but with nine
            // arguments, one total (tong_thu) and no template variant from dr_mau.
            DataSet dts = new DataSet();
            DataTable dt_nguon = new DataTable();
            DataTable dt_1 = new DataTable();

            // The service always starts at "-1" here; the dvu text box is not read, and only the
            // dich_vu combo can change it.
            string b_dvu = "-1";
            string b_tinh = "";
            String b_giao_hang = "";
            try
            {
                if (dich_vu.Visible)
                {
                    b_dvu = dich_vu.Value.ToString();
                    b_tinh = tinh.Value.ToString();
                    if (b_tinh == "HCM") b_tinh = "700000";//tphcm
                    if (b_tinh == "DNG") b_tinh = "550000";//Da nang
                    b_giao_hang = giao_hang.Value.ToString();
                }
                else
                {
                    b_tinh = noi_den.Text;
                    b_tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(b_tinh);
                }
            }
            catch
            {

            }
            try
            {
                if (dich_vu.Visible)
                {
                    b_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch
            {

            }
            string b_tui_so = "";
            try
            {
                b_tui_so = tui_so.Text;
            }
            catch
            {
            }
            // Same first nine arguments as doanh_thu, without the k_ck and bparta values.
            object[] para = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, b_tinh, gio.Value, b_dvu, loai_bp.Value, b_giao_hang, b_tui_so };
            try
            {
                // A failure shows its message and ends the method, as in doanh_thu.
                dt_nguon = dbsql.Fdt_LKE(para, "CPN_KQKD_NGAY_CT_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            //
            for (int i = 0; i < dt_nguon.Rows.Count; i++)
            {
                dt_nguon.Rows[i]["stt"] = i + 1;
            }
            dt_1 = dt_nguon.Copy();
            dt_1.TableName = "BK";
            dts.Tables.Add(dt_1);

            //Them chung
            DataTable dt_2 = new DataTable();
            dt_2.TableName = "CH";
            dt_2.Columns.Add("ngay_d", typeof(string));
            dt_2.Columns.Add("ngay_c", typeof(string));

            dt_2.Columns.Add("ten_cty", typeof(string));
            dt_2.Columns.Add("tong_thu", typeof(string));
            //
            dt_2.Rows.Add();
            // The session is read only here, after the query, and supplies both the company name
            // and the export settings below.
            se.se_nsd se1 = se.Fse_KTRA();
            dt_2.Rows[0][0] = ngay_d.Text;
            dt_2.Rows[0][1] = ngay_c.Text;
            dt_2.Rows[0][2] = se1.ten_dvi;
            dt_2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "tong_thu"), 1);
            dt_2.AcceptChanges();
            dts.Tables.Add(dt_2);
            //-----------------------------------------------
            string ten_file_mau = "KQKD_CT_200";
            // The lookup key is KQKD_CT, while the fallback name is KQKD_CT_200.
            try
            {
                DataTable dt_ma1 = dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                ten_file_mau = dt_ma1.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            //
            string b_file = "";
            // The Excel path passes every export exception on, so a failed export shows its
            // message to the user.
            if (b_kieu == "E")
            {
                try
                {
                    float fse = 0.0f, fsei = 0.0f, fseo = 0.0f, fes = 0.0f;
                    try
                    {
                        fse = float.Parse(se1.ten_db);
                        fsei = float.Parse(se1.ten_dbo);
                        fseo = float.Parse(se1.ip);
                    }
                    catch
                    {

                    }
                    try
                    {
                        c_excelmau.InputExcel(dts, ten_file_mau + ".xml", "output/", ref b_file, se1.ten_sv, fse, fsei, fseo, fes);
                    }
                    catch
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm = new BC_KT(dts, ten_file_mau + ".rpt", "");
                frm.Show();
            }
        }
        #endregion
        #region Khu vuc in thanh toán
        /// <summary>
        /// Doan nay chia chi tiet thanh toán
        /// </summary>
        void tt_ct_ngay(string b_kieu)
        {
            // Builds the payment detail report, with dates turned to day/month/year and twelve
            // column totals in the header.
            DataSet dts = new DataSet();
            DataTable dt_nguon = new DataTable();
            DataTable dt_1 = new DataTable();

            string b_dvu = "-1";
            string b_tinh = "";
            String b_giao_hang = "";
            // This method has no fallback to noi_den, so with the combos hidden the province code
            // stays empty.
            try
            {
                if (dich_vu.Visible)
                {
                    b_dvu = dich_vu.Value.ToString();
                    b_tinh = tinh.Value.ToString();
                    if (b_tinh == "HCM") b_tinh = "700000";//tphcm
                    if (b_tinh == "DNG") b_tinh = "550000";//Da nang
                    b_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch
            {

            }
            try
            {
                if (dich_vu.Visible)
                {
                    b_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch
            {

            }
            // Same first eight arguments as doanh_thu and kqkd_ct.
            object[] para = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, b_tinh, gio.Value, b_dvu, loai_bp.Value, b_giao_hang };
            // Unlike the two revenue methods, this call is not wrapped in try, so a procedure
            // failure leaves the method as an exception.
            dt_nguon = dbsql.Fdt_LKE(para, "CPN_BC_DT_TT_NGAY_CT");
            //
            string ngay = "";
            // Each row also has its ngay_ht rewritten in place before the BK copy is taken, so the
            // report only ever sees the reformatted text.
            for (int i = 0; i < dt_nguon.Rows.Count; i++)
            {
                dt_nguon.Rows[i]["stt"] = i + 1;
                ngay = dt_nguon.Rows[i]["ngay_ht"].ToString();
                // Reads ngay_ht as eight characters, year-month-day, and reorders them: "12345678"
                // becomes "78/56/1234". A value shorter than eight characters throws out of the
                // method.
                dt_nguon.Rows[i]["ngay_ht"] = ngay.Substring(6, 2) + "/" + ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4);
            }
            dt_1 = dt_nguon.Copy();
            dt_1.TableName = "BK";
            dts.Tables.Add(dt_1);

            //Them chung
            DataTable dt_2 = new DataTable();
            // The header holds the overall tong, cc_ppnl_vat and pp_vat totals, then three groups
            // (giao_nhan, chi_nhanh, khcn) each followed by its _tt and _ton totals, in that
            // column order.
            dt_2.TableName = "CH";
            dt_2.Columns.Add("ngay_d", typeof(string));
            dt_2.Columns.Add("ngay_c", typeof(string));

            dt_2.Columns.Add("ten_cty", typeof(string));
            dt_2.Columns.Add("tong", typeof(string));
            dt_2.Columns.Add("cc_ppnl_vat", typeof(string));
            dt_2.Columns.Add("pp_vat", typeof(string));

            dt_2.Columns.Add("giao_nhan", typeof(string));
            dt_2.Columns.Add("gn_tt", typeof(string));
            dt_2.Columns.Add("gn_ton", typeof(string));

            dt_2.Columns.Add("chi_nhanh", typeof(string));
            dt_2.Columns.Add("cn_tt", typeof(string));
            dt_2.Columns.Add("cn_ton", typeof(string));

            dt_2.Columns.Add("khcn", typeof(string));
            dt_2.Columns.Add("kh_tt", typeof(string));
            dt_2.Columns.Add("kh_ton", typeof(string));
            //
            dt_2.Rows.Add();
            se.se_nsd se_1 = se.Fse_KTRA();
            dt_2.Rows[0][0] = ngay_d.Text;
            dt_2.Rows[0][1] = ngay_c.Text;
            dt_2.Rows[0][2] = se_1.ten_dvi;
            // Values are written by column index, so the order of the Columns.Add calls above must
            // match these indexes.
            dt_2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "tong"), 1);
            dt_2.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "cc_ppnl_vat"), 1);
            dt_2.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "pp_vat"), 1);

            dt_2.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "giao_nhan"), 1);
            dt_2.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "gn_tt"), 1);
            dt_2.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "gn_ton"), 1);

            dt_2.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "chi_nhanh"), 1);
            dt_2.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "cn_tt"), 1);
            dt_2.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "cn_ton"), 1);

            dt_2.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "khcn"), 1);
            dt_2.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "kh_tt"), 1);
            dt_2.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_nguon, "kh_ton"), 1);

            dt_2.AcceptChanges();
            dts.Tables.Add(dt_2);
            //-----------------------------------------------
            string ten_file_mau = "TT_NGAY_CT";
            // If the lookup fails or returns no rows, the default TT_NGAY_CT is kept.
            try
            {
                DataTable dt_ma1 = dbsql.Fdt_LKE("TT_NGAY_CT", "PBP_KIEU_BC");
                ten_file_mau = dt_ma1.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            //
            string b_file = "";
            // The Excel path shows export failures in a message; any other print kind opens the
            // on-screen report.
            if (b_kieu == "E")
            {
                try
                {
                    float fse = 0.0f, fsei = 0.0f, fseo = 0.0f, fes = 0.0f;
                    try
                    {
                        fse = float.Parse(se_1.ten_db);
                        fsei = float.Parse(se_1.ten_dbo);
                        fseo = float.Parse(se_1.ip);
                    }
                    catch
                    {

                    }
                    try
                    {
                        c_excelmau.InputExcel(dts, ten_file_mau + ".xml", "output/", ref b_file, se_1.ten_sv, fse, fsei, fseo, fes);
                    }
                    catch
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The screen report reads the same BK and CH tables from dts as the Excel template
                // does.
                BC_KT frm = new BC_KT(dts, ten_file_mau + ".rpt", "");
                frm.Show();
            }
        }
        #endregion
    }
}
