/*
 * Builds the customer debt report and the partner debt report for the xem_bao_cao form. Each
 * method reads the date range and filter controls and fetches detail rows through
 * Cthuvien.dbsql.Fdt_LKE. It rewrites each row's date and copies the rows into a table named "BK"
 * inside a new DataSet. A second, single-row table named "CH" carries header fields; for cong_no
 * it also carries figures derived from the detail rows. With b_kieu "E" the DataSet goes to
 * c_excelmau with an .xml template name, and any other b_kieu opens a BC_KT window with an .rpt
 * name, while much of the behaviour branches on m_nsd.ma_dvi from Cthuvien.se.Fse_KTRA.
 */
using System;
using System.Data;
using System.Windows.Forms;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the customer debt report. Any failure not caught by an inner try reaches the
        /// outer catch, which shows only the "no data" message. A bad date, a missing column or a
        /// non-integer cell therefore all look the same to the user.
        /// </summary>
        private void cong_no(string b_kieu)
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable tb_temp = new DataTable();
                // m_nsd is fetched once here; its ma_dvi drives the query name, the rounding
                // branch, the header labels and the Excel call below.
                Cthuvien.se.se_nsd m_nsd = Cthuvien.se.Fse_KTRA();

                // Checkbox states become the text flags the query takes: "1"/"0" here and for
                // chk_khtong, "C"/"K" for chk_tct.
                string dd_thu = "0";
                if (chk_tt.Checked) dd_thu = "1";

                string khtong = "0";
                if (chk_khtong.Checked) khtong = "1";

                string kieuxl = "K";
                if (chk_tct.Checked) kieuxl = "C";

                // m_ten_bao_cao picks the report kind: "cong_no_ps" gives "C", "cong_no_treo"
                // gives "T", and any other value gives "K".
                string b_ten_bao_cao = "K";
                if (m_ten_bao_cao == "cong_no_ps") b_ten_bao_cao = "C";
                if (m_ten_bao_cao == "cong_no_treo") b_ten_bao_cao = "T";


                // Parameter order must match what the query named in spTenSQL expects: from date,
                // to date, customer code, three flags with kvuc between them, then the report
                // kind.
                object[] obj = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, dd_thu,
	                    kvuc.Value.ToString(),khtong,kieuxl,b_ten_bao_cao};
                // The query name is chosen by ma_dvi with later checks winning. The 530 group gets
                // CPN_BC_CONG_NO_CTIET_530_1, and ma_dvi 230 is replaced further down.
                string spTenSQL = "CPN_BC_CONG_NO_CTIET";
                if (m_nsd.ma_dvi == "250") spTenSQL = "CPN_BC_CONG_NO_CTIET_250";
                if (m_nsd.ma_dvi == "100" || m_nsd.ma_dvi == "101" || m_nsd.ma_dvi == "102") spTenSQL = "CPN_BC_CONG_NO_CTIET_100";
                if (m_nsd.ma_dvi == "530" || m_nsd.ma_dvi == "533" || m_nsd.ma_dvi == "534" || m_nsd.ma_dvi == "535" || m_nsd.ma_dvi == "531") spTenSQL = "CPN_BC_CONG_NO_CTIET_530_1";

                // Joins the "ma" cell of each checked row of ds_cn, each followed by a slash;
                // codes A and B give "A/B/", and with none checked it stays empty.
                string ds_kh = "";
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in ds_cn.CheckedRows)
                {
                    ds_kh = ds_kh + r.Cells["ma"].Value.ToString() + "/";
                }
                // obj1 is obj with ds_kh appended; only the five ma_dvi values tested below send
                // it, and all others send obj.
                object[] obj1 = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, dd_thu,
	                    kvuc.Value.ToString(),khtong,kieuxl,b_ten_bao_cao,ds_kh};

                if (m_nsd.ma_dvi == "230") spTenSQL = "VTAI_BC_CONG_NO_CTIET";
                if (m_nsd.ma_dvi == "530" || m_nsd.ma_dvi == "533" || m_nsd.ma_dvi == "534" || m_nsd.ma_dvi == "535" || m_nsd.ma_dvi == "531")
                {
                    dt = Cthuvien.dbsql.Fdt_LKE(obj1, spTenSQL);
                }
                else
                {
                    dt = Cthuvien.dbsql.Fdt_LKE(obj, spTenSQL);
                }

                string ngay_ht = "";
                double tsl = 0;
                double tt_cuoc = 0;
                double tt_phi = 0;
                double td_thu = 0;
                double t_tong = 0;
                double t_ppnl = 0;
                double tvat = 0;
                double tdt = 0;
                double thphi = 0;
                double tt_dao = 0;
                double tt_cppn = 0;
                double tt_ppdi = 0;
                double tt_ppve = 0;
                double tt_cuoc_pp = 0;
                double ttg_ppdi = 0;
                double tt_cc_ppnl = 0;
                double ttg_cuoc = 0;
                double ttg_pphi = 0;
                double ttg_vat = 0;
                double ttg_dtu = 0;
                double ttg_tphi = 0;
                double ttg_tp_qd = 0;
                double thueXL = 0;
                double ttg_dtXL = 0;
                double ttg_cc_pp = 0;
                double m_cpphi = 0;
                double ttg_cod = 0;

                // Figures from Fn_TIM_TONG, taken before any adjustment below changes dt and not
                // taken again afterwards, so the header shows the values from before the
                // adjustment.
                tsl = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");
                tt_cuoc = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_chinh");
                tt_cppn = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_chinh_tt");
                tt_ppdi = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_hx");
                tt_ppve = Cthuvien.bang.Fn_TIM_TONG(dt, "phu_phi");
                t_tong = Cthuvien.bang.Fn_TIM_TONG(dt, "tong");
                t_ppnl = Cthuvien.bang.Fn_TIM_TONG(dt, "ppnl");
                tvat = Cthuvien.bang.Fn_TIM_TONG(dt, "vat");
                // The phi figure is rounded to whole units with Math.Round's default
                // round-half-to-even rule before it is stored raw at field 42.
                tt_phi = Math.Round(Cthuvien.bang.Fn_TIM_TONG(dt, "phi"));
                tdt = Cthuvien.bang.Fn_TIM_TONG(dt, "dthu");
                tt_dao = Cthuvien.bang.Fn_TIM_TONG(dt, "ppnl_tn");
                ttg_ppdi = Cthuvien.bang.Fn_TIM_TONG(dt, "ppnl_qt");
                // td_thu adds cuoc_chinh, ppnl and phu_phi, while tt_cuoc_pp leaves ppnl out;
                // 1000, 50 and 200 give 1250 and 1200.
                td_thu = tt_cuoc + t_ppnl + tt_ppve;
                tt_cuoc_pp = tt_cuoc + tt_ppve;

                ttg_cuoc = Cthuvien.bang.Fn_TIM_TONG(dt, "tong_cuoc_qt");
                ttg_pphi = Cthuvien.bang.Fn_TIM_TONG(dt, "p_phi_qt");
                ttg_vat = Cthuvien.bang.Fn_TIM_TONG(dt, "vat_qt");
                ttg_dtu = Cthuvien.bang.Fn_TIM_TONG(dt, "dthu_qt");
                ttg_tphi = Cthuvien.bang.Fn_TIM_TONG(dt, "tong_phi_qt");
                ttg_tp_qd = Cthuvien.bang.Fn_TIM_TONG(dt, "tong_phi_qd");
                ttg_cod = Cthuvien.bang.Fn_TIM_TONG(dt, "cod");
                // m_cpphi is 10% of the tong_phi_qd figure, rounded half to even, and thphi adds
                // it back. 250004 gives 25000.4 → 25000 and thphi 275004; 25000.5 would round to
                // 25000.
                m_cpphi = Math.Round(ttg_tp_qd * 0.1, 0);
                thphi = ttg_tp_qd + m_cpphi;

                ttg_cc_pp = Cthuvien.bang.Fn_TIM_TONG(dt, "cc_bs");

                // thueXL is one eleventh of the dthu figure, rounded half away from zero, and
                // tt_tPhiQD is the remainder. tdt 1100005 gives 100000.45 → 100000, leaving
                // tt_tPhiQD at 1000005.
                thueXL = Math.Round((double)(tdt / 11), 0, MidpointRounding.AwayFromZero);
                ttg_dtXL = tdt;
                var tt_tPhiQD = tdt - thueXL;

                // For ma_dvi 100, 101 and 102 the rounded vat figure replaces that eleventh, so
                // tt_tPhiQD becomes dthu minus vat.
                if (m_nsd.ma_dvi == "100" || m_nsd.ma_dvi == "101" || m_nsd.ma_dvi == "102")
                {
                    thueXL = Math.Round(tvat);
                    tt_tPhiQD = tdt - thueXL;
                }

                // For 689 the gap between the rounded tong figure and tt_tPhiQD is spread one unit
                // per row from the first row. Tong 1000002.6 against 1000005 rounds to 1000003, a
                // gap of 2, so rows 0 and 1 get tong and cuoc_chinh rounded and raised by 1. When
                // the gap is not smaller than the row count, no row changes.
                if (m_nsd.ma_dvi == "689")
                {
                    // Xử lý lệch làm tròn
                    if (t_tong < tt_tPhiQD)
                    {

                        int tt_Lech = (int)Math.Round(tt_tPhiQD - Math.Round(t_tong));
                        if (tt_Lech < dt.Rows.Count)
                        {
                            for (int i = 0; i < tt_Lech; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    // Each cell goes through double.Parse, rounding and int.Parse
                                    // before the step; a value whose rounded text is not a plain
                                    // int throws and ends at the outer catch.
                                    dt.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["tong"].ToString())).ToString()) + 1;
                                    dt.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["cuoc_chinh"].ToString())).ToString()) + 1;
                                }
                                else { i = tt_Lech; }
                            }
                        }
                    }

                    // Mirror case: when the rounded tong figure exceeds the target, the first
                    // tt_Lech rows each lose one unit from tong and cuoc_chinh, under the same
                    // row-count guard.
                    if (t_tong > tt_tPhiQD)
                    {

                        int tt_Lech = (int)Math.Round(Math.Round(t_tong) - tt_tPhiQD);

                        if (tt_Lech < dt.Rows.Count)
                        {
                            for (int i = 0; i < tt_Lech; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    dt.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    dt.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else { i = tt_Lech; }
                            }
                        }
                    }
                }
                else if (m_nsd.ma_dvi == "530" || m_nsd.ma_dvi == "531" || m_nsd.ma_dvi == " 532" || m_nsd.ma_dvi == "533" || m_nsd.ma_dvi == "534" || m_nsd.ma_dvi == "535")
                {
                }
                else if (m_nsd.ma_dvi == "170" || m_nsd.ma_dvi == "171")
                {
                }
                else if (m_nsd.ma_dvi == "141")
                {
                    // For 141 the vat cells are moved toward thueXL one unit per row, and ppnl
                    // moves the opposite way so each row's vat plus ppnl is unchanged. A vat
                    // figure of 99998 against 100000 gives rows 0 and 1 vat +1 and ppnl −1.
                    if (tvat < thueXL)
                    {
                        int tt_Lech = (int)Math.Round(thueXL - tvat);

                        if (tt_Lech < dt.Rows.Count)
                        {
                            for (int i = 0; i < tt_Lech; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    // int.Parse takes the cell text as it stands, so a vat or ppnl
                                    // cell with decimals throws and the whole report ends at the
                                    // outer catch.
                                    dt.Rows[i]["vat"] = int.Parse(dt.Rows[i]["vat"].ToString()) + 1;
                                    dt.Rows[i]["ppnl"] = int.Parse(dt.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else { i = tt_Lech; }
                            }
                        }
                    }

                    if (tvat > thueXL)
                    {
                        int tt_Lech = (int)Math.Round(tvat - thueXL);

                        if (tt_Lech < dt.Rows.Count)
                        {
                            for (int i = 0; i < tt_Lech; i++)
                            {
                                if (i < dt.Rows.Count)
                                {
                                    dt.Rows[i]["vat"] = int.Parse(dt.Rows[i]["vat"].ToString()) - 1;
                                    dt.Rows[i]["ppnl"] = int.Parse(dt.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else { i = tt_Lech; }
                            }
                        }
                    }
                }
                // cc_ppnl is the only figure taken after the adjustments above, so it reflects any
                // changed rows.
                tt_cc_ppnl = Cthuvien.bang.Fn_TIM_TONG(dt, "cc_ppnl");
                // Numbers rows from 1 and turns ngay_ht from yyyyMMdd text into dd/MM/yyyy; a
                // value shorter than eight characters makes Substring throw.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["stt"] = (i + 1);
                    ngay_ht = dt.Rows[i]["ngay_ht"].ToString();

                    dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
                }
              
                // The report reads detail rows from a copy named "BK"; dt itself is not added to
                // the DataSet.
                tb_temp = dt.Copy();
                tb_temp.TableName = "BK";
                ds.Tables.Add(tb_temp);

                // Customer details are read by ma_kh. A failed call leaves tb_ttk with no rows,
                // and every later read of its first row then throws inside whichever try surrounds
                // it.
                object[] obj2 = { ma_kh.Text};
                DataTable tb_ttk = new DataTable();
                DataTable tb_bc = new DataTable();
                try { tb_ttk = Cthuvien.dbsql.Fdt_LKE(obj2, "CPN_MA_KH_CT"); } catch { }
                try {

                    // These ten columns, in this order, are shared by both layouts. Positions 0–9
                    // are written by index further down, so inserting or reordering a column here
                    // shifts every index-based write.
                    tb_bc.TableName = "CH";
                    tb_bc.Columns.Add("ngay_d", typeof(string));
                    tb_bc.Columns.Add("ngay_c", typeof(string));
                    tb_bc.Columns.Add("ma_kh", typeof(string));
                    tb_bc.Columns.Add("ten_kh", typeof(string));
                    tb_bc.Columns.Add("dchi", typeof(string));
                    tb_bc.Columns.Add("ngay_bc", typeof(string));
                    tb_bc.Columns.Add("ten_cty", typeof(string));
                    tb_bc.Columns.Add("dchi_cty", typeof(string));
                    tb_bc.Columns.Add("ngaybc", typeof(string));
                    tb_bc.Columns.Add("ten_tat", typeof(string));
                }
                catch
                {
                };

                // The Excel layout appends 37 columns at positions 10–46. The index writes map as
                // follows: kluong 10, tong_phi 18, tong_cc_pp 20, dthu_chu 25, tong_vat_xl 32,
                // tong_dt_xl 33, dt_lam_tron 35, phi_lam_tron 36, vat_lam_tron 37, tong_cc_ppnl
                // 39, lien_he 40, cod 41, phi 42, dchi_lh 43, tong_dt_cod 44.
                if (b_kieu == "E")
                {
                    tb_bc.Columns.Add("kluong", typeof(string));
                    tb_bc.Columns.Add("cuoc_chinh", typeof(string));
                    tb_bc.Columns.Add("phu_phi", typeof(string));
                    tb_bc.Columns.Add("tong", typeof(string));
                    tb_bc.Columns.Add("ppnl", typeof(string));
                    tb_bc.Columns.Add("vat", typeof(string));
                    tb_bc.Columns.Add("dthu", typeof(string));
                    tb_bc.Columns.Add("mst", typeof(string));
                    tb_bc.Columns.Add("tong_phi", typeof(string));
                    tb_bc.Columns.Add("so_dt", typeof(string));
                    tb_bc.Columns.Add("tong_cc_pp", typeof(string));
                    tb_bc.Columns.Add("ppnl_tn", typeof(string));
                    tb_bc.Columns.Add("ppnl_qt", typeof(string));
                    tb_bc.Columns.Add("cuoc_chinh_tt", typeof(string));
                    tb_bc.Columns.Add("cuoc_hx", typeof(string));
                    tb_bc.Columns.Add("dthu_chu", typeof(string));
                    tb_bc.Columns.Add("tong_cuoc_qt", typeof(string));
                    tb_bc.Columns.Add("p_phi_qt", typeof(string));
                    tb_bc.Columns.Add("vat_qt", typeof(string));
                    tb_bc.Columns.Add("dthu_qt", typeof(string));
                    tb_bc.Columns.Add("tong_phi_qt", typeof(string));
                    tb_bc.Columns.Add("tong_phi_qd", typeof(string));
                    tb_bc.Columns.Add("tong_vat_xl", typeof(string));
                    tb_bc.Columns.Add("tong_dt_xl", typeof(string));
                    tb_bc.Columns.Add("tong_cc_bs", typeof(string));
                    tb_bc.Columns.Add("dt_lam_tron", typeof(string));
                    tb_bc.Columns.Add("phi_lam_tron", typeof(string));
                    tb_bc.Columns.Add("vat_lam_tron", typeof(string));
                    tb_bc.Columns.Add("dt_lam_tron_chu", typeof(string));
                    tb_bc.Columns.Add("tong_cc_ppnl", typeof(string));
                    tb_bc.Columns.Add("lien_he", typeof(string));
                    tb_bc.Columns.Add("cod", typeof(string));
                    tb_bc.Columns.Add("phi", typeof(string));
                    tb_bc.Columns.Add("dchi_lh", typeof(string));
                    tb_bc.Columns.Add("tong_dt_cod", typeof(string));
                    tb_bc.Columns.Add("tong_dt_cod_chu", typeof(string));
                    tb_bc.Columns.Add("tong_phi_chu", typeof(string));
                }
                else
                {
                    // The other layout has six extra columns at positions 10–15: mst, so_dt,
                    // lien_he, tong_vat_xl, tong_dt_xl, dthu_chu.
                    tb_bc.Columns.Add("mst", typeof(string));
                    tb_bc.Columns.Add("so_dt", typeof(string));
                    tb_bc.Columns.Add("lien_he", typeof(string));
                    tb_bc.Columns.Add("tong_vat_xl", typeof(string));
                    tb_bc.Columns.Add("tong_dt_xl", typeof(string));
                    tb_bc.Columns.Add("dthu_chu", typeof(string));
                }
                // One empty row holds every header value; all writes below go to Rows[0].
                tb_bc.Rows.Add();


                if (b_kieu == "E")
                {
                    // Each block is wrapped separately, so a failure loses only the writes after
                    // it within that block.
                    try
                    {
                        tb_bc.Rows[0][10] = Cthuvien.chuyen.SO_CSO(tsl, 1);
                        tb_bc.Rows[0][11] = Cthuvien.chuyen.SO_CSO(tt_cuoc, 1);
                        tb_bc.Rows[0][12] = Cthuvien.chuyen.SO_CSO(tt_ppve, 1);
                        tb_bc.Rows[0][13] = Cthuvien.chuyen.SO_CSO(t_tong, 1);
                        tb_bc.Rows[0][14] = Cthuvien.chuyen.SO_CSO(t_ppnl, 1);
                        tb_bc.Rows[0][15] = Cthuvien.chuyen.SO_CSO(tvat, 1);
                        tb_bc.Rows[0][16] = Cthuvien.chuyen.SO_CSO(tdt, 1);
                    } catch { };

                    // tong_phi (18) gets td_thu and tong_cc_pp (20) gets tt_cuoc_pp. The two
                    // tb_ttk reads come last, so with no customer row the figures are still
                    // written and only mst and so_dt stay empty.
                    try
                    {

                        tb_bc.Rows[0][18] = Cthuvien.chuyen.SO_CSO(td_thu, 1);
                        tb_bc.Rows[0][20] = Cthuvien.chuyen.SO_CSO(tt_cuoc_pp, 1);
                        tb_bc.Rows[0][21] = Cthuvien.chuyen.SO_CSO(tt_dao, 1);
                        tb_bc.Rows[0][22] = Cthuvien.chuyen.SO_CSO(ttg_ppdi, 1);
                        tb_bc.Rows[0][23] = Cthuvien.chuyen.SO_CSO(tt_cppn, 1);
                        tb_bc.Rows[0][24] = Cthuvien.chuyen.SO_CSO(tt_ppdi, 1);
                        tb_bc.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", tdt.ToString(), "đồng");
                        tb_bc.Rows[0][17] = tb_ttk.Rows[0]["mst"].ToString();
                        tb_bc.Rows[0][19] = tb_ttk.Rows[0]["so_dt"].ToString();
                    }
                    catch
                    { };
                    try
                    {

                        // Fields 32 and 33 receive m_cpphi and thphi under the names tong_vat_xl
                        // and tong_dt_xl, and 36 and 37 receive tt_tPhiQD and thueXL.
                        tb_bc.Rows[0][26] = Cthuvien.chuyen.SO_CSO(ttg_cuoc, 2);
                        tb_bc.Rows[0][27] = Cthuvien.chuyen.SO_CSO(ttg_pphi, 2);
                        tb_bc.Rows[0][28] = Cthuvien.chuyen.SO_CSO(ttg_vat, 2);
                        tb_bc.Rows[0][29] = Cthuvien.chuyen.SO_CSO(ttg_dtu, 2);
                        tb_bc.Rows[0][30] = Cthuvien.chuyen.SO_CSO(ttg_tphi, 2);
                        tb_bc.Rows[0][31] = Cthuvien.chuyen.SO_CSO(ttg_tp_qd, 1);
                        tb_bc.Rows[0][32] = Cthuvien.chuyen.SO_CSO(m_cpphi, 1);
                        tb_bc.Rows[0][33] = Cthuvien.chuyen.SO_CSO(thphi, 1);
                        tb_bc.Rows[0][34] = Cthuvien.chuyen.SO_CSO(ttg_cc_pp, 1);
                        tb_bc.Rows[0][35] = Cthuvien.chuyen.SO_CSO(ttg_dtXL, 1);
                        tb_bc.Rows[0][36] = Cthuvien.chuyen.SO_CSO(tt_tPhiQD, 1);
                        tb_bc.Rows[0][37] = Cthuvien.chuyen.SO_CSO(thueXL, 1);
                        // For these ma_dvi, dt_lam_tron (35) is rewritten as tong plus a rounded
                        // 10%, so 1000000 gives 1100000; other codes keep the dthu figure. Field
                        // 38 is built from whichever value stands.
                        if (m_nsd.ma_dvi == "680" || m_nsd.ma_dvi == "682" || m_nsd.ma_dvi == "170")
                        {
                            ttg_dtXL = t_tong + Math.Round(t_tong * 0.1);
                        }
                        if (m_nsd.ma_dvi == "530" || m_nsd.ma_dvi == "531" || m_nsd.ma_dvi == "532" || m_nsd.ma_dvi == "533" || m_nsd.ma_dvi == "534" || m_nsd.ma_dvi == "535")
                        {
                            ttg_dtXL = t_tong + Math.Round(t_tong * 0.1);
                        }
                        tb_bc.Rows[0][35] = Cthuvien.chuyen.SO_CSO(ttg_dtXL, 1);
                        tb_bc.Rows[0][38] = Cthuvien.chuyen.Fs_SO_CHU("VND", ttg_dtXL.ToString(), "đồng");
                        tb_bc.Rows[0][39] = Cthuvien.chuyen.SO_CSO(tt_cc_ppnl, 1);

                        // cod and phi go in as raw numbers without SO_CSO, and lien_he is read
                        // last so a missing customer row loses only that field.
                        tb_bc.Rows[0][41] = ttg_cod;
                        tb_bc.Rows[0][42] = tt_phi;
                        tb_bc.Rows[0][40] = tb_ttk.Rows[0]["lien_he"].ToString();
                    }
                    catch
                    { };
                    try
                    {
                        // tong_dt_cod is dthu minus the cod figure, and tong_phi_chu is built from
                        // td_thu plus 10%, so 1250 gives 1375. dchi_lh is read last.
                        tb_bc.Rows[0][44] = Cthuvien.chuyen.SO_CSO((tdt - ttg_cod), 1);
                        tb_bc.Rows[0][45] = Cthuvien.chuyen.Fs_SO_CHU("VND", (tdt - ttg_cod).ToString(), "đồng");
                        tb_bc.Rows[0][46] = Cthuvien.chuyen.Fs_SO_CHU("VND", (td_thu + td_thu * 0.1).ToString(), "đồng");
                        tb_bc.Rows[0][43] = tb_ttk.Rows[0]["dchi_lh"].ToString();
                    }
                    catch
                    { };
                }
                else
                {
                    // This layout reads tb_ttk first with no inner try. With no customer row the
                    // exception reaches the outer catch and no report opens.
                    tb_bc.Rows[0][10] = tb_ttk.Rows[0]["mst"].ToString();
                    tb_bc.Rows[0][11] = tb_ttk.Rows[0]["so_dt"].ToString();
                    tb_bc.Rows[0][12] = tb_ttk.Rows[0]["lien_he"].ToString();
                    tb_bc.Rows[0][13] = Cthuvien.chuyen.SO_CSO(m_cpphi, 1);
                    tb_bc.Rows[0][14] = Cthuvien.chuyen.SO_CSO(thphi, 1);
                    tb_bc.Rows[0][15] = Cthuvien.chuyen.Fs_SO_CHU("VND", tdt.ToString(), "đồng");
                }

                // Fields 0–2 take the raw control text; the ma_dvi branches below may replace
                // ngay_d with a labelled sentence.
                tb_bc.Rows[0][0] = ngay_d.Text;
                tb_bc.Rows[0][1] = ngay_c.Text;
                tb_bc.Rows[0][2] = ma_kh.Text;
                try
                {
                    // Name, address and tax code carry labels for 740/741 and 760/761; the "mst"
                    // column exists in both layouts. Because the date write at 412 is in the same
                    // try, a missing customer row also leaves ngay_bc empty.
                    if (m_nsd.ma_dvi == "740" || m_nsd.ma_dvi == "741")
                    {
                        tb_bc.Rows[0][3] = "Tên khách hàng (Customer's name): " + tb_ttk.Rows[0]["ten"].ToString();
                        tb_bc.Rows[0][4] = "Địa chỉ (Address): " + tb_ttk.Rows[0]["dchi"].ToString();
                        tb_bc.Rows[0]["mst"] = "Mã số thuế /Tax code: " + tb_ttk.Rows[0]["mst"].ToString() ;
                        tb_bc.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if (m_nsd.ma_dvi == "760" || m_nsd.ma_dvi == "761")
                    {
                        tb_bc.Rows[0][3] = "Kính gửi:" + tb_ttk.Rows[0]["ten"].ToString();
                        tb_bc.Rows[0][4] = "Địa chỉ:" + tb_ttk.Rows[0]["dchi"].ToString();
                        tb_bc.Rows[0]["mst"] = "MST:" + tb_ttk.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        tb_bc.Rows[0][3] = tb_ttk.Rows[0]["ten"].ToString();
                        tb_bc.Rows[0][4] = tb_ttk.Rows[0]["dchi"].ToString();
                    }
                    if (m_nsd.ma_dvi == "170" || m_nsd.ma_dvi == "171")
                    {
                        tb_bc.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (m_nsd.ma_dvi == "180" || m_nsd.ma_dvi == "181" || m_nsd.ma_dvi == "182")
                    {
                        tb_bc.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (m_nsd.ma_dvi == "760" || m_nsd.ma_dvi == "761")
                    {
                        tb_bc.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }
                    tb_bc.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }
                // For 320 the report date is spelled out with day, month and year words, replacing
                // the dd/MM/yyyy text.
                if (m_nsd.ma_dvi == "320")
                {
                    tb_bc.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                // Fields 6 and 7 come from m_nsd, field 8 repeats the range, and field 9 takes
                // ten_tat from tb_ttk; each write fails on its own.
                try { tb_bc.Rows[0][6] = m_nsd.ten_dvi; } catch { }
                try { tb_bc.Rows[0][7] = m_nsd.dchi_dvi; } catch { }

                try { tb_bc.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text; } catch { }
                try { tb_bc.Rows[0][9] = tb_ttk.Rows[0]["ten_tat"].ToString(); } catch { }
             
                tb_bc.AcceptChanges();
                ds.Tables.Add(tb_bc);

                // The template base name defaults to "cong_no" and is replaced by "ten_bc" of the
                // first row returned for "DT_KH_CT"; a failed call or no rows keep the default.
                string m_ten_excel_goc = "cong_no";
                try
                {
                    DataTable dt_kieu_bc = Cthuvien.dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    m_ten_excel_goc = dt_kieu_bc.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                try
                {
                    // A nonzero selected index of dr_mau is appended, so index 2 turns "cong_no"
                    // into "cong_no_2". If dr_mau is not an UltraComboEditor, the cast gives null,
                    // the exception is swallowed and the name stays.
                    string loai_mau = (dr_mau as Infragistics.Win.UltraWinEditors.UltraComboEditor).SelectedIndex.ToString();
                    if (loai_mau != "0")
                    {
                        m_ten_excel_goc = m_ten_excel_goc + "_" + loai_mau;
                    }
                }
                catch { }
                //Xuat Excel
                string output_excel = "";
                if (b_kieu =="E")
                {
                    try
                    {
                        // Sizes are parsed in order from ten_db, ten_dbo and ip of m_nsd; the
                        // first that fails leaves itself and the later ones at 0. chieu_h stays 0
                        // except for the five codes below.
                        float chieu_x_max = 0;
                        float chieu_y_max = 0;
                        float chieu_x = 0;
                        float chieu_h = 0;
                        try
                        {
                            chieu_x_max = float.Parse(m_nsd.ten_db);
                            chieu_y_max = float.Parse(m_nsd.ten_dbo);
                            chieu_x = float.Parse(m_nsd.ip);
                        }
                        catch { };
                        try
                        {
                            // The logo path comes from ten_sv unless the template name matches one
                            // of two listed names, each of which uses its own image file.
                            string m_duong_dan_logo = m_nsd.ten_sv;
                            if (m_ten_excel_goc == "DT_KH_CT_231_1") m_duong_dan_logo = "az.png";
                            if (m_ten_excel_goc == "DT_KH_CT_101_1") m_duong_dan_logo = "TDT.png";
                            if (m_nsd.ma_dvi == "530"|| m_nsd.ma_dvi == "533" || m_nsd.ma_dvi == "534" || m_nsd.ma_dvi == "535"|| m_nsd.ma_dvi == "531")
                            {
                                chieu_h = 20;// chỉnh ngang dòng cuối Excel
                            }
                           
                            // The four codes other than 531 go through InputExcel_goc, while 531
                            // gets chieu_h 20 but goes through InputExcel. The rethrow hands
                            // errors to the catch that shows the exception message.
                            if (m_nsd.ma_dvi == "530" || m_nsd.ma_dvi == "533" || m_nsd.ma_dvi == "534" || m_nsd.ma_dvi == "535")
                                c_excelmau.InputExcel_goc(ds, m_ten_excel_goc + ".xml", "output/", ref output_excel, m_duong_dan_logo, chieu_x_max, chieu_y_max, chieu_x, chieu_h);
                            else
                                c_excelmau.InputExcel(ds, m_ten_excel_goc + ".xml", "output/", ref output_excel, m_duong_dan_logo, chieu_x_max, chieu_y_max, chieu_x, chieu_h);

                        }catch (Exception) { throw; }
                    }catch (Exception e) { MessageBox.Show(e.Message); }
                }
                else
                {
                    // Any b_kieu other than "E" shows the DataSet in a BC_KT window under the .rpt
                    // template name.
                    BC_KT thongbao = new BC_KT(ds, m_ten_excel_goc + ".rpt", "");
                    thongbao.Show();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }
        /// <summary>
        /// Builds the partner debt report from ma_dtac and dvu over the same date range, with no
        /// figures and a seven-column header table.
        /// </summary>
        private void cong_no_dtac(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable tb_temp = new DataTable();

            object[] obj = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text, dvu.Text };
            string ngay_ht = "";


            // A failed query shows its message and ends the method. The row loop below has no try,
            // so a short ngay_ht value throws out of this method.
            try
            {
                dt = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_BC_CONG_NO_CTIET_DTAC_1");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = (i + 1);
                ngay_ht = dt.Rows[i]["ngay_ht"].ToString();

                dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
            }
            tb_temp = dt.Copy();
            tb_temp.TableName = "BK";
            ds.Tables.Add(tb_temp);
            #region INFOR
            // The empty-code check runs after the query and the "BK" table are built; with no code
            // it only shows a prompt and produces no report.
            if (ma_dtac.Text == "")
            {
                MessageBox.Show("Nhập mã đối tác");
            }
            else
            {
                try
                {
                    object[] obj1 = { ma_dtac.Text };
                    DataTable dt_temp = new DataTable();
                    // Partner name and address come from the first row of this call; with no row
                    // they stay empty while the rest of the header is filled.
                    dt_temp = Cthuvien.dbsql.Fdt_LKE(obj1, "CPN_MA_KH_CTIET");

                    DataTable tb_bc = new DataTable();
                    tb_bc.Columns.Add("ngay_d", typeof(string));
                    tb_bc.Columns.Add("ngay_c", typeof(string));
                    tb_bc.Columns.Add("ma_kh", typeof(string));
                    tb_bc.Columns.Add("ten_kh", typeof(string));
                    tb_bc.Columns.Add("dchi", typeof(string));
                    tb_bc.Columns.Add("ngay_bc", typeof(string));
                    tb_bc.Columns.Add("ten_cty", typeof(string));
                    tb_bc.Rows.Add();
                    tb_bc.Rows[0][0] = ngay_d.Text;
                    tb_bc.Rows[0][1] = ngay_c.Text;
                    tb_bc.Rows[0][2] = ma_dtac.Text;
                    try
                    {
                        tb_bc.Rows[0][3] = dt_temp.Rows[0]["ten"].ToString();
                        tb_bc.Rows[0][4] = dt_temp.Rows[0]["dchi"].ToString();
                    }
                    catch { }
                    tb_bc.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                    Cthuvien.se.se_nsd m_nsd = Cthuvien.se.Fse_KTRA();
                    tb_bc.Rows[0][6] = m_nsd.ten_dvi;


                    tb_bc.AcceptChanges();
                    tb_bc.TableName = "CH";
                    ds.Tables.Add(tb_bc);

                    #endregion
                    // Same lookup pattern as cong_no, keyed "CONG_NO_DTAC", with no dr_mau suffix.
                    string m_ten_excel_goc = "cong_no_dtac";
                    try
                    {
                        DataTable dt_kieu_bc = Cthuvien.dbsql.Fdt_LKE("CONG_NO_DTAC", "PBP_KIEU_BC");
                        m_ten_excel_goc = dt_kieu_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    #region XUAT FILE
                    string output_excel = "";
                    if (b_kieu == "E")
                    {
                        try
                        {
                            // Only two sizes are parsed here; the x offset and height go to
                            // InputExcel as 0, and the logo is always ten_sv.
                            float chieu_x_max = 0;
                            float chieu_y_max = 0;
                            try
                            {
                                chieu_x_max = float.Parse(m_nsd.ten_db);
                                chieu_y_max = float.Parse(m_nsd.ten_dbo);
                            }
                            catch { };
                            c_excelmau.InputExcel(ds, m_ten_excel_goc + ".xml", "output/", ref output_excel, m_nsd.ten_sv, chieu_x_max, chieu_y_max,0,0);
                           
                        }
                        catch (Exception e) { MessageBox.Show(e.Message); }
                    }
                    else
                    {
                        BC_KT thongbao = new BC_KT(ds, m_ten_excel_goc + ".rpt", "");
                        thongbao.Show();
                    }
                    #endregion
                }
                catch (Exception e) { MessageBox.Show(e.Message); };
            }
        }
    }
}
