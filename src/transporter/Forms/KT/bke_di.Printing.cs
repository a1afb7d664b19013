/*
 * Builds and outputs the partner slip report for the slip number in so_id_ctu. P_IN chooses a
 * builder from the ma_dvi code on the record returned by se.Fse_KTRA() and, for two codes, from
 * the dr_mau selection. bd3_doitac01 loads the slip lines through dbsql.Fds_LKE and wraps them as
 * table BK. It then adds a one-row header table CH, whose columns vary with ma_dvi and the column
 * count, and resolves a template name. The print kind decides the output: "E" and "I" go to
 * c_excelmau with an .xml template, and any other value opens a BC_KT viewer on an .rpt file.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using System.Data;

namespace transporter.Forms.KT
{
    public partial class bke_di : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu is passed through unchanged to the builder. Codes in the first list always get
        /// the two-column builder. 740 and 741 get it only while the first dr_mau entry is
        /// selected, and otherwise get bd3_doitac with one column. Every other code uses
        /// bd3_doitac01 with one column.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();

            if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "101" || b_nsd.ma_dvi == "102" || b_nsd.ma_dvi == "820")
                bd3_doitac_2(b_kieu, 2, this.so_id_ctu.Text);
            else
            {
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741")
                {
                    if (this.dr_mau.SelectedIndex == 0)
                        bd3_doitac_2(b_kieu, 2, this.so_id_ctu.Text);
                    else
                        bd3_doitac(b_kieu, 1, this.so_id_ctu.Text);
                }
                else
                    bd3_doitac01(b_kieu, 1, this.so_id_ctu.Text);
            }
        }

        /// <summary>
        /// Produces the slip report with one line per row. BK is the query result exactly as
        /// returned, so template fields must match its column names, and b_so_cot only changes
        /// which header columns exist. It returns early with a message when the query throws or
        /// gives no rows.
        /// </summary>
        void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dsT = new DataSet();
            DataTable dt;
            DataTable dt2;
            string b_ma_dt = this.ten_ctu.Text;
            string b_ngay_dk_den = this.ngay_dk_den.Text;
            // Fixed parameter list for the slip query; only the last slot varies, carrying
            // b_so_bke.
            string[] lenh_s = { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {

                string b_lenh = "CPN_DTAC_BK_CT";
                // Code 210 uses its own query, and a second variant whenever dr_mau is not on its
                // first entry. This reads dr_mau even when the selector is hidden.
                if (b_nsd.ma_dvi == "210")
                {
                    b_lenh = "CPN_DTAC_BK_CT_210";
                    string dr_xem = dr_mau.SelectedIndex.ToString();
                    if (dr_xem != "0")
                    {
                        b_lenh = "CPN_DTAC_BK_CT_211";
                    }
                }
                dsT = dbsql.Fds_LKE(lenh_s, b_lenh);
                dt = dsT.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Lỗi: " + er.Message);
                return;
            }
            // A copy is added because a DataTable can belong to only one DataSet, and dt is still
            // owned by dsT.
            dt2 = dt.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            string b_dtac = this.ma_dtac.Text;
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_dvi", typeof(string));
            dt_ch.Columns.Add("ten_bc", typeof(string));
            // Header values are mostly written by position, so the order of adding fixes the
            // indexes. Indexes 0 to 4 always exist. Codes 200 and 210 add 5 and 6. The listed
            // codes with one column add 5 to 9.
            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "210")
            {
                dt_ch.Columns.Add("nv_phat", typeof(string));
                dt_ch.Columns.Add("dtac", typeof(string));
            }
            // This code list must contain the same codes as the one guarding the positional writes
            // further down. A code added to only one of them would leave its extra columns empty,
            // or write into the wrong or nonexistent columns.
            if ((b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "146" || b_nsd.ma_dvi == "143" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535" || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "532" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "694" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "361" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "101" || b_nsd.ma_dvi == "102" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "480" || b_nsd.ma_dvi == "150") && b_so_cot == 1)
            {
                dt_ch.Columns.Add("so_bke", typeof(string));
                dt_ch.Columns.Add("tong_kl", typeof(string));
                dt_ch.Columns.Add("tong_sl", typeof(string));
                dt_ch.Columns.Add("dtac", typeof(string));
                dt_ch.Columns.Add("barcode", typeof(string));
            }
            dt_ch.Columns.Add("ten_bke", typeof(string));
            dt_ch.Columns.Add("ngay_dk_den", typeof(string));
            // The header has exactly one row. tong is the number of slip lines, and ten_bc starts
            // as the fixed title.
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = b_dtac;
            dt_ch.Rows[0][1] = dt.Rows.Count;
            dt_ch.Rows[0][2] = this.ngay_ht.Text;
            dt_ch.Rows[0][3] = b_nsd.ten_dvi;
            dt_ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                // For codes 330 and 331 the title comes from ten_nsd in the second result table.
                // If that table or row is absent, the exception is swallowed and the fixed title
                // stays.
                if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331")
                    dt_ch.Rows[0][4] = dsT.Tables[1].Rows[0]["ten_nsd"].ToString();
            }
            catch
            {
            }
            if ((b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "146" || b_nsd.ma_dvi == "143" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535" || b_nsd.ma_dvi == "532" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "694" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "361" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "101" || b_nsd.ma_dvi == "102" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "480" || b_nsd.ma_dvi == "150") && b_so_cot == 1)
            {
                // Fills the columns added for the listed codes. For example, slip 4711 with three
                // lines gives so_bke 4711, tong_sl 3 and barcode *4711*, while tong_kl is the
                // kluong total from bang.Fn_TIM_TONG.
                dt_ch.Rows[0][5] = b_so_bke;
                dt_ch.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                dt_ch.Rows[0][7] = dt.Rows.Count;
                dt_ch.Rows[0][8] = b_dtac;
                dt_ch.Rows[0][9] = "*" + b_so_bke + "*";
            }
            // Set by name because their index shifts with the optional columns added above.
            dt_ch.Rows[0]["ten_bke"] = this.ten_ctu.Text;
            dt_ch.Rows[0]["ngay_dk_den"] = b_ngay_dk_den;
            ds.Tables.Add(dt_ch);
            // The template base name defaults to bd3_dtac. It becomes ten_bc from the PBP_KIEU_BC
            // lookup when that returns a row, and any lookup failure keeps the default.
            string b_ktra_tinh = "bd3_dtac";
            try
            {
                DataTable dt_kieu;
                dt_kieu = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                b_ktra_tinh = dt_kieu.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            // While the dr_mau selector is shown, a non-first entry picks a template variant; for
            // example, index 2 turns bd3_dtac into bd3_dtac_2, and index 0 keeps the base name.
            if (this.dr_mau.Visible == true)
            {
                try
                {
                    string dr_xem = dr_mau.SelectedIndex.ToString();
                    if (dr_xem != "0")
                    {
                        b_ktra_tinh = b_ktra_tinh + "_" + dr_xem;
                    }
                }
                catch
                {
                }
            }
            string b_print_name = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Offsets for the Excel writer come from ten_db and ten_dbo and stay 0 unless
                    // parsed. If only ten_db parses, b_hang keeps its value while b_cot stays 0.
                    float b_hang = 0;
                    float b_cot = 0;
                    try
                    {
                        b_hang = float.Parse(b_nsd.ten_db);
                        b_cot = float.Parse(b_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    // InputExcel and PrintExcel get the same arguments. b_print_name is passed by
                    // reference but not read afterwards here. Errors are only shown, never
                    // rethrown.
                    c_excelmau.InputExcel(ds, b_ktra_tinh + ".xml", "output/", ref b_print_name, b_nsd.ten_sv, b_hang, b_cot, 0, 0);
                }
                catch (Exception bc)
                {
                    MessageBox.Show(bc.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float b_hang = 0;
                    float b_cot = 0;
                    try
                    {
                        b_hang = float.Parse(b_nsd.ten_db);
                        b_cot = float.Parse(b_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.PrintExcel(ds, b_ktra_tinh + ".xml", "output/", ref b_print_name, b_nsd.ten_sv, b_hang, b_cot, 0, 0);
                }
                catch (Exception bc)
                {
                    MessageBox.Show(bc.Message);
                }
            }
            else
            {
                // Any other print kind opens the report viewer on the .rpt template of the same
                // base name, with no exception handler around it.
                QuameFen.BC_KT obj = new QuameFen.BC_KT(ds, b_ktra_tinh + ".rpt", "");
                obj.Show();
            }
        }
    }
}
