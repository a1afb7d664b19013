/*
 * Builds and shows the slip reports for mail leaving toward a destination province. Each method
 * reads filters from the form's controls and runs one stored procedure through dbsql. It copies
 * the result into a table named "BK" and adds a one-row header table named "CH" with the province
 * name and totals. It then resolves a template name through PBP_KIEU_BC. When the caller passes
 * "E", the DataSet is handed to c_excelmau.InputExcel with a ".xml" template; any other value
 * opens a BC_KT form with the ".rpt" template.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using transporter.Classes;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_bke : Cthuvien.fnhap
    {
        /// <summary>
        /// Produces the slip for one destination (tinh_den) over a day range. When b_so_cot is 2,
        /// the items are folded into a two-column page layout; any other value keeps one row per
        /// item.
        /// </summary>
        private void bd3_tinh(string b_kieu, int b_so_cot)
        {
            DataSet ds = new DataSet();
            DataSet ktao = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            int tui_so = 0;

            // A blank or non-numeric bag number leaves tui_so at 0, and that 0 is what the
            // procedure receives.
            try { tui_so = int.Parse(this.tui_so.Text); }
            catch { }

            string ma_tinh = TRAN_KT.ma_tinh_bchinh(tinh_den.Text);
            string gio = "";
            // When the hour picker is hidden, the procedure gets "-1" instead of an hour value.
            if (this.gio.Visible == true) gio = this.gio.Value.ToString(); else gio = "-1";

            se.se_nsd ttin = se.Fse_KTRA();
            // A session whose unit code is "370" and whose user is "HCM" may only request
            // destination "700000". Any other destination stops here with a message, before the
            // database is queried.
            if (ttin.ma_dvi == "370")
            {
                if (ttin.nsd == "HCM" & ma_tinh != "700000")
                {
                    MessageBox.Show("Loi:khong vuot quyen:loi");
                    return;
                }
            }

            int so_ngayS = chuyen.CNG_SO(ngay_d.Text);
            // The end day starts equal to the start day, so a hidden ngay_c gives a single-day
            // range.
            int so_ngayE = so_ngayS;
            if (ngay_c.Visible == true)
            {
                so_ngayE = chuyen.CNG_SO(ngay_c.Text);
            }

            object[] sKeys = new object[] { ma_tinh, so_ngayS, so_ngayE, tui_so, gio, this.dich_vu.Value.ToString(), this.loai_bp.Value.ToString() };

            try
            {
                // An empty result and a failing query both show a message and return before any
                // report table is built.
                ktao = dbsql.Fds_LKE(sKeys, "CPN_BK_TINH");
                dt = ktao.Tables[0];
                if (dt.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch(Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }

            DataTable dt_s = new DataTable();
            // The two-column layout uses ten string columns. The left five columns hold items from
            // the first half of the result, and the "_1" columns hold items from the second half.
            if(b_so_cot == 2)
            {
                dt_s.Columns.Add("stt", typeof(string)); dt_s.Columns.Add("so_hieu", typeof(string));
                dt_s.Columns.Add("ma_kh", typeof(string)); dt_s.Columns.Add("kluong", typeof(string));
                dt_s.Columns.Add("ghi_chu", typeof(string));
                dt_s.Columns.Add("stt_1", typeof(string)); dt_s.Columns.Add("so_hieu_1", typeof(string));
                dt_s.Columns.Add("ma_kh_1", typeof(string)); dt_s.Columns.Add("kluong_1", typeof(string));
                dt_s.Columns.Add("ghi_chu_1", typeof(string));

                // so_nguyen is the number of full left/right pairs. For 5 items, val is 2.5 and
                // so_nguyen is 2: rows 0 and 1 go left with stt 1 and 2, and rows 2 and 3 go right
                // with stt 3 and 4.
                double val = (double)dt.Rows.Count / 2.0;
                int so_nguyen = (int)Math.Floor(val);
                for (int i = 0; i < so_nguyen; i++)
                {
                    DataRow r = dt_s.NewRow();
                    // Source columns 0 to 3 are copied by position, not by name. Row i pairs
                    // source row i with source row i + so_nguyen, and stt keeps the item's overall
                    // position.
                    r[0] = i + 1; r[1] = dt.Rows[i][0].ToString(); r[2] = dt.Rows[i][1].ToString(); r[3] = dt.Rows[i][2].ToString(); r[4] = dt.Rows[i][3].ToString();
                    r[5] = i + so_nguyen + 1; r[6] = dt.Rows[i + so_nguyen][0].ToString(); r[7] = dt.Rows[i + so_nguyen][1].ToString(); r[8] = dt.Rows[i + so_nguyen][2].ToString(); r[9] = dt.Rows[i + so_nguyen][3].ToString();
                    dt_s.Rows.Add(r); dt_s.AcceptChanges();
                }
                // An odd item count leaves one item unpaired. In the 5-item case, 2 < 3, so a last
                // row carries only the right half with stt 5 and source row 4; its left cells stay
                // empty. With a single item, the loop does nothing and this row alone holds it.
                if (so_nguyen < Math.Ceiling(val))
                {
                    DataRow r = dt_s.NewRow();
                    r[5] = dt.Rows.Count; r[6] = dt.Rows[dt.Rows.Count - 1][0].ToString(); r[7] = dt.Rows[dt.Rows.Count - 1][1].ToString(); r[8] = dt.Rows[dt.Rows.Count - 1][2].ToString(); r[9] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                    dt_s.Rows.Add(r); dt_s.AcceptChanges();
                }
                dt1 = dt_s.Copy();
            }
            else
            {
                // A copy is needed because dt still belongs to ktao, and a DataTable can belong to
                // only one DataSet, so adding dt to ds would throw.
                dt1 = dt.Copy();
            }

            dt1.TableName = "BK"; ds.Tables.Add(dt1);

            DataTable dtk = dbsql.Fdt_LKE(ma_tinh, "CPN_MA_TINH_TEN");
            DataTable dtc = new DataTable(); dtc.TableName = "CH";
            dtc.Columns.Add("tinh", typeof(string)); dtc.Columns.Add("tong", typeof(string)); dtc.Columns.Add("ngay_ht", typeof(string));
            dtc.Columns.Add("ten_dvi", typeof(string)); dtc.Columns.Add("ten_bc", typeof(string)); dtc.Columns.Add("tong_kl", typeof(string));
            dtc.Rows.Add();
            // If the province-name lookup returns no row or fails, the header shows an empty name
            // instead of aborting the report.
            try { dtc.Rows[0][0] = dtk.Rows[0][0].ToString(); } catch { dtc.Rows[0][0] = ""; }
            // tong counts the items in dt, not the rows of dt1, so the two-column layout still
            // reports the real item count.
            dtc.Rows[0][1] = dt.Rows.Count; dtc.Rows[0][2] = ngay_d.Text; dtc.Rows[0][3] = ttin.ten_dvi; dtc.Rows[0][4] = "BẢN KÊ ĐI TỈNH";
            // The total weight is summed from the original rows of dt.
            dtc.Rows[0][5] = bang.Fn_TIM_TONG(dt, "kluong");
            ds.Tables.Add(dtc);

            // "bd3" stays the template name when PBP_KIEU_BC has no row for BD3_TINH or the lookup
            // throws.
            string ten_bc = "bd3";
            try
            {
                DataTable dtt = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                ten_bc = dtt.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string filename = "";
            if (b_kieu == "E")
            {
                try
                {
                    float ten_db = 0, ten_dbo = 0;
                    // If ten_db fails to parse, both values stay 0; if only ten_dbo fails, the
                    // parsed ten_db is kept.
                    try { ten_db = float.Parse(ttin.ten_db); ten_dbo = float.Parse(ttin.ten_dbo); } catch { }
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref filename, ttin.ten_sv, ten_db, ten_dbo, 0, 0);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT f = new BC_KT(ds, ten_bc + ".rpt", "");
                f.Show();
            }
        }

        /// <summary>
        /// Produces the summary slip for a day range. Only the two day numbers go to
        /// CPN_BK_TINH_TH, so the destination control affects only the province name in the header.
        /// No unit/user restriction is checked here.
        /// </summary>
        private void bd3_tinh_th(string b_kieu, int b_so_cot)
        {
            DataSet ds = new DataSet(); DataSet ktao = new DataSet();
            DataTable dt = new DataTable(); DataTable dt1 = new DataTable();

            string ma_tinh = TRAN_KT.ma_tinh_bchinh(tinh_den.Text);
            string gio = "";
            if (this.gio.Visible == true) gio = this.gio.Value.ToString(); else gio = "-1";

            se.se_nsd ttin = se.Fse_KTRA();
            int so_ngayS = chuyen.CNG_SO(ngay_d.Text);
            int so_ngayE = so_ngayS;
            if (ngay_c.Visible == true)
            {
                so_ngayE = chuyen.CNG_SO(ngay_c.Text);
            }

            object[] sKeys = new object[] { so_ngayS, so_ngayE };

            try
            {
                ktao = dbsql.Fds_LKE(sKeys, "CPN_BK_TINH_TH");
                dt = ktao.Tables[0];
                if (dt.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }

            // A copy of dt is added for the same reason as in bd3_tinh: dt is still owned by ktao.
            dt1 = dt.Copy(); dt1.TableName = "BK"; ds.Tables.Add(dt1);

            DataTable dtk = dbsql.Fdt_LKE(ma_tinh, "CPN_MA_TINH_TEN");
            DataTable dtc = new DataTable(); dtc.TableName = "CH";
            // The header here carries only the province name; the summary template reads no totals
            // from CH.
            dtc.Columns.Add("tinh", typeof(string)); dtc.Rows.Add();
            try { dtc.Rows[0][0] = dtk.Rows[0][0].ToString(); } catch { dtc.Rows[0][0] = ""; }
            ds.Tables.Add(dtc);

            // The fallback template name is "BD3_TINH_TH" when the lookup yields nothing.
            string ten_bc = "BD3_TINH_TH";
            try
            {
                DataTable dtt = dbsql.Fdt_LKE("BD3_TINH_TH", "PBP_KIEU_BC");
                ten_bc = dtt.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string filename = "";
            if (b_kieu == "E")
            {
                try
                {
                    float ten_db = 0, ten_dbo = 0;
                    try { ten_db = float.Parse(ttin.ten_db); ten_dbo = float.Parse(ttin.ten_dbo); } catch { }
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref filename, ttin.ten_sv, ten_db, ten_dbo, 0, 0);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT f = new BC_KT(ds, ten_bc + ".rpt", "");
                f.Show();
            }
        }

        /// <summary>
        /// Produces the air slip for a single day, taking the province from the tinh control
        /// instead of tinh_den. b_kieu_in selects Excel ("E") or the report viewer.
        /// </summary>
        private void bd3_tinh_hk(string b_kieu_in)
        {
            DataSet ds = new DataSet(); DataSet ktao = new DataSet();
            DataTable dt = new DataTable(); DataTable dt1 = new DataTable();
            int tui_so = 0;
            try { tui_so = int.Parse(this.tui_so.Text); } catch { }
            string ma_tinh = TRAN_KT.ma_tinh_bchinh(tinh.Text);
            // The codes "HCM" and "DNG" are turned into "700000" and "550000" after
            // ma_tinh_bchinh, so the permission check below compares the numeric code.
            if (ma_tinh == "HCM") ma_tinh = "700000";
            if (ma_tinh == "DNG") ma_tinh = "550000";
            string gio = "0";
            if (this.gio.Visible == true) gio = this.gio.Value.ToString(); else gio = "-1";

            se.se_nsd ttin = se.Fse_KTRA();
            if (ttin.ma_dvi == "370")
            {
                if (ttin.nsd == "HCM" & ma_tinh != "700000")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }
            }

            // Only ngay_d is sent; the procedure receives one day, not a range.
            object[] sKeys = new object[] { ma_tinh, chuyen.CNG_SO(ngay_d.Text), tui_so, gio, this.dich_vu.Value.ToString(), this.loai_bp.Value.ToString() };

            try
            {
                ktao = dbsql.Fds_LKE(sKeys, "CPN_TINH_CTHU_NGAY_TUI_1");
                dt = ktao.Tables[0];
                if (dt.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }

            dt1 = dt.Copy(); dt1.TableName = "BK"; ds.Tables.Add(dt1);

            DataTable dtk = dbsql.Fdt_LKE(ma_tinh, "CPN_MA_TINH_TEN");
            DataTable dtc = new DataTable();
            dtc.Columns.Add("tinh", typeof(string)); dtc.Columns.Add("tong", typeof(string)); dtc.Columns.Add("ngay_ht", typeof(string));
            dtc.Columns.Add("ten_dvi", typeof(string)); dtc.Columns.Add("ten_bc", typeof(string)); dtc.Columns.Add("gio", typeof(string));
            dtc.Columns.Add("so_kien", typeof(string)); dtc.Columns.Add("tong_txt", typeof(string));
            dtc.Rows.Add();

            // Piece, weight and converted-weight totals are formatted with chuyen.SO_CSO using 0
            // as its second argument before they go into string columns.
            string so_kien = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien"), 0);
            string so_kg = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong"), 0);
            string qd_kg = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_qd"), 0);

            try { dtc.Rows[0][0] = dtk.Rows[0][0].ToString(); } catch { dtc.Rows[0][0] = ""; }
            // In this header, tong holds the formatted weight total, whereas bd3_tinh puts the
            // item count in tong.
            dtc.Rows[0][1] = so_kg; dtc.Rows[0][2] = ngay_d.Text; dtc.Rows[0][3] = ttin.ten_dvi;
            dtc.Rows[0][4] = "BẢNG KÊ HÀNG KHÔNG"; dtc.Rows[0][5] = this.gio.Text;
            // tong_txt joins the three formatted totals into one sentence for the template.
            dtc.Rows[0][6] = so_kien; dtc.Rows[0][7] = "Tổng " + so_kien + " kiện, khối lượng " + so_kg + " kg, quy đổi " + qd_kg + " kg";
            dtc.TableName = "CH"; ds.Tables.Add(dtc);

            string ten_bc = "bd3";
            try
            {
                // This uses the same PBP_KIEU_BC key and "bd3" fallback as bd3_tinh, so both slips
                // resolve to the same template.
                DataTable dtt = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                ten_bc = dtt.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string filename = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float ten_db = 0, ten_dbo = 0;
                    try { ten_db = float.Parse(ttin.ten_db); ten_dbo = float.Parse(ttin.ten_dbo); } catch { }
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref filename, ttin.ten_sv, ten_db, ten_dbo, 0, 0);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT f = new BC_KT(ds, ten_bc + ".rpt", "");
                f.Show();
            }
        }
    }
}
