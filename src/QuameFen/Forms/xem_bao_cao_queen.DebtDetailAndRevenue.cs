/*
 * Builds the data behind several courier reports: customer debt detail and summary, the bag
 * handover slip, a daily report, daily revenue, business results and payment by day. Each method
 * reads the filter controls on the form, turns the period boxes into integers with chuyen.CNG_SO
 * and runs a stored procedure through dbsql. It then puts the rows into a DataSet as a detail
 * table named "BK" and adds a one-row header table named "CH". The header holds the period, the
 * company name and address from the session that se.Fse_KTRA returns, and column totals from
 * bang.Fn_TIM_TONG. A template name comes from PBP_KIEU_BC, with a built-in default if that lookup
 * fails. When the print mode is "E" the DataSet fills an .xml template through
 * c_excelmau.InputExcel into "output/"; otherwise BC_KT shows the matching .rpt. The methods share
 * no fields, only the form's controls and the session object, so they can be called in any order.
 */
using System;
using System.Windows.Forms;
using System.Web.Security;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Cthuvien;
using QuameFen;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Microsoft.Office;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Runtime.InteropServices; 
using System.IO.Ports;

using QuameFen.Classes;
using Infragistics.Win.UltraWinEditors;
using transporter.Classes;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_queen : Cthuvien.fnhap
    {
        /// <summary>
        /// Debt detail for one customer or branch over the period: detail rows from CPN_BP_CN_LKE,
        /// a header with the customer's name and address, totals of weight, revenue, paid and
        /// outstanding, and an advance figure from the procedure's second result table.
        /// </summary>
        private void cn_kh_ct(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet dsT = new DataSet();
            DataTable dt_ct = new DataTable();

            DataTable dt = new DataTable();
            DataTable dt_kh = new DataTable();

            //lay cac ngay
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            // The code is the type prefix from loai_dt followed by ma_dt; for example "K" and
            // "001" give "K001", which later decides whether the template name gets the "_1"
            // suffix.
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            string b_ma_dt = loai_dt.Text + ma_dt.Text;

            se.se_nsd nsd = se.Fse_KTRA();
            // For session unit "370", a user named "HCM" may only run this for code "D371"; any
            // other code returns before any query runs and shows nothing.
            if (nsd.ma_dvi == "370")
            {
                if (nsd.nsd == "HCM" & b_ma_dt != "D371") return;
            }

            object[] o_dt = { b_ma_dt, b_ngay_d, b_ngay_c };
            // The procedure returns two tables: table 0 holds the detail rows and table 1 holds
            // the single value read into tien_ung further down.
            dsT = dbsql.Fds_LKE(o_dt, "CPN_BP_CN_LKE");
            dt_ct = dsT.Tables[0].Copy();

            // The detail column "phi" is renamed to "dthu" so that the revenue total below and the
            // templates both find the column under that name.
            bang.P_DOI_TENCOL(ref dt_ct, "phi", "dthu");

            // The detail goes in as a copy named "BK", the table name the templates bind their
            // detail section to.
            DataTable dt_bk = dt_ct.Copy(); ;
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);

            object[] o_ct = {b_ma_dt};
            // Looks up the name, short name and address for the same code that was used for the
            // detail query.
            dt_kh = dbsql.Fdt_LKE(o_ct, "CPN_MA_CN_CT");

            dt.Columns.Add("ngay_d", typeof(string));
            dt.Columns.Add("ngay_c", typeof(string));
            dt.Columns.Add("ma_kh", typeof(string));
            dt.Columns.Add("ten_kh", typeof(string));
            dt.Columns.Add("ten_tat", typeof(string));
            dt.Columns.Add("dchi", typeof(string));

            dt.Columns.Add("ngay_bc", typeof(string));
            dt.Columns.Add("ten_cty", typeof(string));
            dt.Columns.Add("dchi_cty", typeof(string));

            dt.Columns.Add("kluong", typeof(string));
            dt.Columns.Add("dthu", typeof(string));
            dt.Columns.Add("ttoan", typeof(string));
            dt.Columns.Add("ton", typeof(string));
            dt.Columns.Add("tien_ung", typeof(string));

            dt.Rows.Add();
            dt.Rows[0]["ngay_d"] = ngay_d.Text;
            dt.Rows[0]["ngay_c"] = ngay_c.Text;
            dt.Rows[0]["ma_kh"] = b_ma_dt;
            // If the lookup returns no row, Rows[0] throws and the three customer fields are left
            // blank, so the report still prints without them.
            try
            {
                dt.Rows[0]["ten_kh"] = dt_kh.Rows[0]["ten"].ToString();
                dt.Rows[0]["ten_tat"] = dt_kh.Rows[0]["ten_tat"].ToString();
                dt.Rows[0]["dchi"] = dt_kh.Rows[0]["dchi"].ToString();
            }
            catch
            {

                dt.Rows[0]["ten_kh"] = "";
                dt.Rows[0]["ten_tat"] = "";
                dt.Rows[0]["dchi"] = "";                
            }

            // The report date is always today's date on this machine, formatted as day/month/year,
            // whatever period was chosen.
            dt.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dt.Rows[0]["ten_cty"] = nsd.ten_dvi;
            dt.Rows[0]["dchi_cty"] = nsd.dchi_dvi;

            // Each total sums one column over all detail rows and is stored as text formatted by
            // chuyen.CH_CSO.
            dt.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_ct, "kluong").ToString(), 1).ToString();
            dt.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_ct, "dthu").ToString(), 1).ToString();
            dt.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_ct, "ttoan").ToString(), 1).ToString();
            dt.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_ct, "ton").ToString(), 1).ToString();
            // Nothing catches an error here: if the second result table is missing or empty, the
            // method stops at this line and no report opens.
            dt.Rows[0]["tien_ung"] = dsT.Tables[1].Rows[0][0].ToString();
            

            // The header is committed and named "CH" so the templates can bind their header fields
            // to it apart from the "BK" detail.
            dt.AcceptChanges();
            dt.TableName = "CH";
                        
            ds.Tables.Add(dt);

            
            // "E" sends the data to an Excel template; any other value opens the printable report.
            if (b_kieu_in == "E")
            {
                string ten_bc = "cn_ct_ps_ton";

                try
                {
                    // The template name is read from PBP_KIEU_BC under key "CN_CT_PS_TON"; if that
                    // lookup fails or finds no row, the default set just above stays.
                    DataTable dt_bc = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();

                    // Codes that do not start with "K" use the "_1" variant of the template, e.g.
                    // "D371" gives the looked-up name plus "_1". If the lookup failed, no suffix
                    // is added, because the exception skips this line.
                    if (b_ma_dt.Substring(0, 1) != "K") ten_bc += "_1";
                }
                catch
                {
                }

                string b_file = "";

                try
                {
                    // Three session values are parsed as floats in order and handed to the Excel
                    // export; dbnum_c stays 0.
                    float dbnum = 0;
                    float dbnum_o = 0;
                    float inum = 0;
                    float dbnum_c = 0;
                    try
                    {
                        // If one parse fails, the ones after it keep 0: a bad ten_db leaves all
                        // three at 0, while a bad ten_dbo keeps dbnum and leaves dbnum_o and inum
                        // at 0.
                        dbnum = float.Parse(nsd.ten_db);
                        dbnum_o = float.Parse(nsd.ten_dbo);
                        inum = float.Parse(nsd.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Any exception from the Excel export is passed on from the inner block to
                        // the outer one, which shows its message to the user.
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref b_file, nsd.ten_sv, dbnum, dbnum_o, inum, dbnum_c);
                    }
                    catch (Exception ex)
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
                // The printable version has its own default name but reads the same key and
                // applies the same "K" suffix rule as the Excel branch.
                string ten_bc = "cong_no_ct";

                try
                {
                    DataTable dt_bc = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();

                    if (b_ma_dt.Substring(0, 1) != "K") ten_bc += "_1";
                }
                catch
                {
                }

                // The same DataSet with "BK" and "CH" is passed to BC_KT with the .rpt file name,
                // and the report opens in a window.
                BC_KT BC = new BC_KT(ds, ten_bc + ".rpt", "");
                BC.Show();


            }


           
        }

        /// <summary>
        /// Debt summary for the customer in ma_kh: rows from CPN_BP_CN_TH_LKE filtered by period
        /// and by the chk_tt flag, with a header of customer details and totals, either exported to
        /// Excel or printed.
        /// </summary>
        private void cn_th_bill(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataTable dt_ct = new DataTable();
            DataTable dt_tt = new DataTable();
            DataTable dt_bk = new DataTable();


            //lay cac ngay
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            // The flag passed to the procedure is "C" when chk_tt is ticked and "K" otherwise.
            string thu_phi = "K";
            if (chk_tt.Checked) thu_phi = "C";
            // Unlike cn_kh_ct, this report uses only ma_kh with no type prefix, for the query, the
            // name lookup and the suffix rule.
            string ma_dt = ma_kh.Text;

            object[] o_dt = {ma_dt, b_ngay_d, b_ngay_c, thu_phi };
            // The session is read after the query because it is needed only for the header's
            // company fields.
            dt_ct = dbsql.Fdt_LKE(o_dt, "CPN_BP_CN_TH_LKE");
            se.se_nsd nsd = se.Fse_KTRA();

            dt_bk = dt_ct.Copy();
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);

            object[] o_ct = { ma_kh.Text };
            DataTable dt_kh = new DataTable();
            // A missing customer row is handled by the try block below, which leaves the name
            // fields blank.
            dt_kh = dbsql.Fdt_LKE(o_ct, "CPN_MA_CN_CT");

            dt_tt.Columns.Add("ngay_d", typeof(string));
            dt_tt.Columns.Add("ngay_c", typeof(string));
            dt_tt.Columns.Add("ma_kh", typeof(string));
            dt_tt.Columns.Add("ten_kh", typeof(string));
            dt_tt.Columns.Add("ten_tat", typeof(string));
            dt_tt.Columns.Add("dchi", typeof(string));

            dt_tt.Columns.Add("ngay_bc", typeof(string));
            dt_tt.Columns.Add("ten_cty", typeof(string));
            dt_tt.Columns.Add("dchi_cty", typeof(string));

            dt_tt.Columns.Add("kluong", typeof(string));
            dt_tt.Columns.Add("dthu", typeof(string));
            dt_tt.Columns.Add("ttoan", typeof(string));
            dt_tt.Columns.Add("ton", typeof(string));

            dt_tt.Rows.Add();
            dt_tt.Rows[0]["ngay_d"] = ngay_d.Text;
            dt_tt.Rows[0]["ngay_c"] = ngay_c.Text;
            dt_tt.Rows[0]["ma_kh"] = ma_kh.Text;
            try
            {
                dt_tt.Rows[0]["ten_kh"] = dt_kh.Rows[0]["ten"].ToString();
                dt_tt.Rows[0]["ten_tat"] = dt_kh.Rows[0]["ten_tat"].ToString();
                dt_tt.Rows[0]["dchi"] = dt_kh.Rows[0]["dchi"].ToString();                
            }
            catch
            {

                dt_tt.Rows[0]["ten_kh"] = "";
                dt_tt.Rows[0]["ten_tat"] = "";
                dt_tt.Rows[0]["dchi"] = "";                
            }

            dt_tt.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dt_tt.Rows[0]["ten_cty"] = nsd.ten_dvi;
            dt_tt.Rows[0]["dchi_cty"] = nsd.dchi_dvi;

            // These totals expect the summary procedure to return the columns kluong, dthu, ttoan
            // and ton; this header has no tien_ung column.
            dt_tt.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_ct, "kluong").ToString(), 1).ToString();
            dt_tt.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_ct, "dthu").ToString(), 1).ToString();
            dt_tt.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_ct, "ttoan").ToString(), 1).ToString();
            dt_tt.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_ct, "ton").ToString(), 1).ToString();
           

            dt_tt.AcceptChanges();
            dt_tt.TableName = "CH";

            ds.Tables.Add(dt_tt);


            if (b_kieu_in == "E")
            {
                //muon in xml thi lay them du lieu
                string ten_bc = "CN_TH";
                try
                {
                    // In the Excel branch the looked-up name is used as it is, with no "_1" suffix
                    // for codes outside "K".
                    DataTable dt_bc = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }

                string b_file = "";

                try
                {
                    float dbnum = 0;
                    float dbnum_o = 0;
                    float inum = 0;
                    float dbnum_c = 0;
                    try
                    {
                        dbnum = float.Parse(nsd.ten_db);
                        dbnum_o = float.Parse(nsd.ten_dbo);
                        inum = float.Parse(nsd.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        c_excelmau.InputExcel(ds, ten_bc +".xml", "output/", ref b_file, nsd.ten_sv, dbnum, dbnum_o, inum, dbnum_c);
                    }
                    catch (Exception ex)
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
                    DataTable dt_bc = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
                    // The printable branch adds "_1" for codes not starting with "K"; an empty
                    // ma_kh makes Substring throw, which leaves the looked-up name without a
                    // suffix.
                    if (ma_dt.Substring(0, 1) != "K") ten_bc += "_1";
                }
                catch
                {
                }

                BC_KT BC = new BC_KT(ds, ten_bc + ".rpt", "");
                BC.Show();


            }


           
        }

        /// <summary>
        /// Bag handover slip for the start date and the unit in ma_kh. It copies the bag rows into
        /// a fixed-layout table padded to twenty lines and adds a "TSO" table with the receiving
        /// unit, the date and the bag count, then always opens phieu_giao_tui_thu.rpt.
        /// </summary>
        private void BC_37()
        {
            DataSet ds = new DataSet();
            DataTable dt_ct = new DataTable();
            
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            object[] o_ct = { b_ngay_d, ma_kh.Text };
            // Only the start date is used; the end date box plays no part in this slip.
            dt_ct = dbsql.Fdt_LKE(o_ct, "CPN_BC_THEO_DOI_CHUYEN_THU_GIAO");
            dt_ct.TableName = "BK";
            int totalRows = dt_ct.Rows.Count;
            DataTable table = new DataTable();

            table.Columns.Add("stt", typeof(string));
            table.Columns.Add("tinh", typeof(string));
            table.Columns.Add("ten_dvi", typeof(string));
            table.Columns.Add("ngay_ht", typeof(string));
            table.Columns.Add("chuyen_thu", typeof(string));
            table.Columns.Add("tui_so", typeof(string));
            table.Columns.Add("kluong", typeof(string));
            table.Columns.Add("tui_f", typeof(string));
            table.Columns.Add("ghi_chu", typeof(string));

            
            // Numbering for padding rows goes on from the last real row: with 3 bag rows, the
            // blank rows are numbered 4 to 20.
            int cong_them = totalRows + 1;
            // Each bag row is copied column by column by name, so the procedure must return all
            // nine named columns.
            for (int i = 0; i < dt_ct.Rows.Count; i++)
            {
                DataRow r2 = table.NewRow();
                r2[0] = dt_ct.Rows[i]["stt"];
                r2[1] = dt_ct.Rows[i]["tinh"];
                r2[2] = dt_ct.Rows[i]["ten_dvi"];
                r2[3] = dt_ct.Rows[i]["ngay_ht"];
                r2[4] = dt_ct.Rows[i]["chuyen_thu"];
                r2[5] = dt_ct.Rows[i]["tui_so"];
                r2[6] = dt_ct.Rows[i]["kluong"];
                r2[7] = dt_ct.Rows[i]["tui_f"];
                r2[8] = dt_ct.Rows[i]["ghi_chu"];
                
                table.Rows.Add(r2);

            }

            //them dong trong de tinh tong
            for (int i = totalRows; i < 20; i++)
            {
                DataRow r3 = table.NewRow();
                r3[0] = cong_them;
                r3[1] = "";
                r3[2] = "";
                r3[3] = "";
                r3[4] = "";
                r3[5] = "";
                r3[6] = "";
                r3[7] = "";
                r3[8] = "";
                table.Rows.Add(r3);
                cong_them = cong_them + 1;
            }
            
            DataSet ds1 = new DataSet();
            ds1.Tables.Add(table.Copy());

            DataColumn Col1 = new DataColumn("bc_nhan", Type.GetType("System.String"));
            DataColumn Col2 = new DataColumn("ngay_gui", Type.GetType("System.String"));
            DataColumn Col3 = new DataColumn("so_tui", Type.GetType("System.String")); 
            DataTable ds2 = new DataTable("TSO");
            ds2.Columns.Add(Col1);
            ds2.Columns.Add(Col2);
            ds2.Columns.Add(Col3);

            DataRow dr2;
            dr2 = ds2.NewRow();
            string ten_dvi = "";
            // The receiving unit shown is the ten_dvi of the first bag row; with no rows it is
            // blank and the count reads "0 túi".
            if (dt_ct.Rows.Count > 0)
            {
                ten_dvi = dt_ct.Rows[0]["ten_dvi"].ToString();
            }

            dr2[0] = ten_dvi;
            dr2[1] = ngay_d.Text;
            // The count is the number of real rows from the query, not including the padding rows.
            dr2[2] = totalRows.ToString() + " túi"; 

            ds2.Rows.Add(dr2); 
            ds2.AcceptChanges();
            ds1.Tables.Add(ds2.Copy());

            // ds1 holds the padded table and "TSO"; the "BK" name given to dt_ct does not carry
            // over, because only the padded copy is added.
            BC_KT BC = new BC_KT(ds1, "phieu_giao_tui_thu.rpt", "");
            BC.Show();
        }

        /// <summary>
        /// Daily report for the start date: the rows come from khaithac.BC_28 and a single-column
        /// header holds the date as typed, then BC28.rpt opens.
        /// </summary>
        private void BC_28()
        {
            DataSet ds = new DataSet();
            DataTable dt_ct = new DataTable();

            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);

            dt_ct = QuameFen.Classes.khaithac.BC_28(b_ngay_d);
            // The detail copy keeps whatever table name khaithac.BC_28 gave it, because it is not
            // renamed here.
            DataTable dt_bk = dt_ct.Copy();
            ds.Tables.Add(dt_bk);


            DataTable dt = new DataTable();

            dt.Columns.Add("ngay_ht", typeof(string));

            // Adds one empty row so the date can be written into its only cell.
            dt.Rows.Add(new object[0]);
            dt.Rows[0][0] = ngay_d.Text;
            

            dt.AcceptChanges();
            ds.Tables.Add(dt);

            BC_KT BC = new BC_KT(ds, "BC28.rpt", "");
            BC.Show();

        }

        private void BC_29()
        {
        }

        private void BC_29_gui()
        {
        }

        private void BC_30()
        {
        }

        /// <summary>
        /// Daily revenue detail: collects service, destination, time, delivery, bag and area
        /// filters from the form, queries the revenue procedure, numbers the rows, totals three
        /// amount columns and either exports or prints with a template picked by dr_mau.
        /// </summary>
        private void doanh_thu(string b_kieu)
        {
            se.se_nsd nsd = se.Fse_KTRA();

            DataSet ds = new DataSet();
            DataTable dt_ct = new DataTable();
            DataTable dt_bk = new DataTable();

            string b_dvu = dvu.Text.Trim();
            // A blank service box is sent as "-1"; when the dich_vu selector is shown, its value
            // replaces this.
            if (b_dvu == "") b_dvu = "-1";
            string b_tinh = "";
            string b_giao_hang = "";
            try
            {
                // When the dich_vu selector is shown, the destination comes from tinh, with "HCM"
                // and "DNG" changed to the numeric codes the query takes; otherwise the text in
                // noi_den is turned into a code by TRAN_KT.ma_tinh_bchinh.
                if (dich_vu.Visible)
                {
                    b_dvu = dich_vu.Value.ToString();
                    b_tinh = tinh.Value.ToString();
                    if (b_tinh == "HCM") b_tinh = "700000";
                    if (b_tinh == "DNG") b_tinh = "550000";
                    b_giao_hang = giao_hang.Value.ToString();
                }
                else
                {
                    b_tinh = noi_den.Text;
                    b_tinh = TRAN_KT.ma_tinh_bchinh(b_tinh);

                }
            }
            catch
            {
            }

            // The delivery value is read again in its own block so that a failure reading tinh
            // above, e.g. a null Value, still lets b_giao_hang be set.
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

            string thu_phi = "K";
            // The fee flag is "C" when chk_tct is ticked, and always "C" for the doanh_thu_tct
            // report name whatever the box shows.
            if (chk_tct.Checked) thu_phi = "C";

            

            if (m_ten_bao_cao == "doanh_thu_tct") {
                thu_phi = "C";
            }

            string b_kvuc = "";
            // The area filter is read only while kvuc is shown; otherwise it is sent as an empty
            // string.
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

            // The eleven values must stay in this order, because they are passed to the procedure
            // by position.
            object[] o_ct = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, b_tinh, gio.Value, b_dvu, loai_bp.Value, b_giao_hang, b_tui_so, thu_phi, b_kvuc };
            string ten_tbl = "CPN_BC_DT_NGAY_CT_1";
            
            // Session unit "290" reads from a different procedure with the same parameters.
            if (nsd.ma_dvi == "290")
            {
                ten_tbl = "CPN_BC_DT_NGAY_DS_CT";
            }

            try
            {
                // A query failure shows its message and returns, so no partial report is built.
                dt_ct = dbsql.Fdt_LKE(o_ct, ten_tbl);
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
                return;
            }


            string ngay_ht = "";
            // Row numbers are rewritten as 1 to n in the order returned, replacing any stt value
            // from the query.
            for (int i = 0; i < dt_ct.Rows.Count; i++)
            {
                dt_ct.Rows[i]["stt"] = i + 1;
            }

            dt_bk = dt_ct.Copy();
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);

            DataTable dt_tt = new DataTable();

            dt_tt.TableName = "CH";
            dt_tt.Columns.Add("ngay_d", typeof(string));
            dt_tt.Columns.Add("ngay_c", typeof(string));
            dt_tt.Columns.Add("ten_cty", typeof(string));
            dt_tt.Columns.Add("tong", typeof(string));
            dt_tt.Columns.Add("cc_ppnl_vat", typeof(string));
            dt_tt.Columns.Add("pp_vat", typeof(string));
            dt_tt.Columns.Add("nvgn", typeof(string));
            dt_tt.Rows.Add(new object[0]);
            dt_tt.Rows[0][0] = ngay_d.Text;
            dt_tt.Rows[0][1] = ngay_c.Text;
            dt_tt.Rows[0][2] = nsd.ten_dvi;

            // The three header totals are sums over every detail row, formatted through
            // chuyen.SO_CSO.
            dt_tt.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "tong"),1);
            dt_tt.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "cc_ppnl_vat"),1);
            dt_tt.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "pp_vat"),1);

            // The nvgn header field shows the text typed in tui_so as it is.
            dt_tt.Rows[0][6] = b_tui_so;

            dt_tt.AcceptChanges();
            ds.Tables.Add(dt_tt);

            string ten_bc = "DT_NGAY_CT";
            try
            {
                DataTable dt_bc = dbsql.Fdt_LKE("DT_NGAY_CT", "PBP_KIEU_BC");
                ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            try
            {
                string mau_bc = "";
                // A template variant other than index 0 appends the index: index 2 turns
                // "DT_NGAY_CT" into "DT_NGAY_CT_2", and index 0 keeps the base name.
                mau_bc = dr_mau.SelectedIndex.ToString();
                if (mau_bc != "0")
                {
                    ten_bc = ten_bc + "_" + mau_bc;
                }
            }
            catch
            {

            }

            string b_file = "";

            // The template choice above applies to both outputs: the Excel export uses name.xml
            // and the print uses name.rpt.
            if (b_kieu == "E")
            {

                try
                {
                    float dbnum = 0;
                    float dbnum_o = 0;
                    float inum = 0;
                    float dbnum_c = 0;
                    try
                    {
                        dbnum = float.Parse(nsd.ten_db);
                        dbnum_o = float.Parse(nsd.ten_dbo);
                        inum = float.Parse(nsd.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref b_file, nsd.ten_sv, dbnum, dbnum_o, inum, dbnum_c);
                    }
                    catch (Exception ex)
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
                BC_KT BC = new BC_KT(ds,  ten_bc + ".rpt", "");
                BC.Show();
            }
        }

        /// <summary>
        /// Business results detail: the same filter controls as the revenue report feed
        /// CPN_KQKD_NGAY_CT_1, the rows are numbered, and the header carries the total of tong_thu.
        /// </summary>
        private void kqkd_ct(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt_ct = new DataTable();
            
            // The service starts as "-1" and is replaced only when the dich_vu selector is shown;
            // there is no separate service text box here.
            string b_dvu = "-1";
            string b_tinh = "";
            string b_giao_hang = "";

            try
            {
                if (dich_vu.Visible)
                {
                    b_dvu = dich_vu.Value.ToString();
                    b_tinh = tinh.Value.ToString();
                    if (b_tinh == "HCM") b_tinh = "700000";
                    if (b_tinh == "DNG") b_tinh = "550000";
                    // The delivery value goes into b_giao_hang and the tui_so text into b_tui_so, the names
                    // doanh_thu uses for the same controls.
                    b_giao_hang = giao_hang.Value.ToString();
                }
                else
                {
                    b_tinh = noi_den.Text;
                    b_tinh = TRAN_KT.ma_tinh_bchinh(b_tinh);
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

            // Nine values go to the procedure by position; this report has no fee or area
            // parameter.
            object[] o_ct = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, b_tinh, gio.Value, b_dvu, loai_bp.Value, b_giao_hang, b_tui_so };
            try
            {
                // As in doanh_thu, a failed query shows the error and ends the method before any
                // table is built.
                dt_ct = dbsql.Fdt_LKE(o_ct, "CPN_KQKD_NGAY_CT_1");
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
                return;
            }

            string ngay_ht = "";
            for (int j = 0; j < dt_ct.Rows.Count; j++)
            {
                dt_ct.Rows[j]["stt"] = j + 1;
            }

            DataTable dt_bk = dt_ct.Copy();
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);

            DataTable dt_tt = new DataTable();

            dt_tt.TableName = "CH";
            dt_tt.Columns.Add("ngay_d", typeof(string));
            dt_tt.Columns.Add("ngay_c", typeof(string));
            dt_tt.Columns.Add("ten_cty", typeof(string));
            dt_tt.Columns.Add("tong_thu", typeof(string));
            dt_tt.Rows.Add(new object[0]);

            // The session is fetched here, after the query, and is also used for the export
            // parameters below.
            se.se_nsd nsd = se.Fse_KTRA();
            dt_tt.Rows[0][0] = ngay_d.Text;
            dt_tt.Rows[0][1] = ngay_c.Text;
            dt_tt.Rows[0][2] = nsd.ten_dvi;

            dt_tt.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "tong_thu"),1);

            dt_tt.AcceptChanges();
            ds.Tables.Add(dt_tt);

            
            // The default template name differs from the lookup key "KQKD_CT"; the default is used
            // only when the lookup fails or returns no row.
            string ten_bc = "KQKD_CT_200";
            try
            {
                DataTable dt_bc = dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            string b_file = "";

            if (b_kieu == "E")
            {

                try
                {
                    float dbnum = 0;
                    float dbnum_o = 0;
                    float inum = 0;
                    float dbnum_c = 0;
                    try
                    {
                        dbnum = float.Parse(nsd.ten_db);
                        dbnum_o = float.Parse(nsd.ten_dbo);
                        inum = float.Parse(nsd.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref b_file, nsd.ten_sv, dbnum, dbnum_o, inum, dbnum_c);
                    }
                    catch (Exception ex)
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
                BC_KT BC = new BC_KT(ds, ten_bc + ".rpt", "");
                BC.Show();
            }
        }

        /// <summary>
        /// Payment by day: rows from CPN_BC_DT_TT_NGAY_CT with their dates reformatted, and a
        /// header that totals twelve amount columns across the delivery staff, branch and customer
        /// groups.
        /// </summary>
        private void tt_ct_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt_ct = new DataTable();

            string b_dvu = "-1";
            string b_tinh = "";
            string b_giao_hang = "";

            try
            {
                // There is no else branch here, so when the dich_vu selector is hidden the
                // destination stays an empty string and noi_den is ignored.
                if (dich_vu.Visible)
                {
                    b_dvu = dich_vu.Value.ToString();
                    b_tinh = tinh.Value.ToString();
                    if (b_tinh == "HCM") b_tinh = "700000";
                    if (b_tinh == "DNG") b_tinh = "550000";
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

            object[] o_ct = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, b_tinh, gio.Value, b_dvu, loai_bp.Value, b_giao_hang };
            // This query has no try block, so a failure here goes to the caller and no report is
            // shown.
            dt_ct = dbsql.Fdt_LKE(o_ct, "CPN_BC_DT_TT_NGAY_CT");

            String ngay_ht = "";
            for (int j = 0; j < dt_ct.Rows.Count; j++)
            {
                dt_ct.Rows[j]["stt"] = j + 1;
                ngay_ht = dt_ct.Rows[j]["ngay_ht"].ToString();
                // ngay_ht is expected as eight characters, year then month then day, and is
                // rewritten as day/month/year. A shorter value makes Substring throw, and nothing
                // catches it here.
                dt_ct.Rows[j]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
            }

            DataTable dt_bk = dt_ct.Copy();
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);

            DataTable dt_tt = new DataTable();

            dt_tt.TableName = "CH";
            dt_tt.Columns.Add("ngay_d", typeof(string));
            dt_tt.Columns.Add("ngay_c", typeof(string));
            dt_tt.Columns.Add("ten_cty", typeof(string));
            dt_tt.Columns.Add("tong", typeof(string));
            dt_tt.Columns.Add("cc_ppnl_vat", typeof(string));
            dt_tt.Columns.Add("pp_vat", typeof(string));
            dt_tt.Columns.Add("giao_nhan", typeof(string));
            dt_tt.Columns.Add("gn_tt", typeof(string));
            dt_tt.Columns.Add("gn_ton", typeof(string));
            dt_tt.Columns.Add("chi_nhanh", typeof(string));
            dt_tt.Columns.Add("cn_tt", typeof(string));
            dt_tt.Columns.Add("cn_ton", typeof(string));
            dt_tt.Columns.Add("khcn", typeof(string));
            dt_tt.Columns.Add("kh_tt", typeof(string));
            dt_tt.Columns.Add("kh_ton", typeof(string));
            dt_tt.Rows.Add(new object[0]);

            se.se_nsd nsd = se.Fse_KTRA();
            dt_tt.Rows[0][0] = ngay_d.Text;
            dt_tt.Rows[0][1] = ngay_c.Text;
            dt_tt.Rows[0][2] = nsd.ten_dvi;

            // Each total is the sum of one column over all detail rows: overall, the two tax
            // columns, then the total, paid and outstanding amounts for each of the three groups.
            dt_tt.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "tong"),1);
            dt_tt.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "cc_ppnl_vat"), 1);
            dt_tt.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "pp_vat"), 1);

            dt_tt.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "giao_nhan"),1);
            dt_tt.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "gn_tt"), 1);
            dt_tt.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "gn_ton"), 1);
            dt_tt.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "chi_nhanh"),1);
            dt_tt.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "cn_tt"), 1);
            dt_tt.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "cn_ton"), 1);
            dt_tt.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "khcn"),1);
            dt_tt.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "kh_tt"),1);
            dt_tt.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_ct, "kh_ton"), 1);


            dt_tt.AcceptChanges();
            ds.Tables.Add(dt_tt);

            // The template name is looked up under "TT_NGAY_CT" with the same name as the default,
            // and no variant from dr_mau is added.
            string ten_bc = "TT_NGAY_CT";
            try
            {
                DataTable dt_bc = dbsql.Fdt_LKE("TT_NGAY_CT", "PBP_KIEU_BC");
                ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            string b_file = "";

            if (b_kieu == "E")
            {

                try
                {
                    float dbnum = 0;
                    float dbnum_o = 0;
                    float inum = 0;
                    float dbnum_c = 0;
                    try
                    {
                        dbnum = float.Parse(nsd.ten_db);
                        dbnum_o = float.Parse(nsd.ten_dbo);
                        inum = float.Parse(nsd.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref b_file, nsd.ten_sv, dbnum, dbnum_o, inum, dbnum_c);
                    }
                    catch (Exception ex)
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
                
                
                // The printable branch builds the report from the same DataSet, so the "BK" and
                // "CH" table names must match what the .rpt expects.
                BC_KT BC = new BC_KT(ds, ten_bc + ".rpt", "");
                BC.Show();
            }
        }
    }
}
