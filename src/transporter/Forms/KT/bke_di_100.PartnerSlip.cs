/*
 * Builds and outputs a partner slip for one slip number. It runs the CPN_DTAC_BK_CT query and
 * reshapes the rows into a table named BK. It then builds a one-row header table named CH and
 * hands both tables to an Excel template or a report form. Which columns BK and CH get, and which
 * of them are filled, depends on the signed-in unit code (ma_dvi) matching long literal lists;
 * some lists are also gated on b_so_cot being 1 or on the dr_mau selection. The template name
 * comes from a PBP_KIEU_BC lookup, with a default and a dr_mau suffix, and b_kieu_in picks the
 * output mode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OracleClient;
using System.Management;
using Infragistics.Win.UltraWinEditors;
using Excel = Microsoft.Office.Interop.Excel;

namespace transporter.Forms.KT
{
    public partial class bke_di_100 : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu_in picks the output: "E" goes to InputExcel, "I" to PrintExcel, and anything else
        /// to a BC_KT report form. b_so_cot gates the column blocks that test for 1, and b_so_bke
        /// is the slip number sent to the query and printed in the header. The method returns
        /// early, with a message box, when the query fails or yields no rows.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // The session user record supplies the unit code that drives every branch below, plus
            // the unit name, the two numbers parsed before the Excel call and ten_sv.
            Cthuvien.se.se_nsd mnsd_bd = Cthuvien.se.Fse_KTRA();
            DataSet b_print = new DataSet();
            DataSet myDSE_pb = new DataSet();
            DataTable tableE = new DataTable();
            DataTable myDT_BK = new DataTable();
            string b_ten_bke_dt = ten_ctu.Text;
            // Read once here; the header later writes it into its ngay_dk_den field.
            string b_ngay_dk_den = ngay_dk_den.Text;
            // Argument array for the list query; only the last slot varies, carrying the slip
            // number, while the other slots are fixed literals.
            object[] my_value = { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                // Table 0 holds the slip lines; table 1, when present, is read later only for
                // units 330 and 331 to replace the header title.
                myDSE_pb = Cthuvien.dbsql.Fds_LKE(my_value, "CPN_DTAC_BK_CT");
                tableE = myDSE_pb.Tables[0];
                // An empty result stops here, so the header count and the loop below always work
                // on at least one row.
                if (tableE.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (Exception ex)
            {
                // Any failure of the query, including a result with no tables (Tables[0] then
                // throws), is shown to the user and ends the method without output.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // Columns 0 to 5 exist for every unit and are filled by ordinal in the loop, so their
            // order here must match those positional assignments.
            myDT_BK = new DataTable();
            myDT_BK.Columns.Add("stt");
            myDT_BK.Columns.Add("so_hieu", typeof(string));
            myDT_BK.Columns.Add("ma_kh", typeof(string));
            // kluong is typed float, so the string copied into it is converted on assignment and
            // must be convertible to a number.
            myDT_BK.Columns.Add("kluong", typeof(float));
            myDT_BK.Columns.Add("tinh", typeof(string));
            myDT_BK.Columns.Add("ghi_chu", typeof(string));
            // Units in this list get six more columns at ordinals 6 to 11, but only when b_so_cot
            // is 1. The loop writes 6 and 7 by position, so bill_dtac and dchi must stay first in
            // this block.
            if (((mnsd_bd.ma_dvi == "200") || (mnsd_bd.ma_dvi == "141") || (mnsd_bd.ma_dvi == "148") || (mnsd_bd.ma_dvi == "142") || (mnsd_bd.ma_dvi == "146")
                || (mnsd_bd.ma_dvi == "143") || (mnsd_bd.ma_dvi == "140") || (mnsd_bd.ma_dvi == "210") || (mnsd_bd.ma_dvi == "230") || (mnsd_bd.ma_dvi == "250") || (mnsd_bd.ma_dvi == "251")
                || (mnsd_bd.ma_dvi == "252") || (mnsd_bd.ma_dvi == "253") || (mnsd_bd.ma_dvi == "254") || (mnsd_bd.ma_dvi == "255") || (mnsd_bd.ma_dvi == "530") || (mnsd_bd.ma_dvi == "531")
                || (mnsd_bd.ma_dvi == "532") || (mnsd_bd.ma_dvi == "533") || (mnsd_bd.ma_dvi == "534") || (mnsd_bd.ma_dvi == "535") || (mnsd_bd.ma_dvi == "610") || (mnsd_bd.ma_dvi == "611")
                || (mnsd_bd.ma_dvi == "630") || (mnsd_bd.ma_dvi == "631") || (mnsd_bd.ma_dvi == "650") || (mnsd_bd.ma_dvi == "260") || (mnsd_bd.ma_dvi == "261") || (mnsd_bd.ma_dvi == "262")
                || (mnsd_bd.ma_dvi == "570") || (mnsd_bd.ma_dvi == "571") || (mnsd_bd.ma_dvi == "572") || (mnsd_bd.ma_dvi == "710") || (mnsd_bd.ma_dvi == "720") || (mnsd_bd.ma_dvi == "650")
                || (mnsd_bd.ma_dvi == "590") || (mnsd_bd.ma_dvi == "730") || (mnsd_bd.ma_dvi == "740") || (mnsd_bd.ma_dvi == "741") || (mnsd_bd.ma_dvi == "680") || (mnsd_bd.ma_dvi == "681")
                || (mnsd_bd.ma_dvi == "682") || (mnsd_bd.ma_dvi == "683") || (mnsd_bd.ma_dvi == "684") || (mnsd_bd.ma_dvi == "694") || (mnsd_bd.ma_dvi == "685") || (mnsd_bd.ma_dvi == "150")
                || (mnsd_bd.ma_dvi == "260") || (mnsd_bd.ma_dvi == "300") || (mnsd_bd.ma_dvi == "460") || (mnsd_bd.ma_dvi == "360") || (mnsd_bd.ma_dvi == "361") || (mnsd_bd.ma_dvi == "642") || (mnsd_bd.ma_dvi == "320")
                || (mnsd_bd.ma_dvi == "340") || (mnsd_bd.ma_dvi == "380") || (mnsd_bd.ma_dvi == "390") || (mnsd_bd.ma_dvi == "400") || (mnsd_bd.ma_dvi == "290") || (mnsd_bd.ma_dvi == "420")
                || (mnsd_bd.ma_dvi == "430") || (mnsd_bd.ma_dvi == "310") || (mnsd_bd.ma_dvi == "450") || (mnsd_bd.ma_dvi == "460") || (mnsd_bd.ma_dvi == "190") || (mnsd_bd.ma_dvi == "500")
                || (mnsd_bd.ma_dvi == "460") || (mnsd_bd.ma_dvi == "330") || (mnsd_bd.ma_dvi == "331") || (mnsd_bd.ma_dvi == "332") || (mnsd_bd.ma_dvi == "280") || (mnsd_bd.ma_dvi == "510")
                || (mnsd_bd.ma_dvi == "660") || (mnsd_bd.ma_dvi == "100") || (mnsd_bd.ma_dvi == "101") || (mnsd_bd.ma_dvi == "102") || (mnsd_bd.ma_dvi == "820") || (mnsd_bd.ma_dvi == "890") || (mnsd_bd.ma_dvi == "950") || (mnsd_bd.ma_dvi == "480")
                || (mnsd_bd.ma_dvi == "150") || (mnsd_bd.ma_dvi == "560") || mnsd_bd.ma_dvi == "800") && b_so_cot == 1)
            {
                myDT_BK.Columns.Add("bill_dtac", typeof(string));
                myDT_BK.Columns.Add("dchi", typeof(string));
                myDT_BK.Columns.Add("ten_kh", typeof(string));
                myDT_BK.Columns.Add("ten_nnhan", typeof(string));
                myDT_BK.Columns.Add("dt_nnhan", typeof(string));
                myDT_BK.Columns.Add("loai_thu", typeof(string));
            }
            // A second, smaller unit list adds five more columns regardless of b_so_cot. For a
            // unit in both lists with b_so_cot 1 they land at ordinals 12 to 16. They are always
            // addressed by name, so their position does not matter.
            if ((mnsd_bd.ma_dvi == "650") || (mnsd_bd.ma_dvi == "710") || (mnsd_bd.ma_dvi == "590") || (mnsd_bd.ma_dvi == "730") ||
                (mnsd_bd.ma_dvi == "740") || (mnsd_bd.ma_dvi == "741") ||
                (mnsd_bd.ma_dvi == "680") || (mnsd_bd.ma_dvi == "681") || (mnsd_bd.ma_dvi == "682") || (mnsd_bd.ma_dvi == "683") || (mnsd_bd.ma_dvi == "684") || (mnsd_bd.ma_dvi == "694") || (mnsd_bd.ma_dvi == "685") ||
                (mnsd_bd.ma_dvi == "694") || (mnsd_bd.ma_dvi == "150") || (mnsd_bd.ma_dvi == "260") || (mnsd_bd.ma_dvi == "300") || (mnsd_bd.ma_dvi == "360") || (mnsd_bd.ma_dvi == "361") || (mnsd_bd.ma_dvi == "642") || (mnsd_bd.ma_dvi == "320") ||
                (mnsd_bd.ma_dvi == "380") || (mnsd_bd.ma_dvi == "390") || (mnsd_bd.ma_dvi == "400") || (mnsd_bd.ma_dvi == "290") || (mnsd_bd.ma_dvi == "420") || (mnsd_bd.ma_dvi == "430") || (mnsd_bd.ma_dvi == "310") || (mnsd_bd.ma_dvi == "450") ||
                (mnsd_bd.ma_dvi == "460") || (mnsd_bd.ma_dvi == "190") || (mnsd_bd.ma_dvi == "500") || (mnsd_bd.ma_dvi == "330") || (mnsd_bd.ma_dvi == "331") || (mnsd_bd.ma_dvi == "332") || (mnsd_bd.ma_dvi == "280") || (mnsd_bd.ma_dvi == "340")
                || (mnsd_bd.ma_dvi == "510") || (mnsd_bd.ma_dvi == "140") || mnsd_bd.ma_dvi == "950"
                )
            {
                myDT_BK.Columns.Add("dthoai_gui", typeof(string));
                myDT_BK.Columns.Add("tien_thu", typeof(string));
                myDT_BK.Columns.Add("tien_cod", typeof(string));
                // ttdn is Int32, so the text copied from the source's ttdn must convert to an
                // integer when assigned.
                myDT_BK.Columns.Add("ttdn", typeof(Int32));
                myDT_BK.Columns.Add("barcode", typeof(Int32));
            }
            // One BK row is built per source row, in source order.
            Int32 b_r = tableE.Rows.Count;
            for (int i = 0; i < b_r; i++)
            {
                DataRow w = myDT_BK.NewRow();
                // stt is a 1-based running number; the third source row gets 3.
                w[0] = i + 1;
                // Source positions 1 to 5 are read by position, not by name, and land in so_hieu,
                // ma_kh, kluong, tinh and ghi_chu, so the query's column order matters.
                w[1] = tableE.Rows[i][1].ToString();
                w[2] = tableE.Rows[i][2].ToString();
                w[3] = tableE.Rows[i][3].ToString();
                w[4] = tableE.Rows[i][4].ToString();
                w[5] = tableE.Rows[i][5].ToString();
                // This test repeats the unit list and b_so_cot check used when columns 6 to 11
                // were added, and the two must stay in step. Writing w[6] to w[11] without those
                // columns would land in other columns or fail.
                if ((((mnsd_bd.ma_dvi == "200") || (mnsd_bd.ma_dvi == "210") || (mnsd_bd.ma_dvi == "230") || (mnsd_bd.ma_dvi == "141") || (mnsd_bd.ma_dvi == "146") || (mnsd_bd.ma_dvi == "143")
                || (mnsd_bd.ma_dvi == "148") || (mnsd_bd.ma_dvi == "142")
                    || (mnsd_bd.ma_dvi == "140") || (mnsd_bd.ma_dvi == "250") || (mnsd_bd.ma_dvi == "251") || (mnsd_bd.ma_dvi == "252") || (mnsd_bd.ma_dvi == "253") || (mnsd_bd.ma_dvi == "254")
                    || (mnsd_bd.ma_dvi == "255") || (mnsd_bd.ma_dvi == "531") || (mnsd_bd.ma_dvi == "530") || (mnsd_bd.ma_dvi == "535") || (mnsd_bd.ma_dvi == "532") || (mnsd_bd.ma_dvi == "533") || (mnsd_bd.ma_dvi == "534")
                    || (mnsd_bd.ma_dvi == "610") || (mnsd_bd.ma_dvi == "611") || (mnsd_bd.ma_dvi == "630") || (mnsd_bd.ma_dvi == "631") || (mnsd_bd.ma_dvi == "650") || (mnsd_bd.ma_dvi == "260") || (mnsd_bd.ma_dvi == "261") || (mnsd_bd.ma_dvi == "262")
                    || (mnsd_bd.ma_dvi == "570") || (mnsd_bd.ma_dvi == "571") || (mnsd_bd.ma_dvi == "572") || (mnsd_bd.ma_dvi == "710") || (mnsd_bd.ma_dvi == "720") || (mnsd_bd.ma_dvi == "650") || (mnsd_bd.ma_dvi == "590") || (mnsd_bd.ma_dvi == "730")
                    || (mnsd_bd.ma_dvi == "740") || (mnsd_bd.ma_dvi == "741") || (mnsd_bd.ma_dvi == "680") || (mnsd_bd.ma_dvi == "681") || (mnsd_bd.ma_dvi == "682") || (mnsd_bd.ma_dvi == "683") || (mnsd_bd.ma_dvi == "684") || (mnsd_bd.ma_dvi == "694")
                    || (mnsd_bd.ma_dvi == "685") || (mnsd_bd.ma_dvi == "150") || (mnsd_bd.ma_dvi == "260") || (mnsd_bd.ma_dvi == "300") || (mnsd_bd.ma_dvi == "460")
                    || (mnsd_bd.ma_dvi == "360") || (mnsd_bd.ma_dvi == "361") || (mnsd_bd.ma_dvi == "300") || (mnsd_bd.ma_dvi == "642") || (mnsd_bd.ma_dvi == "320")
                    || (mnsd_bd.ma_dvi == "380") || (mnsd_bd.ma_dvi == "390") || (mnsd_bd.ma_dvi == "400") || (mnsd_bd.ma_dvi == "290")
                    || (mnsd_bd.ma_dvi == "420") || (mnsd_bd.ma_dvi == "430") || (mnsd_bd.ma_dvi == "310") || (mnsd_bd.ma_dvi == "450") || (mnsd_bd.ma_dvi == "460")
                    || (mnsd_bd.ma_dvi == "190") || (mnsd_bd.ma_dvi == "500") || (mnsd_bd.ma_dvi == "330") || (mnsd_bd.ma_dvi == "331") || (mnsd_bd.ma_dvi == "332") || (mnsd_bd.ma_dvi == "280") || (mnsd_bd.ma_dvi == "340") || (mnsd_bd.ma_dvi == "510")
                    || (mnsd_bd.ma_dvi == "660")
                    || (mnsd_bd.ma_dvi == "100") || (mnsd_bd.ma_dvi == "101") || (mnsd_bd.ma_dvi == "102")
                    || (mnsd_bd.ma_dvi == "820") || (mnsd_bd.ma_dvi == "890") || (mnsd_bd.ma_dvi == "950") || (mnsd_bd.ma_dvi == "480") || (mnsd_bd.ma_dvi == "150")
                    || (mnsd_bd.ma_dvi == "560")) || mnsd_bd.ma_dvi == "800") && b_so_cot == 1)
                {
                    // Source positions 6 and 7 go to bill_dtac and dchi; the remaining four fields
                    // are read by name.
                    w[6] = tableE.Rows[i][6].ToString();
                    w[7] = tableE.Rows[i][7].ToString();
                    w[8] = tableE.Rows[i]["ten_kh"].ToString();
                    w[9] = tableE.Rows[i]["ten_nnhan"].ToString();
                    w[10] = tableE.Rows[i]["dt_nnhan"].ToString();
                    w[11] = tableE.Rows[i]["loai_thu"].ToString();
                }
                // Mirrors the second unit list above. These fields are copied by name, so a source
                // table lacking any of them makes the lookup throw, and nothing here catches it.
                if ((mnsd_bd.ma_dvi == "650") || (mnsd_bd.ma_dvi == "710") || (mnsd_bd.ma_dvi == "590") || (mnsd_bd.ma_dvi == "730") ||
                (mnsd_bd.ma_dvi == "740") || (mnsd_bd.ma_dvi == "741") ||
                (mnsd_bd.ma_dvi == "680") || (mnsd_bd.ma_dvi == "681") || (mnsd_bd.ma_dvi == "682") || (mnsd_bd.ma_dvi == "683") || (mnsd_bd.ma_dvi == "684") || (mnsd_bd.ma_dvi == "685") ||
                (mnsd_bd.ma_dvi == "694") || (mnsd_bd.ma_dvi == "150") || (mnsd_bd.ma_dvi == "260") || (mnsd_bd.ma_dvi == "300") || (mnsd_bd.ma_dvi == "460") ||
                (mnsd_bd.ma_dvi == "360") || (mnsd_bd.ma_dvi == "361") || (mnsd_bd.ma_dvi == "642") || (mnsd_bd.ma_dvi == "320") ||
                (mnsd_bd.ma_dvi == "380") || (mnsd_bd.ma_dvi == "390") || (mnsd_bd.ma_dvi == "400") || (mnsd_bd.ma_dvi == "290") || (mnsd_bd.ma_dvi == "420") || (mnsd_bd.ma_dvi == "430") || (mnsd_bd.ma_dvi == "310") || (mnsd_bd.ma_dvi == "450") ||
                (mnsd_bd.ma_dvi == "460") || (mnsd_bd.ma_dvi == "190") || (mnsd_bd.ma_dvi == "500") || (mnsd_bd.ma_dvi == "330") || (mnsd_bd.ma_dvi == "331") || (mnsd_bd.ma_dvi == "332") || (mnsd_bd.ma_dvi == "280") || (mnsd_bd.ma_dvi == "340")
                    || (mnsd_bd.ma_dvi == "510") || (mnsd_bd.ma_dvi == "140") || mnsd_bd.ma_dvi == "950"
                    )
                {
                    w["dthoai_gui"] = tableE.Rows[i]["dthoai_gui"].ToString();
                    w["tien_thu"] = tableE.Rows[i]["tien_thu"].ToString();
                    w["tien_cod"] = tableE.Rows[i]["tien_cod"].ToString();
                    w["ttdn"] = tableE.Rows[i]["ttdn"].ToString();
                }
                // AcceptChanges after each add marks the new row as unchanged; the row data is the
                // same either way.
                myDT_BK.Rows.Add(w);
                myDT_BK.AcceptChanges();
            }
            // For some units the loop-built table is then replaced by a copy of the raw query
            // table, so the template sees every column the query returned instead of the reshaped
            // set.
            if (mnsd_bd.ma_dvi == "560")
            {
                for (int i = 0; i < tableE.Rows.Count; i++)
                {
                    // Column 0 of the raw table is overwritten with the 1-based row number as
                    // text, taking the place of stt.
                    tableE.Rows[i][0] = (i + 1).ToString();
                }
                myDT_BK = tableE.Copy();
            }
            else if ((mnsd_bd.ma_dvi == "740" || mnsd_bd.ma_dvi == "741") & dr_mau.SelectedIndex == 1)
            {
                for (int i = 0; i < tableE.Rows.Count; i++)
                {
                    // so_hieu is rewritten in place as its value between asterisks, so 12345
                    // becomes *12345*.
                    tableE.Rows[i]["so_hieu"] = "*" + tableE.Rows[i]["so_hieu"].ToString() + "*";
                }
                myDT_BK = tableE.Copy();
            }
            else if (mnsd_bd.ma_dvi == "300" & dr_mau.SelectedIndex == 1)
            {
                // Adding barcode throws if the query already returned a column of that name.
                tableE.Columns.Add("barcode", typeof(string));
                int i2 = 0;
                while (i2 < tableE.Rows.Count)
                {
                    // A row whose assignment fails keeps a DBNull barcode. The loop still advances
                    // because i2 is incremented outside the try.
                    try
                    {
                        tableE.Rows[i2]["barcode"] = "*" + tableE.Rows[i2]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {

                    }
                    i2++;
                }
                myDT_BK = tableE.Copy();
            }
            else myDT_BK = myDT_BK.Copy();
            // Renaming is needed because a copied query table keeps its own name; the templates
            // address this table as BK.
            myDT_BK.TableName = "BK";

            // b_print ends with exactly two tables, BK first and then CH.
            b_print.Tables.Add(myDT_BK);
            string b_ma_dtac = ma_dtac.Text;
            DataTable myBC = new DataTable();
            // CH has a single row; columns 0 to 4 exist for every unit and are filled by ordinal
            // below.
            myBC.TableName = "CH";
            myBC.Columns.Add("tinh", typeof(string));
            myBC.Columns.Add("tong", typeof(string));
            myBC.Columns.Add("ngay_ht", typeof(string));
            myBC.Columns.Add("ten_dvi", typeof(string));
            myBC.Columns.Add("ten_bc", typeof(string));
            // Units 200 and 210 get nv_phat and dtac at ordinals 5 and 6. Nothing below writes
            // nv_phat, and dtac is set only in a block these two units never enter.
            if (mnsd_bd.ma_dvi == "200" || mnsd_bd.ma_dvi == "210")
            {
                myBC.Columns.Add("nv_phat", typeof(string));
                myBC.Columns.Add("dtac", typeof(string));
            }
            // This list leaves out 200 and 210, so dtac is never added twice. With b_so_cot 1,
            // these five columns follow column 4 at ordinals 5 to 9.
            if ((((mnsd_bd.ma_dvi == "560") || (mnsd_bd.ma_dvi == "230") || (mnsd_bd.ma_dvi == "141") || (mnsd_bd.ma_dvi == "140") || (mnsd_bd.ma_dvi == "146") || (mnsd_bd.ma_dvi == "143")
                || (mnsd_bd.ma_dvi == "148") || (mnsd_bd.ma_dvi == "142") || (mnsd_bd.ma_dvi == "250") || (mnsd_bd.ma_dvi == "251") || (mnsd_bd.ma_dvi == "252") || (mnsd_bd.ma_dvi == "253") || (mnsd_bd.ma_dvi == "254")
                || (mnsd_bd.ma_dvi == "255") || (mnsd_bd.ma_dvi == "531") || (mnsd_bd.ma_dvi == "533") || (mnsd_bd.ma_dvi == "534") || (mnsd_bd.ma_dvi == "535") || (mnsd_bd.ma_dvi == "530") || (mnsd_bd.ma_dvi == "532")
                || (mnsd_bd.ma_dvi == "610") || (mnsd_bd.ma_dvi == "611") || (mnsd_bd.ma_dvi == "630") || (mnsd_bd.ma_dvi == "631") || (mnsd_bd.ma_dvi == "650") || (mnsd_bd.ma_dvi == "260") || (mnsd_bd.ma_dvi == "261") || (mnsd_bd.ma_dvi == "262")
                || (mnsd_bd.ma_dvi == "570") || (mnsd_bd.ma_dvi == "571") || (mnsd_bd.ma_dvi == "572") || (mnsd_bd.ma_dvi == "710") || (mnsd_bd.ma_dvi == "720") || (mnsd_bd.ma_dvi == "590") || (mnsd_bd.ma_dvi == "730")
                || (mnsd_bd.ma_dvi == "740") || (mnsd_bd.ma_dvi == "741") || (mnsd_bd.ma_dvi == "680") || (mnsd_bd.ma_dvi == "681") || (mnsd_bd.ma_dvi == "682") || (mnsd_bd.ma_dvi == "683") || (mnsd_bd.ma_dvi == "684") || (mnsd_bd.ma_dvi == "685")
                || (mnsd_bd.ma_dvi == "694") || (mnsd_bd.ma_dvi == "150") || (mnsd_bd.ma_dvi == "260") || (mnsd_bd.ma_dvi == "300") || (mnsd_bd.ma_dvi == "460") || (mnsd_bd.ma_dvi == "360") || (mnsd_bd.ma_dvi == "361") || (mnsd_bd.ma_dvi == "642")
                || (mnsd_bd.ma_dvi == "320") || (mnsd_bd.ma_dvi == "380") || (mnsd_bd.ma_dvi == "390") || (mnsd_bd.ma_dvi == "400") || (mnsd_bd.ma_dvi == "290") || (mnsd_bd.ma_dvi == "420") || (mnsd_bd.ma_dvi == "430")
                || (mnsd_bd.ma_dvi == "310") || (mnsd_bd.ma_dvi == "450") || (mnsd_bd.ma_dvi == "460") || (mnsd_bd.ma_dvi == "190") || (mnsd_bd.ma_dvi == "500") || (mnsd_bd.ma_dvi == "330") || (mnsd_bd.ma_dvi == "331") || (mnsd_bd.ma_dvi == "332")
                || (mnsd_bd.ma_dvi == "280") || (mnsd_bd.ma_dvi == "340") || (mnsd_bd.ma_dvi == "510") || (mnsd_bd.ma_dvi == "660")
                || (mnsd_bd.ma_dvi == "100") || (mnsd_bd.ma_dvi == "101") || (mnsd_bd.ma_dvi == "102") || (mnsd_bd.ma_dvi == "820") || (mnsd_bd.ma_dvi == "890") || (mnsd_bd.ma_dvi == "950")
                || (mnsd_bd.ma_dvi == "480") || (mnsd_bd.ma_dvi == "150")) || mnsd_bd.ma_dvi == "560") && b_so_cot == 1)
            {
                myBC.Columns.Add("so_bke", typeof(string));
                myBC.Columns.Add("tong_kl", typeof(string));
                myBC.Columns.Add("tong_sl", typeof(string));
                myBC.Columns.Add("dtac", typeof(string));
                myBC.Columns.Add("barcode", typeof(string));
            }
            // ten_bke and ngay_dk_den are added last for every unit and are written by name, so
            // their ordinal can vary between 5 and 11.
            myBC.Columns.Add("ten_bke", typeof(string));
            myBC.Columns.Add("ngay_dk_den", typeof(string));
            // Rows.Add() with no values creates the single header row with every field null until
            // it is set.
            myBC.Rows.Add();
            // Column 0 (tinh) gets the partner code text from ma_dtac; column 1 (tong) gets the
            // source row count, so 37 lines give 37.
            myBC.Rows[0][0] = b_ma_dtac;
            myBC.Rows[0][1] = tableE.Rows.Count;

            myBC.Rows[0][2] = ngay_ht.Text;
            myBC.Rows[0][3] = mnsd_bd.ten_dvi;
            // Default title. For units 330 and 331 it is replaced by ten_nsd from the first row of
            // the query's second table; if that table, row or column is missing, the catch keeps
            // the default.
            myBC.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                if (mnsd_bd.ma_dvi == "330" || mnsd_bd.ma_dvi == "331")
                {
                    myBC.Rows[0][4] = myDSE_pb.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch
            {

            }

            // Same unit list as the block that added so_bke through barcode, so ordinals 5, 6 and
            // 7 here are so_bke, tong_kl and tong_sl; dtac and barcode are set by name.
            if ((((mnsd_bd.ma_dvi == "560") || (mnsd_bd.ma_dvi == "141") || (mnsd_bd.ma_dvi == "140") || (mnsd_bd.ma_dvi == "146") || (mnsd_bd.ma_dvi == "143")
                || (mnsd_bd.ma_dvi == "230") || (mnsd_bd.ma_dvi == "142") || (mnsd_bd.ma_dvi == "148") || (mnsd_bd.ma_dvi == "251") || (mnsd_bd.ma_dvi == "250") || (mnsd_bd.ma_dvi == "252") || (mnsd_bd.ma_dvi == "253") || (mnsd_bd.ma_dvi == "254") || (mnsd_bd.ma_dvi == "255")
                || (mnsd_bd.ma_dvi == "530") || (mnsd_bd.ma_dvi == "533") || (mnsd_bd.ma_dvi == "534") || (mnsd_bd.ma_dvi == "535") || (mnsd_bd.ma_dvi == "532") || (mnsd_bd.ma_dvi == "531") || (mnsd_bd.ma_dvi == "610") || (mnsd_bd.ma_dvi == "611")
                || (mnsd_bd.ma_dvi == "630") || (mnsd_bd.ma_dvi == "631") || (mnsd_bd.ma_dvi == "650") || (mnsd_bd.ma_dvi == "260") || (mnsd_bd.ma_dvi == "261") || (mnsd_bd.ma_dvi == "262") || (mnsd_bd.ma_dvi == "570") || (mnsd_bd.ma_dvi == "571")
                || (mnsd_bd.ma_dvi == "572") || (mnsd_bd.ma_dvi == "710") || (mnsd_bd.ma_dvi == "720") || (mnsd_bd.ma_dvi == "590") || (mnsd_bd.ma_dvi == "730") || (mnsd_bd.ma_dvi == "740") || (mnsd_bd.ma_dvi == "741")
                || (mnsd_bd.ma_dvi == "680") || (mnsd_bd.ma_dvi == "681") || (mnsd_bd.ma_dvi == "682") || (mnsd_bd.ma_dvi == "683") || (mnsd_bd.ma_dvi == "684") || (mnsd_bd.ma_dvi == "685")
                || (mnsd_bd.ma_dvi == "694") || (mnsd_bd.ma_dvi == "150") || (mnsd_bd.ma_dvi == "260") || (mnsd_bd.ma_dvi == "300") || (mnsd_bd.ma_dvi == "460") || (mnsd_bd.ma_dvi == "360")
                || (mnsd_bd.ma_dvi == "361") || (mnsd_bd.ma_dvi == "642") || (mnsd_bd.ma_dvi == "320") || (mnsd_bd.ma_dvi == "380") || (mnsd_bd.ma_dvi == "390") || (mnsd_bd.ma_dvi == "400") || (mnsd_bd.ma_dvi == "290")
                || (mnsd_bd.ma_dvi == "420") || (mnsd_bd.ma_dvi == "430") || (mnsd_bd.ma_dvi == "310") || (mnsd_bd.ma_dvi == "450") || (mnsd_bd.ma_dvi == "190") || (mnsd_bd.ma_dvi == "500")
                || (mnsd_bd.ma_dvi == "330") || (mnsd_bd.ma_dvi == "331") || (mnsd_bd.ma_dvi == "332") || (mnsd_bd.ma_dvi == "280") || (mnsd_bd.ma_dvi == "340") || (mnsd_bd.ma_dvi == "510") || (mnsd_bd.ma_dvi == "660")
                || (mnsd_bd.ma_dvi == "100") || (mnsd_bd.ma_dvi == "101") || (mnsd_bd.ma_dvi == "102") || (mnsd_bd.ma_dvi == "820") || (mnsd_bd.ma_dvi == "890") || (mnsd_bd.ma_dvi == "950") || (mnsd_bd.ma_dvi == "480")) || mnsd_bd.ma_dvi == "150") && b_so_cot == 1)
            {
                myBC.Rows[0][5] = b_so_bke;
                // tong_kl takes whatever Cthuvien.bang.Fn_TIM_TONG returns for the kluong column
                // of the raw query table, not of the reshaped one.
                myBC.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(tableE, "kluong");
                myBC.Rows[0][7] = tableE.Rows.Count;
                myBC.Rows[0]["dtac"] = b_ma_dtac;
                // The slip number framed by asterisks, so slip 5501 becomes *5501*.
                myBC.Rows[0]["barcode"] = "*" + b_so_bke + "*";
            }
            myBC.Rows[0]["ten_bke"] = ten_ctu.Text;
            myBC.Rows[0]["ngay_dk_den"] = b_ngay_dk_den;
            b_print.Tables.Add(myBC);
            // Template base name. The default is kept when the PBP_KIEU_BC lookup throws, returns
            // no row or lacks ten_bc.
            string b_ten_bc = "bd3_dtac";
            try
            {
                DataTable myBC_print = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                b_ten_bc = myBC_print.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            // When dr_mau is visible, a non-zero selection appends an underscore and the index, so
            // index 2 turns bd3_dtac into bd3_dtac_2. Index 0 keeps the plain name, and a hidden
            // dr_mau is ignored.
            if (dr_mau.Visible)
            {
                try
                {
                    string b_index = dr_mau.SelectedIndex.ToString();
                    if (b_index != "0")
                    {
                        b_ten_bc += "_" + b_index;
                    }
                }
                catch { }
            }
            string b_loi = "";
            // Excel mode: the template is the base name plus .xml, passed together with the folder
            // argument output/.
            if (b_kieu_in == "E")
            {
                try
                {
                    float w_le = 0;
                    float w_to = 0;
                    // Parse failures are swallowed, so each number stays 0 unless it parses. If
                    // ten_db parses and ten_dbo does not, w_le keeps its value and w_to stays 0.
                    try
                    {
                        w_le = float.Parse(mnsd_bd.ten_db);
                        w_to = float.Parse(mnsd_bd.ten_dbo);
                    }
                    catch
                    {

                    }
                    // b_loi is passed by reference for the call to fill; any exception the call
                    // throws is shown in a message box.
                    c_excelmau.InputExcel(b_print, b_ten_bc + ".xml", "output/", ref b_loi, mnsd_bd.ten_sv, w_le, w_to, 0, 0);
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
                    float w_le = 0;
                    float w_to = 0;
                    try
                    {
                        w_le = float.Parse(mnsd_bd.ten_db);
                        w_to = float.Parse(mnsd_bd.ten_dbo);
                    }
                    catch
                    {

                    }
                    c_excelmau.PrintExcel(b_print, b_ten_bc + ".xml", "output/", ref b_loi, mnsd_bd.ten_sv, w_le, w_to, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any other b_kieu_in opens a non-modal BC_KT form with b_print and the .rpt form
                // of the same name. The method returns without waiting for that form.
                Form b_f = new QuameFen.BC_KT(b_print, b_ten_bc + ".rpt", "");
                b_f.Show();
            }
        }
    }
}
