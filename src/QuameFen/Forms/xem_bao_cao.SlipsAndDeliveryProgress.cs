/*
 * Builds listing, delivery-progress, COD and receivable reports of xem_bao_cao, and opens the
 * gui_mail form prefilled with the current filters. Each report method sends its filters in
 * positional order to dbsql.Fds_LKE or Fdt_LKE and takes the first result table. Depending on the
 * report, it then renumbers the first column or lays records out in two side-by-side halves, and
 * adds a one-row header from the form dates and the Cthuvien session. Methods that handle an
 * output kind export through c_excelmau.InputExcel with an .xml template when it is "E". The
 * others, and the non-"E" case, open BC_KT with an .rpt file.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using System.Xml.XPath;
using System.Xml.Xsl;
using Excel = Microsoft.Office.Interop.Excel;
using System.Security.Cryptography;
using System.Windows.Forms.VisualStyles;
using se_nsd = Cthuvien.se.se_nsd;
using Cthuvien;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {
        /// <summary>
        /// Lists the records from CPN_GHI_CHU_CT for the period. The printed report lays them out
        /// in two halves side by side. The Excel export sends the flat rows with an added STT
        /// column. The header carries a fixed Vietnamese title and the record count.
        /// </summary>
        private void bd3_ghichu(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_c = new DataTable();
            DataTable dt_l = new DataTable();
            DataTable dt2 = new DataTable();
            int v_ghi_chu = 0;
            try { v_ghi_chu = int.Parse(tui_so.Text); }
            catch { }
            //tinh ngay bao cao
            string ma_tinh=transporter.Classes.TRAN_KT.ma_tinh_bchinh( ma_kh.Text);
            object[] s1 = new Object[] {
              
               chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text)
                
                
            };
            // A failing query or an empty result shows a message and ends the method before any
            // table is built.
            try
            {
                ds1 = dbsql.Fds_LKE(s1, "CPN_GHI_CHU_CT");              
                dt_c = ds1.Tables[0];
                
                if (dt_c.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
            }
            catch (Exception loi)
            { MessageBox.Show("Lỗi: " + loi.Message); return; }

            // Each output row holds two records: columns 0-5 for the left half and 6-11 (suffix
            // _1) for the right half. Source values are read by position 0-4, so the query must
            // keep that column order.
            DataTable dt_bk2 = new DataTable();
            dt_bk2.Columns.Add("stt", typeof(string));
            dt_bk2.Columns.Add("ngay_ht", typeof(string));
            dt_bk2.Columns.Add("so_hieu", typeof(string));
            dt_bk2.Columns.Add("kluong", typeof(string));
            dt_bk2.Columns.Add("dthu", typeof(string));
            dt_bk2.Columns.Add("ghi_chu", typeof(string));

            dt_bk2.Columns.Add("stt_1", typeof(string));
            dt_bk2.Columns.Add("ngay_ht_1", typeof(string));
            dt_bk2.Columns.Add("so_hieu_1", typeof(string));
            dt_bk2.Columns.Add("kluong_1", typeof(string));
            dt_bk2.Columns.Add("dthu_1", typeof(string));
            dt_bk2.Columns.Add("ghi_chu_1", typeof(string));

            // Worked example: 5 records give sodong 2.5 and l_sodong 2. Records 0-1 fill the left
            // halves numbered 1-2, records 2-3 fill the right halves numbered 3-4, and record 4 is
            // handled below.
            double sodong = (double)dt_c.Rows.Count / 2;
            int l_sodong = (int)Math.Floor(sodong);
            for (int i = 0; i < l_sodong; i++)
            {
                DataRow dr = dt_bk2.NewRow();
                dr[0] = (i + 1).ToString();
                dr[1] = dt_c.Rows[i][0].ToString();//ngay_ht
                dr[2] = dt_c.Rows[i][1].ToString();//so_hieu gd,khai,plist
                dr[3] = dt_c.Rows[i][2].ToString();
                dr[4] = dt_c.Rows[i][3].ToString();
                dr[5] = dt_c.Rows[i][4].ToString();//ghi_chu
                // Right-half numbers continue after the left half. With 6 records, the first
                // output row shows 1 on the left and 4 on the right.
                dr[6] = (i + l_sodong + 1).ToString();
                dr[7] = dt_c.Rows[i + l_sodong][0].ToString();//ngay_ht
                dr[8] = dt_c.Rows[i + l_sodong][1].ToString();//so_hieu gd,khai,plist
                dr[9] = dt_c.Rows[i + l_sodong][2].ToString();
                dr[10] = dt_c.Rows[i + l_sodong][3].ToString();
                dr[11] = dt_c.Rows[i + l_sodong][4].ToString();//ghi_chu

                dt_bk2.Rows.Add(dr);
                dt_bk2.AcceptChanges();
            }
             // Only an odd count leaves a record over. It goes alone into the right half of an
             // extra row, numbered with the total count, and that row's left cells stay null.
             if (l_sodong < Math.Ceiling(sodong))
            {
                DataRow dr2 = dt_bk2.NewRow();

                dr2[6] = (dt_c.Rows.Count).ToString();
                dr2[7] = dt_c.Rows[dt_c.Rows.Count - 1][0].ToString();//ngay_ht
                dr2[8] = dt_c.Rows[dt_c.Rows.Count - 1][1].ToString();//so_hieu gd,khai,plist
                dr2[9] = dt_c.Rows[dt_c.Rows.Count - 1][2].ToString();
                dr2[10] = dt_c.Rows[dt_c.Rows.Count - 1][3].ToString();
                dr2[11] = dt_c.Rows[dt_c.Rows.Count - 1][4].ToString();

                dt_bk2.Rows.Add(dr2);
                dt_bk2.AcceptChanges();

            }
           


            dt_l = dt_bk2.Copy();
            dt2 = dt_l.Copy();
            if (b_kieu == "E")
            {
               
                // Excel receives the flat query result instead of the two-column layout. It is
                // renamed BK and numbered in a new STT column appended after the query's columns.
                dt_bk2 = dt_c.Copy();
                dt_bk2.TableName = "BK";
                dt_bk2.Columns.Add("STT");
                for (int i = 0; i < dt_bk2.Rows.Count; i++)
                {
                    dt_bk2.Rows[i]["STT"] = (i + 1).ToString();
                }
                ds.Tables.Add(dt_bk2);

            }
            else
            {
                // The printed report receives the two-column table without a table name.
                ds.Tables.Add(dt2);
            }
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("tinh", typeof(System.String));
            dt_ch.Columns.Add("tong", typeof(System.String));

            dt_ch.Columns.Add("ngay_ht", typeof(System.String));
            dt_ch.Columns.Add("ten_dvi", typeof(System.String));
            dt_ch.Columns.Add("ten_bc", typeof(System.String));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = "";
            // tong is the number of records, not a sum. ngay_ht holds the two date texts joined
            // with "-".
            dt_ch.Rows[0][1] = (dt_c.Rows.Count).ToString();
            dt_ch.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt_ch.Rows[0][3] = nsd.ten_dvi;
            dt_ch.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";

            ds.Tables.Add(dt_ch);

            string l_rpt = "bd3_gchu";
            string l_fileName = "";
            try
            {
                // PBP_KIEU_BC keyed by BD3_GCHU can replace the default name bd3_gchu; any failure
                // keeps the default.
                DataTable dtc = dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                l_rpt = (dtc.Rows[0]["ten_bc"]).ToString();
            }
            catch { }
            if (b_kieu == "E")
            {
                try
                {
                    float width = 0;
                    float height = 0;
                    try
                    {
                        // Only two session strings are parsed here, for the seven-argument
                        // InputExcel. A failure on the first leaves both at 0.
                        width = float.Parse(nsd.ten_db);
                        height = float.Parse(nsd.ten_dbo);
                    }
                    catch { }

                    c_excelmau.InputExcel(ds, l_rpt + ".xml", @"output/", ref l_fileName, nsd.ten_sv, width, height);

                }
                catch (Exception e)
                {
                    // Any export error is shown as a message box, and the method ends.
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                // The printed path opens the looked-up .rpt, non-modally.
                BC_KT f = new BC_KT(ds, l_rpt + ".rpt", "");
                f.Show();
            }
        }
        /// <summary>
        /// Lists one customer's records from CPN_KH_BP_NGAY in the same two-half layout as
        /// bd3_ghichu, with four columns per half. It always opens BD3_KH.rpt, whatever b_kieu_in
        /// is. Both date parameters come from ngay_d, and the header shows that single date.
        /// </summary>
        private void bd3_kh(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_c = new DataTable();
             DataTable dt_l = new DataTable();
            //tinh ngay bao cao
            object[] s1 = new Object[] {
               ma_kh.Text,
               chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_d.Text)
                
            };
            try
            {
                ds1 = dbsql.Fds_LKE(s1, "CPN_KH_BP_NGAY");
                dt_c = ds1.Tables[0];
                if (dt_c.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
                
            }
            catch (Exception loi)
            { MessageBox.Show("Lỗi: " + loi.Message); return; }

            DataTable dt_bk2 = new DataTable();
            dt_bk2.Columns.Add("stt", typeof(string));
            dt_bk2.Columns.Add("so_hieu", typeof(string));
            dt_bk2.Columns.Add("kluong", typeof(string));
            dt_bk2.Columns.Add("tinh", typeof(string));


            dt_bk2.Columns.Add("stt_1", typeof(string));
            dt_bk2.Columns.Add("so_hieu_1", typeof(string));
            dt_bk2.Columns.Add("kluong_1", typeof(string));
            dt_bk2.Columns.Add("tinh_1", typeof(string));


            // Same split as bd3_ghichu. For example, 3 records give one full row (1 on the left, 2
            // on the right) and an extra row holding record 3 on the right only.
            double sodong = (double)dt_c.Rows.Count / 2;
            int l_sodong = (int)Math.Floor(sodong);
            for (int i = 0; i < l_sodong; i++)
            {
                DataRow dr = dt_bk2.NewRow();
                dr[0] = (i + 1).ToString();

                dr[1] = dt_c.Rows[i][0].ToString();//so_hieu gd,khai,plist
                dr[2] = dt_c.Rows[i][1].ToString();
                dr[3] = dt_c.Rows[i][2].ToString();

                dr[4] = (i + l_sodong + 1).ToString();

                dr[5] = dt_c.Rows[i + l_sodong][0].ToString();//so_hieu gd,khai,plist
                dr[6] = dt_c.Rows[i + l_sodong][1].ToString();
                dr[7] = dt_c.Rows[i + l_sodong][2].ToString();


                dt_bk2.Rows.Add(dr);
                dt_bk2.AcceptChanges();
            }
            if (l_sodong < Math.Ceiling(sodong))
            {
                DataRow dr2 = dt_bk2.NewRow();

                dr2[4] = (dt_c.Rows.Count).ToString();
                dr2[5] = dt_c.Rows[dt_c.Rows.Count - 1][0].ToString();
                dr2[6] = dt_c.Rows[dt_c.Rows.Count - 1][1].ToString();
                dr2[7] = dt_c.Rows[dt_c.Rows.Count - 1][2].ToString();
               

                dt_bk2.Rows.Add(dr2);
                dt_bk2.AcceptChanges();

            }
            DataTable dt2 = new DataTable();
            dt_l = dt_bk2.Copy();
            dt2 = dt_l.Copy();
            
           
            ds.Tables.Add(dt2);
            // The customer name comes from CPN_MA_KH_TEN. This call and the Rows[0] access are
            // unguarded, so a code with no row throws. The same first cell fills both tinh and
            // ten_kh in the header.
            DataTable dt0 = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_KH_TEN");
            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("tinh", typeof(System.String));
            dt_ch.Columns.Add("tong", typeof(System.String));
            dt_ch.Columns.Add("ngay_ht", typeof(System.String));
            dt_ch.Columns.Add("ten_dvi", typeof(System.String));
            dt_ch.Columns.Add("ten_kh", typeof(System.String));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = dt0.Rows[0][0].ToString();
            dt_ch.Rows[0][1] = (dt_c.Rows.Count).ToString();
            dt_ch.Rows[0][2] = ngay_d.Text;
            se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt_ch.Rows[0][3] = nsd.ten_dvi;
            dt_ch.Rows[0][4] = dt0.Rows[0][0].ToString();

            ds.Tables.Add(dt_ch);
            
                BC_KT f = new BC_KT(ds, "BD3_KH.rpt", "");
                f.Show();

        }
        /// <summary>
        /// Receivable summary from CPN_TINH_DOANH_THU_TH_TAT, called with the two dates and a fixed
        /// "0". The first table goes unchanged to cong_no_th_ttinh.rpt, with a header of period and
        /// six Fn_TIM_TONG values.
        /// </summary>
        private void cong_no_th_ttinh()
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_c = new DataTable();
            DataTable dt_l = new DataTable();
            //tinh ngay bao cao
            object[] s1 = new Object[] {
              
               chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text)
                ,"0"
                
            };
            ds1 = dbsql.Fds_LKE(s1, "CPN_TINH_DOANH_THU_TH_TAT");

            dt_c = ds1.Tables[0];
            DataTable dt3 = new DataTable();
            dt_l = dt_c.Copy();
            dt3 = dt_l.Copy();
            ds.Tables.Add(dt3);
            // Header names differ from the source columns: tong_1 to tong_3 take sluong1 to
            // sluong3, tong_4 takes so_du, tong takes tien and tong_5 takes tong. Each is assigned
            // by index in Columns.Add order.
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ngay_d", typeof(string));
            dt1.Columns.Add("ngay_c", typeof(string));
            dt1.Columns.Add("tong_1", typeof(string));
            dt1.Columns.Add("tong_2", typeof(string));
            dt1.Columns.Add("tong_3", typeof(string));
            dt1.Columns.Add("tong_4", typeof(string));
            dt1.Columns.Add("tong", typeof(string));
            dt1.Columns.Add("tong_5", typeof(string));
            dt1.Rows.Add();
            dt1.Rows[0][0] = ngay_d.Text;
            dt1.Rows[0][1] = ngay_c.Text;
            dt1.Rows[0][2] = bang.Fn_TIM_TONG(dt_c, "sluong1");
            dt1.Rows[0][3] = bang.Fn_TIM_TONG(dt_c, "sluong2");
            dt1.Rows[0][4] = bang.Fn_TIM_TONG(dt_c, "sluong3");
            dt1.Rows[0][5] = bang.Fn_TIM_TONG(dt_c, "so_du");
            dt1.Rows[0][6] = bang.Fn_TIM_TONG(dt_c, "tien");
            dt1.Rows[0][7] = bang.Fn_TIM_TONG(dt_c, "tong");
            dt1.AcceptChanges();
            ds.Tables.Add(dt1);
            
            BC_KT f = new BC_KT(ds, "cong_no_th_ttinh.rpt", "");
            f.Show();

        }
        /// <summary>
        /// Report from CPN_BC_TINH_TDO_PHAT for the period and the ma_kh text, with a fixed fourth
        /// parameter "0". The renumbered rows become BK, and the header with period, code and unit
        /// becomes CH.
        /// </summary>
        private void tien_do_bao_phat(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_c = new DataTable();
            DataTable dt_l = new DataTable();
            String Ma_kh = ma_kh.Text;
            
            //tinh ngay bao cao
            object[] s1 = new Object[] {
               chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text),
                Ma_kh,"0"
             
                
            };
            ds1 = dbsql.Fds_LKE(s1, "CPN_BC_TINH_TDO_PHAT");
            dt_c = ds1.Tables[0];

            DataTable dt2 = new DataTable();
            dt_l = dt_c.Copy();
            dt2 = dt_l.Copy();
            dt2.TableName = "BK";
            // i runs 1..Count and writes row i-1, so the first column of every row becomes its
            // 1-based position. That column must accept an integer.
            for(int i = 1 ; i <= dt2.Rows.Count; i++)
                dt2.Rows[i - 1][0] = i;
            ds.Tables.Add(dt2);
            
          
            DataTable dt1 = new DataTable();
            dt1.TableName = "CH";
            dt1.Columns.Add("ngay_d", typeof(string));
            dt1.Columns.Add("ngay_c", typeof(string));
            dt1.Columns.Add("buu_dien", typeof(string));
            dt1.Columns.Add("ten_cty", typeof(string));
            dt1.Rows.Add();
            se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt1.Rows[0][0] = ngay_d.Text;
            dt1.Rows[0][1] = ngay_c.Text;
            dt1.Rows[0][2] = Ma_kh;
            dt1.Rows[0][3] = nsd.ten_dvi;
            
            dt1.AcceptChanges();
            ds.Tables.Add(dt1);
            string l_rpt = "tien_do_bao_phat";
            string l_fileName = "";
            if (b_kieu_in == "E")
            {
                try
                {

                    float width = 0;
                    float height = 0;
                    try
                    {
                        width = float.Parse(nsd.ten_db);
                        height = float.Parse(nsd.ten_dbo);
                    }
                    catch { }
                    // This export calls the five-argument InputExcel overload with a fixed image
                    // file name instead of session values. Errors are shown by the handler below.
                    c_excelmau.InputExcel(ds, l_rpt + ".xml", @"output/", ref l_fileName, "nortedex.png");
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                // The printed path always opens tien_do_bao_phat.rpt, non-modally.
                BC_KT f = new BC_KT(ds, "tien_do_bao_phat.rpt", "");
                f.Show();
            }

        }
        /// <summary>
        /// Opens the gui_mail form non-modally. It passes the customer, the period and several
        /// option values, each converted into a short string code from the check boxes, the current
        /// report name, the selected branches and the dr_mau index.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            Express.Forms.KT.gui_mail f = new Express.Forms.KT.gui_mail();
            f.ma_kh = ma_kh.Text;
            f.tu_ngay = ngay_d.Text;
            f.den_ngay = ngay_c.Text;
            string l_cn = "0";
            if (chk_tt.Checked == true)
                l_cn = "1";
            string l_kh_tong = "0";
           
            if (chk_khtong.Checked == true)
                l_kh_tong = "1";
            string l_fax = "0";
            string l_chk_tong_ct = "K";
            if (chk_tct.Checked == true) l_chk_tong_ct = "C";
            string l_ps="K";
            // dtps is "C" for the cong_no_ps report, "T" for cong_no_treo and "K" for any other
            // value of m_ten_bao_cao.
            if (m_ten_bao_cao == "cong_no_ps") l_ps="C";
            if (m_ten_bao_cao == "cong_no_treo") l_ps = "T";

            string l_dvi="";
            // Checked ds_cn rows are joined with a trailing "/" each. For example, A and B give
            // "A/B/", and none gives "".
            foreach (UltraGridRow r in ds_cn.CheckedRows)
            {
                l_dvi = l_dvi+r.Cells["ma"].Value.ToString() + "/";
            }
           
            
            // mauin is the dr_mau index as text, for example "2"; if reading it throws, "0" is
            // kept.
            try { l_fax = this.dr_mau.SelectedIndex.ToString(); }
            catch { }
            f.dtps = l_ps;
            f.cn = l_cn;
            f.kh_tong = l_kh_tong;
            f.chk_tct = l_chk_tong_ct;
            // kvuc.Value is read without a guard, so a null value throws here before the form is
            // shown.
            f.khuvuc = kvuc.Value.ToString();
            f.mauin = l_fax ;
            f.dvi = l_dvi;
            f.Show();
        }
        /// <summary>
        /// Per-customer report from CPN_BC_KH_TDO_PHAT_1. The trang_thai and kvuc filters apply
        /// only while those controls are visible; otherwise the defaults "0" and "1" are sent.
        /// </summary>
        private void tien_do_bao_phat_khct(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_c = new DataTable();
            DataTable dt_l = new DataTable();
            String Ma_kh = ma_kh.Text;
            string l_kvuc = "1";
            if (kvuc.Visible == true)
            {
                l_kvuc = kvuc.Value.ToString();
            }
            string l_ttrang = "0";
            if (trang_thai.Visible == true)
            {
              l_ttrang = trang_thai.Value.ToString();
            }
            // The order is positional: start date, end date, customer code, status value, kvuc
            // value.
            object[] s1 = new Object[] {
               chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text),
                Ma_kh,l_ttrang,l_kvuc
             
                
            };
            ds1 = dbsql.Fds_LKE(s1, "CPN_BC_KH_TDO_PHAT_1");
            dt_c = ds1.Tables[0];

            DataTable dt2 = new DataTable();
            dt_l = dt_c.Copy();
            dt2 = dt_l.Copy();
            // The first column of each row is overwritten with its 1-based position.
            for (int i = 1; i <= dt2.Rows.Count; i++)
                dt2.Rows[i - 1][0] = i;
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);

            
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ngay_d", typeof(string));
            dt1.Columns.Add("ngay_c", typeof(string));
            dt1.Columns.Add("buu_dien", typeof(string));
            dt1.Columns.Add("ten_cty", typeof(string));
            dt1.Rows.Add();
            se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt1.Rows[0][0] = ngay_d.Text;
            dt1.Rows[0][1] = ngay_c.Text;
            dt1.Rows[0][2] = Ma_kh;
            dt1.Rows[0][3] = nsd.ten_dvi;
            dt1.AcceptChanges();
            dt1.TableName = "CH";
            ds.Tables.Add(dt1);
            string l_rpt = "tien_do_bao_phat_kh";
            // The PBP_KIEU_BC lookup changes only the Excel template name. The printed branch
            // always opens tien_do_bao_phat_kh.rpt.
            try
            {
                DataTable dt = dbsql.Fdt_LKE("tien_do_bao_phat_kh", "PBP_KIEU_BC");
                l_rpt = (dt.Rows[0]["ten_bc"]).ToString();
            }
            catch { }

            string l_fileName = "";
            if (b_kieu_in == "E")
            {
                try
                {

                    float width = 0;
                    float height = 0;
                    try
                    {
                        width = float.Parse(nsd.ten_db);
                        height = float.Parse(nsd.ten_dbo);
                    }
                    catch { }

                    // Two session strings are parsed for the seven-argument export; a failure on
                    // the first leaves both at 0.
                    c_excelmau.InputExcel(ds, l_rpt + ".xml", @"output/", ref l_fileName, nsd.ten_sv, width, height);

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(ds, "tien_do_bao_phat_kh.rpt", "");
                f.Show();
            }

        }
        /// <summary>
        /// Same layout as tien_do_bao_phat_khct, but keyed by the ma_dtac text through
        /// CPN_BC_DTAC_TDO_PHAT. trang_thai is read under a guard that falls back to "0".
        /// </summary>
        private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
        {
           
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_c = new DataTable();
            DataTable dt_l = new DataTable();
            String l_ma_dtac=ma_dtac.Text;
            string l_ttrang="0";
            try
            {
                l_ttrang = trang_thai.Value.ToString();
            }
            catch { }
            


            //tinh ngay bao cao
            object[] s1 = new Object[] {
               chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text),
                l_ma_dtac,l_ttrang
             
                
            };
            ds1 = dbsql.Fds_LKE(s1, "CPN_BC_DTAC_TDO_PHAT");
            dt_c = ds1.Tables[0];
            
            DataTable dt2 = new DataTable();
            dt_l = dt_c.Copy();
            dt2 = dt_l.Copy();
            dt2.TableName = "BK";
            // The first column of each row is overwritten with its 1-based position before the
            // table is added as BK.
            for (int i = 1; i <= dt2.Rows.Count; i++)
                dt2.Rows[i - 1][0] = i;
            ds.Tables.Add(dt2);
            
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ngay_d", typeof(string));
            dt1.Columns.Add("ngay_c", typeof(string));
            dt1.Columns.Add("buu_dien", typeof(string));
            dt1.Columns.Add("ten_cty", typeof(string));
            dt1.Rows.Add();
            se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt1.Rows[0][0] = ngay_d.Text;
            dt1.Rows[0][1] = ngay_c.Text;
            dt1.Rows[0][2] = l_ma_dtac;
            dt1.Rows[0][3] = nsd.ten_dvi;
            dt1.AcceptChanges();
            dt1.TableName = "CH";
            ds.Tables.Add(dt1);
            string l_rpt=  "tien_do_bao_phat_dtac";
            string l_fileName = "";
            if (b_kieu_in == "E")
            {
                
                try
                {
                    float width=0;
                    float height=0;
                    try
                    {
                        width=float.Parse(nsd.ten_db);
                        height = float.Parse(nsd.ten_dbo); 
                    }
                    catch{}
                    // The Excel template is the fixed tien_do_bao_phat_dtac.xml. Errors are shown
                    // in a message box.
                    c_excelmau.InputExcel(ds, l_rpt + ".xml", @"output/", ref l_fileName, nsd.ten_sv, width, height);

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(ds, "tien_do_bao_phat_dtac.rpt", "");
                f.Show();
            }

        }
        /// <summary>
        /// Summary by destination from CPN_BC_TINH_TDO_PHAT_TH, always opened as
        /// tien_do_bao_phat_tinh_th.rpt with unnamed tables.
        /// </summary>
        private void tien_do_bao_phat_th()
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_c = new DataTable();
            DataTable dt_l = new DataTable();
            String Noi_den = noi_den.Text;
            
            string l_noi_den=Noi_den;
            // A non-empty noi_den is translated through CPN_MA_TINH_MA_BCHINH, and the first cell
            // of the result is sent. An unknown value shows a message and stops. Empty input is
            // sent as an empty string, and the header shows the text as typed.
            if(Noi_den!="")
            {
                 DataTable dt=dbsql.Fdt_LKE(Noi_den,"CPN_MA_TINH_MA_BCHINH");
                 if(dt.Rows.Count == 0)
                 {
                     MessageBox.Show("loi:tinh chua khai bao");
                     return;
                 }
                 l_noi_den=dt.Rows[0][0].ToString();
            }
            //tinh ngay bao cao
            object[] s1 = new Object[] {
               chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text),
                l_noi_den
             
                
            };
            ds1 = dbsql.Fds_LKE(s1, "CPN_BC_TINH_TDO_PHAT_TH");
            
            dt_c = ds1.Tables[0];
            
            DataTable dt2 = new DataTable();
            dt_l = dt_c.Copy();
            dt2 = dt_l.Copy();
            // The first column of each row is overwritten with its 1-based position.
            for (int i = 1; i <= dt2.Rows.Count; i++)
                dt2.Rows[i - 1][0] = i;
            ds.Tables.Add(dt2);
            
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ngay_d", typeof(string));
            dt1.Columns.Add("ngay_c", typeof(string));
            dt1.Columns.Add("buu_dien", typeof(string));
            dt1.Columns.Add("ten_cty", typeof(string));
            dt1.Rows.Add();
            se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt1.Rows[0][0] = ngay_d.Text;
            dt1.Rows[0][1] = ngay_c.Text;
            dt1.Rows[0][2] = Noi_den;
            dt1.Rows[0][3] = nsd.ten_dvi;
            dt1.AcceptChanges();
            ds.Tables.Add(dt1);
            BC_KT f = new BC_KT(ds, "tien_do_bao_phat_tinh_th.rpt", "");
            f.Show();
        }
        /// <summary>
        /// Summary for one customer from CPN_BC_KH_TDO_PHAT_TH, always opened as
        /// tien_do_bao_phat_kh_th.rpt. The query and table access have no guard, so failures
        /// propagate.
        /// </summary>
        private void tien_do_bao_phat_kh()
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_c = new DataTable();
            DataTable dt_l = new DataTable();
            String Ma_kh = ma_kh.Text;
            //tinh ngay bao cao
            object[] s1 = new Object[] {
               chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text
            };
            ds1 = dbsql.Fds_LKE(s1, "CPN_BC_KH_TDO_PHAT_TH");

            dt_c = ds1.Tables[0];
            
            DataTable dt2 = new DataTable();
            dt_l = dt_c.Copy();
            dt2 = dt_l.Copy();
            for (int i = 1; i <= dt2.Rows.Count; i++)
                dt2.Rows[i - 1][0] = i;
            ds.Tables.Add(dt2);
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ngay_d", typeof(string));
            dt1.Columns.Add("ngay_c", typeof(string));
            dt1.Columns.Add("ten_kh", typeof(string));
            dt1.Columns.Add("ten_cty", typeof(string));
            dt1.Rows.Add();
            se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt1.Rows[0][0] = ngay_d.Text;
            dt1.Rows[0][1] = ngay_c.Text;
            dt1.Rows[0][2] = Ma_kh;
            dt1.Rows[0][3] = nsd.ten_dvi;
            dt1.AcceptChanges();
            ds.Tables.Add(dt1);
            BC_KT f = new BC_KT(ds, "tien_do_bao_phat_kh_th.rpt", "");
            f.Show();
        }
        /// <summary>
        /// Same steps as tien_do_bao_phat_kh, keyed by ma_dtac through CPN_BC_DTAC_TDO_PHAT_TH. The
        /// header's ten_kh column receives the ma_dtac text.
        /// </summary>
        private void tien_do_bao_phat_dtac()
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_c = new DataTable();
            DataTable dt_l = new DataTable();
            String Ma_kh = ma_kh.Text;
            //tinh ngay bao cao
            object[] s1 = new Object[] {
               chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text),
                ma_dtac.Text
            };
            ds1 = dbsql.Fds_LKE(s1, "CPN_BC_DTAC_TDO_PHAT_TH");

            dt_c = ds1.Tables[0];
           
            DataTable dt2 = new DataTable();
            dt_l = dt_c.Copy();
            dt2 = dt_l.Copy();
            for (int i = 1; i <= dt2.Rows.Count; i++)
                dt2.Rows[i - 1][0] = i;
            ds.Tables.Add(dt2);
            
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ngay_d", typeof(string));
            dt1.Columns.Add("ngay_c", typeof(string));
            dt1.Columns.Add("ten_kh", typeof(string));
            dt1.Columns.Add("ten_cty", typeof(string));
            dt1.Rows.Add();
            se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt1.Rows[0][0] = ngay_d.Text;
            dt1.Rows[0][1] = ngay_c.Text;
            dt1.Rows[0][2] = ma_dtac.Text;
            dt1.Rows[0][3] = nsd.ten_dvi;
            dt1.AcceptChanges();
            ds.Tables.Add(dt1);
            BC_KT f = new BC_KT(ds, "tien_do_bao_phat_dtac_th.rpt", "");
            f.Show();
        }

        /// <summary>
        /// COD detail for one customer over the period, from CPN_BC_COD_CT. An empty result or a
        /// query error shows a message and stops before any output.
        /// </summary>
        private void cod_ct(string b_kieu)       
        {
            DataSet ds = new DataSet();
            DataTable dt_c = new DataTable();
            DataTable dt_l = new DataTable();
            DataTable dt_bk = new DataTable();

            String l_ma_kh = ma_kh.Text;
            
            //tinh ngay bao cao
            object[] s1 = new Object[] {
               chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text),
                l_ma_kh
            };
            try
            {
                dt_c = dbsql.Fdt_LKE(s1, "CPN_BC_COD_CT");
                if (dt_c.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
            }
            catch (Exception loi)
            { MessageBox.Show("Lỗi: " + loi.Message); return; }

            // Excel receives a BK copy whose STT column is set to 1-based positions. STT must
            // already exist in the query result, because setting a missing column by name throws
            // ArgumentException. The printed path adds the query table itself, unrenamed.
            if (b_kieu == "E")
            {
                dt_bk = dt_c.Copy();
                dt_bk.TableName = "BK";
                for (int i = 0; i < dt_bk.Rows.Count; i++)
                {
                    dt_bk.Rows[i]["STT"] = (i + 1).ToString();
                }
                ds.Tables.Add(dt_bk);
            }
            else
            {
                ds.Tables.Add(dt_c);
            }
            
            


            DataTable dt1 = new DataTable();
            dt1.TableName = "CH";
            dt1.Columns.Add("ngay_d", typeof(System.String));
            dt1.Columns.Add("ngay_c", typeof(System.String));

            dt1.Columns.Add("ngay_bc", typeof(System.String));
            dt1.Columns.Add("ten_dvi", typeof(System.String));
            dt1.Columns.Add("dchi_dvi", typeof(System.String));
            dt1.Rows.Add();
            dt1.Rows[0][0] = ngay_d.Text;
            dt1.Rows[0][1] = ngay_c.Text;
            // ngay_bc holds both date texts joined with "-", beside the separate start and end
            // columns.
            dt1.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt1.Rows[0][3] = nsd.ten_dvi;
            dt1.Rows[0][4] = nsd.dchi_dvi;

            ds.Tables.Add(dt1);

            #region thong tin
            string l_rpt = "DT_COD_CT";
            try
            {
                // The same looked-up name, DT_COD_CT by default, selects both the .xml template
                // and the .rpt file.
                DataTable dt = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                l_rpt = (dt.Rows[0]["ten_bc"]).ToString();
            }
            catch { }
            string l_fileName = "";
            if (b_kieu == "E")
            {
                try
                {

                    float width = 0;
                    float height = 0;
                    try
                    {
                        // A parse failure on the first session string leaves both width and height
                        // at 0.
                        width = float.Parse(nsd.ten_db);
                        height = float.Parse(nsd.ten_dbo);
                    }
                    catch { }

                    c_excelmau.InputExcel(ds, l_rpt + ".xml", @"output/", ref l_fileName, nsd.ten_sv, width, height);

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                // The printed path opens the looked-up .rpt, non-modally.
                BC_KT f = new BC_KT(ds, l_rpt + ".rpt", "");
                f.Show();
            }
            #endregion
        }
    }
}
