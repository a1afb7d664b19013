/*
 * Builds and shows the report whose name is in m_ten_bao_cao. chon_bc sends each name to a builder
 * method. Most builders follow the same steps: query a stored procedure through dbsql.Fdt_LKE,
 * using form filters and the two date boxes converted by chuyen.CNG_SO; copy the result into a
 * DataSet; add a one-row header table built from the session returned by se.Fse_KTRA; then either
 * open BC_KT with a .rpt layout or, for kind "E", pass the DataSet and an .xml template to
 * c_excelmau.InputExcel. The order of the tables in the DataSet and the order of the header
 * columns must match what the layouts read.
 */
using System;
using Cthuvien;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {
        /// <summary>
        /// Maps the report name to its builder. b_kieu_in goes on to the builders that take it, and
        /// "E" selects the Excel export in the tt_ builders. Several names share one builder with
        /// identical arguments: doanh_thu and doanh_thu_tct, and the three cong_no names. The call
        /// itself therefore gives those builders nothing that tells the names apart. A name with no
        /// case does nothing.
        /// </summary>
        void chon_bc(string b_kieu_in)
        {
            // The session is read once, before the switch, and only the bd3_tinh and bd3_doitac
            // cases use its unit code.
            se.se_nsd m_nsd = se.Fse_KTRA();
            switch (m_ten_bao_cao)
            {
                case "BC31":
                    this.BC_31();
                    break;
                case "BC37":
                    this.BC_37();
                    break;
                case "BC28":
                    this.BC_28();
                    break;
                case "BC29":
                    this.BC_29();
                    break;
                case "BC29gui":
                    this.BC_29_gui();
                    break;
                case "BC30":
                    this.BC_30();
                    break;
                case "doanh_thu":
                    this.doanh_thu(b_kieu_in);
                    break;
                case "doanh_thu_tct":
                    this.doanh_thu(b_kieu_in);
                    break;
                case "kqkd_ct":
                    this.kqkd_ct(b_kieu_in);
                    break;
                case "cong_no":
                    this.cong_no(b_kieu_in);
                    break;
                case "cong_no_ps":
                    this.cong_no(b_kieu_in);
                    break;
                case "cong_no_treo":
                    this.cong_no(b_kieu_in);
                    break;
                case "cong_no_dtac":
                    this.cong_no_dtac(b_kieu_in);
                    break;
                case "doanh_thu_th":
                    this.doanh_thu_th(b_kieu_in);
                    break;
                case "doanh_thu_th_cd":
                    this.doanh_thu_th_cd();
                    break;
                
                case "cong_no_th":
                    this.cong_no_th(b_kieu_in);
                    break;
                case "bd3_tinh":
                    // Unit "370" gets its own builder, "590" gets variant 1 of bd3_tinh, and every
                    // other unit gets variant 2.
                    if (m_nsd.ma_dvi == "370")
                    {
                        this.bd3_tinh_hk(b_kieu_in);
                    }
                    else if(m_nsd.ma_dvi == "590")
                    {
                        this.bd3_tinh(b_kieu_in,1);
                    }
                    else
                        this.bd3_tinh(b_kieu_in,2);
                    break;
                case "bd3_tinh_th":
                    this.bd3_tinh_th(b_kieu_in,1);
                    break;
                case "bd3_kh":
                    this.bd3_kh(b_kieu_in);
                    break;
                case "bd3_doitac":
                    // The checks run in order and the first match wins. "590" and "610" are in
                    // both this list and the third one, but they always stop here. Trace for
                    // "141": with dr_mau.SelectedIndex 1 it matches the second check; with any
                    // other index it still reaches variant 1 through the third list. "230" with an
                    // index other than 1 matches nothing and gets variant 2.
                    if (m_nsd.ma_dvi == "200" || m_nsd.ma_dvi == "210" || m_nsd.ma_dvi == "251"
                        || m_nsd.ma_dvi == "250" || m_nsd.ma_dvi == "490" || m_nsd.ma_dvi == "610"
                        || m_nsd.ma_dvi == "101" || m_nsd.ma_dvi == "102" || m_nsd.ma_dvi == "590"
                        || m_nsd.ma_dvi == "640" || m_nsd.ma_dvi == "530" || m_nsd.ma_dvi == "533" || m_nsd.ma_dvi == "534" ||
                        m_nsd.ma_dvi == "535" || m_nsd.ma_dvi == "160" || m_nsd.ma_dvi == "260" || m_nsd.ma_dvi == "261" ||
                        m_nsd.ma_dvi == "262" || m_nsd.ma_dvi == "540")
                    {
                        this.bd3_doitac(b_kieu_in, 1);
                    }
                    else if ((m_nsd.ma_dvi == "141" || m_nsd.ma_dvi == "230") && dr_mau.SelectedIndex == 1)
                    {
                        this.bd3_doitac(b_kieu_in, 1);
                    }
                    else if (m_nsd.ma_dvi == "560" || m_nsd.ma_dvi == "610" || m_nsd.ma_dvi == "590"||
                        m_nsd.ma_dvi == "141" ||m_nsd.ma_dvi == "148" || m_nsd.ma_dvi == "142")
                    {
                        this.bd3_doitac(b_kieu_in, 1);
                    }
                    else
                        this.bd3_doitac(b_kieu_in, 2);
                    break;
                case "bd3_gchu":
                    this.bd3_ghichu(b_kieu_in);
                    break;
                case "tien_do_bao_phat": this.tien_do_bao_phat(b_kieu_in); break;

                case "tien_do_tong_hop_tinh": this.tien_do_bao_phat_th(); break;
                case "tien_do_tong_hop_kh": this.tien_do_bao_phat_kh(); break;
                case "tien_do_tong_hop_dtac": this.tien_do_bao_phat_dtac(); break;
                case "tien_do_bao_phat_khct": this.tien_do_bao_phat_khct(b_kieu_in); break;
                case "tien_do_bao_phat_dtac_ct": this.tien_do_bao_phat_dtac_ct(b_kieu_in); break;
                case "dt_nvkd": this.doanh_thu_nvkd_th(b_kieu_in); break;
                case "ck_kh_th": this.ck_kh_th(b_kieu_in); break;
                case "dt_nvkd_ct": this.doanh_thu_nvkd_ct(b_kieu_in); break;
                case "cn_kh_th": this.cn_kh_th(); break;
                case "cn_kh_th_tct": this.cn_kh_th_tct(); break;
                case "cn_kh_ct": this.cn_kh_ct(b_kieu_in); break;
                case "cn_nb_th": this.cn_nb_th(); break;
                case "dt_nv_th": this.dt_nv_th(); break;
                case "tt_ct_ngay": this.tt_ct_ngay(b_kieu_in); break;
                case "tt_th_ngay": this.tt_th_ngay(b_kieu_in); break;
                case "tt_th_thang": this.tt_th_thang(b_kieu_in); break;
                case "bk_cl_ngay": this.bk_cl_ngay(b_kieu_in); break;
                case "cn_th_bill": this.cn_th_bill(b_kieu_in); break;
                // Both names call cod_ct with a fixed "E" and ignore b_kieu_in, so the button's
                // empty kind has no effect on these two reports.
                case "doanh_thu_cod": this.cod_ct("E"); break;
                case "chi_phi_th": this.cod_ct("E"); break;
            }
        }
        /// <summary>
        /// Passes an empty kind, so every builder that tests for "E" takes its viewer path.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            this.chon_bc("");
        }
         void BC_31()
         {
        }
        /// <summary>
        /// Builds a customer debt summary. The customer code is "K" followed by ma_kh.Text, so
        /// "123" becomes "K123". BC_CPN_CNKH_KH takes the code first and then the two dates.
        /// </summary>
        void cn_nb_th()
        {
            DataSet m_dsS=new DataSet();
            DataTable m_dt_bk = new System.Data.DataTable(), m_dt_bc = new System.Data.DataTable(), m_dt = new System.Data.DataTable();
            string m_ma_kh = "K" + ma_kh.Text;
            object[] mpara = { m_ma_kh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            m_dt_bk = dbsql.Fdt_LKE(mpara, "BC_CPN_CNKH_KH");
            Cthuvien.se.se_nsd m_kes = Cthuvien.se.Fse_KTRA();
            
            // A DataTable can belong to only one DataSet, and Tables.Add throws ArgumentException
            // for a table that already has one. Adding a Copy() avoids that whatever owns the
            // returned table. Neither table here is named, so the DataSet names them Table1 and
            // Table2 in the order they are added.
            m_dt = m_dt_bk.Copy();
            m_dsS.Tables.Add(m_dt);

            // The values below are set by column index 0–7, so these Add calls fix which header
            // field each value lands in. Reordering them would shift the values.
            m_dt_bc.Columns.Add("nsd_ten_tct", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ten_dvi_ct", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ten_dvi", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ten_dchi_dvi", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("ten_nsd", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ktt", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_gd", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("loai_bc", Type.GetType("System.String"));
            m_dt_bc.Rows.Add();
            m_dt_bc.Rows[0][0] = "";
            m_dt_bc.Rows[0][1] = "";
            m_dt_bc.Rows[0][2] = m_kes.ten_dvi;
            m_dt_bc.Rows[0][3] = m_kes.dchi_dvi;
            m_dt_bc.Rows[0][4] = "";
            m_dt_bc.Rows[0][5] = "";
            m_dt_bc.Rows[0][6] = "";
            // The period line is built from the raw text of the date boxes, not from the converted
            // numbers sent to the procedure.
            m_dt_bc.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            m_dt_bc.AcceptChanges();
            m_dsS.Tables.Add(m_dt_bc);
            BC_KT f = new BC_KT(m_dsS, "r_cn_thop_noite_lke.rpt", "");
            f.Show();
        }
        /// <summary>
        /// The account code joins loai_dt and ma_dt, so "C" plus "001" gives "C001". The last
        /// procedure argument is "C" when chk_tt is checked and "K" otherwise. Both procedures take
        /// the dates first, then the code, "VND" and 0.
        /// </summary>
        void cn_kh_th()
        {
             DataSet m_dsS=new DataSet();
            DataTable m_dt_bk = new DataTable(), m_dt_bc = new DataTable(), m_dt = new DataTable();
            string m_ma_kh = loai_dt.Text+ma_dt.Text;
            string m_bk_tt="K";
            if (chk_tt.Checked)
                m_bk_tt = "C";
             Cthuvien.se.se_nsd m_kes = Cthuvien.se.Fse_KTRA();
            // Unit "370" with account type "C" uses a separate procedure and, further down, a
            // separate layout.
            if (m_kes.ma_dvi == "370" && loai_dt.Text=="C")
            {
                // Leaves without showing anything, and without a message, when the user is "HCM"
                // and the code is not "D371". The single & evaluates both operands but gives the
                // same result as &&.
                if (m_kes.nsd == "HCM" & m_ma_kh != "D371")
                    return;
                object[] mpara1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), m_ma_kh, "VND", 0, m_bk_tt };
                m_dt_bk = dbsql.Fdt_LKE(mpara1, "BCN_THOP_DK_PS_TON_KH");
            }else
            {
                object[] mpara = {chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), m_ma_kh, "VND",0,m_bk_tt};
                m_dt_bk = dbsql.Fdt_LKE(mpara, "BCN_THOP_DK_PS_TON_1");
            }
            
            m_dt = m_dt_bk.Copy();
            m_dsS.Tables.Add(m_dt);

            m_dt_bc.Columns.Add("nsd_ten_tct", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ten_dvi_ct", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ten_dvi", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ten_dchi_dvi", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("ten_nsd", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ktt", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_gd", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("loai_bc", Type.GetType("System.String"));
            m_dt_bc.Rows.Add();
            m_dt_bc.Rows[0][0] = "";
            m_dt_bc.Rows[0][1] = "";
            m_dt_bc.Rows[0][2] = m_kes.ten_dvi;
            m_dt_bc.Rows[0][3] = m_kes.dchi_dvi;
            m_dt_bc.Rows[0][4] = "";
            m_dt_bc.Rows[0][5] = "";
            m_dt_bc.Rows[0][6] = "";
            m_dt_bc.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            m_dt_bc.AcceptChanges();
            m_dsS.Tables.Add(m_dt_bc);
            // Repeats the test used to pick the procedure, so the layout matches the columns that
            // procedure returned. The two tests must change together.
            if (m_kes.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT f = new BC_KT(m_dsS, "r_cn_thop_noite_lke_370.rpt", "");
                f.Show();
            } else
            {
                BC_KT f = new BC_KT(m_dsS, "r_cn_thop_noite_lke.rpt", "");
                f.Show();
            }
        } void cn_kh_th_tct()
        {
            // Runs the same flow as cn_kh_th, and the unit "370"/type "C" path is identical to it.
            // Only the other path differs: it calls BCN_THOP_DK_PS_TON_TCT and uses the _tct
            // layout.
            DataSet m_dsS=new DataSet();
            DataTable m_dt_bk = new DataTable(), m_dt_bc = new DataTable(), m_dt = new DataTable();
            string m_ma_kh = loai_dt.Text+ma_dt.Text;
            string m_bk_tt="K";
            if (chk_tt.Checked)
                m_bk_tt = "C";
             Cthuvien.se.se_nsd m_kes = Cthuvien.se.Fse_KTRA();
            if (m_kes.ma_dvi == "370" && loai_dt.Text=="C")
            {
                if (m_kes.nsd == "HCM" & m_ma_kh != "D371")
                    return;
                object[] mpara1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), m_ma_kh, "VND", 0, m_bk_tt };
                m_dt_bk = dbsql.Fdt_LKE(mpara1, "BCN_THOP_DK_PS_TON_KH");
            }else
            {
                object[] mpara = {chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), m_ma_kh, "VND",0,m_bk_tt};
                m_dt_bk = dbsql.Fdt_LKE(mpara, "BCN_THOP_DK_PS_TON_TCT");
            }
            
            m_dt = m_dt_bk.Copy();
            m_dsS.Tables.Add(m_dt);

            m_dt_bc.Columns.Add("nsd_ten_tct", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ten_dvi_ct", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ten_dvi", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ten_dchi_dvi", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("ten_nsd", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_ktt", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("nsd_gd", Type.GetType("System.String"));
            m_dt_bc.Columns.Add("loai_bc", Type.GetType("System.String"));
            m_dt_bc.Rows.Add();
            m_dt_bc.Rows[0][0] = "";
            m_dt_bc.Rows[0][1] = "";
            m_dt_bc.Rows[0][2] = m_kes.ten_dvi;
            m_dt_bc.Rows[0][3] = m_kes.dchi_dvi;
            m_dt_bc.Rows[0][4] = "";
            m_dt_bc.Rows[0][5] = "";
            m_dt_bc.Rows[0][6] = "";
            m_dt_bc.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            m_dt_bc.AcceptChanges();
            m_dsS.Tables.Add(m_dt_bc);
            if (m_kes.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT f = new BC_KT(m_dsS, "r_cn_thop_noite_lke_370.rpt", "");
                f.Show();
            } else
            {
                BC_KT f = new BC_KT(m_dsS, "r_cn_thop_noite_lke_tct.rpt", "");
                f.Show();
            }
        }

        /// <summary>
        /// Builds the daily revenue summary. The service, province and delivery filters are read
        /// only while dich_vu is visible. Otherwise the procedure gets "-1" for the service and
        /// empty strings for the province and delivery.
        /// </summary>
        void tt_th_ngay(string b_kieu)
        {
            DataSet m_dsS=new DataSet();
            DataTable m_dt_bk = new DataTable(), m_dt = new DataTable();
            string m_dvi = "-1";
            string m_tinh = "";
            string giao_hang_tt="";
            // An exception while reading the filters, for example ToString on a null Value, is
            // swallowed. Whatever was assigned before the failure is kept.
            try
            {
                if (dich_vu.Visible)
                {
                    m_dvi = dich_vu.Value.ToString();
                    m_tinh = tinh.Value.ToString();
                    // Only "HCM" and "DNG" are rewritten, to "700000" and "550000"; any other
                    // province value is passed unchanged.
                    if (m_tinh == "HCM")
                        m_tinh = "700000";
                    if (m_tinh == "DNG")
                        m_tinh = "550000";
                    giao_hang_tt = giao_hang.Value.ToString();

                }

            }
            catch
            {

            }
            // Reads giao_hang again in its own try. If the first block failed before reaching
            // giao_hang, for instance on tinh, the delivery filter is still filled.
            try
            {
                if (dich_vu.Visible)
                {
                    
                    giao_hang_tt = giao_hang.Value.ToString();
                    
                }

            }
            catch
            {

            }

            // Argument order: start date, end date, customer text, province, gio.Value, service,
            // loai_bp.Value, delivery. gio and loai_bp are passed as raw objects whether or not
            // the filters are visible.
            object[] mpara = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, m_tinh, gio.Value, m_dvi, loai_bp.Value, giao_hang_tt };
            m_dt_bk = dbsql.Fdt_LKE(mpara, "CPN_BC_DT_TT_NGAY_TH");
            string m_loai_tt = "";
            // Numbers the rows from 1 and rewrites ngay_ht from yyyyMMdd to dd/MM/yyyy: characters
            // 6–7, then 4–5, then 0–3. Any value shorter than 8 characters, including an empty one
            // from DBNull, makes Substring throw, and nothing here catches it.
            for (int k = 0; k < m_dt_bk.Rows.Count; k++)
            {
                m_dt_bk.Rows[k]["stt"] = k+1;
                m_loai_tt = m_dt_bk.Rows[k]["ngay_ht"].ToString();
                m_dt_bk.Rows[k]["ngay_ht"] = m_loai_tt.Substring(6, 2) + "/" + m_loai_tt.Substring(4, 2) + "/" + m_loai_tt.Substring(0, 4);
            }
            // The detail table is named "BK" and the header table "CH". The layouts and templates
            // find them under these names.
            m_dt = m_dt_bk.Copy();
            m_dt.TableName = "BK";

            m_dsS.Tables.Add(m_dt);

            DataTable m_dt_ch = new DataTable(); ;
            m_dt_ch.TableName = "CH";
            m_dt_ch.Columns.Add("ngay_d", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("ngay_c", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("ten_cty", Type.GetType("System.String"));

            m_dt_ch.Columns.Add("tong", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("cc_ppnl_vat", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("pp_vat", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("giao_nhan", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("gn_tt", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("gn_ton", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("chi_nhanh", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("cn_tt", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("cn_ton", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("khcn", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("kh_tt", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("kh_ton", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("gn_cl", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("cn_cl", Type.GetType("System.String"));

            m_dt_ch.Rows.Add();
            se.se_nsd m_kes = se.Fse_KTRA();
            
            m_dt_ch.Rows[0][0] = ngay_d.Text;
            m_dt_ch.Rows[0][1] = ngay_c.Text;
            m_dt_ch.Rows[0][2] = m_kes.ten_dvi;
            
            // Each total sums one detail column with bang.Fn_TIM_TONG and stores the text from
            // chuyen.SO_CSO. The header indexes 3–16 follow the Add order of the matching columns
            // above, so the column and the value index must move together.
            m_dt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "tong"),1);
            m_dt_ch.Rows[0][4] =chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "cc_ppnl_vat"),1);
            m_dt_ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "pp_vat"), 1);
            m_dt_ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "giao_nhan"), 1);
            m_dt_ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "gn_tt"), 1);
            m_dt_ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "gn_ton"), 1);
            m_dt_ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "chi_nhanh"), 1);
            m_dt_ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "cn_tt"), 1);
            m_dt_ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "cn_ton"), 1);
            m_dt_ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "khcn"), 1);
            m_dt_ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "kh_tt"), 1);
            m_dt_ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "kh_ton"), 1);
            m_dt_ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "gn_cl"), 1);
            m_dt_ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "cn_cl"), 1);

            m_dt_ch.AcceptChanges();
            m_dsS.Tables.Add(m_dt_ch);
            // The layout name defaults to "TT_NGAY_TH". It is replaced by ten_bc from PBP_KIEU_BC
            // when that lookup succeeds. An empty result makes Rows[0] throw, which keeps the
            // default. The same base name gets ".xml" for export and ".rpt" for the viewer.
            string m_xem = "TT_NGAY_TH";
            try
            {
                DataTable m_dt_tts = dbsql.Fdt_LKE("" + "TT_NGAY_TH", "PBP_KIEU_BC");
                m_xem = m_dt_tts.Rows[0]["ten_bc"].ToString();
                
            }
            catch
            {

            }



            string file_out = "";
            // Only the exact kind "E" exports. Any other value, including the button's empty
            // string, opens BC_KT.
            if (b_kieu == "E")
            {
                try
                {

                    // These four numbers go to InputExcel after the server name. They are parsed
                    // from the session's ten_db, ten_dbo and ip in that order. One failed parse
                    // skips the rest, so a non-numeric ten_db leaves all three at 0. m_port_xml is
                    // always 0.
                    float m_port= 0;

                    float m_port_dbo = 0;
                    float m_port_ip = 0;
                    float m_port_xml = 0;
                    try
                    {
                        m_port = float.Parse(m_kes.ten_db);
                        m_port_dbo = float.Parse(m_kes.ten_dbo);
                        m_port_ip = float.Parse(m_kes.ip);
                        
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Fills the template with the DataSet and writes under "output/", with
                        // file_out passed by ref. Any exception from the export is caught here and
                        // its message is shown to the user.
                        c_excelmau.InputExcel(m_dsS, m_xem + ".xml", "output/", ref file_out, m_kes.ten_sv, m_port, m_port_dbo, m_port_ip, m_port_xml);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);

                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(m_dsS, m_xem + ".rpt", "");
                f.Show();
            }
        }
        
        /// <summary>
        /// Builds the monthly summary with the same filter reading and argument list as tt_th_ngay,
        /// but from CPN_BC_DT_TT_THANG_TH. Its ngay_ht values are yyyyMM.
        /// </summary>
        void tt_th_thang(string b_kieu)
        {
            DataSet m_dsS=new DataSet();
            DataTable m_dt_bk = new DataTable(), m_dt = new DataTable();
            string m_dvi = "-1";
            string m_tinh = "";
            string giao_hang_tt = "";
            try
            {
                if (dich_vu.Visible)
                {
                    m_dvi = dich_vu.Value.ToString();
                    m_tinh = tinh.Value.ToString();
                    if (m_tinh == "HCM")
                        m_tinh = "700000";
                    if (m_tinh == "DNG")
                        m_tinh = "550000";
                    giao_hang_tt = giao_hang.Value.ToString();

                }
            }
            catch
            {

            }
            try
            {
                if (dich_vu.Visible)
                {
                    
                    giao_hang_tt = giao_hang.Value.ToString();

                }

            }
            catch
            {

            }
            object[] mpara = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, m_tinh, gio.Value, m_dvi, loai_bp.Value, giao_hang_tt };
            m_dt_bk = dbsql.Fdt_LKE(mpara, "CPN_BC_DT_TT_THANG_TH");
            DataTable m_dts;
            // Clone copies the schema without rows. A DataColumn's DataType cannot be changed once
            // the table holds data, so ngay_ht is made a string on the empty clone before
            // bang.P_CHEN_HANG brings m_dt_bk's rows in. The clone can then store the "MM/yyyy"
            // text.
            m_dts = m_dt_bk.Clone();
            m_dts.Columns["ngay_ht"].DataType = typeof(string);
            bang.P_CHEN_HANG(ref m_dts, m_dt_bk, 0);

            string m_loai_tt = "";
            // Rewrites yyyyMM as MM/yyyy: characters 4–5, then 0–3. Values shorter than 6
            // characters make Substring throw.
            for (int k = 0; k < m_dts.Rows.Count; k++)
            {
                m_dts.Rows[k]["stt"] = k + 1;
                m_loai_tt = m_dts.Rows[k]["ngay_ht"].ToString();
                m_dts.Rows[k]["ngay_ht"] = m_loai_tt.Substring(4, 2) + "/" + m_loai_tt.Substring(0, 4) ;
            }
            m_dts.TableName = "BK";

            m_dsS.Tables.Add(m_dts);


            DataTable m_dt_ch = new DataTable(); ;
            m_dt_ch.TableName = "CH";
            m_dt_ch.Columns.Add("ngay_d", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("ngay_c", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("ten_cty", Type.GetType("System.String"));

            m_dt_ch.Columns.Add("tong", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("cc_ppnl_vat", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("pp_vat", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("giao_nhan", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("gn_tt", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("gn_ton", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("chi_nhanh", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("cn_tt", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("cn_ton", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("khcn", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("kh_tt", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("kh_ton", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("gn_cl", Type.GetType("System.String"));
            m_dt_ch.Columns.Add("cn_cl", Type.GetType("System.String"));
            
            m_dt_ch.Rows.Add();
            se.se_nsd m_kes = se.Fse_KTRA();
            
            m_dt_ch.Rows[0][0] = ngay_d.Text;
            m_dt_ch.Rows[0][1] = ngay_c.Text;
            m_dt_ch.Rows[0][2] = m_kes.ten_dvi;
            
            // The totals are summed from m_dt_bk, the unconverted table, so the string rewrite on
            // m_dts does not affect them.
            m_dt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "tong"), 1);
            m_dt_ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "cc_ppnl_vat"), 1);
            m_dt_ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "pp_vat"), 1);
            m_dt_ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "giao_nhan"), 1);
            m_dt_ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "gn_tt"), 1);
            m_dt_ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "gn_ton"), 1);
            m_dt_ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "chi_nhanh"), 1);
            m_dt_ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "cn_tt"), 1);
            m_dt_ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "cn_ton"), 1);
            m_dt_ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "khcn"), 1);
            m_dt_ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "kh_tt"), 1);
            m_dt_ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "kh_ton"), 1);
            m_dt_ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "gn_cl"), 1);
            m_dt_ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(m_dt_bk, "cn_cl"), 1);

            m_dt_ch.AcceptChanges();
            m_dsS.Tables.Add(m_dt_ch);
            // Uses the same PBP_KIEU_BC key and default as the daily report, so both reports
            // resolve to the same template name.
            string m_xem = "TT_NGAY_TH";
            try
            {
                DataTable m_dt_tts = dbsql.Fdt_LKE("" + "TT_NGAY_TH", "PBP_KIEU_BC");
                m_xem = m_dt_tts.Rows[0]["ten_bc"].ToString();

            }
            catch
            {

            }

            string file_out = "";
            // The export and viewer paths below work exactly as in tt_th_ngay, including the port
            // parsing and the message shown when InputExcel fails.
            if (b_kieu == "E")
            {
                try
                {

                    float m_port=0;

                    float m_port_dbo=0;
                    float m_port_ip=0;
                    float m_port_xml = 0;
                    try
                    {
                        m_port = float.Parse(m_kes.ten_db);
                        m_port_dbo = float.Parse(m_kes.ten_dbo);
                        m_port_ip = float.Parse(m_kes.ip);

                    }
                    catch
                    {
                    }
                    try
                    {
                        c_excelmau.InputExcel(m_dsS, m_xem + ".xml", "output/", ref file_out, m_kes.ten_sv, m_port, m_port_dbo, m_port_ip, m_port_xml);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(m_dsS, m_xem + ".rpt", "");
                f.Show();
            }
        }




    }
}
