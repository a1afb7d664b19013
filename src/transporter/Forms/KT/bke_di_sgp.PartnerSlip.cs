/*
 * Builds the partner slip report for one slip number. It loads rows from CPN_DTAC_BK_CT, copies
 * them into a table named "BK" whose extra columns depend on the user's unit code and b_so_cot,
 * and builds a one-row header table named "CH". It then either exports through c_excelmau with an
 * .xml template or shows a QuameFen.BC_KT report from an .rpt file. The file name comes from
 * PBP_KIEU_BC plus the dr_mau choice. Each unit list that adds columns has a matching list in the
 * loop or header code that fills them by position, so each pair must select the same units.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace transporter.Forms.KT
{
    public partial class bke_di_sgp : Cthuvien.fnhap
    {
        #region bd3_doitac
        /// <summary>
        /// b_kieu_in "E" exports to Excel and any other value shows the report. Some optional
        /// columns are added only when b_so_cot is 1. b_so_bke is the slip number passed to the
        /// procedure and printed in the header.
        /// </summary>
        void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            DataSet DsBC = new DataSet();
            DataSet DsInput = new DataSet();
            DataTable DtPara = new DataTable();
            DataTable Dt = new DataTable();
            string b_ten_ctu = ten_ctu.Text;
            string b_ngay_dk_den = ngay_dk_den.Text;
            // Positional arguments for CPN_DTAC_BK_CT, with the slip number in the last slot and
            // the other slots fixed.
            object[] txt = { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                DsInput = Cthuvien.dbsql.Fds_LKE(txt, "CPN_DTAC_BK_CT");
                DtPara = DsInput.Tables[0];
                // An empty result, or any error from the call, shows a message and returns before
                // either table is built.
                if (DtPara.Rows.Count == 0)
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
            // The first six columns are always present, in this order, and are filled by index
            // below. stt is generated rather than copied, so column 0 of the source is not used
            // for it.
            Dt = new DataTable();
            Dt.Columns.Add("stt", typeof(string));
            Dt.Columns.Add("so_hieu", typeof(string));
            Dt.Columns.Add("ma_kh", typeof(string));
            Dt.Columns.Add("kluong", typeof(string));
            Dt.Columns.Add("tinh", typeof(string));
            Dt.Columns.Add("ghi_chu", typeof(string));
            // The && inside the parentheses binds before the final ||, so this reads (not any
            // listed unit, or unit 480) and b_so_cot equals 1. When true, the six columns added
            // here take indexes 6 to 11, directly after the fixed ones.
            if (((!nsd.ma_dvi.Equals("200") && !nsd.ma_dvi.Equals("141") && !nsd.ma_dvi.Equals("148") &&
                !nsd.ma_dvi.Equals("142") && !nsd.ma_dvi.Equals("140") && !nsd.ma_dvi.Equals("210") &&
                !nsd.ma_dvi.Equals("230") && !nsd.ma_dvi.Equals("250") && !nsd.ma_dvi.Equals("251") &&
                !nsd.ma_dvi.Equals("252") && !nsd.ma_dvi.Equals("253") && !nsd.ma_dvi.Equals("254") && !nsd.ma_dvi.Equals("255") &&
                !nsd.ma_dvi.Equals("530") && !nsd.ma_dvi.Equals("531") && !nsd.ma_dvi.Equals("533") && !nsd.ma_dvi.Equals("534") &&
                !nsd.ma_dvi.Equals("535") && !nsd.ma_dvi.Equals("610") &&
                !nsd.ma_dvi.Equals("611") && !nsd.ma_dvi.Equals("630") && !nsd.ma_dvi.Equals("631") && !nsd.ma_dvi.Equals("650") &&
                !nsd.ma_dvi.Equals("260") && !nsd.ma_dvi.Equals("261") && !nsd.ma_dvi.Equals("262") && !nsd.ma_dvi.Equals("570") &&
                !nsd.ma_dvi.Equals("571") && !nsd.ma_dvi.Equals("572") && !nsd.ma_dvi.Equals("710") && !nsd.ma_dvi.Equals("720") &&
                !nsd.ma_dvi.Equals("650") && !nsd.ma_dvi.Equals("590") && !nsd.ma_dvi.Equals("730") &&
                !nsd.ma_dvi.Equals("740") && !nsd.ma_dvi.Equals("741") &&
                !nsd.ma_dvi.Equals("680") && !nsd.ma_dvi.Equals("681") && !nsd.ma_dvi.Equals("682") &&
                !nsd.ma_dvi.Equals("683") && !nsd.ma_dvi.Equals("684") && !nsd.ma_dvi.Equals("685") && !nsd.ma_dvi.Equals("150") &&
                !nsd.ma_dvi.Equals("260") && !nsd.ma_dvi.Equals("300") && !nsd.ma_dvi.Equals("460") && !nsd.ma_dvi.Equals("360") &&
                !nsd.ma_dvi.Equals("642") &&
                !nsd.ma_dvi.Equals("320") && !nsd.ma_dvi.Equals("340") && !nsd.ma_dvi.Equals("380") && !nsd.ma_dvi.Equals("390") &&
                !nsd.ma_dvi.Equals("400") && !nsd.ma_dvi.Equals("290") &&
                !nsd.ma_dvi.Equals("420") && !nsd.ma_dvi.Equals("430") && !nsd.ma_dvi.Equals("310") && !nsd.ma_dvi.Equals("450") &&
                !nsd.ma_dvi.Equals("460") &&
                !nsd.ma_dvi.Equals("190") && !nsd.ma_dvi.Equals("500") && !nsd.ma_dvi.Equals("460") && !nsd.ma_dvi.Equals("330")
                && !nsd.ma_dvi.Equals("331") && !nsd.ma_dvi.Equals("332") && !nsd.ma_dvi.Equals("280") && !nsd.ma_dvi.Equals("510") &&
                !nsd.ma_dvi.Equals("660")
                && !nsd.ma_dvi.Equals("100") && !nsd.ma_dvi.Equals("820") && !nsd.ma_dvi.Equals("890") && !nsd.ma_dvi.Equals("950")) ||
                nsd.ma_dvi.Equals("480"))
                &&
                b_so_cot == 1)
            {
                Dt.Columns.Add("bill_dtac", typeof(string));
                Dt.Columns.Add("dchi", typeof(string));
                Dt.Columns.Add("ten_kh", typeof(string));
                Dt.Columns.Add("ten_nnhan", typeof(string));
                Dt.Columns.Add("dt_nnhan", typeof(string));
                Dt.Columns.Add("loai_thu", typeof(string));
            }
            // && binds tighter than ||, so this means every listed code differs, or the unit is
            // 950. ttdn and barcode are int columns, so the string written into ttdn later must
            // convert to an integer.
            if (!nsd.ma_dvi.Equals("650") && !nsd.ma_dvi.Equals("710") && !nsd.ma_dvi.Equals("590") && !nsd.ma_dvi.Equals("730")
                && !nsd.ma_dvi.Equals("740") && !nsd.ma_dvi.Equals("741") &&
                !nsd.ma_dvi.Equals("680") && !nsd.ma_dvi.Equals("681") && !nsd.ma_dvi.Equals("682") && !nsd.ma_dvi.Equals("683") &&
                !nsd.ma_dvi.Equals("684") && !nsd.ma_dvi.Equals("685") && !nsd.ma_dvi.Equals("150") && !nsd.ma_dvi.Equals("260") && !nsd.ma_dvi.Equals("300")
                && !nsd.ma_dvi.Equals("360") && !nsd.ma_dvi.Equals("642") && !nsd.ma_dvi.Equals("320") && !nsd.ma_dvi.Equals("380") &&
                !nsd.ma_dvi.Equals("390") && !nsd.ma_dvi.Equals("400") && !nsd.ma_dvi.Equals("290") &&
                !nsd.ma_dvi.Equals("420") && !nsd.ma_dvi.Equals("430") && !nsd.ma_dvi.Equals("310") && !nsd.ma_dvi.Equals("450") &&
                !nsd.ma_dvi.Equals("460") &&
                !nsd.ma_dvi.Equals("190") && !nsd.ma_dvi.Equals("500")
                && !nsd.ma_dvi.Equals("330") && !nsd.ma_dvi.Equals("331") && !nsd.ma_dvi.Equals("332") && !nsd.ma_dvi.Equals("280")
                && !nsd.ma_dvi.Equals("340") && !nsd.ma_dvi.Equals("510") && !nsd.ma_dvi.Equals("140")
                || nsd.ma_dvi.Equals("950"))
            {
                Dt.Columns.Add("dthoai_gui", typeof(string));
                Dt.Columns.Add("tien_thu", typeof(string));
                Dt.Columns.Add("tien_cod", typeof(string));
                Dt.Columns.Add("ttdn", typeof(int));
                Dt.Columns.Add("barcode", typeof(int));
            }          
            // Only unit 682 gets the klqd and sokien columns, and the loop fills them by name.
            if (nsd.ma_dvi.Equals("682"))
            {
                Dt.Columns.Add("klqd", typeof(float));
                Dt.Columns.Add("sokien", typeof(int));
            }
            // Column positions 1 to 5 of the procedure result are copied as text into so_hieu,
            // ma_kh, kluong, tinh and ghi_chu. This relies on the procedure returning its columns
            // in that order.
            int cong = DtPara.Rows.Count;

            for (int i = 0; i < cong; i++)
            {
                DataRow R = Dt.NewRow();
                // stt is the 1-based row number. The int is stored as text, so three source rows
                // give "1", "2" and "3".
                R[0] = (i + 1);
                R[1] = DtPara.Rows[i][1].ToString();
                R[2] = DtPara.Rows[i][2].ToString();
                R[3] = DtPara.Rows[i][3].ToString();
                R[4] = DtPara.Rows[i][4].ToString();
                R[5] = DtPara.Rows[i][5].ToString();
                // This must select the same units as the column test above. Otherwise R[6] to
                // R[11] would write into different columns or past the end of the table. Positions
                // 6 and 7 of the source go to bill_dtac and dchi, and the other four are copied by
                // name.
                if (((!nsd.ma_dvi.Equals("200") && !nsd.ma_dvi.Equals("210") && !nsd.ma_dvi.Equals("230") &&
                    !nsd.ma_dvi.Equals("141") && !nsd.ma_dvi.Equals("148") && !nsd.ma_dvi.Equals("142") && !nsd.ma_dvi.Equals("140") &&
                    !nsd.ma_dvi.Equals("250") && !nsd.ma_dvi.Equals("251") && !nsd.ma_dvi.Equals("252") && !nsd.ma_dvi.Equals("253") &&
                    !nsd.ma_dvi.Equals("254") && !nsd.ma_dvi.Equals("255")
                    && !nsd.ma_dvi.Equals("531") && !nsd.ma_dvi.Equals("530") && !nsd.ma_dvi.Equals("535") && !nsd.ma_dvi.Equals("533") &&
                    !nsd.ma_dvi.Equals("534") && !nsd.ma_dvi.Equals("610") &&
                    !nsd.ma_dvi.Equals("611") && !nsd.ma_dvi.Equals("630") && !nsd.ma_dvi.Equals("631") && !nsd.ma_dvi.Equals("650") &&
                    !nsd.ma_dvi.Equals("260") && !nsd.ma_dvi.Equals("261") && !nsd.ma_dvi.Equals("262") && !nsd.ma_dvi.Equals("570") &&
                    !nsd.ma_dvi.Equals("571") && !nsd.ma_dvi.Equals("572") && !nsd.ma_dvi.Equals("710") && !nsd.ma_dvi.Equals("720") &&
                    !nsd.ma_dvi.Equals("650") && !nsd.ma_dvi.Equals("590") && !nsd.ma_dvi.Equals("730") &&
                    !nsd.ma_dvi.Equals("740") && !nsd.ma_dvi.Equals("741") &&
                    !nsd.ma_dvi.Equals("680") && !nsd.ma_dvi.Equals("681") && !nsd.ma_dvi.Equals("682") && !nsd.ma_dvi.Equals("683")
                    && !nsd.ma_dvi.Equals("684") && !nsd.ma_dvi.Equals("685") && !nsd.ma_dvi.Equals("150") &&
                    !nsd.ma_dvi.Equals("260") && !nsd.ma_dvi.Equals("300") && !nsd.ma_dvi.Equals("460") && !nsd.ma_dvi.Equals("360") &&
                    !nsd.ma_dvi.Equals("642") && !nsd.ma_dvi.Equals("320") && !nsd.ma_dvi.Equals("380") &&
                    !nsd.ma_dvi.Equals("390") && !nsd.ma_dvi.Equals("400") && !nsd.ma_dvi.Equals("290") &&
                    !nsd.ma_dvi.Equals("420") && !nsd.ma_dvi.Equals("430") && !nsd.ma_dvi.Equals("460") &&
                    !nsd.ma_dvi.Equals("400") && !nsd.ma_dvi.Equals("310") && !nsd.ma_dvi.Equals("450") &&
                    !nsd.ma_dvi.Equals("190") && !nsd.ma_dvi.Equals("500") && !nsd.ma_dvi.Equals("330") && !nsd.ma_dvi.Equals("331") &&
                    !nsd.ma_dvi.Equals("332") && !nsd.ma_dvi.Equals("280") && !nsd.ma_dvi.Equals("340") && !nsd.ma_dvi.Equals("510")
                    && !nsd.ma_dvi.Equals("660") && !nsd.ma_dvi.Equals("100") && !nsd.ma_dvi.Equals("820") && !nsd.ma_dvi.Equals("890") &&
                    !nsd.ma_dvi.Equals("950")) || nsd.ma_dvi.Equals("480")) && b_so_cot == 1)
                {
                    R[6] = DtPara.Rows[i][6].ToString();
                    R[7] = DtPara.Rows[i][7].ToString();
                    R[8] = DtPara.Rows[i]["ten_kh"].ToString();
                    R[9] = DtPara.Rows[i]["ten_nnhan"].ToString();
                    R[10] = DtPara.Rows[i]["dt_nnhan"].ToString();
                    R[11] = DtPara.Rows[i]["loai_thu"].ToString();
                }
                // Mirrors the test that added dthoai_gui, tien_thu, tien_cod and ttdn. The values
                // are written by name, so their position does not matter.
                if (!nsd.ma_dvi.Equals("650") && !nsd.ma_dvi.Equals("710") && !nsd.ma_dvi.Equals("590") && !nsd.ma_dvi.Equals("730") &&
                    !nsd.ma_dvi.Equals("740") && !nsd.ma_dvi.Equals("741") && !nsd.ma_dvi.Equals("680") && !nsd.ma_dvi.Equals("681") &&
                    !nsd.ma_dvi.Equals("682") && !nsd.ma_dvi.Equals("683") && !nsd.ma_dvi.Equals("684") && !nsd.ma_dvi.Equals("685") &&
                    !nsd.ma_dvi.Equals("150") && !nsd.ma_dvi.Equals("260") && !nsd.ma_dvi.Equals("300") && !nsd.ma_dvi.Equals("460") &&
                    !nsd.ma_dvi.Equals("360") && !nsd.ma_dvi.Equals("642") && !nsd.ma_dvi.Equals("320") && !nsd.ma_dvi.Equals("380") &&
                    !nsd.ma_dvi.Equals("390") && !nsd.ma_dvi.Equals("400") && !nsd.ma_dvi.Equals("290") && !nsd.ma_dvi.Equals("420") &&
                    !nsd.ma_dvi.Equals("430") && !nsd.ma_dvi.Equals("310") && !nsd.ma_dvi.Equals("450") && !nsd.ma_dvi.Equals("460") &&
                    !nsd.ma_dvi.Equals("190") && !nsd.ma_dvi.Equals("500") && !nsd.ma_dvi.Equals("330") && !nsd.ma_dvi.Equals("331") &&
                    !nsd.ma_dvi.Equals("332") && !nsd.ma_dvi.Equals("280") && !nsd.ma_dvi.Equals("340") && !nsd.ma_dvi.Equals("510")&&
                    !nsd.ma_dvi.Equals("140") || nsd.ma_dvi.Equals("950"))
                {
                    R["dthoai_gui"] = DtPara.Rows[i]["dthoai_gui"].ToString();
                    R["tien_thu"] = DtPara.Rows[i]["tien_thu"].ToString();
                    R["tien_cod"] = DtPara.Rows[i]["tien_cod"].ToString();
                    R["ttdn"] = DtPara.Rows[i]["ttdn"].ToString();
                }
                if (nsd.ma_dvi.Equals("682"))
                {
                    R["klqd"] = DtPara.Rows[i]["klqd"].ToString();
                    R["sokien"] = DtPara.Rows[i]["sokien"].ToString();
                }
                Dt.Rows.Add(R);
                Dt.AcceptChanges();
            }
            // Unit 560 discards the table built above. It renumbers column 0 of the procedure
            // result as 1, 2, 3 and so on, and uses every returned column as it stands.
            if (nsd.ma_dvi.Equals("560"))
            {
                for (int i = 0; i < DtPara.Rows.Count; i++)
                {
                    DtPara.Rows[i][0] = (i + 1).ToString();
                }
                Dt = DtPara.Copy();
            }
            else if ((nsd.ma_dvi == "740" || nsd.ma_dvi == "741") && dr_mau.SelectedIndex == 1)
            {
                for (int i = 0; i < DtPara.Rows.Count; i++)
                {
                    DtPara.Rows[i]["so_hieu"] = "*" + DtPara.Rows[i]["so_hieu"].ToString() + "*";
                }
                Dt = DtPara.Copy();
            }
            else if (nsd.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {

                DtPara.Columns.Add("barcode", typeof(string));
                for (int i = 0; i < DtPara.Rows.Count; i++)
                {
                    try
                    {
                        DtPara.Rows[i]["barcode"] = "*" + DtPara.Rows[i]["so_hieu"].ToString() + "*";

                    }
                    catch
                    {
                    }
                }
                Dt = DtPara.Copy();
            }
            else
                Dt = Dt.Copy();
            // Whichever table was chosen, the report reads it under the name "BK".
            Dt.TableName = "BK";
            DsBC.Tables.Add(Dt);

            string v_pgiao = ma_dtac.Text;

            // The header table "CH" has one row. Its first five columns always exist and are
            // filled by index, so tinh holds the partner text and tong holds the number of source
            // rows.
            DataTable D = new DataTable();
            D.TableName = "CH";
            D.Columns.Add("tinh", typeof(string));
            D.Columns.Add("tong", typeof(string));
            D.Columns.Add("ngay_ht", typeof(string));
            D.Columns.Add("ten_dvi", typeof(string));
            D.Columns.Add("ten_bc", typeof(string));
            // nv_phat and dtac are added only for units 200 and 210. Both units are excluded by
            // the two tests below, so the writes to indexes 5 to 9 never land in these columns.
            if (nsd.ma_dvi.Equals("200") || nsd.ma_dvi.Equals("210"))
            {
                D.Columns.Add("nv_phat", typeof(string));
                D.Columns.Add("dtac", typeof(string));
            }
            // Must select the same units as the later test that fills indexes 5 to 9. The five
            // columns added here take exactly those positions, from so_bke to barcode.
            if (((!nsd.ma_dvi.Equals("560") && !nsd.ma_dvi.Equals("141") && !nsd.ma_dvi.Equals("140") && !nsd.ma_dvi.Equals("230")
                && !nsd.ma_dvi.Equals("148") && !nsd.ma_dvi.Equals("142") && !nsd.ma_dvi.Equals("250") &&
                !nsd.ma_dvi.Equals("200") && !nsd.ma_dvi.Equals("210") &&
                !nsd.ma_dvi.Equals("251") && !nsd.ma_dvi.Equals("252")
                && !nsd.ma_dvi.Equals("253") && !nsd.ma_dvi.Equals("254") && !nsd.ma_dvi.Equals("255") && !nsd.ma_dvi.Equals("531") &&
                !nsd.ma_dvi.Equals("533") && !nsd.ma_dvi.Equals("534") && !nsd.ma_dvi.Equals("535") && !nsd.ma_dvi.Equals("530") &&
                !nsd.ma_dvi.Equals("610") &&
                !nsd.ma_dvi.Equals("611") && !nsd.ma_dvi.Equals("630") && !nsd.ma_dvi.Equals("631") && !nsd.ma_dvi.Equals("650") &&
                !nsd.ma_dvi.Equals("260") && !nsd.ma_dvi.Equals("261") && !nsd.ma_dvi.Equals("262") && !nsd.ma_dvi.Equals("570") &&
                !nsd.ma_dvi.Equals("571") &&
                !nsd.ma_dvi.Equals("572") && !nsd.ma_dvi.Equals("710") && !nsd.ma_dvi.Equals("720") && !nsd.ma_dvi.Equals("590") &&
                !nsd.ma_dvi.Equals("730") && !nsd.ma_dvi.Equals("740") && !nsd.ma_dvi.Equals("741") &&
                !nsd.ma_dvi.Equals("680") && !nsd.ma_dvi.Equals("681") && !nsd.ma_dvi.Equals("682") && !nsd.ma_dvi.Equals("683") &&
                !nsd.ma_dvi.Equals("684") && !nsd.ma_dvi.Equals("685") && !nsd.ma_dvi.Equals("150") && !nsd.ma_dvi.Equals("260") &&
                !nsd.ma_dvi.Equals("300") && !nsd.ma_dvi.Equals("460") && !nsd.ma_dvi.Equals("360") &&!nsd.ma_dvi.Equals("300") &&
                !nsd.ma_dvi.Equals("642") && !nsd.ma_dvi.Equals("320") && !nsd.ma_dvi.Equals("380") &&
                !nsd.ma_dvi.Equals("390") && !nsd.ma_dvi.Equals("400") && !nsd.ma_dvi.Equals("290") &&
                !nsd.ma_dvi.Equals("420") && !nsd.ma_dvi.Equals("430") && !nsd.ma_dvi.Equals("460") &&
                !nsd.ma_dvi.Equals("310") && !nsd.ma_dvi.Equals("450") && !nsd.ma_dvi.Equals("190") && !nsd.ma_dvi.Equals("500") &&
                !nsd.ma_dvi.Equals("330") && !nsd.ma_dvi.Equals("331") && !nsd.ma_dvi.Equals("332") && !nsd.ma_dvi.Equals("280") &&
                !nsd.ma_dvi.Equals("340") && !nsd.ma_dvi.Equals("510") && !nsd.ma_dvi.Equals("660") && !nsd.ma_dvi.Equals("100") &&
                !nsd.ma_dvi.Equals("820") && !nsd.ma_dvi.Equals("890") && !nsd.ma_dvi.Equals("950")) || nsd.ma_dvi.Equals("480"))
                && b_so_cot == 1)
            {
                D.Columns.Add("so_bke", typeof(string));
                D.Columns.Add("tong_kl", typeof(string));
                D.Columns.Add("tong_sl", typeof(string));
                D.Columns.Add("dtac", typeof(string));
                D.Columns.Add("barcode", typeof(string));
            }
            D.Columns.Add("ten_bke", typeof(string));
            D.Columns.Add("ngay_dk_den", typeof(string));
            D.Rows.Add();
            D.Rows[0][0] = v_pgiao;
            D.Rows[0][1] = DtPara.Rows.Count;
            D.Rows[0][2] = ngay_ht.Text;
            D.Rows[0][3] = nsd.ten_dvi;
            D.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // Units 330 and 331 replace the "BẢN KÊ ĐỐI TÁC" title with ten_nsd from the first row
            // of the procedure's second table. If that table or row is missing, the default title
            // stays.
            try
            {
                if (nsd.ma_dvi.Equals("330")|| nsd.ma_dvi.Equals("331"))
                {
                    D.Rows[0][4] = DsInput.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch
            {
            }
            // so_bke gets the slip number and tong_kl gets bang.Fn_TIM_TONG over kluong of the raw
            // result. tong_sl repeats the row count, dtac repeats the partner text, and barcode
            // wraps the slip number, so "123" becomes "*123*".
            if (((!nsd.ma_dvi.Equals("560") && !nsd.ma_dvi.Equals("141") && !nsd.ma_dvi.Equals("140") && !nsd.ma_dvi.Equals("230")
                && !nsd.ma_dvi.Equals("142") && !nsd.ma_dvi.Equals("148") && !nsd.ma_dvi.Equals("251") && !nsd.ma_dvi.Equals("250")
                && !nsd.ma_dvi.Equals("200") && !nsd.ma_dvi.Equals("210")
                && !nsd.ma_dvi.Equals("252") && !nsd.ma_dvi.Equals("253") && !nsd.ma_dvi.Equals("254") && !nsd.ma_dvi.Equals("255") && !nsd.ma_dvi.Equals("530") &&
                !nsd.ma_dvi.Equals("533") && !nsd.ma_dvi.Equals("534") && !nsd.ma_dvi.Equals("535") && !nsd.ma_dvi.Equals("531") &&
                !nsd.ma_dvi.Equals("610") &&
                !nsd.ma_dvi.Equals("611") && !nsd.ma_dvi.Equals("630") && !nsd.ma_dvi.Equals("631") && !nsd.ma_dvi.Equals("650") &&
                !nsd.ma_dvi.Equals("260") && !nsd.ma_dvi.Equals("261") && !nsd.ma_dvi.Equals("262") && !nsd.ma_dvi.Equals("570") &&
                !nsd.ma_dvi.Equals("571") && !nsd.ma_dvi.Equals("572") && !nsd.ma_dvi.Equals("710") && !nsd.ma_dvi.Equals("720") && !nsd.ma_dvi.Equals("590") &&
                !nsd.ma_dvi.Equals("730") && !nsd.ma_dvi.Equals("740") && !nsd.ma_dvi.Equals("741") &&
                !nsd.ma_dvi.Equals("680") && !nsd.ma_dvi.Equals("681") && !nsd.ma_dvi.Equals("682") && !nsd.ma_dvi.Equals("683") &&
                !nsd.ma_dvi.Equals("684") && !nsd.ma_dvi.Equals("685") && !nsd.ma_dvi.Equals("150") && !nsd.ma_dvi.Equals("260") &&
                !nsd.ma_dvi.Equals("300") && !nsd.ma_dvi.Equals("460") && !nsd.ma_dvi.Equals("360") && !nsd.ma_dvi.Equals("642") &&
                !nsd.ma_dvi.Equals("320") && !nsd.ma_dvi.Equals("380") && !nsd.ma_dvi.Equals("390") &&
                !nsd.ma_dvi.Equals("400") && !nsd.ma_dvi.Equals("290") && !nsd.ma_dvi.Equals("420") && !nsd.ma_dvi.Equals("430") &&
                !nsd.ma_dvi.Equals("310") && !nsd.ma_dvi.Equals("450") && !nsd.ma_dvi.Equals("190") && !nsd.ma_dvi.Equals("500") &&
                !nsd.ma_dvi.Equals("330") && !nsd.ma_dvi.Equals("331") && !nsd.ma_dvi.Equals("332") && !nsd.ma_dvi.Equals("280") &&
                !nsd.ma_dvi.Equals("340") && !nsd.ma_dvi.Equals("510") && !nsd.ma_dvi.Equals("660") && !nsd.ma_dvi.Equals("100") &&
                !nsd.ma_dvi.Equals("820") && !nsd.ma_dvi.Equals("890") && !nsd.ma_dvi.Equals("950")) || nsd.ma_dvi.Equals("480"))
                && b_so_cot == 1)
            {
                D.Rows[0][5] = b_so_bke;
                D.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(DtPara, "kluong");
                D.Rows[0][7] = DtPara.Rows.Count;
                D.Rows[0][8] = v_pgiao;
                D.Rows[0][9] = "*" + b_so_bke + "*";
            }
            // These two are set by name, so they reach the right column whichever optional columns
            // were added.
            D.Rows[0]["ten_bke"] = ten_ctu.Text;
            D.Rows[0]["ngay_dk_den"] = b_ngay_dk_den;
            DsBC.Tables.Add(D);
            // The base name is "bd3_dtac" unless a PBP_KIEU_BC lookup for BD3_DTAC returns a
            // ten_bc. If the lookup fails, the default stays.
            string tenfile = "bd3_dtac";
            try
            {
                System.Data.DataTable Dttemp = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                tenfile = Dttemp.Rows[0]["ten_bc"].ToString();
            }
            catch {
            }
            // When the template picker is visible, any index other than 0 adds a suffix: index 2
            // gives "bd3_dtac_2", and no selection (-1) gives "bd3_dtac_-1".
            if (dr_mau.Visible)
            {
                try
                {
                    String temp = dr_mau.SelectedIndex.ToString();
                    if (temp != "0")
                    {
                        tenfile = tenfile + "_" + temp;
                    }
                }
                catch
                {
                }
            }
            string fileinput = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both ratios start at 0. They are parsed from the user's ten_db and ten_dbo
                    // in order, so if only the second parse fails, the first keeps its parsed
                    // value and the second stays 0.
                    float tile_khung = 0;
                    float tile_hang_chan = 0;
                    try
                    {
                        tile_khung = float.Parse(nsd.ten_db);
                        tile_hang_chan = float.Parse(nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Uses the .xml template of the same base name, the "output/" folder and the
                    // user's ten_sv. fileinput is passed by ref and is not read again in this
                    // method. Export errors are shown in a message box.
                    c_excelmau.InputExcel(DsBC, tenfile + ".xml", "output/", ref fileinput, nsd.ten_sv, tile_khung, tile_hang_chan, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Every b_kieu_in other than "E" opens the .rpt report over both tables.
                QuameFen.BC_KT rpt = new QuameFen.BC_KT(DsBC, tenfile + ".rpt", "");
                rpt.Show();
            }
        }
        #endregion
    }
}
