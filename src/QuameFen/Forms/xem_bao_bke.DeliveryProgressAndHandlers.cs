/*
 * Builds report data for delivery progress, cash-on-delivery and costs, and loads and saves a grid
 * of mail-bag handover rows. Each report method passes the date range from ngay_d and ngay_c,
 * converted by CNG_SO, with a customer, partner or province code to a named stored procedure,
 * copies the first result table and numbers its rows, and adds a one-row header table. Detail
 * tables are named "BK" and headers "CH". A kind of "E" sends the DataSet to c_excelmau.InputExcel
 * with an XML template, and any other value opens it in BC_KT with a .rpt file. Leave handlers on
 * the code combos replace typed text with the selected row's "ma" cell, and loai_dt rebuilds the
 * list behind ma_dt.
 */
using System;
using System.Data;
using System.Security;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using transporter;
namespace QuameFen.Forms
{
	/// <summary>
	/// Summary description for xem_bao_bke.
	/// </summary>
	public partial class xem_bao_bke : Cthuvien.fnhap
	{
        /// <summary>
        /// Builds the delivery-progress detail report for one customer code. It queries
        /// CPN_BC_TINH_TDO_PHAT, numbers the rows, adds the CH header, then either exports to the
        /// tien_do_bao_phat template or opens the tien_do_bao_phat.rpt viewer, depending on
        /// b_kieu_in.
        /// </summary>
        private void tien_do_bao_phat(string b_kieu_in)
        {
            DataSet b_ds = new DataSet();
            DataSet b_kq = new DataSet();   
            DataTable b_dt = new DataTable(), dt =new DataTable();
            string  b_kh = ma_kh.Text;
            // Arguments go in this order: start date number, end date number, the customer code as
            // typed, and a fixed "0" in fourth place.
            object[] b_mang = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), b_kh,"0" };
            b_kq=Cthuvien.dbsql.Fds_LKE(b_mang, "CPN_BC_TINH_TDO_PHAT");
            // The first result table is copied because a DataTable can belong to only one DataSet.
            // Adding b_kq.Tables[0] itself to b_ds would throw while it is still owned by b_kq.
            b_dt = b_kq.Tables[0]; dt = b_dt.Copy(); dt.TableName = "BK";
            // Overwrites column 0 of every row with its 1-based position, whatever the procedure
            // put there. For example, three rows get 1, 2 and 3. If the result is empty the loop
            // does not run, and the report gets an empty BK table.
            for(int i=1;i<=dt.Rows.Count;i++)
            {
                dt.Rows[i - 1][0]=i;
            }
            b_ds.Tables.Add(dt);
            // The header table holds one row: the two date texts as shown on screen, the customer
            // code in buu_dien, and ten_dvi from the object that Fse_KTRA returns.
            DataTable b_tt = new DataTable(); b_tt.TableName = "CH";
            b_tt.Columns.Add("ngay_d", typeof(string));
            b_tt.Columns.Add("ngay_c", typeof(string));
            b_tt.Columns.Add("buu_dien", typeof(string));
            b_tt.Columns.Add("ten_cty", typeof(string));
            b_tt.Rows.Add();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            b_tt.Rows[0][0] = ngay_d.Text;
            b_tt.Rows[0][1] = ngay_c.Text;
            b_tt.Rows[0][2] = b_kh;
            b_tt.Rows[0][3] = se.ten_dvi;
            // AcceptChanges marks the new header row as unchanged, so the DataSet carries it as
            // plain data with no pending edits.
            b_tt.AcceptChanges();
            b_ds.Tables.Add(b_tt);   
            // This is the base template name. ".xml" is appended for the Excel export.
            string duong_dan_c = "tien_do_bao_phat";
            string bien_tra = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float b_chieu_ngang = 0;
                    float b_chieu_doc = 0;
                    try
                    {
                        b_chieu_ngang = float.Parse(se.ten_db);
                        b_chieu_doc = float.Parse(se.ten_dbo);
                    }
                    catch { }
                    // Writes the DataSet through the XML template into the "output/" folder.
                    // bien_tra is passed by ref so that InputExcel can set it. Any exception from
                    // the export is caught below and shown as a message box, so the form stays
                    // open.
                    c_excelmau.InputExcel(b_ds, duong_dan_c + ".xml", "output/", ref bien_tra,"nortedex.png", 0, 0, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                } 
            }
            else
            {
                // Any kind other than "E" opens the viewer. Show is modeless, so this method
                // returns while the report window stays open.
                BC_KT win_moi = new BC_KT(b_ds, "tien_do_bao_phat.rpt", "");
                win_moi.Show();
            }
        }
        /// <summary>
        /// Works like tien_do_bao_phat but calls CPN_BC_KH_TDO_PHAT_1, which takes two more
        /// arguments: a status and an area. The Excel template name can also be replaced by a
        /// configured one.
        /// </summary>
        private void tien_do_bao_phat_khct(string b_kieu_in)
        {
            DataSet b_ds = new DataSet();
            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable(), dt = new DataTable();
            string b_kh = ma_kh.Text;
            // Area and status are read only when their controls are visible. Otherwise the fixed
            // defaults "1" and "0" are sent.
            string b_kvuc = "1";
            if (kvuc.Visible)
            {
                b_kvuc = kvuc.Value.ToString();
            }
            string b_trang_thai = "0";
            if(trang_thai.Visible)
            {
                b_trang_thai = trang_thai.Value.ToString();
            }
            // Arguments go in this order: start date, end date, customer code, status, area.
            object[] b_mang = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), b_kh,b_trang_thai,b_kvuc };
            b_kq = Cthuvien.dbsql.Fds_LKE(b_mang, "CPN_BC_KH_TDO_PHAT_1");
            b_dt = b_kq.Tables[0]; dt = b_dt.Copy(); 
            for (int i = 1; i <= dt.Rows.Count; i++)
            {
                dt.Rows[i - 1][0] = i;
            }
            dt.TableName = "BK";
            b_ds.Tables.Add(dt);
            DataTable b_tt = new DataTable();
            b_tt.Columns.Add("ngay_d", typeof(string));
            b_tt.Columns.Add("ngay_c", typeof(string));
            b_tt.Columns.Add("buu_dien", typeof(string));
            b_tt.Columns.Add("ten_cty", typeof(string));
            b_tt.Rows.Add();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            b_tt.Rows[0][0] = ngay_d.Text;
            b_tt.Rows[0][1] = ngay_c.Text;
            b_tt.Rows[0][2] = b_kh;
            b_tt.Rows[0][3] = se.ten_dvi;
            b_tt.AcceptChanges();
            // The name is set before Add, so the table is stored as "CH" rather than under a name
            // the DataSet picks.
            b_tt.TableName = "CH";
            b_ds.Tables.Add(b_tt);
            string duong_dan_c = "tien_do_bao_phat_kh";
            try
            {
                // Looks up a configured template name for the key tien_do_bao_phat_kh. If the
                // lookup throws, or returns no row (so Rows[0] throws), the empty catch keeps the
                // default name. Only the Excel path uses this name, because the viewer below
                // always opens tien_do_bao_phat_kh.rpt.
                DataTable dt_cf = Cthuvien.dbsql.Fdt_LKE("tien_do_bao_phat_kh", "PBP_KIEU_BC");
                duong_dan_c = dt_cf.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string bien_tra = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float b_chieu_ngang = 0;
                    float b_chieu_doc = 0;
                    // Reads the two sizes from ten_db and ten_dbo. If the second parse fails, the
                    // first value is kept and the second stays 0. For example, "21" and "x" give
                    // 21 and 0. If the first parse fails, both stay 0.
                    try
                    {
                        b_chieu_ngang = float.Parse(se.ten_db);
                        b_chieu_doc = float.Parse(se.ten_dbo);
                    }
                    catch { }
                    // Unlike the province report, this export passes ten_sv and the two parsed
                    // sizes to InputExcel, with zeros in the last two arguments.
                    c_excelmau.InputExcel(b_ds, duong_dan_c + ".xml", "output/", ref bien_tra, se.ten_sv, b_chieu_ngang, b_chieu_doc,0,0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT win_moi = new BC_KT(b_ds, "tien_do_bao_phat_kh.rpt", "");
                win_moi.Show();
            }
        }
        /// <summary>
        /// Partner version of the detail report. The code comes from ma_dtac, and the query is
        /// CPN_BC_DTAC_TDO_PHAT with start date, end date, partner code and status.
        /// </summary>
        private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
        {
            DataSet b_ds = new DataSet();
            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable(), dt = new DataTable();
            string b_kh = ma_dtac.Text;
            string b_trang_thai = "0";
            // Status is read inside a try and not by checking visibility. If trang_thai.Value is
            // null, ToString throws and the default "0" is kept.
            try
            {
                b_trang_thai = trang_thai.Value.ToString();
            }catch {  }
            object[] b_mang = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), b_kh,b_trang_thai };
            b_kq = Cthuvien.dbsql.Fds_LKE(b_mang, "CPN_BC_DTAC_TDO_PHAT");
            b_dt = b_kq.Tables[0]; dt = b_dt.Copy(); dt.TableName = "BK";
            for (int i = 1; i <= dt.Rows.Count; i++)
            {
                dt.Rows[i - 1][0] = i;
            }
            b_ds.Tables.Add(dt);
            DataTable b_tt = new DataTable();
            b_tt.Columns.Add("ngay_d", typeof(string));
            b_tt.Columns.Add("ngay_c", typeof(string));
            b_tt.Columns.Add("buu_dien", typeof(string));
            b_tt.Columns.Add("ten_cty", typeof(string));
            b_tt.Rows.Add();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            b_tt.Rows[0][0] = ngay_d.Text;
            b_tt.Rows[0][1] = ngay_c.Text;
            // The partner code is written into the buu_dien header field.
            b_tt.Rows[0][2] = b_kh;
            b_tt.Rows[0][3] = se.ten_dvi;
            b_tt.AcceptChanges();
            b_tt.TableName = "CH";
            b_ds.Tables.Add(b_tt); 
            string duong_dan_c = "tien_do_bao_phat_dtac";
            string bien_tra = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float b_chieu_ngang = 0;
                    float b_chieu_doc = 0;
                    try
                    {
                        b_chieu_ngang = float.Parse(se.ten_db);
                        b_chieu_doc = float.Parse(se.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(b_ds, duong_dan_c + ".xml", "output/", ref bien_tra, se.ten_sv, b_chieu_ngang, b_chieu_doc, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT win_moi = new BC_KT(b_ds, "tien_do_bao_phat_dtac.rpt", "");
                win_moi.Show();
            }
        }
        /// <summary>
        /// Builds the province summary and opens only the viewer, with
        /// tien_do_bao_phat_tinh_th.rpt. The typed noi_den text is first resolved to a code through
        /// CPN_MA_TINH_MA_BCHINH.
        /// </summary>
        private void tien_do_bao_phat_th()
        {
            DataSet b_ds = new DataSet();
            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable(), dt = new DataTable();
            string tinh = noi_den.Text;
            string ma_tinh = tinh;
            // An empty noi_den skips the lookup, and an empty code is passed to the summary query.
            if (tinh != "")
            {
                DataTable t_tinh = Cthuvien.dbsql.Fdt_LKE(tinh,"CPN_MA_TINH_MA_BCHINH");
                // An unknown province stops the method with a message before any report query
                // runs.
                if (t_tinh.Rows.Count == 0)
                {
                    MessageBox.Show("loi:tinh chua khai bao"); return;
                }
                // The code is taken from the first column of the first matching row. Any further
                // rows are ignored.
                ma_tinh = t_tinh.Rows[0][0].ToString();
            }
            object[] b_mang = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_tinh };
            b_kq = Cthuvien.dbsql.Fds_LKE(b_mang, "CPN_BC_TINH_TDO_PHAT_TH");
            b_dt = b_kq.Tables[0]; dt = b_dt.Copy();
            for (int i = 1; i <= dt.Rows.Count; i++)
            {
                dt.Rows[i - 1][0] = i;
            }
            b_ds.Tables.Add(dt);
            DataTable b_tt = new DataTable();
            b_tt.Columns.Add("ngay_d", typeof(string));
            b_tt.Columns.Add("ngay_c", typeof(string));
            b_tt.Columns.Add("buu_dien", typeof(string));
            b_tt.Columns.Add("ten_cty", typeof(string));
            b_tt.Rows.Add();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            b_tt.Rows[0][0] = ngay_d.Text;
            b_tt.Rows[0][1] = ngay_c.Text;
            // The header shows the text as typed, not the looked-up code.
            b_tt.Rows[0][2] = tinh;
            b_tt.Rows[0][3] = se.ten_dvi;
            b_tt.AcceptChanges();
            b_ds.Tables.Add(b_tt);
            BC_KT win_moi = new BC_KT(b_ds, "tien_do_bao_phat_tinh_th.rpt", "");
            win_moi.Show();
        }
        /// <summary>
        /// Builds the per-customer summary from CPN_BC_KH_TDO_PHAT_TH and opens
        /// tien_do_bao_phat_kh_th.rpt. The header's third column is named ten_kh here, not buu_dien
        /// as in the detail reports.
        /// </summary>
        private void tien_do_bao_phat_kh()
        {
            DataSet b_ds = new DataSet();
            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable(), dt = new DataTable();
            string b_kh = ma_kh.Text;
            object[] b_mang = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text };
            b_kq = Cthuvien.dbsql.Fds_LKE(b_mang, "CPN_BC_KH_TDO_PHAT_TH");
            b_dt = b_kq.Tables[0]; dt = b_dt.Copy();
            for (int i = 1; i <= dt.Rows.Count; i++)
            {
                dt.Rows[i - 1][0] = i;
            }
            b_ds.Tables.Add(dt);
            DataTable b_tt = new DataTable();
            b_tt.Columns.Add("ngay_d", typeof(string));
            b_tt.Columns.Add("ngay_c", typeof(string));
            b_tt.Columns.Add("ten_kh", typeof(string));
            b_tt.Columns.Add("ten_cty", typeof(string));
            b_tt.Rows.Add();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            b_tt.Rows[0][0] = ngay_d.Text;
            b_tt.Rows[0][1] = ngay_c.Text;
            b_tt.Rows[0][2] = b_kh;
            b_tt.Rows[0][3] = se.ten_dvi;
            b_tt.AcceptChanges();
            b_ds.Tables.Add(b_tt);     
            BC_KT win_moi = new BC_KT(b_ds, "tien_do_bao_phat_kh_th.rpt", "");
            win_moi.Show();
        }
        /// <summary>
        /// Builds the partner summary from CPN_BC_DTAC_TDO_PHAT_TH, queried with ma_dtac.Text, and
        /// opens tien_do_bao_phat_dtac_th.rpt.
        /// </summary>
        private void tien_do_bao_phat_dtac()
        {
            DataSet b_ds = new DataSet();
            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable(), dt = new DataTable();
            string b_kh = ma_dtac.Text;
            object[] b_mang = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text };
            b_kq = Cthuvien.dbsql.Fds_LKE(b_mang, "CPN_BC_DTAC_TDO_PHAT_TH");
            b_dt = b_kq.Tables[0]; dt = b_dt.Copy();
            for (int i = 1; i <= dt.Rows.Count; i++)
            {
                dt.Rows[i - 1][0] = i;
            }
            b_ds.Tables.Add(dt);
            DataTable b_tt = new DataTable();
            b_tt.Columns.Add("ngay_d", typeof(string));
            b_tt.Columns.Add("ngay_c", typeof(string));
            b_tt.Columns.Add("ten_kh", typeof(string));
            b_tt.Columns.Add("ten_cty", typeof(string));
            b_tt.Rows.Add();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            b_tt.Rows[0][0] = ngay_d.Text;
            b_tt.Rows[0][1] = ngay_c.Text;
            b_tt.Rows[0][2] = b_kh;
            b_tt.Rows[0][3] = se.ten_dvi;
            b_tt.AcceptChanges();
            b_ds.Tables.Add(b_tt);
            BC_KT win_moi = new BC_KT(b_ds, "tien_do_bao_phat_dtac_th.rpt", "");
            win_moi.Show();
        }    
        /// <summary>
        /// Builds the cash-on-delivery detail report from CPN_BC_COD_CT for the date range and
        /// customer code. An empty result or a query exception shows a message and returns, so no
        /// export or viewer opens.
        /// </summary>
        private void cod_ct(string b_kieu)
        {
            DataSet b_ds = new DataSet();
            DataTable dt_tt = new DataTable();
            DataTable dt = new DataTable();
            DataTable b_tt = new DataTable();
            string b_kh = ma_kh.Text;
            object[] b_mang = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), b_kh };
            try
            {
                dt_tt = Cthuvien.dbsql.Fdt_LKE(b_mang,"CPN_BC_COD_CT");
                if (dt_tt.Rows.Count == 0)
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
            // Only the Excel path copies and numbers the rows. The viewer gets the query table
            // itself, without numbering.
            if (b_kieu == "E")
            {                
                dt = dt_tt.Copy(); dt.TableName = "BK";
                // Numbers the rows through the column named "STT", so the result must contain that
                // column. The indexer throws otherwise, and this loop is not inside a try. Row 0
                // gets 1, row 1 gets 2, and so on.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["STT"] = i + 1;
                }
                b_ds.Tables.Add(dt);
            }
            else
            {
                b_ds.Tables.Add(dt_tt);
            }
            b_tt = new DataTable();
            b_tt.TableName = "CH";
            b_tt.Columns.Add("ngay_d", typeof(string));
            b_tt.Columns.Add("ngay_c", typeof(string));
            // ngay_bc joins the two date texts with a hyphen. For example, X and Y give "X-Y".
            b_tt.Columns.Add("ngay_bc", typeof(string));
            b_tt.Columns.Add("ten_dvi", typeof(string));
            b_tt.Columns.Add("dchi_dvi", typeof(string));
            b_tt.Rows.Add();
            b_tt.Rows[0][0] = ngay_d.Text;
            b_tt.Rows[0][1] = ngay_c.Text;
            b_tt.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            b_tt.Rows[0][3] = se.ten_dvi;
            // This header also carries dchi_dvi from the object that Fse_KTRA returns, next to
            // ten_dvi.
            b_tt.Rows[0][4] = se.dchi_dvi;
            b_ds.Tables.Add(b_tt);
            // Here the configured name from the PBP_KIEU_BC lookup drives both the Excel template
            // and the .rpt file name. On a failed lookup both fall back to DT_COD_CT.
            string duong_dan_c = "DT_COD_CT";
            try
            {
                DataTable dt_cf = Cthuvien.dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                duong_dan_c = dt_cf.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string bien_tra = "";
            
            if (b_kieu == "E")
            {
                try
                {
                    float b_chieu_ngang = 0;
                    float b_chieu_doc = 0;
                    try
                    {
                        b_chieu_ngang = float.Parse(se.ten_db);
                        b_chieu_doc = float.Parse(se.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(b_ds,duong_dan_c + ".xml", "output/", ref bien_tra, se.ten_sv, b_chieu_ngang, b_chieu_doc, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT win_moi = new BC_KT(b_ds, duong_dan_c+".rpt", "");
                win_moi.Show();
            }
        }
        /// <summary>
        /// Builds the cost summary from CPN_BC_CHI_PHI_TH using only the date range. It follows the
        /// same flow as cod_ct: stop on empty or failed query, number the STT column only for
        /// Excel, and take the template name from PBP_KIEU_BC.
        /// </summary>
        private void chi_phi_th(string b_kieu)
        {
            DataSet b_ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_tt = new DataTable();
            DataTable b_tt = new DataTable();
            try
            {
                dt_tt = Cthuvien.dbsql.Fdt_LKE(new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text) },"CPN_BC_CHI_PHI_TH");
                if (dt_tt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: "+ex.Message);
                return;
            }
            if (b_kieu == "E")
            {
                dt = dt_tt.Copy(); dt.TableName = "BK";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["STT"] = i + 1;
                }
                b_ds.Tables.Add(dt);
            }
            else
            {
                b_ds.Tables.Add(dt_tt);
            }
            // The header has three columns: the two date texts and ten_dvi. There is no joined
            // range and no address.
            b_tt = new DataTable(); b_tt.TableName = "CH";
            b_tt.Columns.Add("ngay_d", typeof(string));
            b_tt.Columns.Add("ngay_c", typeof(string));
            b_tt.Columns.Add("ten_dvi", typeof(string));
            b_tt.Rows.Add();
            b_tt.Rows[0][0] = ngay_d.Text;
            b_tt.Rows[0][1] = ngay_c.Text;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            b_tt.Rows[0][2] = se.ten_dvi;
            b_ds.Tables.Add(b_tt);
            string duong_dan_c = "CHI_PHI_TH";
            try
            {
                DataTable dt_cf = Cthuvien.dbsql.Fdt_LKE("CHI_PHI_TH", "PBP_KIEU_BC");
                duong_dan_c = dt_cf.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string bien_tra = "";
            if (b_kieu == "E")
            {
                try
                {
                    float b_chieu_ngang = 0;
                    float b_chieu_doc = 0;
                    try
                    {
                        b_chieu_ngang = float.Parse(se.ten_db);
                        b_chieu_doc = float.Parse(se.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(b_ds,duong_dan_c + ".xml", "output/", ref bien_tra, se.ten_sv, b_chieu_ngang, b_chieu_doc, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The configured name, or CHI_PHI_TH when the lookup fails, also picks the .rpt
                // file.
                BC_KT win_moi = new BC_KT(b_ds, duong_dan_c + ".rpt", "");
                win_moi.Show();
            }
        }
        /// <summary>
        /// Converts text to int and returns 0 on any failure. "12" gives 12. "abc", null and
        /// "3000000000" (beyond the int range) all give 0, because int.Parse throws and the empty
        /// catch keeps the initial value.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int e_sl = 0;
            try
            {
                e_sl = int.Parse(b_bien);
            }
            catch { }
            return e_sl;
        }
        private void lbl1_Click(object sender, EventArgs e)
        {

        }

        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }
        /// <summary>
        /// Loads handover rows for one day and customer from CPN_BP_THEO_DOI_CHUYEN_THU_GIAO into
        /// gr_bc37. Exceptions are shown in a message.
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                Cthuvien.se.se_nsd se = new Cthuvien.se.se_nsd();
                int ngay =0;
                // An empty date box sends 0, and an empty customer box sends "".
                if(ngay_d.Text !="")
                {
                    ngay = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
                }
                string ma_kh1 = "";
                if(ma_kh.Text!="")
                {
                    ma_kh1 = ma_kh.Text;
                }
                object[] b_mang = new object[] { ngay, ma_kh1 };
                DataTable dt = Cthuvien.dbsql.Fdt_LKE(b_mang, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                // The grid is rebound on every search, so a query with no rows clears the
                // previous rows from the screen.
                if (dt.Rows.Count > 0)
                {
                    gr_bc37.DataSource = dt;
                }
                else
                {
                    gr_bc37.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);

            }
        }
        /// <summary>
        /// Saves every grid row through CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO as one XML string.
        /// Nothing is sent when the grid is empty.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string gia_tri = "";
            if (gr_bc37.Rows.Count > 0)
            {
                gia_tri += "<chuyenthu>";
                // Each row becomes one sochuyen element built from cells 1 through 8, in this
                // fixed order: tinh, ten_dvi, ngay_ht, chuyen_thu, tui_so, kluong, tui_f, ghi_chu.
                // Cell 0 is not sent. A null cell gives null through ?., and concatenation turns
                // that into an empty element. Two rows give "<chuyenthu> <sochuyen>…</sochuyen>
                // <sochuyen>…</sochuyen></chuyenthu>".
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    gia_tri += " <sochuyen><tinh>" + SecurityElement.Escape(gr_bc37.Rows[i].Cells[1].Value?.ToString()) + "</tinh><ten_dvi>" + SecurityElement.Escape(gr_bc37.Rows[i].Cells[2].Value?.ToString()) + "</ten_dvi><ngay_ht>" + SecurityElement.Escape(gr_bc37.Rows[i].Cells[3].Value?.ToString()) + "</ngay_ht><chuyen_thu>" + SecurityElement.Escape(gr_bc37.Rows[i].Cells[4].Value?.ToString()) + "</chuyen_thu><tui_so>" + SecurityElement.Escape(gr_bc37.Rows[i].Cells[5].Value?.ToString()) + "</tui_so><kluong>" + SecurityElement.Escape(gr_bc37.Rows[i].Cells[6].Value?.ToString()) + "</kluong><tui_f>" + SecurityElement.Escape(gr_bc37.Rows[i].Cells[7].Value?.ToString()) + "</tui_f><ghi_chu>" + SecurityElement.Escape(gr_bc37.Rows[i].Cells[8].Value?.ToString()) + "</ghi_chu></sochuyen>";
                }
                gia_tri += "</chuyenthu>";
                object[] b_mang = new object[] { gia_tri };
                try
                {
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(b_mang, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // Success is reported only when the first cell of the first returned row is
                    // "1". Any other value, an empty result or an exception shows a failure message.
                    if (dt.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                    else
                    {
                        MessageBox.Show("Cập nhật BC37 không thành công!");
                    }
                }catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); }
            }
        }
        /// <summary>
        /// F1 opens a lookup form chosen by ten_bao_cao: the customer form for bd3_kh and
        /// bd3_doitac, and the province form for bd3_tinh. Enter checks the typed code against the
        /// matching lookup procedure.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {            
                if (ten_bao_cao == "bd3_kh" || ten_bao_cao == "bd3_doitac")
                {
                    // Ff_MO returns an already open form or null. A new form is created only when
                    // it returns null, so repeated F1 presses reuse one window. Setting Owner
                    // keeps that window above this form.
                    BP_MA_CN_KH xem_chi_tiet = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (xem_chi_tiet == null) xem_chi_tiet = new BP_MA_CN_KH();
                    xem_chi_tiet.Owner = this;
                    xem_chi_tiet.Show();
                    xem_chi_tiet.Activate();
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh xem_chi_tiet = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (xem_chi_tiet == null) xem_chi_tiet = new BP_ma_tinh();
                    xem_chi_tiet.Owner = this;
                    xem_chi_tiet.Show();
                    xem_chi_tiet.Activate();
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (ten_bao_cao == "bd3_kh")
                {
                    object[] b_mang = new object[] { ma_kh.Text };
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(b_mang, "CPN_MA_KH_TEN");
                    // An unknown code shows a message and returns focus to ma_kh. A known code
                    // does nothing further.
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã khách hàng chưa khai báo");
                        ma_kh.Focus();
                    }
                    else
                    {

                    }
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    // The bd3_tinh check sends ma_kh.Text to the same province procedure used by
                    // tien_do_bao_phat_th.
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_TINH_MA_BCHINH");
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã tỉnh chưa khai báo");
                        ma_kh.Focus();
                    }
                    else
                    {

                    }
                }
                else
                {
                }
            }
        }

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // Copies the text of ret_ma_kh into ma_kh on every change.
            ma_kh.Text = ret_ma_kh.Text;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // The Excel button passes "E" to chon_bc, which is the kind value that the report
            // methods test for the export branch.
            chon_bc("E");
        }

        /// <summary>
        /// Opens the customer lookup on F1 whatever ten_bao_cao holds, reusing an open instance as
        /// above.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH xem_chi_tiet = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (xem_chi_tiet == null) xem_chi_tiet = new BP_MA_CN_KH();
                xem_chi_tiet.Owner = this;
                xem_chi_tiet.Show();
                xem_chi_tiet.Activate();
            }
        }
		
		private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {

        }
		
		/// <summary>
		/// Replaces the typed text with the "ma" cell of the selected row. If no row is selected,
		/// SelectedRow is null and the exception is swallowed, so the text stays as typed. Blank
		/// text is left alone.
		/// </summary>
		private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text.Trim() != "")
            {
                try
                {
                    ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            if (ma_dtac.Text.Trim() != "")
            {
                try
                {
                    ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        /// <summary>
        /// Rebuilds the ma_dt list for the chosen kind. "K" uses a copy of the customer table, "C"
        /// uses b_dt_cbo, and "D" joins the unit table with customer rows.
        /// </summary>
        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            if (loai_dt.Text == "K")
            {
                // Copy gives this method its own table, so the ref calls below change mdata and
                // not the shared b_dt_ma_kh.
                DataTable mdata = Cthuvien.se.b_dt_ma_kh.Copy();
                // The two "K" branches differ only in which name column survives. For unit "370",
                // ten is in the removal list and ten_tat is passed to P_DOI_VTRI with ma. For
                // other units it is the reverse.
                if (se.ma_dvi == "370")
                {
                    Cthuvien.bang.P_BO_HANG(ref mdata, "loai", "2");
                    Cthuvien.bang.P_BO_COT(ref mdata, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                    Cthuvien.bang.P_DOI_VTRI(ref mdata, "ma", "ten_tat");
                }
                else
                {
                    Cthuvien.bang.P_BO_HANG(ref mdata, "loai", "2");
                    Cthuvien.bang.P_BO_COT(ref mdata, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                    Cthuvien.bang.P_DOI_VTRI(ref mdata, "ma", "ten");
                }
                ma_dt.DataSource = mdata;
            }
            else if (loai_dt.Text == "C")
            {
                DataTable mdata = Cthuvien.se.b_dt_cbo;
                Cthuvien.bang.P_DOI_VTRI(ref mdata, "ma", "ten");
                ma_dt.DataSource = mdata;
            }
            else if (loai_dt.Text == "D")
            {
                DataTable mdata_dvi = Cthuvien.se.b_dt_dvi.Copy();
                Cthuvien.bang.P_DOI_VTRI(ref mdata_dvi, "ma", "ten");
                // Customer rows are filtered with P_BO_HANG on loai "1" and then "3", and their
                // extra columns are trimmed. P_THEM_HANG then adds them to a copy of the unit
                // table, which becomes the list source.
                DataTable mdata = Cthuvien.se.b_dt_ma_kh.Copy();
                Cthuvien.bang.P_BO_HANG(ref mdata, "loai", "1");
                Cthuvien.bang.P_BO_HANG(ref mdata, "loai", "3");
                Cthuvien.bang.P_BO_COT(ref mdata, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "di_dong", "dien_thoai", "email", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giao_nhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_tat", "ten_e", "cong_no", "dchi_lh", "giaonhan", "mat_khau" });
                Cthuvien.bang.P_THEM_HANG(ref mdata_dvi, mdata);
                ma_dt.DataSource = mdata_dvi;
            }
        }

        private void ma_dt_Leave(object sender, EventArgs e)
        {
            if (ma_dt.Text.Trim() != "")
            {
                try
                {
                    ma_dt.Text = ma_dt.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        /// <summary>
        /// Works like the other Leave handlers, but also stores the selected "ma" in ma_cbo.ten.
        /// </summary>
        private void ma_cbo_Leave(object sender, EventArgs e)
        {
            if (ma_cbo.Text.Trim() != "")
            {
                try
                {
                    ma_cbo.Text = ma_cbo.SelectedRow.Cells["ma"].Text;
                    ma_cbo.ten = ma_cbo.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        private void lbl16_Click(object sender, EventArgs e)
        {

        }
        private void ma_kh_moi_Leave(object sender, EventArgs e)
        {
            if (ma_kh_moi.Text.Trim() != "")
            {
                try
                {
                    ma_kh_moi.Text = ma_kh_moi.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// components is disposed only when disposing is true, which is the call from Dispose
			// and not from the finalizer. The base class is always disposed after it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}		
    }
}
