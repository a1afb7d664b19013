/*
 * Routes slip printing to one of three builders, chosen by the signed-in unit code and the dr_mau
 * selection, and holds the fallback builder bd3_doitac01. That builder runs a partner-slip query
 * whose name depends on unit 210 and dr_mau. It passes the query rows unchanged as table BK and
 * adds a one-row header table CH shaped by unit code and b_so_cot. Both tables then go to an Excel
 * template or a BC_KT report, resolved and sent the same way as in bd3_doitac.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml.XPath;

using Excel = Microsoft.Office.Interop.Excel;

using Cthuvien;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace transporter.Forms.KT
{
    public partial class bke_di_100 : fnhap
    {
        /// <summary>
        /// b_kieu is passed through unchanged as the output mode, and the slip number always comes
        /// from the so_id_ctu control.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            Cthuvien.se.se_nsd ad_nsd = Cthuvien.se.Fse_KTRA();
            // Units in this list always use bd3_doitac_2 with a column count of 2, whatever dr_mau
            // shows.
            if (ad_nsd.ma_dvi == "530" || ad_nsd.ma_dvi == "531" || ad_nsd.ma_dvi == "532" || ad_nsd.ma_dvi == "533" || ad_nsd.ma_dvi == "534" || ad_nsd.ma_dvi == "535" ||
                ad_nsd.ma_dvi == "170" || ad_nsd.ma_dvi == "171" || ad_nsd.ma_dvi == "180" || ad_nsd.ma_dvi == "181" || ad_nsd.ma_dvi == "182"
                || ad_nsd.ma_dvi == "183" || ad_nsd.ma_dvi == "184" || ad_nsd.ma_dvi == "260" || ad_nsd.ma_dvi == "430" ||
                ad_nsd.ma_dvi == "100" || ad_nsd.ma_dvi == "101" || ad_nsd.ma_dvi == "102" || ad_nsd.ma_dvi == "820")
            {
                bd3_doitac_2(b_kieu, 2, so_id_ctu.Text);

            }
            else if (ad_nsd.ma_dvi == "740" || ad_nsd.ma_dvi == "741")
            {
                // For 740 and 741, the first dr_mau entry goes to bd3_doitac_2. Any other
                // selection, including none (-1), goes to bd3_doitac with b_so_cot 1, which
                // applies its own index-1 handling.
                if (dr_mau.SelectedIndex == 0)
                {
                    bd3_doitac_2(b_kieu, 2, so_id_ctu.Text);

                }
                else
                {
                    bd3_doitac(b_kieu, 1, so_id_ctu.Text);
                }
            }
            else
            {
                // Every other unit goes to bd3_doitac01 with b_so_cot 1, so that method's b_so_cot
                // tests pass whenever it is called from here.
                bd3_doitac01(b_kieu, 1, so_id_ctu.Text);
            }


        }

        /// <summary>
        /// Same output flow as bd3_doitac, but the query rows are not reshaped: BK is a copy of the
        /// first result table with all its columns and values.
        /// </summary>
        void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            Cthuvien.se.se_nsd ad_nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dsk = new DataSet();
            DataTable dt = new DataTable();
            DataTable dta = new DataTable();
            string b_ten_ctu = ten_ctu.Text;
            string ngay_dk_denx = ngay_dk_den.Text;
            // Query arguments; only the last slot varies, carrying the slip number.
            object[] p = { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                // Unit 210 reads from its own query, and from a third one when dr_mau is not on
                // its first entry; every other unit uses CPN_DTAC_BK_CT.
                string nn = "CPN_DTAC_BK_CT";
                if (ad_nsd.ma_dvi == "210")
                {
                    nn = "CPN_DTAC_BK_CT_210";
                    string dd = dr_mau.SelectedIndex.ToString();
                    if (dd != "0")
                    {
                        nn = "CPN_DTAC_BK_CT_211";
                    }
                }
                dsk = Cthuvien.dbsql.Fds_LKE(p, nn);
                dt = dsk.Tables[0];
                // A query failure or an empty result ends the method with a message and no output.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Lỗi: " + Ex.Message);
                return;
            }
            // The copy is renamed BK because the templates address the lines table by that name.
            dta = dt.Copy();
            dta.TableName = "BK";
            ds.Tables.Add(dta);

            string f2 = ma_dtac.Text;

            DataTable sohieu = new DataTable();
            sohieu.TableName = "CH";
            sohieu.Columns.Add("tinh", typeof(string));
            sohieu.Columns.Add("tong", typeof(string));
            sohieu.Columns.Add("ngay_ht", typeof(string));
            sohieu.Columns.Add("ten_dvi", typeof(string));
            sohieu.Columns.Add("ten_bc", typeof(string));
            // Units 200 and 210 get nv_phat and dtac here. They are outside the list below, so no
            // column name is added twice.
            if (ad_nsd.ma_dvi == "200" || ad_nsd.ma_dvi == "210")
            {
                sohieu.Columns.Add("nv_phat", typeof(string));
                sohieu.Columns.Add("dtac", typeof(string));
            }
            // With b_so_cot 1, these five columns sit at ordinals 5 to 9, which the later block
            // writes by position.
            if ((ad_nsd.ma_dvi == "560" || ad_nsd.ma_dvi == "141" || ad_nsd.ma_dvi == "140" || ad_nsd.ma_dvi == "146" || ad_nsd.ma_dvi == "143"
                || ad_nsd.ma_dvi == "230" || ad_nsd.ma_dvi == "148" || ad_nsd.ma_dvi == "142" || ad_nsd.ma_dvi == "250" || ad_nsd.ma_dvi == "251"
                || ad_nsd.ma_dvi == "252" || ad_nsd.ma_dvi == "253" || ad_nsd.ma_dvi == "254" || ad_nsd.ma_dvi == "255" || ad_nsd.ma_dvi == "531"
                || ad_nsd.ma_dvi == "533" || ad_nsd.ma_dvi == "534" || ad_nsd.ma_dvi == "535" || ad_nsd.ma_dvi == "530" || ad_nsd.ma_dvi == "532"
                || ad_nsd.ma_dvi == "610" || ad_nsd.ma_dvi == "611" || ad_nsd.ma_dvi == "630" || ad_nsd.ma_dvi == "631" || ad_nsd.ma_dvi == "650"
                || ad_nsd.ma_dvi == "260" || ad_nsd.ma_dvi == "261" || ad_nsd.ma_dvi == "262" || ad_nsd.ma_dvi == "570" || ad_nsd.ma_dvi == "571"
                || ad_nsd.ma_dvi == "572" || ad_nsd.ma_dvi == "710" || ad_nsd.ma_dvi == "720" || ad_nsd.ma_dvi == "590" || ad_nsd.ma_dvi == "730"
                || ad_nsd.ma_dvi == "740" || ad_nsd.ma_dvi == "741" || ad_nsd.ma_dvi == "680" || ad_nsd.ma_dvi == "681" || ad_nsd.ma_dvi == "682"
                || ad_nsd.ma_dvi == "683" || ad_nsd.ma_dvi == "684" || ad_nsd.ma_dvi == "685" || ad_nsd.ma_dvi == "694" || ad_nsd.ma_dvi == "150"
                || ad_nsd.ma_dvi == "260" || ad_nsd.ma_dvi == "300" || ad_nsd.ma_dvi == "460" || ad_nsd.ma_dvi == "360" || ad_nsd.ma_dvi == "361"
                || ad_nsd.ma_dvi == "300" || ad_nsd.ma_dvi == "642" || ad_nsd.ma_dvi == "320" || ad_nsd.ma_dvi == "380" || ad_nsd.ma_dvi == "390"
                || ad_nsd.ma_dvi == "400" || ad_nsd.ma_dvi == "290" || ad_nsd.ma_dvi == "420" || ad_nsd.ma_dvi == "430" || ad_nsd.ma_dvi == "310"
                || ad_nsd.ma_dvi == "450" || ad_nsd.ma_dvi == "460" || ad_nsd.ma_dvi == "190" || ad_nsd.ma_dvi == "500" || ad_nsd.ma_dvi == "330"
                || ad_nsd.ma_dvi == "331" || ad_nsd.ma_dvi == "332" || ad_nsd.ma_dvi == "280" || ad_nsd.ma_dvi == "340" || ad_nsd.ma_dvi == "510"
                || ad_nsd.ma_dvi == "660" || ad_nsd.ma_dvi == "100" || ad_nsd.ma_dvi == "101" || ad_nsd.ma_dvi == "102" || ad_nsd.ma_dvi == "820"
                || ad_nsd.ma_dvi == "890" || ad_nsd.ma_dvi == "950" || ad_nsd.ma_dvi == "480" || ad_nsd.ma_dvi == "150" || ad_nsd.ma_dvi == "560") && b_so_cot == 1)

            {
                sohieu.Columns.Add("so_bke", typeof(string));
                sohieu.Columns.Add("tong_kl", typeof(string));
                sohieu.Columns.Add("tong_sl", typeof(string));
                sohieu.Columns.Add("dtac", typeof(string));
                sohieu.Columns.Add("barcode", typeof(string));
            }
            sohieu.Columns.Add("ten_bke", typeof(string));
            sohieu.Columns.Add("ngay_dk_den", typeof(string));
           
            sohieu.Rows.Add();

            // Header ordinals 0 to 4 receive the partner code, the line count, the ngay_ht text,
            // the unit name and the default title.
            sohieu.Rows[0][0] = f2;
            sohieu.Rows[0][1] = dt.Rows.Count;
            sohieu.Rows[0][2] = ngay_ht.Text;
            sohieu.Rows[0][3] = ad_nsd.ten_dvi;
            sohieu.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                // Units 330 and 331 take the title from ten_nsd in the second result table; a
                // missing table or row leaves the default.
                if (ad_nsd.ma_dvi == "330" || ad_nsd.ma_dvi == "331")
                {
                    sohieu.Rows[0][4] = dsk.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch
            {

            }          
             

            // Positional writes: 5 so_bke, 6 tong_kl, 7 tong_sl, 8 dtac (the partner code) and 9
            // barcode, so slip 5501 puts *5501* at 9. Adding a column earlier in the header for
            // these units would shift every one of these writes.
            if ((ad_nsd.ma_dvi == "560" || ad_nsd.ma_dvi == "141" || ad_nsd.ma_dvi == "140" || ad_nsd.ma_dvi == "146" || ad_nsd.ma_dvi == "143"
                || ad_nsd.ma_dvi == "230" || ad_nsd.ma_dvi == "142" || ad_nsd.ma_dvi == "148" || ad_nsd.ma_dvi == "251" || ad_nsd.ma_dvi == "250"
                || ad_nsd.ma_dvi == "252" || ad_nsd.ma_dvi == "253" || ad_nsd.ma_dvi == "254" || ad_nsd.ma_dvi == "255" || ad_nsd.ma_dvi == "530"
                || ad_nsd.ma_dvi == "533" || ad_nsd.ma_dvi == "534" || ad_nsd.ma_dvi == "535" || ad_nsd.ma_dvi == "532" || ad_nsd.ma_dvi == "531"
                || ad_nsd.ma_dvi == "610" || ad_nsd.ma_dvi == "611" || ad_nsd.ma_dvi == "630" || ad_nsd.ma_dvi == "631" || ad_nsd.ma_dvi == "650"
                || ad_nsd.ma_dvi == "260" || ad_nsd.ma_dvi == "261" || ad_nsd.ma_dvi == "262" || ad_nsd.ma_dvi == "570" || ad_nsd.ma_dvi == "571"
                || ad_nsd.ma_dvi == "572" || ad_nsd.ma_dvi == "710" || ad_nsd.ma_dvi == "720" || ad_nsd.ma_dvi == "590" || ad_nsd.ma_dvi == "730" || ad_nsd.ma_dvi == "740"
                || ad_nsd.ma_dvi == "741" || ad_nsd.ma_dvi == "680" || ad_nsd.ma_dvi == "681" || ad_nsd.ma_dvi == "682" || ad_nsd.ma_dvi == "683"
                || ad_nsd.ma_dvi == "684" || ad_nsd.ma_dvi == "685" || ad_nsd.ma_dvi == "694" || ad_nsd.ma_dvi == "150" || ad_nsd.ma_dvi == "260"
                || ad_nsd.ma_dvi == "300" || ad_nsd.ma_dvi == "460" || ad_nsd.ma_dvi == "360" || ad_nsd.ma_dvi == "361" || ad_nsd.ma_dvi == "642"
                || ad_nsd.ma_dvi == "320" || ad_nsd.ma_dvi == "380" || ad_nsd.ma_dvi == "390" || ad_nsd.ma_dvi == "400" || ad_nsd.ma_dvi == "290"
                || ad_nsd.ma_dvi == "420" || ad_nsd.ma_dvi == "430" || ad_nsd.ma_dvi == "310" || ad_nsd.ma_dvi == "450" || ad_nsd.ma_dvi == "190"
                || ad_nsd.ma_dvi == "500" || ad_nsd.ma_dvi == "330" || ad_nsd.ma_dvi == "331" || ad_nsd.ma_dvi == "332" || ad_nsd.ma_dvi == "280"
                || ad_nsd.ma_dvi == "340" || ad_nsd.ma_dvi == "510" || ad_nsd.ma_dvi == "660" || ad_nsd.ma_dvi == "100" || ad_nsd.ma_dvi == "101"
                || ad_nsd.ma_dvi == "102" || ad_nsd.ma_dvi == "820" || ad_nsd.ma_dvi == "890" || ad_nsd.ma_dvi == "950" || ad_nsd.ma_dvi == "480" || ad_nsd.ma_dvi == "150") && b_so_cot == 1)
            {
                sohieu.Rows[0][5] = b_so_bke;
                sohieu.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                sohieu.Rows[0][7] = dt.Rows.Count;
                sohieu.Rows[0][8] = f2;
                sohieu.Rows[0][9] = "*" + b_so_bke + "*";

            }
            sohieu.Rows[0]["ten_bke"] = ten_ctu.Text;
            sohieu.Rows[0]["ngay_dk_den"] = ngay_dk_denx;
            ds.Tables.Add(sohieu);

            // The template name is resolved as in bd3_doitac: the lookup value or bd3_dtac, then
            // _index appended when dr_mau is visible and not on entry 0.
            string l_mau = "bd3_dtac";
            try
            {
                DataTable dtbks = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                l_mau = dtbks.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            if (dr_mau.Visible)
            {
                try
                {
                    string b_ma_excel = dr_mau.SelectedIndex.ToString();
                    if (b_ma_excel != "0")
                    {
                        l_mau = l_mau + "_" + b_ma_excel;
                    }

                }
                catch
                {
                }

            }            
            string er = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Each number stays 0 when its text fails to parse; a failure in ten_dbo does
                    // not undo a parsed ten_db.
                    float c_le = 0;
                    float c_tren = 0;
                    try
                    {
                        c_le = float.Parse(ad_nsd.ten_db);
                        c_tren = float.Parse(ad_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Excel mode uses the .xml template; exceptions from the call are shown in a
                    // message box, not rethrown.
                    c_excelmau.InputExcel(ds, l_mau + ".xml", "output/", ref er, ad_nsd.ten_sv, c_le, c_tren,0,0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float c_le = 0;
                    float c_tren = 0;
                    try
                    {
                        c_le = float.Parse(ad_nsd.ten_db);
                        c_tren = float.Parse(ad_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Print mode uses the same arguments as the Excel branch.
                    c_excelmau.PrintExcel(ds, l_mau + ".xml", "output/", ref er, ad_nsd.ten_sv,c_le,c_tren,0,0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                // Other modes open a BC_KT form with the .rpt template and return without waiting
                // for it.
                QuameFen.BC_KT frm1 = new QuameFen.BC_KT(ds, l_mau + ".rpt", "");
                frm1.Show();


            }

        }                  
    }
}
