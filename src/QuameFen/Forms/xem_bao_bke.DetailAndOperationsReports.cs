/*
 * Builds the data behind several reports on this form. Each method reads the date range and filter
 * controls and calls dbsql with a named query. It then assembles a DataSet from a detail table
 * named BK and a one-row header table named CH, which holds the dates, the company name and
 * formatted column totals. The report file name comes from a PBP_KIEU_BC lookup keyed by a report
 * code, and a built-in default stays when that lookup fails. An argument of "E" fills an Excel
 * template named after the report with .xml through c_excelmau.InputExcel; any other value opens a
 * BC_KT viewer on the matching .rpt file. The session object from se.Fse_KTRA supplies the unit
 * code, the company name and address, and the ten_sv, ten_db, ten_dbo and ip fields handed to the
 * export.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using QuameFen.Classes;
using transporter.Classes;
using Infragistics.Win.UltraWinGrid;
using transporter;

namespace QuameFen.Forms
{
    public partial class xem_bao_bke : Cthuvien.fnhap
    {
        //2014
        private void cn_kh_ct(String b_kieu_in)
        {
            // Builds the debt statement for one customer or branch code over the date range.
            // Detail rows come from CPN_BP_CN_LKE. The header adds the name and address from
            // CPN_MA_CN_CT, the totals and an advance amount. b_kieu_in "E" exports to Excel; any
            // other value opens the printed report.
            DataSet g_ds = new DataSet();
            DataSet l_ds = new DataSet();
            DataTable c_tra = new DataTable();
            DataTable l_bp = new DataTable();

            // Both dates go through chuyen.CNG_SO and are passed on as integers, the form every
            // date parameter in this document takes.
            int pNgay_D = chuyen.CNG_SO(ngay_d.Text);
            int pNgay_C = chuyen.CNG_SO(ngay_c.Text);
            // The code is a plain concatenation: loai_dt "K" with ma_dt "001" gives "K001". Its
            // first character later decides the report variant.
            String pMa_Kh = loai_dt.Text + ma_dt.Text;

            se.se_nsd l_nsd = se.Fse_KTRA();

            // When the session unit code is "370" and the nsd field is "HCM", the method returns
            // without building or showing anything unless the joined code is exactly "D371".
            if (l_nsd.ma_dvi == "370")
            {
                if (l_nsd.nsd == "HCM" & pMa_Kh != "D371")
                {
                    return;
                }
            }

            object[] p_bpm = new object[] { pMa_Kh, pNgay_D, pNgay_C };
            // Fds_LKE returns a whole DataSet here. Table 0 holds the detail rows, and table 1
            // must also be present with at least one row, because the tien_ung value is read from
            // it below.
            l_ds = dbsql.Fds_LKE(p_bpm, "CPN_BP_CN_LKE");

            c_tra = l_ds.Tables[0].Copy();
            // Renames phi to dthu on the copy, so the dthu total computed below finds its column
            // under that name.
            bang.P_DOI_TENCOL(ref c_tra, "phi", "dthu");

            DataTable ds_body = new DataTable();

            // Detail goes in under BK and the header under CH, the same pair of names every
            // builder here uses.
            l_bp = c_tra.Copy();
            l_bp.TableName = "BK";
            g_ds.Tables.Add(l_bp);

            object[] p_ma_cn = new object[] { pMa_Kh };
            DataTable c_kh_cn = new DataTable();
            c_kh_cn = dbsql.Fdt_LKE(p_ma_cn, "CPN_MA_CN_CT");
                       
            // Every header column is typed String, so the totals are stored already formatted
            // rather than as numbers.
            ds_body.Columns.Add("ngay_d", typeof(String));
            ds_body.Columns.Add("ngay_c", typeof(String));
            ds_body.Columns.Add("ma_kh", typeof(String));
            ds_body.Columns.Add("ten_kh", typeof(String));

            ds_body.Columns.Add("ten_tat", typeof(String));
            ds_body.Columns.Add("dchi", typeof(String));

            ds_body.Columns.Add("ngay_bc", typeof(String));
            ds_body.Columns.Add("ten_cty", typeof(String));
            ds_body.Columns.Add("dchi_cty", typeof(String));
            ds_body.Columns.Add("kluong", typeof(String));
            ds_body.Columns.Add("dthu", typeof(String));
            ds_body.Columns.Add("ttoan", typeof(String));
            ds_body.Columns.Add("ton", typeof(String));
            ds_body.Columns.Add("tien_ung", typeof(String));

            ds_body.Rows.Add();
            ds_body.Rows[0]["ngay_d"] = ngay_d.Text; ;
            ds_body.Rows[0]["ngay_c"] = ngay_c.Text;
            ds_body.Rows[0]["ma_kh"] = pMa_Kh;

            // If CPN_MA_CN_CT returns no row or lacks one of these columns, all three name fields
            // become empty strings and the statement is still produced.
            try
            {
                ds_body.Rows[0]["ten_kh"] = c_kh_cn.Rows[0]["ten"].ToString();
                ds_body.Rows[0]["ten_tat"] = c_kh_cn.Rows[0]["ten_tat"].ToString();
                ds_body.Rows[0]["dchi"] = c_kh_cn.Rows[0]["dchi"].ToString();
            }
            catch
            {
                ds_body.Rows[0]["ten_kh"] = "";
                ds_body.Rows[0]["ten_tat"] = "";
                ds_body.Rows[0]["dchi"] = "";
            }

            // The report date is the local clock at build time in dd/MM/yyyy, independent of the
            // chosen range.
            ds_body.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            ds_body.Rows[0]["ten_cty"] = l_nsd.ten_dvi;
            ds_body.Rows[0]["dchi_cty"] = l_nsd.dchi_dvi;

            // Each total is the bang.Fn_TIM_TONG result for that detail column, turned to text and
            // reformatted by chuyen.CH_CSO with argument 1.
            ds_body.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(c_tra, "kluong").ToString(), 1).ToString();
            ds_body.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(c_tra, "dthu").ToString(), 1).ToString();
            ds_body.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(c_tra, "ttoan").ToString(), 1).ToString();
            ds_body.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(c_tra, "ton").ToString(), 1).ToString();
            // Unlike the other totals, tien_ung is copied raw from the first cell of the second
            // result table, without reformatting.
            ds_body.Rows[0]["tien_ung"] = l_ds.Tables[1].Rows[0][0].ToString();

            ds_body.AcceptChanges();

            ds_body.TableName = "CH";
            g_ds.Tables.Add(ds_body);

            // Excel path: the default cn_ct_ps_ton is replaced by the ten_bc stored for key
            // CN_CT_PS_TON. If that lookup throws, for example on an empty result, the default
            // stays and no suffix is added.
            if (b_kieu_in == "E")
            {
                String l_rpt = "cn_ct_ps_ton";

                try
                {
                    DataTable l_kieu_in = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    l_rpt = l_kieu_in.Rows[0]["ten_bc"].ToString();
                    // Codes not starting with K select the _1 variant, so ten_bc "X" with code
                    // "D371" gives X_1. An empty code makes Substring throw; the catch absorbs it
                    // and l_rpt keeps whatever it held at that point.
                    if (pMa_Kh.Substring(0, 1) != "K") l_rpt += "_1";
                }
                catch { }

                String p_output = "";
                try
                {
                    // giacatd is always passed as 0. The three parses run in order inside one try,
                    // so a failed parse of ten_db also leaves tdbo and a_ip at 0.
                    float tdb = 0, tdbo = 0, a_ip = 0, giacatd = 0;
                    try
                    {
                        tdb = float.Parse(l_nsd.ten_db);
                        tdbo = float.Parse(l_nsd.ten_dbo);
                        a_ip = float.Parse(l_nsd.ip);
                    }
                    catch { }

                    try
                    {
                        // Writes g_ds into the template l_rpt + .xml with output folder output/,
                        // and passes p_output by reference for InputExcel to set. Exceptions from
                        // this call are shown in a message box by the handler right below.
                        c_excelmau.InputExcel(g_ds, l_rpt + ".xml", "output/", ref p_output, l_nsd.ten_sv, tdb, tdbo, a_ip, giacatd);                        
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    };
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The print path uses the same lookup key but falls back to cong_no_ct, so the two
                // paths default to different names when the lookup fails.
                String l_rpt = "cong_no_ct";

                try
                {
                    DataTable l_kieu_in = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    l_rpt = l_kieu_in.Rows[0]["ten_bc"].ToString();
                    if (pMa_Kh.Substring(0, 1) != "K") l_rpt += "_1";
                }
                catch { }

                // BC_KT is given the whole DataSet and the file name l_rpt + .rpt, then shown.
                BC_KT frm = new BC_KT(g_ds, l_rpt + ".rpt", "");
                frm.Show();
            }
        }
        //2014
        private void cn_th_bill(String b_kieu_in)
        {
            // Builds the summary debt report for the single code in ma_kh. pLoai is "K" by default
            // and "C" when chk_tt is ticked, and goes to CPN_BP_CN_TH_LKE as the fourth value. The
            // header matches cn_kh_ct but has no tien_ung column.
            DataSet g_ds = new DataSet();
            DataTable c_tra = new DataTable();
            DataTable l_bp = new DataTable();

            int pNgay_D = chuyen.CNG_SO(ngay_d.Text);
            int pNgay_C = chuyen.CNG_SO(ngay_c.Text);
            String pLoai = "K";
            if (chk_tt.Checked) pLoai = "C";

            String pMa_kh = ma_kh.Text;

            object[] p_bpm = new object[] { pMa_kh, pNgay_D, pNgay_C, pLoai };
            // A single table comes back and is used as is: no rename happens, and the totals below
            // read kluong, dthu, ttoan and ton directly from it.
            c_tra = dbsql.Fdt_LKE(p_bpm, "CPN_BP_CN_TH_LKE");
            se.se_nsd l_nsd = se.Fse_KTRA();

            l_bp = c_tra.Copy();
            l_bp.TableName = "BK";
            g_ds.Tables.Add(l_bp);

            // Customer details are looked up with the raw ma_kh text, the same code sent to the
            // detail query.
            object[] p_ma_cn = new object[] { ma_kh.Text };
            DataTable c_kh_cn = new DataTable();
            c_kh_cn = dbsql.Fdt_LKE(p_ma_cn, "CPN_MA_CN_CT");
                       
            DataTable ds_body = new DataTable();
           
            ds_body.Columns.Add("ngay_d", typeof(String));
            ds_body.Columns.Add("ngay_c", typeof(String));
            ds_body.Columns.Add("ma_kh", typeof(String));
            ds_body.Columns.Add("ten_kh", typeof(String));

            ds_body.Columns.Add("ten_tat", typeof(String));
            ds_body.Columns.Add("dchi", typeof(String));

            ds_body.Columns.Add("ngay_bc", typeof(String));
            ds_body.Columns.Add("ten_cty", typeof(String));
            ds_body.Columns.Add("dchi_cty", typeof(String));
            ds_body.Columns.Add("kluong", typeof(String));
            ds_body.Columns.Add("dthu", typeof(String));
            ds_body.Columns.Add("ttoan", typeof(String));
            ds_body.Columns.Add("ton", typeof(String));
            
            ds_body.Rows.Add();
            ds_body.Rows[0]["ngay_d"] = ngay_d.Text; ;
            ds_body.Rows[0]["ngay_c"] = ngay_c.Text;
            ds_body.Rows[0]["ma_kh"] = pMa_kh;

            try
            {
                ds_body.Rows[0]["ten_kh"] = c_kh_cn.Rows[0]["ten"].ToString();
                ds_body.Rows[0]["ten_tat"] = c_kh_cn.Rows[0]["ten_tat"].ToString();
                ds_body.Rows[0]["dchi"] = c_kh_cn.Rows[0]["dchi"].ToString();
            }
            catch
            {
                ds_body.Rows[0]["ten_kh"] = "";
                ds_body.Rows[0]["ten_tat"] = "";
                ds_body.Rows[0]["dchi"] = "";
            }

            ds_body.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            ds_body.Rows[0]["ten_cty"] = l_nsd.ten_dvi;
            ds_body.Rows[0]["dchi_cty"] = l_nsd.dchi_dvi;

            // Totals are formatted exactly as in cn_kh_ct: the Fn_TIM_TONG result as text, then
            // chuyen.CH_CSO with argument 1.
            ds_body.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(c_tra, "kluong").ToString(), 1).ToString();
            ds_body.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(c_tra, "dthu").ToString(), 1).ToString();
            ds_body.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(c_tra, "ttoan").ToString(), 1).ToString();
            ds_body.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(c_tra, "ton").ToString(), 1).ToString();

            ds_body.AcceptChanges();

            ds_body.TableName = "CH";
            g_ds.Tables.Add(ds_body);

            if (b_kieu_in == "E")
            {
                // Excel path: the default CN_TH is replaced by the ten_bc stored for key CN_TH,
                // and no _1 suffix is added on this path.
                String l_rpt = "CN_TH";

                try
                {
                    DataTable l_kieu_in = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    l_rpt = l_kieu_in.Rows[0]["ten_bc"].ToString();
                }
                catch { }

                String p_output = "";
                try
                {
                    float tdb = 0, tdbo = 0, a_ip = 0, giacatd = 0;
                    try
                    {
                        tdb = float.Parse(l_nsd.ten_db);
                        tdbo = float.Parse(l_nsd.ten_dbo);
                        a_ip = float.Parse(l_nsd.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(g_ds, l_rpt + ".xml", "output/", ref p_output, l_nsd.ten_sv, tdb, tdbo, a_ip, giacatd);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    };
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                String l_rpt = "CN_TH";

                try
                {
                    DataTable l_kieu_in = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    l_rpt = l_kieu_in.Rows[0]["ten_bc"].ToString();
                    // Only the printed report adds _1 for codes not starting with K. For example,
                    // ma_kh "D10" with ten_bc "CN_TH" opens CN_TH_1.rpt.
                    if (pMa_kh.Substring(0, 1) != "K") l_rpt += "_1";
                }
                catch { }


                BC_KT frm = new BC_KT(g_ds, l_rpt + ".rpt", "");
                frm.Show();
            }
        }
        
        //2012
        private void BC_37()
        {
            // Builds the bag handover slip for one day and one code. Rows from
            // CPN_BC_THEO_DOI_CHUYEN_THU_GIAO are copied into a fixed nine-column String table and
            // padded to 20 lines. A one-row TSO table carries bc_nhan, the date and the bag count
            // for phieu_giao_tui_thu.rpt.
            DataSet g_ds = new DataSet();

            DataTable c_data = new DataTable();
            DataTable c_ch = new DataTable();

            int pNgay_D = chuyen.CNG_SO(ngay_d.Text);
            String pMa_kh = ma_kh.Text;
            object[] p_bpm = new object[] { pNgay_D, pMa_kh };
            
            // Only ngay_d is read, so this slip covers a single day.
            c_data = dbsql.Fdt_LKE(p_bpm, "CPN_BC_THEO_DOI_CHUYEN_THU_GIAO");

            c_data.TableName = "BK";
            // pSdong is the number of real rows. It drives both the padding and the bag count
            // text.
            int pSdong = c_data.Rows.Count;
            DataTable c_temp = new DataTable();
            c_temp.Columns.Add("stt", typeof(String));
            c_temp.Columns.Add("tinh", typeof(String));
            c_temp.Columns.Add("ten_dvi", typeof(String));
            c_temp.Columns.Add("ngay_ht", typeof(String));
            c_temp.Columns.Add("chuyen_thu", typeof(String));
            c_temp.Columns.Add("tui_so", typeof(String));
            c_temp.Columns.Add("kluong", typeof(String));
            c_temp.Columns.Add("tui_f", typeof(String));
            c_temp.Columns.Add("ghi_chu", typeof(String));

            // Blank rows continue the numbering after the real rows: with 7 data rows, j starts at
            // 8 and the second loop adds rows 8 to 20, giving 20 lines in all.
            int j = pSdong + 1;

            for (int i = 0; i < c_data.Rows.Count; i++)
            {
                // Values are copied by position, so the assignment order must match the column
                // order declared above. Every named source column must exist in the result, or the
                // indexer throws.
                DataRow c_dr = c_temp.NewRow();
                c_dr[0] = c_data.Rows[i]["stt"];
                c_dr[1] = c_data.Rows[i]["tinh"];
                c_dr[2] = c_data.Rows[i]["ten_dvi"];
                c_dr[3] = c_data.Rows[i]["ngay_ht"];
                c_dr[4] = c_data.Rows[i]["chuyen_thu"];
                c_dr[5] = c_data.Rows[i]["tui_so"];
                c_dr[6] = c_data.Rows[i]["kluong"];
                c_dr[7] = c_data.Rows[i]["tui_f"];
                c_dr[8] = c_data.Rows[i]["ghi_chu"];
                c_temp.Rows.Add(c_dr);
            }

            // With 20 or more data rows this loop body never runs, and the slip holds exactly the
            // data rows.
            for (int i = pSdong; i < 20; i++)
            {
                DataRow c_dr = c_temp.NewRow();
                c_dr[0] = j;
                c_dr[1] = "";
                c_dr[2] = "";
                c_dr[3] = "";
                c_dr[4] = "";
                c_dr[5] = "";
                c_dr[6] = "";
                c_dr[7] = "";
                c_dr[8] = "";
                c_temp.Rows.Add(c_dr);
                j++;
            }

            DataSet l_ds = new DataSet();
            // c_temp has no table name, so the DataSet gives its copy a default name; only TSO is
            // named explicitly.
            l_ds.Tables.Add(c_temp.Copy());

            DataTable c_tso = new DataTable("TSO");
            c_tso.Columns.Add("bc_nhan", typeof(String));
            c_tso.Columns.Add("ngay_gui", typeof(String));
            c_tso.Columns.Add("so_tui", typeof(String));

            DataRow l_dr = c_tso.NewRow();

            string ten_tong_dai = "";
            // With no data rows, bc_nhan stays empty instead of reading row 0.
            if (c_data.Rows.Count > 0)
            {
                ten_tong_dai = c_data.Rows[0]["ten_dvi"].ToString();
            }

            l_dr[0] = ten_tong_dai;
            l_dr[1] = ngay_d.Text;
            // The count text is the number of real rows followed by the word túi, for example "7
            // túi"; padding rows are not counted.
            l_dr[2] = pSdong.ToString() + " túi";
            c_tso.Rows.Add(l_dr);

            c_tso.AcceptChanges();
            l_ds.Tables.Add(c_tso.Copy());
      
            BC_KT frm = new BC_KT(l_ds, "phieu_giao_tui_thu.rpt", "");
            frm.Show();
        }
        private void BC_28()
        {
            // Prints BC28.rpt for the single day in ngay_d. The data come from khaithac.BC_28, and
            // a one-column header table carries the date text as entered.
            DataSet g_ds = new DataSet();

            DataTable c_data = new DataTable();
            DataTable l_bp = new DataTable();

            int pNgay_D = chuyen.CNG_SO(ngay_d.Text);

            c_data = QuameFen.Classes.khaithac.BC_28(pNgay_D);
            // The copy keeps whatever table name khaithac.BC_28 gave its result. c_ch is added
            // without a name, so the DataSet names it by default.
            l_bp = c_data.Copy();
            g_ds.Tables.Add(l_bp);

            DataTable c_ch = new DataTable();
            
            c_ch.Columns.Add("ngay_ht", typeof(String));
            c_ch.Rows.Add();
            c_ch.Rows[0][0] = ngay_d.Text;
            c_ch.AcceptChanges();

            g_ds.Tables.Add(c_ch);

            BC_KT l_print = new BC_KT(g_ds, "BC28.rpt", "");
            l_print.Show();
               
        }
        private void BC_29()
        {
        }
        private void BC_29_gui()
        {
        }
        //2012
        private void BC_30()
        {
        }
        
        private void doanh_thu(String b_kieu)
        {
            // Builds the detailed daily revenue report. Service, province, delivery type and area
            // come from Infragistics editors when those are visible, the bag number from tui_so,
            // and pLoai from chk_tct or the report name. The query differs by unit code, and
            // dr_mau can pick a numbered report variant.
            se.se_nsd l_nsd = se.Fse_KTRA();
            DataSet g_ds = new DataSet();
            DataTable c_tra = new DataTable();
            DataTable l_bp = new DataTable();

            // Empty service text becomes "-1"; when dich_vu is visible, its value replaces this
            // below.
            String pDvu = dvu.Text.Trim();
            if (pDvu == "") pDvu = "-1";

            String pTinh = "";
            String pHang = "";
            try
            {
                // Visible dich_vu means the province comes from the tinh editor, with the text
                // codes HCM and DNG replaced by fixed numeric codes. Hidden means the noi_den text
                // is converted by TRAN_KT.ma_tinh_bchinh.
                if (dich_vu.Visible)
                {
                    pDvu = dich_vu.Value.ToString();
                    pTinh = tinh.Value.ToString();
                    if (pTinh == "HCM") pTinh = "700000";
                    if (pTinh == "DNG") pTinh = "550000";
                    pHang = giao_hang.Value.ToString();
                }
                else
                {
                    pTinh = noi_den.Text;
                    pTinh = TRAN_KT.ma_tinh_bchinh(pTinh);
                }
            }
            catch { }

            // giao_hang is read again in its own try, so pHang is still filled when the block
            // above threw earlier, for example on a null Value in dich_vu or tinh.
            try
            {
                if (dich_vu.Visible)
                {
                    pHang = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }

            String pTui_so = "";
            try
            {
                pTui_so = tui_so.Text;
            }
            catch
            {
            }


            // pLoai is "C" when chk_tct is ticked or when m_ten_bao_cao equals doanh_thu_tct;
            // otherwise it is "K".
            String pLoai = "K";
            if (chk_tct.Checked) pLoai = "C";

            if (m_ten_bao_cao == "doanh_thu_tct")
            {
                pLoai = "C";
            }

            //nếu có khu vực -> truyền vào
            String pkvuc = "";
            // pkvuc stays empty when kvuc is hidden or its Value cannot be read.
            if (kvuc.Visible)
            {
                try
                {                    
                    pkvuc = kvuc.Value.ToString();
                }
                catch { }
            }

            // Eleven values in a fixed order: the two dates, ma_kh, province, the raw Value of
            // gio, service, the raw Value of loai_bp, delivery type, bag number, pLoai and area.
            // gio and loai_bp go in as objects, not strings.
            object[] p_bpm = new object[]{chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_kh.Text,
                            pTinh,gio.Value,pDvu,loai_bp.Value
                ,pHang,pTui_so, pLoai,pkvuc};

            string cpn = "CPN_BC_DT_NGAY_CT_1";
            // Unit code "290" sends the same values to CPN_BC_DT_NGAY_DS_CT; every other unit uses
            // CPN_BC_DT_NGAY_CT_1.
            if (l_nsd.ma_dvi == "290")
            {
                cpn = "CPN_BC_DT_NGAY_DS_CT";
            }
           
            try
            {
                // A failed query is shown in a message box and nothing is built or opened.
                c_tra = dbsql.Fdt_LKE(p_bpm, cpn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            String p_xem = "";
            // Renumbers stt as 1, 2, 3 in the order returned, overwriting what the query put
            // there; the result must contain an stt column.
            for (int i = 0; i < c_tra.Rows.Count; i++)
            {
                c_tra.Rows[i]["stt"] = (i + 1);
            }

            l_bp = c_tra.Copy();
            l_bp.TableName = "BK";
            g_ds.Tables.Add(l_bp);

            DataTable g_table = new DataTable();
            g_table.TableName = "CH";
            g_table.Columns.Add("ngay_d", typeof(String));
            g_table.Columns.Add("ngay_c", typeof(String));
            g_table.Columns.Add("ten_cty", typeof(String));            
            g_table.Columns.Add("tong", typeof(String));
            g_table.Columns.Add("cc_ppnl_vat", typeof(String));
            g_table.Columns.Add("pp_vat", typeof(String));
            g_table.Columns.Add("nvgn", typeof(String));

            g_table.Rows.Add();
            g_table.Rows[0][0] = ngay_d.Text;
            g_table.Rows[0][1] = ngay_c.Text;
            g_table.Rows[0][2] = l_nsd.ten_dvi;
            // These totals are formatted by chuyen.SO_CSO straight from the Fn_TIM_TONG result,
            // without the ToString step the debt statements use.
            g_table.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "tong"), 1);
            g_table.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "cc_ppnl_vat"), 1);
            g_table.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "pp_vat"), 1);
            // The nvgn header column holds the tui_so text, not a total.
            g_table.Rows[0][6] = pTui_so;


            g_table.AcceptChanges();
            g_ds.Tables.Add(g_table);

            String l_rpt = "DT_NGAY_CT";

            try
            {
                DataTable l_kieu_in = dbsql.Fdt_LKE("DT_NGAY_CT", "PBP_KIEU_BC");
                l_rpt = l_kieu_in.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            try
            {
                // A nonzero index in dr_mau picks a variant: index 2 on the default name gives
                // DT_NGAY_CT_2, while index 0 keeps the base name.
                String ds_chon_in = dr_mau.SelectedIndex.ToString();

                if (ds_chon_in != "0")
                {
                    l_rpt = l_rpt + "_" + ds_chon_in;
                }
            }
            catch { }
                     

            String p_output = "";
            // Both outputs use the same l_rpt, so the variant suffix applies to the .xml template
            // and the .rpt file alike.
            if (b_kieu == "E")
            {
                try
                {
                    float tdb = 0, tdbo = 0, a_ip = 0, giacatd = 0;
                    try
                    {
                        tdb = float.Parse(l_nsd.ten_db);
                        tdbo = float.Parse(l_nsd.ten_dbo);
                        a_ip = float.Parse(l_nsd.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(g_ds, l_rpt + ".xml", "output/", ref p_output, l_nsd.ten_sv, tdb, tdbo, a_ip, giacatd);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    };
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm = new BC_KT(g_ds, l_rpt + ".rpt", "");
                frm.Show();
            }
        }
        private void kqkd_ct(String b_kieu)
        {
            // Builds the detailed business-result report, reading filters as doanh_thu does. The
            // difference is that the service stays "-1" unless dich_vu is visible, and only nine
            // values go to CPN_KQKD_NGAY_CT_1, with no pLoai or area. The header holds the dates,
            // the company name and the tong_thu total.
            se.se_nsd l_nsd = se.Fse_KTRA();
            DataSet g_ds = new DataSet();
            DataTable c_tra = new DataTable();
            DataTable l_bp = new DataTable();

            String pDvu = "-1";
            String pTinh = "";
            String pHang = "";
            try
            {
                if (dich_vu.Visible)
                {
                    pDvu = dich_vu.Value.ToString();
                   
                    pTinh = tinh.Value.ToString();
                    if (pTinh == "HCM") pTinh = "700000";
                    if (pTinh == "DNG") pTinh = "550000";
                    pHang = giao_hang.Value.ToString();
                }
                else
                {
                    pTinh = noi_den.Text;
                    pTinh = TRAN_KT.ma_tinh_bchinh(pTinh);
                }
            }
            catch { }

            try
            {
                if (dich_vu.Visible)
                {
                    pHang = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }

            String pTui_so = "";
            try
            {
                pTui_so = tui_so.Text;
            }
            catch
            {
            }

            // These nine values match the first nine of the doanh_thu list, in the same order.
            object[] p_bpm = new object[]{chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),this.ma_kh.Text,
                            pTinh,gio.Value,pDvu,loai_bp.Value
                ,pHang,pTui_so};

            try
            {
                c_tra = dbsql.Fdt_LKE(p_bpm, "CPN_KQKD_NGAY_CT_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            String p_xem = "";
            for (int i = 0; i < c_tra.Rows.Count; i++)
            {
                c_tra.Rows[i]["stt"] = (i + 1);
            }

            l_bp = c_tra.Copy();
            l_bp.TableName = "BK";
            g_ds.Tables.Add(l_bp);

            DataTable g_table = new DataTable();
            g_table.TableName = "CH";
            g_table.Columns.Add("ngay_d", typeof(String));
            g_table.Columns.Add("ngay_c", typeof(String));
            g_table.Columns.Add("ten_cty", typeof(String));
            g_table.Columns.Add("tong_thu", typeof(String));


            // The header row is filled from one object array in column order: ngay_d, ngay_c,
            // ten_cty, tong_thu.
            g_table.Rows.Add(new object[] { ngay_d.Text, ngay_c.Text, l_nsd.ten_dvi ,chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "tong_thu"), 1)});
            g_table.AcceptChanges();
            g_ds.Tables.Add(g_table);
          
            // KQKD_CT_200 is the fallback when no ten_bc is stored for key KQKD_CT.
            String l_rpt = "KQKD_CT_200";

            try
            {
                DataTable l_kieu_in = dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                l_rpt = l_kieu_in.Rows[0]["ten_bc"].ToString();              
            }
            catch { }

            String p_output = "";
            if (b_kieu=="E")
            {
                try
                {
                    float tdb = 0, tdbo = 0, a_ip = 0, giacatd = 0;
                    try
                    {
                        tdb = float.Parse(l_nsd.ten_db);
                        tdbo = float.Parse(l_nsd.ten_dbo);
                        a_ip = float.Parse(l_nsd.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(g_ds, l_rpt + ".xml", "output/", ref p_output, l_nsd.ten_sv, tdb, tdbo, a_ip, giacatd);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    };
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm = new BC_KT(g_ds, l_rpt + ".rpt", "");
                frm.Show();
            }
        }
        private void tt_ct_ngay(String b_kieu)
        {
            // Builds the daily paid/unpaid detail report. Filters are read only when dich_vu is
            // visible. There is no noi_den fallback, so otherwise province and delivery type stay
            // empty and service stays "-1". The header carries twelve totals: tong, cc_ppnl_vat
            // and pp_vat, then giao_nhan, chi_nhanh and khcn, each with its tt and ton parts.
            se.se_nsd l_nsd;
            DataSet g_ds = new DataSet();
            DataTable c_tra = new DataTable();
            DataTable l_bp = new DataTable();

            String pDvu = "-1";
            String pTinh = "";
            String pHang = "";
            try
            {
                if (dich_vu.Visible)
                {
                    pDvu = dich_vu.Value.ToString();

                    pTinh = tinh.Value.ToString();
                    if (pTinh == "HCM") pTinh = "700000";
                    if (pTinh == "DNG") pTinh = "550000";
                    pHang = giao_hang.Value.ToString();
                }
            }
            catch { }

            try
            {
                if (dich_vu.Visible)
                {
                    pHang = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }

                                    
            // Eight values, without bag number, pLoai or area.
            object[] p_bpm = new object[]{chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_kh.Text,
                            pTinh,gio.Value,pDvu,loai_bp.Value
                ,pHang};
            
            // No try here, so a query failure propagates out of the method instead of being shown
            // in a message box.
            c_tra = dbsql.Fdt_LKE(p_bpm, "CPN_BC_DT_TT_NGAY_CT");

            String ngay_ht = "";
            
            for (int i = 0; i < c_tra.Rows.Count; i++)
            {
                c_tra.Rows[i]["stt"] = (i + 1);
                ngay_ht = c_tra.Rows[i]["ngay_ht"].ToString(); //20131107

                // ngay_ht arrives as yyyyMMdd text and is rewritten as dd/MM/yyyy, so 20131107
                // becomes 07/11/2013. A value shorter than 8 characters, including the empty text
                // of a null cell, makes Substring throw.
                c_tra.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);

            }

            l_bp = c_tra.Copy();
            l_bp.TableName = "BK";
            g_ds.Tables.Add(l_bp);

            DataTable g_table = new DataTable();
            g_table.TableName = "CH";
            g_table.Columns.Add("ngay_d", typeof(String));
            g_table.Columns.Add("ngay_c", typeof(String));
            g_table.Columns.Add("ten_cty", typeof(String));
            g_table.Columns.Add("tong", typeof(String));
            g_table.Columns.Add("cc_ppnl_vat", typeof(String));
            g_table.Columns.Add("pp_vat", typeof(String));

            g_table.Columns.Add("giao_nhan", typeof(String));
            g_table.Columns.Add("gn_tt", typeof(String));
            g_table.Columns.Add("gn_ton", typeof(String)); 

            g_table.Columns.Add("chi_nhanh", typeof(String));
            g_table.Columns.Add("cn_tt", typeof(String));
            g_table.Columns.Add("cn_ton", typeof(String)); 

            g_table.Columns.Add("khcn", typeof(String));
            g_table.Columns.Add("kh_tt", typeof(String));
            g_table.Columns.Add("kh_ton", typeof(String)); 

            g_table.Rows.Add();

            // The session is read here, after the detail table is built but before its first use
            // for ten_dvi and the export values.
            l_nsd = se.Fse_KTRA();

            g_table.Rows[0][0] = ngay_d.Text;
            g_table.Rows[0][1] = ngay_c.Text;
            g_table.Rows[0][2] = l_nsd.ten_dvi;
           
            // Indexes 3 to 14 follow the order the columns were added above, so inserting a column
            // in the middle shifts every later index.
            g_table.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "tong"), 1);
            g_table.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "cc_ppnl_vat"), 1);
            g_table.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "pp_vat"), 1);

            g_table.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "giao_nhan"), 1);
            g_table.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "gn_tt"), 1);
            g_table.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "gn_ton"), 1);

            g_table.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "chi_nhanh"), 1);
            g_table.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "cn_tt"), 1);
            g_table.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "cn_ton"), 1);

            g_table.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "khcn"), 1);
            g_table.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "kh_tt"), 1);
            g_table.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(c_tra, "kh_ton"), 1);

            g_table.AcceptChanges();
            g_ds.Tables.Add(g_table);

            // The default TT_NGAY_CT is replaced by the ten_bc stored for key TT_NGAY_CT when that
            // lookup succeeds.
            String l_rpt = "TT_NGAY_CT";

            try
            {
                DataTable l_kieu_in = dbsql.Fdt_LKE("TT_NGAY_CT", "PBP_KIEU_BC");
                l_rpt = l_kieu_in.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            String p_output = "";
            if (b_kieu == "E")
            {
                try
                {
                    float tdb = 0, tdbo = 0, a_ip = 0, giacatd = 0;
                    try
                    {
                        tdb = float.Parse(l_nsd.ten_db);
                        tdbo = float.Parse(l_nsd.ten_dbo);
                        a_ip = float.Parse(l_nsd.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(g_ds, l_rpt + ".xml", "output/", ref p_output, l_nsd.ten_sv, tdb, tdbo, a_ip, giacatd);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    };
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm = new BC_KT(g_ds, l_rpt + ".rpt", "");
                frm.Show();
            }
        }
    }
}
