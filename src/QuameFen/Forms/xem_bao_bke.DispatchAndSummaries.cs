/*
 * Builds staff reports from a chosen report name and a date range: chon_bc maps m_ten_bao_cao to
 * one report method, and each method reads its filters from the form's controls. Each method
 * passes the dates, converted with chuyen.CNG_SO, and a customer or partner code to a stored
 * procedure through dbsql.Fdt_LKE. It copies the result into a new DataSet and adds a one-row
 * header table built from the session object that se.Fse_KTRA returns, holding the unit name,
 * address and period or column totals. The finished DataSet then goes to BC_KT with a .rpt layout,
 * or to c_excelmau.InputExcel with an .xml template when the print kind is "E".
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OracleClient;
using Cthuvien;
using Excel = Microsoft.Office.Interop.Excel;
using transporter;
namespace QuameFen.Forms
{
    public partial class xem_bao_bke : Cthuvien.fnhap
    {
        /// <summary>
        /// HỆ THỐNG BÁO CÁO NỘI BỘ
        /// </summary>
        void chon_bc(string b_kieu_in)
        {
            // The session is read once, up front, so that the bd3_tinh and bd3_doitac cases can
            // branch on the unit code ma_dvi.
            se.se_nsd c_nsd = se.Fse_KTRA();
            // A report name that matches no case does nothing. Some keys share one method:
            // doanh_thu and doanh_thu_tct both call doanh_thu, and the three cong_no keys all call
            // cong_no. The shared method gets only b_kieu_in, not the key.
            switch(m_ten_bao_cao)
            {
                //-----------------------------------
                case "BC31":
                    BC_31();
                    break;
                //------------------------------------
                case "BC37":
                    BC_37();
                    break;
                //------------------------------------
                case "BC28":
                    BC_28();
                    break;
                //--------------------
                case "BC29":
                    BC_29();
                    break;
                //--------------------
                case "BC29gui":
                    BC_29_gui();
                    break;
                //--------------------
                case "BC30":
                    BC_30();
                    break;
                //--------------------
                case "doanh_thu":
                    doanh_thu(b_kieu_in);
                    break;
                //--------------------
                case "doanh_thu_tct":
                    doanh_thu(b_kieu_in);
                    break;
                //--------------------
                 case "kqkd_ct":
                    kqkd_ct(b_kieu_in);
                    break;
                //--------------------
                case "cong_no":
                    cong_no(b_kieu_in);
                    break;
                //--------------
                case "cong_no_ps":
                    cong_no(b_kieu_in);
                    break;
                //--------------
                case "cong_no_treo":
                    cong_no(b_kieu_in);
                    break;
                //--------------

                case "cong_no_dtac":
                    cong_no_dtac(b_kieu_in);
                    break;
                //--------------
                //------------------------------------
                case "doanh_thu_th":
                    doanh_thu_th(b_kieu_in);
                    break;
                //------------------------------------
                case "doanh_thu_th_cd":
                    doanh_thu_th_cd();
                    break;
                //------------------------------------
                //-------------------
                case "cong_no_th":
                    cong_no_th(b_kieu_in);
                    break;
                //-------------------
                case "bd3_tinh":
                    // Unit "370" gets its own method. Unit "590" calls bd3_tinh with variant 1,
                    // and every other unit falls through to variant 2.
                    if (c_nsd.ma_dvi == "370")
                    {
                        bd3_tinh_hk(b_kieu_in);
                    }
                    else
                    {
                        if (c_nsd.ma_dvi == "590")
                        {
                            bd3_tinh(b_kieu_in, 1);
                        }
                        else
                            bd3_tinh(b_kieu_in, 2);
                    }
                    break;
                 //-------------------
                case "bd3_tinh_th":
                        bd3_tinh_th(b_kieu_in,1);
                    break;
                //-------------------
                 case "bd3_kh":
                        bd3_kh(b_kieu_in);
                    break;
                //-------------------
                case "bd3_doitac":
                        // Any unit in this first list gets variant 1 at once, without looking at
                        // the template chosen in dr_mau.
                        if (c_nsd.ma_dvi == "200" || c_nsd.ma_dvi == "210" || c_nsd.ma_dvi == "251" || c_nsd.ma_dvi == "250" || c_nsd.ma_dvi == "610" || c_nsd.ma_dvi=="490"  || c_nsd.ma_dvi == "101" || c_nsd.ma_dvi == "102" || c_nsd.ma_dvi == "590" || c_nsd.ma_dvi == "640" || c_nsd.ma_dvi == "530" || c_nsd.ma_dvi == "540" || c_nsd.ma_dvi == "533" || c_nsd.ma_dvi == "534" || c_nsd.ma_dvi == "535" || c_nsd.ma_dvi == "160" || c_nsd.ma_dvi=="260" || c_nsd.ma_dvi=="261" || c_nsd.ma_dvi=="262" )
                        {
                            bd3_doitac(b_kieu_in,1);
                        }
                        else
                            //141.HCM
                            //230.DNG
                            if ((c_nsd.ma_dvi == "141" || c_nsd.ma_dvi == "230") && dr_mau.SelectedIndex==1)
                        {
                            bd3_doitac(b_kieu_in, 1);
                        }
                        else
                            if (c_nsd.ma_dvi == "560" || c_nsd.ma_dvi == "610" || c_nsd.ma_dvi == "590" || c_nsd.ma_dvi == "141" || c_nsd.ma_dvi == "142" || c_nsd.ma_dvi == "148")
                            {
                                bd3_doitac(b_kieu_in, 1);
                            }
                            else
                            {
                                bd3_doitac(b_kieu_in, 2);
                            }
                    break;
                //-------------------
                  case "bd3_gchu":
                        bd3_ghichu(b_kieu_in);
                    break;
                  //-------------------
                  case "tien_do_bao_phat":
                        tien_do_bao_phat(b_kieu_in);
                      break;
                  //-------------------
                  case "tien_do_tong_hop_tinh":
                      tien_do_bao_phat_th();        
                      break;
                  //-------------------
                  case "tien_do_tong_hop_kh":
                      tien_do_bao_phat_kh();
                      break;
                  //-------------------
                  case "tien_do_tong_hop_dtac":
                        tien_do_bao_phat_dtac();
                      break;
                  //--------------
                  case "tien_do_bao_phat_khct":
                        tien_do_bao_phat_khct(b_kieu_in);
                        break;
                  //--------------
                  case "tien_do_bao_phat_dtac_ct":
                        tien_do_bao_phat_dtac_ct(b_kieu_in);
                        break;
                  //--------------
                  case "dt_nvkd":
                      doanh_thu_nvkd_th(b_kieu_in);
                      break;
                  //------------
                  case "ck_kh_th":
                      ck_kh_th(b_kieu_in);
                      break;
                  //------------
                  case "dt_nvkd_ct":
                       doanh_thu_nvkd_ct(b_kieu_in);
                      break;
                  //------------
                  case "cn_kh_th":
                      cn_kh_th();
                      break;
                  //------------
                  case "cn_kh_th_tct":
                      cn_kh_th_tct();
                      break;
                  //------------
                  case "cn_kh_ct":
                        cn_kh_ct(b_kieu_in);
                      break;
                  //------------
                  case "cn_nb_th":
                        cn_nb_th();
                      break;
                  //------------
                  case "dt_nv_th":
                        dt_nv_th();
                      break;
                  case "tt_ct_ngay":
                        tt_ct_ngay(b_kieu_in);
                      break;
                  //---
                   case "tt_th_ngay":
                        tt_th_ngay(b_kieu_in);
                      break;
                  //---
                    case "tt_th_thang":
                        tt_th_thang(b_kieu_in);
                      break;
                    //--
                    case "bk_cl_ngay":
                        bk_cl_ngay(b_kieu_in);
                      break;
                    //--
                     case "cn_th_bill":
                        cn_th_bill(b_kieu_in);
                      break;
                   //--
                     case "doanh_thu_cod":
                         cod_ct("E");
                      break;
                      //--
                     case "chi_phi_th":
                         cod_ct("E");
                      break;
            }

        }
    /// <summary>
    /// Passes an empty print kind. Methods that test for "E" therefore take their on-screen branch
    /// and open a BC_KT report window instead of exporting to Excel.
    /// </summary>
    private void ultraButton1_Click(object sender, EventArgs e)
    {
        chon_bc("");
    }
    private void BC_31()
    {
    }
    /// <summary>
    /// Builds the internal debt summary for the customer typed in ma_kh.
    /// </summary>
    private void cn_nb_th()
    {
        DataSet dt = new DataSet();
        DataTable g_dt = new DataTable();
        DataTable bang = new DataTable();
        DataTable g_dt1 = new DataTable();
        // The customer code is the ma_kh text with "K" in front: "123" becomes "K123". The first
        // parameter is this code, followed by the start and end dates.
        string ma = "K" + ma_kh.Text;
        object[] p = new object[] { ma, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
        g_dt = dbsql.Fdt_LKE(p, "BC_CPN_CNKH_KH");
        se.se_nsd c_nsd = se.Fse_KTRA();

        // DataSet.Tables.Add throws if the table already belongs to another DataSet. The Copy
        // gives an unowned table holding the same rows and schema.
        g_dt1 = g_dt.Copy();
        dt.Tables.Add(g_dt1);
        // The header table has eight string columns, but only the unit name, the unit address and
        // the period label get real values. The rest are set to empty strings so the report never
        // sees DBNull in them.
        bang.Columns.Add("nsd_ten_tct", typeof(string));
        bang.Columns.Add("nsd_ten_dvi_ct", typeof(string));
        bang.Columns.Add("nsd_ten_dvi", typeof(string));
        bang.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
        bang.Columns.Add("ten_nsd", typeof(string));
        bang.Columns.Add("nsd_ktt", typeof(string));
        bang.Columns.Add("nsd_gd", typeof(string));
        bang.Columns.Add("loai_bc", typeof(string));
        // An empty value array adds one row of nulls, which the lines below then fill by column
        // position. Position 7 matches the loai_bc column.
        bang.Rows.Add(new object[] { });
        bang.Rows[0][0] = "";
        bang.Rows[0][1] = "";
        bang.Rows[0][2] = c_nsd.ten_dvi;
        bang.Rows[0][3] = c_nsd.dchi_dvi;
        bang.Rows[0][4] = "";
        bang.Rows[0][5] = "";
        bang.Rows[0][6] = "";
        // The period label uses the raw text of the date boxes. Entries of 01/02 and 28/02 read
        // "Từ ngày 01/02 đến ngày 28/02".
        bang.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
        bang.AcceptChanges();
        dt.Tables.Add(bang);


        // The data table goes in first and the header second, and the layout gets both through the
        // one DataSet.
        BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke.rpt", "");
        frm.Show();
    }
    /// <summary>
    /// Builds the customer debt summary (opening balance, movements and closing balance) for the
    /// partner type and code chosen on the form.
    /// </summary>
    private void cn_kh_th()
    {
        DataSet dt = new DataSet();
        DataTable g_dt = new DataTable();
        DataTable bang = new DataTable();
        DataTable g_dt1 = new DataTable();
        
        // The partner code joins the type prefix and the code: loai_dt "D" with ma_dt "371" gives
        // "D371".
        string ma = loai_dt.Text + ma_dt.Text;
        // The last procedure parameter is "K" by default and becomes "C" when chk_tt is ticked.
        string a_kieu="K";

        if(chk_tt.Checked)
            a_kieu="C";


        se.se_nsd c_nsd = se.Fse_KTRA();
     
        // For unit "370" with partner type "C", a separate procedure and layout are used. Every
        // other case uses BCN_THOP_DK_PS_TON_1.
        if (c_nsd.ma_dvi == "370" && loai_dt.Text == "C")
        {
            // In that branch, user "HCM" is stopped before any query runs or window opens unless
            // the joined code is exactly "D371".
            if (c_nsd.nsd == "HCM" & ma != "D371")
                return;

            // The parameter order is start date, end date, partner code, currency "VND", 0, then
            // the kind flag. Both branches pass the same list and differ only in the procedure
            // name.
            object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma, "VND", 0,a_kieu };
            g_dt = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_KH");
        }
        else
        {
            object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma, "VND", 0, a_kieu };
            g_dt = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_1");
        }
        g_dt1 = g_dt.Copy();
        dt.Tables.Add(g_dt1);
        bang.Columns.Add("nsd_ten_tct", typeof(string));
        bang.Columns.Add("nsd_ten_dvi_ct", typeof(string));
        bang.Columns.Add("nsd_ten_dvi", typeof(string));
        bang.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
        bang.Columns.Add("ten_nsd", typeof(string));
        bang.Columns.Add("nsd_ktt", typeof(string));
        bang.Columns.Add("nsd_gd", typeof(string));
        bang.Columns.Add("loai_bc", typeof(string));
        bang.Rows.Add(new object[] { });
        bang.Rows[0][0] = "";
        bang.Rows[0][1] = "";
        bang.Rows[0][2] = c_nsd.ten_dvi;
        bang.Rows[0][3] = c_nsd.dchi_dvi;
        bang.Rows[0][4] = "";
        bang.Rows[0][5] = "";
        bang.Rows[0][6] = "";
        bang.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
        bang.AcceptChanges();
        dt.Tables.Add(bang);

        // This repeats the test at the top of the method. The two must stay in step, or the _370
        // layout would receive the other procedure's columns.
        if (c_nsd.ma_dvi == "370" && loai_dt.Text == "C")
        {
            BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke_370.rpt", "");
            frm.Show();
        }
        else
        {
            BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke.rpt", "");
            frm.Show();
        }
        
    }
    /// <summary>
    /// Works the same way as cn_kh_th. The only difference is the branch taken outside unit 370: it
    /// calls BCN_THOP_DK_PS_TON_TCT and shows the _tct layout.
    /// </summary>
    private void cn_kh_th_tct()
    {
        DataSet dt = new DataSet();
        DataTable g_dt = new DataTable();
        DataTable bang = new DataTable();
        DataTable g_dt1 = new DataTable();

        string ma = loai_dt.Text + ma_dt.Text;

        string a_kieu = "K";

        if (chk_tt.Checked)
            a_kieu = "C";


        se.se_nsd c_nsd = se.Fse_KTRA();

        // The condition here and at the layout choice below must match, so that the 370
        // procedure's output only ever reaches the _370 layout.
        if (c_nsd.ma_dvi == "370" && loai_dt.Text == "C")
        {
            if (c_nsd.nsd == "HCM" & ma != "D371")
                return;

            object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma, "VND", 0, a_kieu };
            g_dt = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_KH");
        }
        else
        {
            object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma, "VND", 0, a_kieu };
            g_dt = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_TCT");
        }
        g_dt1 = g_dt.Copy();
        dt.Tables.Add(g_dt1);
        bang.Columns.Add("nsd_ten_tct", typeof(string));
        bang.Columns.Add("nsd_ten_dvi_ct", typeof(string));
        bang.Columns.Add("nsd_ten_dvi", typeof(string));
        bang.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
        bang.Columns.Add("ten_nsd", typeof(string));
        bang.Columns.Add("nsd_ktt", typeof(string));
        bang.Columns.Add("nsd_gd", typeof(string));
        bang.Columns.Add("loai_bc", typeof(string));
        bang.Rows.Add(new object[] { });
        bang.Rows[0][0] = "";
        bang.Rows[0][1] = "";
        bang.Rows[0][2] = c_nsd.ten_dvi;
        bang.Rows[0][3] = c_nsd.dchi_dvi;
        bang.Rows[0][4] = "";
        bang.Rows[0][5] = "";
        bang.Rows[0][6] = "";
        bang.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
        bang.AcceptChanges();
        dt.Tables.Add(bang);

        if (c_nsd.ma_dvi == "370" && loai_dt.Text == "C")
        {
            BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke_370.rpt", "");
            frm.Show();
        }
        else
        {
            BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke_tct.rpt", "");
            frm.Show();
        }

    }
    /// <summary>
    /// Builds the daily payment summary. It reads optional filters, numbers the rows and reformats
    /// their dates, adds a CH table of formatted column totals, then exports to Excel or shows the
    /// report.
    /// </summary>
    private void tt_th_ngay(string b_kieu)
    {
        DataSet dt = new DataSet();
        DataTable g_dt = new DataTable();
        DataTable g_dt1 = new DataTable();
        // These defaults are sent whenever the filter controls are hidden or reading them fails:
        // payment type "-1", and an empty province and customer code.
        string a_ttoan = "-1";
        string a_ma_tinh="";
        string a_ma_kh = "";
        try
        {
            // The filters are read only while dich_vu is visible. If a control's Value is null,
            // ToString throws and the empty catch ends the block, so the values after that point
            // keep their defaults.
            if (dich_vu.Visible)
            {
                a_ttoan = dich_vu.Value.ToString();
                a_ma_tinh = tinh.Value.ToString();
                // The short names "HCM" and "DNG" are swapped for the numeric codes passed to the
                // procedure. Any other value is sent unchanged.
                if (a_ma_tinh == "HCM")
                    a_ma_tinh = "700000";
                if (a_ma_tinh == "DNG")
                    a_ma_tinh = "550000";
                a_ma_kh = giao_hang.Value.ToString();
            }
        }
        catch
        { }
        // Reading giao_hang a second time in its own try means a failure on dich_vu or tinh in the
        // block above no longer leaves the customer code empty.
        try
        {
            if (dich_vu.Visible)
            {
              
                a_ma_kh = giao_hang.Value.ToString();
            }
        }
        catch
        { }

        // The procedure takes eight parameters in a fixed order: start date, end date, ma_kh text,
        // province, gio.Value, payment type, loai_bp.Value, then the delivery customer code.
        object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, a_ma_tinh, gio.Value,a_ttoan,loai_bp.Value,a_ma_kh };
        g_dt = dbsql.Fdt_LKE(p, "CPN_BC_DT_TT_NGAY_TH");

        string a_ngay_ht = "";
        // stt is renumbered from 1 in row order. ngay_ht is read as an 8-character string laid out
        // year, month, day, so characters 6-7, 4-5 and 0-3 become dd/MM/yyyy. A shorter value
        // makes Substring throw, and nothing here catches that.
        for (int ii = 0; ii < g_dt.Rows.Count; ii++)
        {
            g_dt.Rows[ii]["stt"] = ii + 1;

            a_ngay_ht = g_dt.Rows[ii]["ngay_ht"].ToString();
            g_dt.Rows[ii]["ngay_ht"] = a_ngay_ht.Substring(6, 2) + "/" + a_ngay_ht.Substring(4, 2) + "/" + a_ngay_ht.Substring(0, 4);

            
        }
        // The copy is taken after the edits, so it carries the new numbering and dates. The table
        // names BK and CH are what the template and layout refer to.
        g_dt1 = g_dt.Copy();
        g_dt1.TableName = "BK";
        dt.Tables.Add(g_dt1);

        // CH holds one row: the period, the unit name, and a total for each amount column, stored
        // as formatted strings.
        DataTable ch = new DataTable();
        ch.TableName = "CH";
        ch.Columns.Add("ngay_d", typeof(string));
        ch.Columns.Add("ngay_c", typeof(string));
        ch.Columns.Add("ten_cty", typeof(string));
        ch.Columns.Add("tong", typeof(string));
        ch.Columns.Add("cc_ppnl_vat", typeof(string));
        ch.Columns.Add("pp_vat", typeof(string));
        ch.Columns.Add("giao_nhan", typeof(string));
        ch.Columns.Add("gn_tt", typeof(string));
        ch.Columns.Add("gn_ton", typeof(string));
        ch.Columns.Add("chi_nhanh", typeof(string));
        ch.Columns.Add("cn_tt", typeof(string));
        ch.Columns.Add("cn_ton", typeof(string));
        ch.Columns.Add("khcn", typeof(string));
        ch.Columns.Add("kh_tt", typeof(string));
        ch.Columns.Add("kh_ton", typeof(string));
        ch.Columns.Add("gn_cl", typeof(string));
        ch.Columns.Add("cn_cl", typeof(string));
        ch.Rows.Add(new object[] { });

        se.se_nsd c_nsd = se.Fse_KTRA();
        ch.Rows[0][0] = ngay_d.Text;
        ch.Rows[0][1] = ngay_c.Text;
        ch.Rows[0][2] = c_nsd.ten_dvi;
        // Each total adds up one column of g_dt with bang.Fn_TIM_TONG and formats it with
        // chuyen.SO_CSO. Every column name used here must exist in the procedure's result.
        ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "tong"), 1);
        ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "cc_ppnl_vat"), 1);
        ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "pp_vat"), 1);
        ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "giao_nhan"), 1);
        ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "gn_tt"), 1);
        ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "gn_ton"), 1);
        ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "chi_nhanh"), 1);
        ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "cn_tt"), 1);
        ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "cn_ton"), 1);
        ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "khcn"), 1);
        ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "kh_tt"), 1);
        ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "kh_ton"), 1);
        ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "gn_cl"), 1);
        ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "cn_cl"), 1);
        ch.AcceptChanges();
        dt.Tables.Add(ch);

        // The template name starts as "TT_NGAY_TH" and is replaced by ten_bc from the first row of
        // the PBP_KIEU_BC lookup. If the lookup fails or returns no rows, the default stays. The
        // same base name is used for both the .xml and the .rpt file.
        string tenbc = "TT_NGAY_TH";
        try
        {
            DataTable dtb = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
            tenbc = dtb.Rows[0]["ten_bc"].ToString();

        }
        catch
        { }

        string fn = "";

        // Only the kind "E" exports to Excel. Any other value, including the empty string from the
        // button, opens the report window.
        if (b_kieu == "E")
        {
            try
            {
                // The three factors are parsed in turn from the session fields ten_db, ten_dbo and
                // ip. If one fails, the ones before it keep their parsed values and the rest stay
                // 0. hs_ngang is always 0.
                float hs = 0;
                float hs_goc = 0;
                float hs_ip = 0;
                float hs_ngang = 0;

                try
                {
                    hs = float.Parse(c_nsd.ten_db);
                    hs_goc = float.Parse(c_nsd.ten_dbo);
                    hs_ip = float.Parse(c_nsd.ip);
                }
                catch { }
                try
                {
                    // The workbook goes under "output/", and fn is filled by reference. Any
                    // exception here is passed on by the inner catch, so the outer MessageBox
                    // shows export errors.
                    c_excelmau.InputExcel(dt, tenbc + ".xml", "output/", ref fn, c_nsd.ten_sv, hs, hs_goc, hs_ip, hs_ngang);

                }
                catch { throw; }
            }
            catch (Exception vv)
            {
                MessageBox.Show(vv.Message);
            }
        }
        else
        {
            BC_KT frm = new BC_KT(dt, tenbc + ".rpt", "");
            frm.Show();
        }
    }
    /// <summary>
    /// Builds the monthly version of the payment summary. It reads the same filters in the same way
    /// as tt_th_ngay but calls CPN_BC_DT_TT_THANG_TH and writes dates as MM/yyyy.
    /// </summary>
    private void tt_th_thang(string b_kieu)
    {
        DataSet dt = new DataSet();
        DataTable g_dt = new DataTable();
        DataTable g_dt1 = new DataTable();
        string a_ttoan = "-1";
        string a_ma_tinh = "";
        string a_ma_kh = "";
        try
        {
            if (dich_vu.Visible)
            {
                a_ttoan = dich_vu.Value.ToString();
                a_ma_tinh = tinh.Value.ToString();
                if (a_ma_tinh == "HCM")
                    a_ma_tinh = "700000";
                if (a_ma_tinh == "DNG")
                    a_ma_tinh = "550000";
                a_ma_kh = giao_hang.Value.ToString();
            }
        }
        catch
        { }
        try
        {
            if (dich_vu.Visible)
            {

                a_ma_kh = giao_hang.Value.ToString();
            }
        }
        catch
        { }

        object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, a_ma_tinh, gio.Value, a_ttoan, loai_bp.Value, a_ma_kh };
        g_dt = dbsql.Fdt_LKE(p, "CPN_BC_DT_TT_THANG_TH");

        // Clone copies only the schema, so ngay_ht can still be retyped to string; a column's type
        // cannot be changed once it holds rows. g_dt2 is then passed by ref to bang.P_CHEN_HANG
        // with g_dt, and the loop below reads its rows from g_dt2.
        DataTable g_dt2=g_dt.Clone();
        g_dt2.Columns["ngay_ht"].DataType=typeof(string);
        bang.P_CHEN_HANG(ref g_dt2, g_dt, 0);
        

        string a_ngay_ht = "";
        for (int ii = 0; ii < g_dt2.Rows.Count; ii++)
        {
            g_dt2.Rows[ii]["stt"] = ii + 1;

            a_ngay_ht = g_dt2.Rows[ii]["ngay_ht"].ToString();
            // ngay_ht is read as year then month in its first six characters, so characters 4-5
            // and 0-3 become MM/yyyy. A value shorter than six characters makes Substring throw.
            g_dt2.Rows[ii]["ngay_ht"] = a_ngay_ht.Substring(4, 2) + "/" + a_ngay_ht.Substring(0, 4);


        }
        // g_dt2 was built here and belongs to no other DataSet, so it can be added without a Copy.
        g_dt2.TableName = "BK";

        dt.Tables.Add(g_dt2);

        DataTable ch = new DataTable();
        ch.TableName = "CH";
        ch.Columns.Add("ngay_d", typeof(string));
        ch.Columns.Add("ngay_c", typeof(string));
        ch.Columns.Add("ten_cty", typeof(string));
        ch.Columns.Add("tong", typeof(string));
        ch.Columns.Add("cc_ppnl_vat", typeof(string));
        ch.Columns.Add("pp_vat", typeof(string));
        ch.Columns.Add("giao_nhan", typeof(string));
        ch.Columns.Add("gn_tt", typeof(string));
        ch.Columns.Add("gn_ton", typeof(string));
        ch.Columns.Add("chi_nhanh", typeof(string));
        ch.Columns.Add("cn_tt", typeof(string));
        ch.Columns.Add("cn_ton", typeof(string));
        ch.Columns.Add("khcn", typeof(string));
        ch.Columns.Add("kh_tt", typeof(string));
        ch.Columns.Add("kh_ton", typeof(string));
        ch.Columns.Add("gn_cl", typeof(string));
        ch.Columns.Add("cn_cl", typeof(string));
        ch.Rows.Add(new object[] { });

        se.se_nsd c_nsd = se.Fse_KTRA();
        ch.Rows[0][0] = ngay_d.Text;
        ch.Rows[0][1] = ngay_c.Text;
        ch.Rows[0][2] = c_nsd.ten_dvi;
        // The totals are taken from g_dt, whose columns keep their original types, not from the
        // retyped g_dt2. The stt and date edits do not affect these amount columns.
        ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "tong"), 1);
        ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "cc_ppnl_vat"), 1);
        ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "pp_vat"), 1);
        ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "giao_nhan"), 1);
        ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "gn_tt"), 1);
        ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "gn_ton"), 1);
        ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "chi_nhanh"), 1);
        ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "cn_tt"), 1);
        ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "cn_ton"), 1);
        ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "khcn"), 1);
        ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "kh_tt"), 1);
        ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "kh_ton"), 1);
        ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "gn_cl"), 1);
        ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(g_dt, "cn_cl"), 1);
        ch.AcceptChanges();
        dt.Tables.Add(ch);

        // The template name is resolved with the same lookup key and fallback as in the daily
        // summary.
        string tenbc = "TT_NGAY_TH";
        try
        {
            DataTable dtb = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
            tenbc = dtb.Rows[0]["ten_bc"].ToString();

        }
        catch
        { }

        string fn = "";

        // The Excel branch works as in tt_th_ngay: partial parse results are kept, hs_ngang is 0,
        // and export exceptions are passed on to the message box.
        if (b_kieu == "E")
        {
           
                try
                {
                    float hs = 0;
                    float hs_goc = 0;
                    float hs_ip = 0;
                    float hs_ngang = 0;

                    try
                    {
                        hs = float.Parse(c_nsd.ten_db);
                        hs_goc = float.Parse(c_nsd.ten_dbo);
                        hs_ip = float.Parse(c_nsd.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(dt, tenbc + ".xml", "output/", ref fn, c_nsd.ten_sv, hs, hs_goc, hs_ip, hs_ngang);

                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                catch (Exception vv)
                {
                    MessageBox.Show(vv.Message);
                }
        }
        else
        {
            BC_KT frm = new BC_KT(dt, tenbc + ".rpt", "");
            frm.Show();
        }
    }

        
    }
}
