/*
 * Builds printable or Excel slips for a province and for a delivery partner. Each of the four
 * methods reads filter values from the form's controls and the session from Cthuvien.se.Fse_KTRA,
 * then calls a stored procedure for the rows. It stops with a message when the call fails or
 * returns no rows. It then puts together a DataSet with a detail table named "BK" and a one-row
 * header table named "CH", and takes a template name from PBP_KIEU_BC, with a fallback name when
 * that lookup fails. The set goes to c_excelmau.InputExcel when the kind argument is "E", or to a
 * BC_KT window for any other value. Two methods can fold the detail rows into two side-by-side
 * columns.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using transporter.Classes;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using transporter;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_queen : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu "E" exports to Excel and any other value opens the report window. b_so_cot 2
        /// folds the rows into two columns, and any other number keeps the procedure's table as it
        /// is.
        /// </summary>
        private void bd3_tinh(string b_kieu, int b_so_cot)
        {
            DataSet ds_all = new DataSet();
            DataSet ds;
            DataTable dt;
            DataTable dt_ct = new DataTable();
            // A blank or non-numeric bag number leaves tui at 0 and does not stop the report.
            int tui = 0; try { tui = int.Parse(tui_so.Text); }
            catch { }
            String m_tinh;
            // TRAN_KT.ma_tinh_bchinh turns the destination text into a province code. That code
            // drives both the permission check and the CPN_MA_TINH_TEN name lookup.
            m_tinh = TRAN_KT.ma_tinh_bchinh(tinh_den.Text);
            String mdich_vu = "";
            // When the gio picker is hidden, "-1" is sent in place of its value.
            if (gio.Visible) mdich_vu = gio.Value.ToString();
            else mdich_vu = "-1";
            Cthuvien.se.se_nsd ff = Cthuvien.se.Fse_KTRA();
            // For unit "370", session user "HCM" may only run this slip for code "700000". Any
            // other code shows a message and ends the method before the query runs.
            if (ff.ma_dvi == "370") {
                if (ff.nsd == "HCM"  &  m_tinh != "700000" )
                { MessageBox.Show("Loi:khong vuot quyen:loi"); return; }
            }
            
            // When ngay_c is hidden, the range shrinks to the single day in ngay_d, because ngay2
            // keeps ngay1's value.
            int ngay1 = chuyen.CNG_SO(ngay_d.Text);
            int ngay2 = ngay1;
            if (ngay_c.Visible)
            {
                ngay2 = chuyen.CNG_SO(ngay_c.Text);
            }
            // The seven values go in this order: province code, start day, end day, bag, gio
            // value, service value and loai_bp value.
            object[] obj_tinh ={ m_tinh, ngay1, ngay2, tui, mdich_vu, dich_vu.Value.ToString(), loai_bp.Value.ToString() };  
                
            try
            {
                // Only the first returned table is used. A failed call, a missing table or zero
                // rows each end the method after a message, so the code below can rely on dt
                // having at least one row.
                ds = dbsql.Fds_LKE(obj_tinh, "CPN_BK_TINH");
                dt = ds.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }
            DataTable dt_bk;
            dt_bk = new DataTable();
            if (b_so_cot == 2)
            {
                dt_bk.Columns.Add("stt", typeof(string));
                dt_bk.Columns.Add("so_hieu", typeof(string));
                dt_bk.Columns.Add("ma_kh", typeof(string));
                dt_bk.Columns.Add("kluong", typeof(string));
                dt_bk.Columns.Add("ghi_chu", typeof(string));

                dt_bk.Columns.Add("stt_1", typeof(string));
                dt_bk.Columns.Add("so_hieu_1", typeof(string));
                dt_bk.Columns.Add("ma_kh_1", typeof(string));
                dt_bk.Columns.Add("kluong_1", typeof(string));
                dt_bk.Columns.Add("ghi_chu_1", typeof(string));
                // The first half of the rows goes on the left and the rest on the right. For
                // example, 5 rows give so_half 2.5 and sothai 2, so the loop puts rows 0 and 1 on
                // the left, numbered 1 and 2, beside rows 2 and 3, numbered 3 and 4.
                double so_half = dt.Rows.Count / 2.0;
                int sothai = (int)Math.Floor(so_half);
                for (int i = 0; i < sothai; i++)
                {
                    DataRow dr_bk = dt_bk.NewRow();
                    dr_bk[0] = i + 1;
                    dr_bk[1] = dt.Rows[i][0].ToString(); // so hieu
                    dr_bk[2] = dt.Rows[i][1].ToString(); // ma kh
                    dr_bk[3] = dt.Rows[i][2].ToString(); // kluong
                    dr_bk[4] = dt.Rows[i][3].ToString(); // ghi chu
                    dr_bk[5] = i + sothai + 1;
                    dr_bk[6] = dt.Rows[i + sothai][0].ToString(); // so hieu
                    dr_bk[7] = dt.Rows[i + sothai][1].ToString(); // ma kh
                    dr_bk[8] = dt.Rows[i + sothai][2].ToString(); // kluong
                    dr_bk[9] = dt.Rows[i + sothai][3].ToString(); // ghi chu
                    dt_bk.Rows.Add(dr_bk);
                    dt_bk.AcceptChanges();
                }

                // With an odd count, such as 5 rows, the ceiling (3) is greater than sothai (2),
                // so one more line is added for the last row. An even count adds nothing.
                if (sothai < Math.Ceiling(so_half))
                {
                    // con 1 dong nua
                    DataRow dr_bk = dt_bk.NewRow();
                    // Only the right half of this extra line is filled, and its left cells stay
                    // empty. Its number is the total row count, which is also the last row's
                    // position.
                    dr_bk[5] = dt.Rows.Count;
                    dr_bk[6] = dt.Rows[dt.Rows.Count - 1][0].ToString(); // so hieu
                    dr_bk[7] = dt.Rows[dt.Rows.Count - 1][1].ToString(); // ma kh
                    dr_bk[8] = dt.Rows[dt.Rows.Count - 1][2].ToString(); // kluong
                    dr_bk[9] = dt.Rows[dt.Rows.Count - 1][3].ToString(); // ghi chu
                    dt_bk.Rows.Add(dr_bk);
                    dt_bk.AcceptChanges();
                }
                dt_ct = dt_bk.Copy();
            }
            else
            {
                // Without folding, BK carries the procedure's own columns and names instead of the
                // ten columns built above.
                dt_ct = dt.Copy();
            }
            dt_ct.TableName = "BK";
            ds_all.Tables.Add(dt_ct);
            // Only the read of the first cell is inside a try, so an empty result gives a blank
            // province name. A failure of the call itself is not caught here.
            DataTable dt_tinh = dbsql.Fdt_LKE(m_tinh, "CPN_MA_TINH_TEN");
            DataTable dt_ch = new DataTable();
            dt_ch.TableName="CH";
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_dvi", typeof(string));
            dt_ch.Columns.Add("ten_bc", typeof(string));
            dt_ch.Columns.Add("tong_kl", typeof(string));
            dt_ch.Rows.Add();
            try { dt_ch.Rows[0][0] = dt_tinh.Rows[0][0].ToString(); }
            catch {dt_ch.Rows[0][0] = ""; }
            // tong counts the procedure's rows, not the folded lines: five source rows give 5 even
            // though BK then has three lines.
            dt_ch.Rows[0][1] = dt.Rows.Count;
            dt_ch.Rows[0][2] = ngay_d.Text;
            dt_ch.Rows[0][3] = ff.ten_dvi;
            dt_ch.Rows[0][4] = "BẢN KÊ ĐI TỈNH";
            // tong_kl is summed over the "kluong" column of the unfolded table. The fold copies
            // that column only as text.
            dt_ch.Rows[0][5] = bang.Fn_TIM_TONG(dt, "kluong");
            ds_all.Tables.Add(dt_ch);

            // "bd3" stays the template name when PBP_KIEU_BC returns no row, no "ten_bc" column,
            // or fails.
            String Bc_name = "bd3";
            try
            {
                DataTable dt1 = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                Bc_name = dt1.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            String file_out = "";
            if (b_kieu == "E")
            {
                try
                {
                    // Both margins start at 0. If ten_db does not parse, both stay 0 because
                    // ten_dbo is never tried. If only ten_dbo fails, dbphai keeps its parsed value
                    // and dbtrai stays 0.
                    float dbphai=0,dbtrai=0;
                    try
                    {
                        dbphai = float.Parse(ff.ten_db);
                        dbtrai = float.Parse(ff.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds_all, Bc_name + ".xml", "output/", ref file_out,ff.ten_sv,dbphai,dbtrai,0,0);
                }
                catch (Exception t) { MessageBox.Show(t.Message); }
            }
            else
            {
                // Any kind other than "E" opens the same data against the ".rpt" form of the
                // template name.
                BC_KT bc1 = new BC_KT(ds_all, Bc_name + ".rpt", "");
                bc1.Show();
            }
        }
        /// <summary>
        /// Summary slip: the query takes only the date range, with no province, bag, service or
        /// permission check, and BK is the returned table unchanged.
        /// </summary>
        private void bd3_tinh_th(string b_kieu, int b_so_cot)
        {
            DataSet ds_all = new DataSet();
            DataSet ds;
            DataTable dt;
            DataTable dt_ct = new DataTable();

            String m_tinh;
            // Here the province code is used only for the name in the CH header.
            m_tinh = TRAN_KT.ma_tinh_bchinh(tinh_den.Text);
            String mdich_vu = "";
            if (gio.Visible) mdich_vu = gio.Value.ToString();
            else mdich_vu = "-1";
            Cthuvien.se.se_nsd ff = Cthuvien.se.Fse_KTRA();
            int ngay1 = chuyen.CNG_SO(ngay_d.Text);
            int ngay2 = ngay1;
            if (ngay_c.Visible)
            {
                ngay2 = chuyen.CNG_SO(ngay_c.Text);
            }
            // CPN_BK_TINH_TH receives just the start and end day numbers.
            object[] obj_tinh ={ ngay1, ngay2 };

            try
            {
                ds = dbsql.Fds_LKE(obj_tinh, "CPN_BK_TINH_TH");
                dt = ds.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }
            DataTable dt_bk;
            dt_bk = new DataTable();
            dt_ct = dt.Copy();
            dt_ct.TableName = "BK";
            ds_all.Tables.Add(dt_ct);
            DataTable dt_tinh = dbsql.Fdt_LKE(m_tinh, "CPN_MA_TINH_TEN");
            // This header holds only the province name, with no totals, date or title.
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Rows.Add();
            try { dt_ch.Rows[0][0] = dt_tinh.Rows[0][0].ToString(); }
            catch { dt_ch.Rows[0][0] = ""; }

            ds_all.Tables.Add(dt_ch);

            // Falls back to "BD3_TINH_TH" when PBP_KIEU_BC returns no row or fails.
            String Bc_name = "BD3_TINH_TH";
            try
            {
                DataTable dt1 = dbsql.Fdt_LKE("BD3_TINH_TH", "PBP_KIEU_BC");
                Bc_name = dt1.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            String file_out = "";
            if (b_kieu == "E")
            {
                try
                {
                    float dbphai = 0, dbtrai = 0;
                    try
                    {
                        dbphai = float.Parse(ff.ten_db);
                        dbtrai = float.Parse(ff.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds_all, Bc_name + ".xml", "output/", ref file_out, ff.ten_sv, dbphai, dbtrai, 0, 0);
                }
                catch (Exception t) { MessageBox.Show(t.Message); }
            }
            else
            {
                BC_KT bc1 = new BC_KT(ds_all, Bc_name + ".rpt", "");
                bc1.Show();
            }
        }

        /// <summary>
        /// Air slip for a single day. It follows bd3_tinh but reads the province from the tinh box,
        /// does no column folding, and builds a header with piece and weight totals.
        /// </summary>
        private void bd3_tinh_hk(string b_kieu_in)
        {
            DataSet ds_all = new DataSet();
            DataSet ds;
            DataTable dt;
            DataTable dt_ct = new DataTable();
            int tui = 0; try { tui = int.Parse(tui_so.Text); }
            catch { }
            String m_tinh;

            m_tinh = TRAN_KT.ma_tinh_bchinh(tinh.Text);
            // If the converted text is still "HCM" or "DNG", it is replaced by the code shown, so
            // the permission check and both queries see "700000" or "550000".
            if (m_tinh == "HCM") m_tinh = "700000";
            if (m_tinh == "DNG") m_tinh = "550000";
            String mdich_vu = "0";
            // The starting "0" is overwritten on both branches, so a hidden picker sends "-1".
            if (gio.Visible) mdich_vu = gio.Value.ToString();
            else mdich_vu = "-1";
            Cthuvien.se.se_nsd ff = Cthuvien.se.Fse_KTRA();
            if (ff.ma_dvi == "370") {
                if (ff.nsd == "HCM" & m_tinh != "700000")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi"); return;
                }
            }
            // Only ngay_d is sent and ngay_c is not read, so this slip covers one day. The six
            // values are province, day, bag, gio, service and loai_bp.
            object[] obj_tinh ={ m_tinh, chuyen.CNG_SO(ngay_d.Text), tui, mdich_vu, dich_vu.Value.ToString(), loai_bp.Value.ToString() };
            try
            {
                ds = dbsql.Fds_LKE(obj_tinh, "CPN_TINH_CTHU_NGAY_TUI_1");
                dt = ds.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }

            }
            catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }
            dt_ct = dt.Copy();
            dt_ct.TableName = "BK";
            ds_all.Tables.Add(dt_ct);
            DataTable dt_tinh = dbsql.Fdt_LKE(m_tinh, "CPN_MA_TINH_TEN");

            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_dvi", typeof(string));
            dt_ch.Columns.Add("ten_bc", typeof(string));
            dt_ch.Columns.Add("gio", typeof(string));
            dt_ch.Columns.Add("so_kien", typeof(string));
            dt_ch.Columns.Add("tong_txt", typeof(string));
            dt_ch.Rows.Add();
            // Each total is summed over the returned table and then formatted by chuyen.SO_CSO
            // with 0 as its second argument.
            String so_kien = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien"), 0);
            String kluong = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong"), 0);
            String kluong_qd = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_qd"), 0);


            try { dt_ch.Rows[0][0] = dt_tinh.Rows[0][0].ToString(); }
            catch { dt_ch.Rows[0][0] = ""; }
            // Here tong carries the weight total, whereas bd3_tinh puts the row count into tong.
            dt_ch.Rows[0][1] = kluong;
            dt_ch.Rows[0][2] = ngay_d.Text;
            dt_ch.Rows[0][3] = ff.ten_dvi;
            dt_ch.Rows[0][4] = "BẢNG KÊ HÀNG KHÔNG";
            dt_ch.Rows[0][5] = gio.Text;
            dt_ch.Rows[0][6] = so_kien;
            // For example, totals of 12 pieces, 30 kg and 35 kg converted give "Tổng 12 kiện, khối
            // lượng 30 kg, quy đổi 35 kg".
            dt_ch.Rows[0][7] = "Tổng " + so_kien + " kiện, khối lượng " + kluong + " kg, quy đổi " + kluong_qd + " kg";
            dt_ch.TableName = "CH";
            ds_all.Tables.Add(dt_ch);

            // Uses the same PBP_KIEU_BC key and the same fallback as bd3_tinh, so both slips get
            // the same template name.
            String Bc_name = "bd3";
            try
            {
                DataTable dt1 = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                Bc_name = dt1.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            String file_out = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float dbphai = 0, dbtrai = 0;
                    try
                    {
                        dbphai = float.Parse(ff.ten_db);
                        dbtrai = float.Parse(ff.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds_all, Bc_name + ".xml", "output/", ref file_out, ff.ten_sv, dbphai, dbtrai, 0, 0);
                }
                catch (Exception t) { MessageBox.Show(t.Message); }
            }
            else
            {
                BC_KT bc1 = new BC_KT(ds_all, Bc_name + ".rpt", "");
                bc1.Show();
            }
        }
        /// <summary>
        /// Partner slip. The rows are found either by a slip number typed in so_bke or by the date
        /// range and partner code. b_so_cot chooses between a one-column layout, which has extra
        /// columns for certain units, and the two-column fold.
        /// </summary>
        private void bd3_doitac(string b_kieu_in,int b_so_cot)
        {
            String stu = "";
            String sden = "";
            String mactl = "";
            Cthuvien.se.se_nsd ff = Cthuvien.se.Fse_KTRA();
            int tui = 0;
            String so_dangky = "0";
            // A slip number starting with the current year is split by position. For example,
            // "YYYYaaaabbbbXYZ", where YYYY is the current year, gives stu "YYYYaaaa", sden
            // "YYYYbbbb" and mactl "XYZ".
            if (so_bke.Text.Trim() != "")
            {
                try
                {
                    String nam_ht = System.DateTime.Now.ToString("yyyy");
                    if (so_bke.Text.Trim().Substring(0, 4) == nam_ht)
                    {
                        stu = System.DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(4, 4);
                        sden = System.DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(8, 4);
                        mactl = so_bke.Text.Substring(12);
                    }
                    else if (so_bke.Text.Trim() != "")
                    {
                        // Text that does not start with the current year is sent as a registration
                        // number, with both range ends set to "0".
                        so_dangky = so_bke.Text.Trim();
                        stu = "0";
                        sden = "0";
                    }
                }
                catch { so_dangky = so_bke.Text.Trim();
                stu = "0";
                sden = "0";}
            }
            else
            {
                // With no slip number, the range comes from both date boxes as strings, and the
                // partner code comes from ma_dtac.
                stu = chuyen.CNG_CSO(ngay_d.Text);
                sden = chuyen.CNG_CSO(ngay_c.Text);
                mactl = ma_dtac.Text;

                try { tui = int.Parse(tui_so.Text); }
                catch { }
            }
            // For these three unit and user pairs, the partner code must equal a fixed value. A
            // registration-number search leaves mactl as "", so those users are stopped on that
            // path.
            if (ff.ma_dvi == "200" & ff.nsd == "HCM") {if (mactl != "SPXHCM") {MessageBox.Show("loi: Doi tac khong hop le :loi"); return;} }
            if (ff.ma_dvi == "210" & ff.nsd == "HANOI") { if (mactl != "HANOI") { MessageBox.Show("loi: Doi tac khong hop le :loi"); return; } }
            if (ff.ma_dvi == "210" & ff.nsd == "BINHMINH") { if (mactl != "BM") { MessageBox.Show("loi: Doi tac khong hop le :loi"); return; } }
            DataSet ds_all = new DataSet();
            DataSet ds;
            DataTable dt;
            DataTable dt_ct = new DataTable();
            // This string hides the ma_kh control field inside this method. It holds ma_kh_moi's
            // text only when that box is visible, and "" otherwise.
            String ma_kh = "";
            if (ma_kh_moi.Visible) { ma_kh = ma_kh_moi.Text;}
            String ma_dvu = dvu.Text;
            // A non-blank service code is wrapped, so "X" becomes "%,X%". A blank one is sent as
            // it is.
            if (ma_dvu.Trim() != "") ma_dvu = "%," + ma_dvu + "%";
            // The nine values go in this order: partner, start, end, bag, staff code, area value,
            // service text, registration number and customer code.
            object[] obj_lke ={ mactl, stu, sden, tui, ma_nv.Text, kvuc.Value, ma_dvu, so_dangky, ma_kh };
            try
            {
                ds = dbsql.Fds_LKE(obj_lke, "CPN_DTAC_BK_CT_1");
                dt = ds.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
                try
                {
                    // When a second table returns a non-empty first cell and ma_dtac is blank,
                    // ma_dtac is filled in. The header name lookup below then has a partner code
                    // to work with. A missing second table is ignored.
                    if (ds.Tables[1].Rows[0][0].ToString() != "")
                    {
                        if (ma_dtac.Text.Trim() == "")
                        {
                            ma_dtac.Text = ds.Tables[1].Rows[0][0].ToString();
                        }
                    }
                }
                catch { }
            }
            catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }
            DataTable dt_bk;
            dt_bk = new DataTable();
            dt_bk.Columns.Add("stt", typeof(string));
            dt_bk.Columns.Add("so_hieu", typeof(string));
            dt_bk.Columns.Add("ma_kh", typeof(string));
            dt_bk.Columns.Add("kluong", typeof(string));
            dt_bk.Columns.Add("tinh", typeof(string));
            dt_bk.Columns.Add("ghi_chu", typeof(string));
            // For the listed units in one-column mode, 18 more columns follow the six basic ones,
            // at positions 6 to 23.
            if ((ff.ma_dvi == "200" | ff.ma_dvi == "141" | ff.ma_dvi == "148" | ff.ma_dvi == "210" | ff.ma_dvi == "230" | ff.ma_dvi == "250" | ff.ma_dvi == "251" | ff.ma_dvi == "490" | ff.ma_dvi == "610" | ff.ma_dvi == "630" | ff.ma_dvi == "631" | ff.ma_dvi == "101" | ff.ma_dvi == "102" | ff.ma_dvi == "590" | ff.ma_dvi == "640" | ff.ma_dvi == "530" | ff.ma_dvi == "533" | ff.ma_dvi == "534" | ff.ma_dvi == "535" | ff.ma_dvi == "160" | ff.ma_dvi == "260" | ff.ma_dvi == "261" | ff.ma_dvi == "262" | ff.ma_dvi == "540") & b_so_cot == 1)
            {
                dt_bk.Columns.Add("bill_dtac", typeof(string));
                dt_bk.Columns.Add("dchi", typeof(string));
                dt_bk.Columns.Add("dvu", typeof(string));
                dt_bk.Columns.Add("loai_bp", typeof(string));
                dt_bk.Columns.Add("ngay_ht", typeof(string));
                dt_bk.Columns.Add("ten_kh", typeof(string));
                dt_bk.Columns.Add("ngay_phat", typeof(string));
                dt_bk.Columns.Add("gio_phat", typeof(string));
                dt_bk.Columns.Add("dtac", typeof(string));
                dt_bk.Columns.Add("cod", typeof(string));
                dt_bk.Columns.Add("nguoi_nhan", typeof(string));
                dt_bk.Columns.Add("ttdn", typeof(string));
                dt_bk.Columns.Add("phong", typeof(string));
                dt_bk.Columns.Add("dt_gui", typeof(string));
                dt_bk.Columns.Add("dchi_kh", typeof(string));
                dt_bk.Columns.Add("nvgn", typeof(string));
                dt_bk.Columns.Add("so_kien", typeof(int));
                dt_bk.Columns.Add("mo_ta", typeof(string));
            }
            // In two-column mode, the right-hand copies take positions 6 to 11. No unit gets the
            // 18 extra columns here, because that block needs b_so_cot 1.
            if (b_so_cot == 2)
            {
                dt_bk.Columns.Add("stt_1", typeof(string));
                dt_bk.Columns.Add("so_hieu_1", typeof(string));
                dt_bk.Columns.Add("ma_kh_1", typeof(string));
                dt_bk.Columns.Add("kluong_1", typeof(string));
                dt_bk.Columns.Add("tinh_1", typeof(string));
                dt_bk.Columns.Add("ghi_chu_1", typeof(string));
            }

            if (b_so_cot ==2 )
            {
                // The fold works as in bd3_tinh, but it reads source columns 1 to 5. Source column
                // 0 is not copied.
                double so_half = dt.Rows.Count / 2.0;
                int sothai = (int)Math.Floor(so_half);
                for (int i = 0; i < sothai; i++)
                {
                    DataRow dr_bk = dt_bk.NewRow();
                    dr_bk[0] = i + 1;
                    dr_bk[1] = dt.Rows[i][1].ToString(); // so hieu
                    dr_bk[2] = dt.Rows[i][2].ToString(); // ma kh
                    dr_bk[3] = dt.Rows[i][3].ToString(); // kluong
                    dr_bk[4] = dt.Rows[i][4].ToString(); // tinh
                    dr_bk[5] = dt.Rows[i][5].ToString(); // ghi chu
                    dr_bk[6] = i + sothai + 1;
                    dr_bk[7] = dt.Rows[i + sothai][1].ToString(); // so hieu
                    dr_bk[8] = dt.Rows[i + sothai][2].ToString(); // ma kh
                    dr_bk[9] = dt.Rows[i + sothai][3].ToString(); // kluong
                    dr_bk[10] = dt.Rows[i + sothai][4].ToString(); // tinh
                    dr_bk[11] = dt.Rows[i + sothai][5].ToString(); // ghi chu
                    dt_bk.Rows.Add(dr_bk);
                    dt_bk.AcceptChanges();
                }
                if (sothai < Math.Ceiling(so_half))
                {
                    // con 1 dong nua
                    DataRow dr_bk = dt_bk.NewRow();
                    dr_bk[6] = dt.Rows.Count;
                    dr_bk[7] = dt.Rows[dt.Rows.Count - 1][1].ToString(); // so hieu
                    dr_bk[8] = dt.Rows[dt.Rows.Count - 1][2].ToString(); // ma kh
                    dr_bk[9] = dt.Rows[dt.Rows.Count - 1][3].ToString(); // kluong
                    dr_bk[10] = dt.Rows[dt.Rows.Count - 1][4].ToString(); // tinh
                    dr_bk[11] = dt.Rows[dt.Rows.Count - 1][5].ToString(); // ghi chu
                    dt_bk.Rows.Add(dr_bk);
                    dt_bk.AcceptChanges();
                }
            }
            else
            {
                // Source columns 1 to 5 fill positions 1 to 5, and each line is numbered from 1.
                for (int i = dt.Rows.Count, j = 0; j < i; j++)
                {
                    DataRow dr_bk = dt_bk.NewRow();
                    dr_bk[0] = j + 1;
                    dr_bk[1] = dt.Rows[j][1].ToString(); // so hieu
                    dr_bk[2] = dt.Rows[j][2].ToString(); // ma kh
                    dr_bk[3] = dt.Rows[j][3].ToString(); // kluong
                    dr_bk[4] = dt.Rows[j][4].ToString(); // tinh
                    dr_bk[5] = dt.Rows[j][5].ToString(); // ghi chu
                    if (ff.ma_dvi == "200" | ff.ma_dvi == "210" | ff.ma_dvi == "230" | ff.ma_dvi == "141" | ff.ma_dvi == "148" | ff.ma_dvi == "250" | ff.ma_dvi == "251" | ff.ma_dvi == "490" | ff.ma_dvi == "610" | ff.ma_dvi == "630" | ff.ma_dvi == "631" | ff.ma_dvi == "101" | ff.ma_dvi == "102" | ff.ma_dvi == "590" | ff.ma_dvi == "640" | ff.ma_dvi == "530" | ff.ma_dvi == "533" | ff.ma_dvi == "534" | ff.ma_dvi == "535" | ff.ma_dvi == "160" | ff.ma_dvi == "260" | ff.ma_dvi == "261" | ff.ma_dvi == "262" | ff.ma_dvi == "540")
                    {
                        // Source columns 6 to 20 map one-to-one. Source column 21 is skipped, and
                        // columns 22 to 24 fill positions 21 to 23.
                        dr_bk[6] = dt.Rows[j][6].ToString(); // bill dtac
                        dr_bk[7] = dt.Rows[j][7].ToString(); // dia chi
                        dr_bk[8] = dt.Rows[j][8].ToString();
                        dr_bk[9] = dt.Rows[j][9].ToString();
                        dr_bk[10] = dt.Rows[j][10].ToString(); // ngay ht
                        dr_bk[11] = dt.Rows[j][11].ToString(); // ten_kh
                        dr_bk[12] = dt.Rows[j][12].ToString();
                        dr_bk[13] = dt.Rows[j][13].ToString();
                        dr_bk[14] = dt.Rows[j][14].ToString();
                        dr_bk[15] = dt.Rows[j][15].ToString();
                        dr_bk[16] = dt.Rows[j][16].ToString();
                        dr_bk[17] = dt.Rows[j][17].ToString();
                        dr_bk[18] = dt.Rows[j][18].ToString();
                        dr_bk[19] = dt.Rows[j][19].ToString();
                        dr_bk[20] = dt.Rows[j][20].ToString();
                        // If the result has fewer columns, the failed copy is swallowed and the
                        // cells after the last one copied stay empty.
                        try
                        {
                            dr_bk[21] = dt.Rows[j][22].ToString();
                            dr_bk[22] = dt.Rows[j][23].ToString();
                            dr_bk[23] = dt.Rows[j][24].ToString();
                        }
                        catch { }
                    }
                    dt_bk.Rows.Add(dr_bk);
                    dt_bk.AcceptChanges();
                }
            }
            // Unit "560" prints the procedure's table itself, with column 0 renumbered 1, 2, 3 and
            // so on, instead of the built table.
            if (ff.ma_dvi == "560")
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                { dt.Rows[j][0] = (j + 1).ToString(); }
                dt_ct = dt.Copy();
            }
            else  dt_ct = dt_bk.Copy();
            dt_ct.TableName = "BK";
            ds_all.Tables.Add(dt_ct);
            // The partner name comes from CPN_MA_KH_TEN using ma_dtac, which may have been filled
            // from the second result table above.
            DataTable dt_tinh = dbsql.Fdt_LKE(ma_dtac.Text, "CPN_MA_KH_TEN");
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_dvi", typeof(string));
            dt_ch.Columns.Add("ten_bc", typeof(string));
            // The "200"/"210" columns and the larger unit block below never both apply, because
            // neither unit is in that list, so "dtac" is added at most once.
            if (ff.ma_dvi == "200" || ff.ma_dvi == "210") { dt_ch.Columns.Add("nv_phat", typeof(string)); dt_ch.Columns.Add("dtac", typeof(string)); }
            if ((ff.ma_dvi == "560" | ff.ma_dvi == "141" | ff.ma_dvi == "148" | ff.ma_dvi == "142" | ff.ma_dvi == "230" | ff.ma_dvi == "250" | ff.ma_dvi == "251" | ff.ma_dvi == "610" | ff.ma_dvi == "630" | ff.ma_dvi == "631" | ff.ma_dvi == "101" | ff.ma_dvi == "102" | ff.ma_dvi == "590" | ff.ma_dvi == "640" | ff.ma_dvi == "530" | ff.ma_dvi == "533" | ff.ma_dvi == "534" | ff.ma_dvi == "535" | ff.ma_dvi == "160" | ff.ma_dvi == "260" | ff.ma_dvi == "261" | ff.ma_dvi == "262") & b_so_cot == 1)
            {
                dt_ch.Columns.Add("so_bke", typeof(string));
                dt_ch.Columns.Add("tong_kl", typeof(string));
                dt_ch.Columns.Add("tong_sl", typeof(string));
                dt_ch.Columns.Add("dtac", typeof(string));
                dt_ch.Columns.Add("cod", typeof(string));
            }
            // barcode is always the last column. Its position is 5, 7 or 10, depending on which
            // blocks above were added.
            dt_ch.Columns.Add("barcode", typeof(string));
            dt_ch.Rows.Add();
            try { dt_ch.Rows[0][0] = dt_tinh.Rows[0][0].ToString(); }
            catch { dt_ch.Rows[0][0] = ""; }
            dt_ch.Rows[0][1] = dt.Rows.Count;
            dt_ch.Rows[0][2] = ngay_d.Text;
            dt_ch.Rows[0][3] = ff.ten_dvi;
            dt_ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if (ff.ma_dvi == "200" || ff.ma_dvi == "210")
            {
                // For units "200" and "210", column 5 is nv_phat and column 6 is dtac. The name
                // comes from CPN_MA_CN_CT with "K" in front of the partner code, and it is blank
                // on any failure.
                if (ma_nv.Text != "") { dt_ch.Rows[0][5] = "Nhân viên phát: " + ma_nv.Text; }
                else dt_ch.Rows[0][5] = "";
                try 
                {
                    object[] cn_arr = { "K" + ma_dtac.Text };
                    DataTable dt_cn = new DataTable();
                    dt_cn = dbsql.Fdt_LKE(cn_arr, "CPN_MA_CN_CT");
                    dt_ch.Rows[0][6] = dt_cn.Rows[0]["ten"].ToString();
                }
                catch { dt_ch.Rows[0][6] = "";}
            }
            if ((ff.ma_dvi == "560" | ff.ma_dvi == "141" | ff.ma_dvi == "142" | ff.ma_dvi == "148" | ff.ma_dvi == "230" | ff.ma_dvi == "251" | ff.ma_dvi == "250" | ff.ma_dvi == "610" | ff.ma_dvi == "631" | ff.ma_dvi == "630" | ff.ma_dvi == "101" | ff.ma_dvi == "102" | ff.ma_dvi == "590" | ff.ma_dvi == "640" | ff.ma_dvi == "530" | ff.ma_dvi == "533" | ff.ma_dvi == "534" | ff.ma_dvi == "535" | ff.ma_dvi == "160" | ff.ma_dvi == "260" | ff.ma_dvi == "261" | ff.ma_dvi == "262") & b_so_cot == 1)
            {
                // These five units print the typed slip number. The others in this block rebuild
                // one from the dates and mactl.
                if (ff.ma_dvi == "141" | ff.ma_dvi == "142" | ff.ma_dvi == "148" | ff.ma_dvi == "251" | ff.ma_dvi == "250") { dt_ch.Rows[0][5] = so_bke.Text; }
                else
                {
                    // Takes the four characters from index 4 of each converted date, then adds
                    // mactl.
                    dt_ch.Rows[0][5] = chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + mactl;
                }
                // Columns 6 to 8 are tong_kl (summed weight), tong_sl (row count) and dtac. A
                // failed name lookup leaves dtac unset.
                dt_ch.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                dt_ch.Rows[0][7] = dt.Rows.Count;
                
                object[] cn_arr = { "K" + ma_dtac.Text };
                DataTable dt_cn = new DataTable();
                try
                {
                dt_cn = dbsql.Fdt_LKE(cn_arr, "CPN_MA_CN_CT");
                dt_ch.Rows[0][8] = dt_cn.Rows[0]["ten"].ToString();
                }
                catch { }
            }
            // The barcode uses the same eight date characters and mactl, wrapped in asterisks. It
            // is built from the date boxes even when a slip number was typed.
            dt_ch.Rows[0]["barcode"] = "*" + chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + mactl + "*";
            try
            {
            // A cod column exists only in the larger unit block with b_so_cot 1. For every other
            // case, setting it throws, the error is swallowed and no COD total is written.
            dt_ch.Rows[0]["cod"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "cod").ToString(),1);
                
            }
            catch { }
            ds_all.Tables.Add(dt_ch);
            String Bc_name = "bd3_dtac";
            try
            {
                DataTable dt1 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                Bc_name = dt1.Rows[0]["ten_bc"].ToString();

            }
            catch
            {
            }
            try
            {
                // A non-blank template choice is added with an underscore, so "bd3_dtac" with "A"
                // becomes "bd3_dtac_A". A null value throws, and the name is left unchanged.
                String mau = dr_mau.Value.ToString();
                if (mau != "")
                {
                    Bc_name = Bc_name + "_" + mau;
                }
            }
            catch
            { }

            String file_out = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float dbphai = 0, dbtrai = 0;
                    try
                    {
                        dbphai = float.Parse(ff.ten_db);
                        dbtrai = float.Parse(ff.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds_all, Bc_name + ".xml", "output/", ref file_out, ff.ten_sv, dbphai, dbtrai, 0, 0);
                }
                catch (Exception t) { MessageBox.Show(t.Message); }
            }
            else
            {
                BC_KT bc1 = new BC_KT(ds_all, Bc_name + ".rpt", "");
                bc1.Show();    
            }
        }
    }
}
