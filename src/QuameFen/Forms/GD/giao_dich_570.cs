/*
 * Imports a sheet of shipments from an Excel file the user picks, reshapes its columns, computes
 * charges for each row and shows the result in gr_lke. nhap_file reads Sheet1 through OLE DB with
 * a column list chosen by the session's ma_dvi. It then renames, pads and reorders the DataTable,
 * and when b_file_bstt is 1 it sends the table to a stored procedure and uses the procedure's
 * result in place of the sheet. It then walks the rows to fill ma_tinh, base and extra charges,
 * COD fees, surcharge, VAT and revenue. The method reads and writes form fields such as b_phu_phi,
 * b_vat, b_vat_dv, b_id_dong_moi and b_excel, and relies on trang_thai, ma_bcuoc, ma_nt, chk_vat,
 * tinh_gui and ngay_nh already holding values. Every early return in the method comes before the
 * grid is bound.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_570 : giao_dich
    {
        //nhập file nhiều dv xử lý khác nhau
        private void nhap_file()
        {
            // Resets b_so_id_ctu to "0" for this import and sets b_so_id_sdbs to "1" only when
            // b_file_bstt is 1, so both fields match the mode of the file before any row is read.
            b_so_id_ctu = "0";
            // v_nga stays "K" unless the session's ma_dvi is in the set below. At the end of row
            // pricing it decides whether a doanh_thu value from the sheet overrides the computed
            // dthu, and whether the doanh_thu column is dropped before binding.
            string v_nga = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";
            // The session returned by Cthuvien.se.Fse_KTRA supplies ma_dvi, which picks the SELECT
            // list, the bang_cuoc value, the COD procedure and several per-unit branches
            // throughout the method.
            se.se_nsd v_nsd = Cthuvien.se.Fse_KTRA();
            // Units 180 to 185 select doanh_thu explicitly below, and 570 and 571 take every sheet
            // column through select *. These are the units that make v_nga "C" and so reach the
            // doanh_thu override.
            if (v_nsd.ma_dvi == "180" || v_nsd.ma_dvi == "181" || v_nsd.ma_dvi == "182" ||
                v_nsd.ma_dvi == "183" || v_nsd.ma_dvi == "184"
                || v_nsd.ma_dvi == "185" || v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571")
            {
                v_nga = "C";
            }
            string v_file = string.Empty;
            DataTable v_bang_ex = new DataTable();
            // The filter offers .xls and .xlsx. If the dialog is cancelled, v_file stays empty and
            // the method returns without touching the form.
            OpenFileDialog op1 = new OpenFileDialog();
            op1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            op1.Title = "Select a Excel file";
            if (op1.ShowDialog() == DialogResult.OK)
                v_file = op1.FileName;
            if (v_file == string.Empty)
            {
                return;
            }
            // Everything from opening the workbook to binding the grid is wrapped, so an
            // unexpected exception ends in a single MessageBox showing its text.
            try
            {
                OleDbConnection ocon = new OleDbConnection();
                // The provider follows the extension: .xlsx opens through ACE 12.0 and anything
                // else through Jet 4.0. IMEX=1 with ImportMixedTypes=Text brings mixed-type
                // columns back as text, which is why later code parses numbers from ToString().
                if (v_file.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                    ocon.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + v_file + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                else
                    ocon.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + v_file + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;TypeGuessRows=100;ImportMixedTypes=Text\";";
                OleDbDataAdapter da = new OleDbDataAdapter();
                // Each ma_dvi group gets its own SELECT over [Sheet1$], and every explicit list
                // aliases ten_nn to ten_kh so later code uses one column name. Units not listed in
                // any group take every sheet column as-is.
                if (v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "730" ||
                    v_nsd.ma_dvi == "680" || v_nsd.ma_dvi == "681" || v_nsd.ma_dvi == "682"
                    || v_nsd.ma_dvi == "683" || v_nsd.ma_dvi == "684" || v_nsd.ma_dvi == "685"
                    || v_nsd.ma_dvi == "686" || v_nsd.ma_dvi == "687" || v_nsd.ma_dvi == "688"
                    || v_nsd.ma_dvi == "689" || v_nsd.ma_dvi == "690" || v_nsd.ma_dvi == "691"
                    || v_nsd.ma_dvi == "170" || v_nsd.ma_dvi == "171" || v_nsd.ma_dvi == "760"
                    || v_nsd.ma_dvi == "110" || v_nsd.ma_dvi == "120"
                    || v_nsd.ma_dvi == "280" || v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "260"
                    || v_nsd.ma_dvi == "320" || v_nsd.ma_dvi == "350"
                    || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "380" || v_nsd.ma_dvi == "390"
                    || v_nsd.ma_dvi == "400" || v_nsd.ma_dvi == "290" || v_nsd.ma_dvi == "420"
                    || v_nsd.ma_dvi == "430" || v_nsd.ma_dvi == "440" || v_nsd.ma_dvi == "460"
                    || v_nsd.ma_dvi == "500" || v_nsd.ma_dvi == "220" || v_nsd.ma_dvi == "340"
                    || v_nsd.ma_dvi == "660" || v_nsd.ma_dvi == "550" || v_nsd.ma_dvi == "510"
                    || v_nsd.ma_dvi == "580" || v_nsd.ma_dvi == "240" || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "100" || v_nsd.ma_dvi == "820")
                {

                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", ocon);

                }
                else if (v_nsd.ma_dvi == "180" || v_nsd.ma_dvi == "181" || v_nsd.ma_dvi == "182"
                 || v_nsd.ma_dvi == "182" || v_nsd.ma_dvi == "183" || v_nsd.ma_dvi == "184"
                 || v_nsd.ma_dvi == "185")
                {

                    // Same list as the first group plus doanh_thu, which the v_nga override reads
                    // for these units.
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", ocon);

                }
                else if (v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "360")
                {
                    // These three units also read dien_thoai, which is merged into dchi right
                    // after Fill.
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", ocon);
                }
                else if (v_nsd.ma_dvi == "310")
                {

                    // Unit 310 reads dien_thoai into the phong column instead of into a separate
                    // phone column.
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", ocon);

                }

                else
                {
                    da = new OleDbDataAdapter("select * from  [Sheet1$]", ocon);
                }
                // Fill is given the connection unopened; the adapter opens it for the read and
                // closes it again.
                da.Fill(v_bang_ex);

                string v_tinh_den;
                string v_ma_kh, v_loai_bp, v_vung_sau, v_kluong;
                int v_huyen;
                String v_bcuoc, v_tdai_gui, v_nu;
                // For 150, 330 and 360, a non-empty phone is prepended to the address with "***"
                // as separator. For example, dien_thoai "0901" and dchi "12 Main St" become
                // "0901***12 Main St". Empty phones leave dchi untouched.
                if (v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "360")
                {
                    for (int i = 0; i < v_bang_ex.Rows.Count; i++)
                    {
                        if (v_bang_ex.Rows[i]["dien_thoai"].ToString().Trim() != "")

                            v_bang_ex.Rows[i]["dchi"] = v_bang_ex.Rows[i]["dien_thoai"].ToString().Trim() + "***" + v_bang_ex.Rows[i]["dchi"].ToString().Trim();
                    }
                }
                // The 570 and 571 branch differs from the other only in keeping phi in the column
                // list handed to bang.P_BO_COT.
                if (v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571")
                {
                    bang.P_BO_COT(ref v_bang_ex, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,phi,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu", 1);
                }
                else
                {
                    bang.P_BO_COT(ref v_bang_ex, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu", 1);
                }

                // From here on the loop reads the sheet's ghi_chu as cuoc_chinh, dv as vung_sau
                // and so_bill as so_hieu. A failure of the last two renames is swallowed, and the
                // first later read of so_hieu would then throw into the outer catch.
                bang.P_DOI_TENCOL(ref v_bang_ex, "ghi_chu", "cuoc_chinh");
                try
                {
                    bang.P_DOI_TENCOL(ref v_bang_ex, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref v_bang_ex, "so_bill", "so_hieu");
                }
                catch { }
                // With trang_thai "Hoàn thành" and a normal file, bang.P_DON runs on ma_kh before
                // blank rows are marked. It runs again on ma_kh after the bang_cuoc choice below.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref v_bang_ex, "ma_kh");
                }
                // Rows with both ma_kh and so_hieu blank get ma_kh "xoa", the marker then passed
                // with the ma_kh column to bang.P_BO_HANG. A row with either value filled is kept.
                for (int i = 0; i < v_bang_ex.Rows.Count; i++)
                {
                    if (v_bang_ex.Rows[i]["ma_kh"].ToString().Trim() == "" & v_bang_ex.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        v_bang_ex.Rows[i]["ma_kh"] = "xoa";
                    }
                }

                bang.P_BO_HANG(ref v_bang_ex, "ma_kh", "xoa");


                //chen cac cot
                v_bang_ex.Columns.Add("phi_1");
                // Columns added here start empty and untyped, except tong_cuoc, which is typed as
                // String. The row loop fills them, while phi_1 and cot_1 serve only the reordering
                // calls below.
                v_bang_ex.Columns.Add("cot_1");
                v_bang_ex.Columns.Add("cuoc_bs");
                v_bang_ex.Columns.Add("p_phi");
                v_bang_ex.Columns.Add("tong_cuoc", typeof(String));
                v_bang_ex.Columns.Add("vat");
                v_bang_ex.Columns.Add("dthu");
                v_bang_ex.Columns.Add("ghi_chu");
                v_bang_ex.Columns.Add("ch_ct");
                v_bang_ex.Columns.Add("so_id");
                v_bang_ex.Columns.Add("ma_dvi");
                v_bang_ex.Columns.Add("ma_dvi_htai");
                v_bang_ex.Columns.Add("ten_ctu");
                v_bang_ex.Columns.Add("so_id_ctu");
                v_bang_ex.Columns.Add("ngay_ht");
                v_bang_ex.Columns.Add("nsd");
                v_bang_ex.Columns.Add("bang_cuoc");
                v_bang_ex.Columns.Add("cuoc_phat");
                v_bang_ex.Columns.Add("cuoc_phat_bs");
                v_bang_ex.Columns.Add("c_k");
                v_bang_ex.Columns.Add("ma_tinh");
                v_bang_ex.Columns.Add("dthu_qd");
                v_bang_ex.Columns.Add("cuoc_hx");
                v_bang_ex.Columns.Add("knoi");
                v_bang_ex.Columns.Add("so_cod");
                v_bang_ex.Columns.Add("tien_hd");
                v_bang_ex.Columns.Add("so_hd");
                v_bang_ex.Columns.Add("cuoc_cod");
                v_bang_ex.Columns.Add("cuoc_ct");
                v_bang_ex.Columns.Add("cuoc_cod_dtac");
                v_bang_ex.Columns.Add("cuoc_ct_dtac");

                // The bang.P_DOI_VTRI pairs place ten_kh, cuoc_bs, p_phi, tong_cuoc, vat, dthu,
                // ghi_chu and phi against existing sheet columns. phi_1 and cot_1 are dropped
                // straight after, so they exist only for these calls.
                bang.P_DOI_VTRI(ref v_bang_ex, "ten_kh", "phong");
                bang.P_DOI_VTRI(ref v_bang_ex, "ten_kh", "tinh");
                bang.P_DOI_VTRI(ref v_bang_ex, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref v_bang_ex, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref v_bang_ex, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref v_bang_ex, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref v_bang_ex, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref v_bang_ex, "ghi_chu", "cot_1");
                bang.P_DOI_VTRI(ref v_bang_ex, "phi", "phi_1");
                bang.P_BO_COT(ref v_bang_ex, "phi_1");
                bang.P_BO_COT(ref v_bang_ex, "cot_1");
                // The table is named "bill" before bang.bang_xml_full serializes it and before it
                // is bound to the grid.
                v_bang_ex.TableName = "bill";
                // When b_file_bstt is 1, stt is renumbered from 1, dthu_qd takes the sheet's
                // doanh_thu, and the whole table goes as XML to a stored procedure. The
                // procedure's result replaces v_bang_ex, so every later step works on the returned
                // table, not on the sheet.
                if (b_file_bstt == 1)
                {
                    for (int i = 0; i < v_bang_ex.Rows.Count; i++)
                    {
                        v_bang_ex.Rows[i]["stt"] = i + 1;
                        v_bang_ex.Rows[i]["dthu_qd"] = v_bang_ex.Rows[i]["doanh_thu"].ToString();
                    }
                    string v_xml = bang.bang_xml_full(v_bang_ex);

                    // 570 and 571 use their own procedure, CPN_BSTT_EXCEL_NH_570; every other unit
                    // uses CPN_BSTT_EXCEL_NH.
                    if (v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571")
                    {
                        DataTable v_tb = dbsql.Fdt_LKE(v_xml, "CPN_BSTT_EXCEL_NH_570");

                        v_bang_ex = v_tb;
                    }
                    else
                    {
                        DataTable v_tb = dbsql.Fdt_LKE(v_xml, "CPN_BSTT_EXCEL_NH");

                        v_bang_ex = v_tb;
                    }

                }
                // v_nga_den starts at "K" and turns "C" once any row has a two-character tinh,
                // then stays "C". It controls whether ma_tinh is looked up and whether v_kM50 is
                // 1.
                string v_nga_den = "K";
                int v_do_dai_tuong_ung = 0;
                int v_do_dai_tuong_ung_den = 0;
                // In "Hoàn thành" status, tinh lengths are checked against the first row's. If the
                // first is two characters every row must be two, and if the first is three no row
                // may be two. For example, "HN" followed by "HNI" stops the import, and the
                // message reports the zero-based index i.
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < v_bang_ex.Rows.Count; i++)
                    {

                        if (i == 0)
                        {
                            v_do_dai_tuong_ung = v_bang_ex.Rows[i]["tinh"].ToString().Length;
                        }
                        v_do_dai_tuong_ung_den = v_bang_ex.Rows[i]["tinh"].ToString().Length;
                        if (v_do_dai_tuong_ung == 3 && v_do_dai_tuong_ung_den == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (v_do_dai_tuong_ung == 2 && v_do_dai_tuong_ung_den != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (v_do_dai_tuong_ung_den == 2)
                        {
                            v_nga_den = "C";
                        }
                        // ghi_chu, added empty earlier, receives the sheet's note text, which
                        // still sits in cuoc_chinh until pricing overwrites that column.
                        v_bang_ex.Rows[i]["ghi_chu"] = v_bang_ex.Rows[i]["cuoc_chinh"].ToString();

                        // cod is rounded to a whole number, so "150000.4" becomes 150000. A value
                        // double.Parse rejects, including an empty cell, only shows a message with
                        // the one-based row number, and the loop continues with cod unchanged.
                        try
                        {
                            v_bang_ex.Rows[i]["cod"] = Math.Round(double.Parse(v_bang_ex.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }



                    }
                }
                DataTable v_dt_hh = v_bang_ex.Copy();
                bang.P_BO_COT(ref v_dt_hh, new String[] { "so_hieu", "khai_gia" }, 1);
                // khai_gia is removed from v_bang_ex here, after the copy above was taken;
                // bang.P_CH_GTRI then receives cuoc_chinh and ghi_chu.
                bang.P_BO_COT(ref v_bang_ex, "khai_gia");
                bang.P_CH_GTRI(ref v_bang_ex, "cuoc_chinh", "ghi_chu");
                v_ma_kh = "";
                v_huyen = 0;
                // v_bcuoc starts from the ma_bcuoc selection and is then overridden per ma_dvi.
                // The long list and 260 to 262 give "TUPHAT", 530 and 533 to 535 give "VIPTP", and
                // 630 gives "ASEAN". The result becomes bang_cuoc and feeds both the pricing and
                // the partner COD lookups.
                v_bcuoc = ma_bcuoc.SelectedValue.ToString();
                if (v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "710" || v_nsd.ma_dvi == "720" || v_nsd.ma_dvi == "730"
                    || v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "170"
                    || v_nsd.ma_dvi == "171" || v_nsd.ma_dvi == "172" || v_nsd.ma_dvi == "680"
                    || v_nsd.ma_dvi == "681" || v_nsd.ma_dvi == "682" || v_nsd.ma_dvi == "683"
                    || v_nsd.ma_dvi == "684" || v_nsd.ma_dvi == "685" || v_nsd.ma_dvi == "686"
                    || v_nsd.ma_dvi == "687" || v_nsd.ma_dvi == "688" || v_nsd.ma_dvi == "689"
                    || v_nsd.ma_dvi == "690" || v_nsd.ma_dvi == "691" || v_nsd.ma_dvi == "760"
                    || v_nsd.ma_dvi == "180" || v_nsd.ma_dvi == "181" || v_nsd.ma_dvi == "182"
                    || v_nsd.ma_dvi == "183" || v_nsd.ma_dvi == "184" || v_nsd.ma_dvi == "110"
                    || v_nsd.ma_dvi == "120" || v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "190"
                    || v_nsd.ma_dvi == "144" || v_nsd.ma_dvi == "141" || v_nsd.ma_dvi == "641"
                    || v_nsd.ma_dvi == "140" || v_nsd.ma_dvi == "280" || v_nsd.ma_dvi == "300"
                    || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "310" || v_nsd.ma_dvi == "320"
                    || v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "350" || v_nsd.ma_dvi == "642"
                    || v_nsd.ma_dvi == "380" || v_nsd.ma_dvi == "390" || v_nsd.ma_dvi == "400"
                    || v_nsd.ma_dvi == "290" || v_nsd.ma_dvi == "420" || v_nsd.ma_dvi == "430"
                    || v_nsd.ma_dvi == "440" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "500"
                    || v_nsd.ma_dvi == "220" || v_nsd.ma_dvi == "340" || v_nsd.ma_dvi == "660"
                    || v_nsd.ma_dvi == "631"
                    || v_nsd.ma_dvi == "550" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "580"
                    || v_nsd.ma_dvi == "240"
                    || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "360" || v_nsd.ma_dvi == "570"
                    || v_nsd.ma_dvi == "571" ||
                     v_nsd.ma_dvi == "820" || v_nsd.ma_dvi == "100" || v_nsd.ma_dvi == "531" ||
                     v_nsd.ma_dvi == "480")
                    v_bcuoc = "TUPHAT";
                if (v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "261" || v_nsd.ma_dvi == "262")
                    v_bcuoc = "TUPHAT";
                if (v_nsd.ma_dvi == "530" || v_nsd.ma_dvi == "533"
                    || v_nsd.ma_dvi == "534" || v_nsd.ma_dvi == "535")
                    v_bcuoc = "VIPTP";
                if (v_nsd.ma_dvi == "630") v_bcuoc = "ASEAN";
                // P_DON on ma_kh runs again in "Hoàn thành" status, this time also for files with
                // b_file_bstt 1 after the stored procedure has returned.
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref v_bang_ex, "ma_kh");
                }

                // Two flags from lenh.FQL_KTRA set the surcharge base. "ppnl_dv" equal to "C"
                // makes the base the sum of cuoc_chinh, cuoc_bs and phi, and "ppnl_cod" equal to
                // "C" keeps cuoc_cod inside that base.
                v_tdai_gui = "K";
                v_nu = "K";
                if (lenh.FQL_KTRA("ppnl_dv") == "C") v_tdai_gui = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") v_nu = "C";

                // b_id_dong_moi is reset to 10001 on each import, so rows lacking so_id get 10001,
                // 10002 and so on in row order. Rows whose so_id is non-empty and not "0" keep it
                // and use up no number.
                b_id_dong_moi = 10001;
                for (int i = 0; i < v_bang_ex.Rows.Count; i++)
                {
                    // Any exception in a row, such as int.Parse on a non-numeric huyen or a
                    // missing column, ends the import with the message and row number i + 2. The
                    // first row is therefore reported as 2.
                    try
                    {
                        //tao ID cua dong moi
                        if (v_bang_ex.Rows[i]["so_id"].ToString() == "0" || v_bang_ex.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            v_bang_ex.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;

                        }
                        //lay ve ma tinh

                        v_tinh_den = v_bang_ex.Rows[i]["tinh"].ToString().Trim();
                        // Rows with a blank tinh skip this step and keep ma_tinh empty. With
                        // v_nga_den "K", ma_tinh is the first cell CPN_MA_TINH_MA_BCHINH returns
                        // for tinh, and an empty result throws on Rows[0] and stops the import.
                        // With "C", tinh is copied as-is.
                        if (v_tinh_den != "")
                        {
                            DataTable dt_mactinh = new DataTable();
                            if (v_nga_den == "K")
                            {
                                dt_mactinh = dbsql.Fdt_LKE(v_tinh_den, "CPN_MA_TINH_MA_BCHINH");
                            }

                            string v_tinh_den_2 = v_tinh_den;

                            try
                            {
                                if (v_nga_den == "K")
                                {



                                    v_tinh_den_2 = dt_mactinh.Rows[0][0].ToString();
                                }
                                v_bang_ex.Rows[i]["ma_tinh"] = v_tinh_den_2;


                            }
                            catch
                            {
                                MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                return;
                            }


                        }
                        //-------------------
                        //kiem tra ton tai ma khach hang
                        //----------------
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            // Only rows in "Hoàn thành" status are priced. Each needs a ma_kh
                            // known to CPN_MA_KH_TEN and a non-empty loai_bp; otherwise the import
                            // stops with a message naming the code or the stt.
                            v_bang_ex.Rows[i]["bang_cuoc"] = v_bcuoc;
                            v_ma_kh = v_bang_ex.Rows[i]["ma_kh"].ToString();
                            DataTable dt_kh = dbsql.Fdt_LKE(v_ma_kh, "CPN_MA_KH_TEN");
                            if (dt_kh.Rows.Count > 0)
                            { }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + v_ma_kh + " chưa khai báo");
                                return;
                            }
                            v_loai_bp = v_bang_ex.Rows[i]["loai_bp"].ToString();
                            if (v_loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + v_bang_ex.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            // huyen must parse as int; a blank or text value throws into the
                            // per-row catch.
                            v_huyen = int.Parse(v_bang_ex.Rows[i]["huyen"].ToString());

                            v_vung_sau = v_bang_ex.Rows[i]["vung_sau"].ToString();

                            // A vung_sau of "0" is treated as no extra service.
                            if (v_vung_sau == "0") v_vung_sau = "";
                            v_kluong = v_bang_ex.Rows[i]["kluong"].ToString();
                            string v_tin_gui_vung = tinh_gui.Text;

                            // v_kM50 is 1 only when v_nga_den is "C". It goes to both P_CUOC_CHINH
                            // and P_CUOC_DV together with the numeric form of ngay_nh.
                            int v_kM50 = 0;
                            if (v_nga_den == "C") v_kM50 = 1;


                            int v_ngay_so = chuyen.CNG_SO(ngay_nh.Text);

                            // P_CUOC_CHINH returns one row. Column 0 becomes cuoc_chinh, column 1
                            // cuoc_phat and column 4 cuoc_hx, while column 2 sets the form field
                            // b_phu_phi used by this row's surcharge and override steps. A column
                            // 0 of "0" means no rate was found and stops the import.
                            DataTable vr_tab = P_CUOC_CHINH(1, v_ma_kh, v_bcuoc,
                                v_loai_bp, v_kluong, v_tinh_den, v_huyen, v_kM50, v_tin_gui_vung, v_ngay_so);

                            if (vr_tab.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + v_bang_ex.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            v_bang_ex.Rows[i]["cuoc_chinh"] = vr_tab.Rows[0][0].ToString();
                            v_bang_ex.Rows[i]["cuoc_phat"] = vr_tab.Rows[0][1].ToString();
                            v_bang_ex.Rows[i]["cuoc_hx"] = vr_tab.Rows[0][4].ToString();
                            b_phu_phi = chuyen.OBJ_N(vr_tab.Rows[0][2].ToString());
                            string v_tinh_gui = tinh_gui.Text;
                            //Lấy cước các loại dịch vụ
                            // phát hỏa tốc

                            if (v_vung_sau != "" & v_vung_sau != "0")
                            {
                                int v_vung_sau1 = 0;
                                try
                                {
                                    v_vung_sau1 = chuyen_int(v_vung_sau);
                                }
                                catch { }
                                int v_vung_sau1_len = v_vung_sau1.ToString().Length;
                                // For 570 and 571, text containing "01", "02" or "08", or a number
                                // under three digits, is looked up through P_CUOC_DV. Anything
                                // else is taken as the amount itself: "15000" sets cuoc_bs to
                                // 15000 and vung_sau to "0", while "0102" or "5" is looked up.
                                if (v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571")
                                {
                                    if (v_vung_sau.Contains("01") || v_vung_sau.Contains("02") || v_vung_sau.Contains("08") || v_vung_sau1_len < 3)
                                    {
                                        DataTable dtbsua = P_CUOC_DV(2, v_ma_kh, v_bcuoc, v_vung_sau,
                                        v_kluong, v_tinh_den, v_huyen, v_kM50, "0", "0", v_tinh_gui, v_ngay_so);
                                        // A one-column result from P_CUOC_DV carries an error text
                                        // in "loi" and stops the import. An empty result leaves
                                        // cuoc_bs and cuoc_phat_bs as they were.
                                        if (dtbsua.Rows.Count > 0)
                                        {
                                            if (dtbsua.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dtbsua.Rows[0]["loi"].ToString()); return;
                                            }

                                            v_bang_ex.Rows[i]["cuoc_bs"] = dtbsua.Rows[0][0].ToString();

                                            v_bang_ex.Rows[i]["cuoc_phat_bs"] = dtbsua.Rows[0][1].ToString();
                                        }
                                    }
                                    else
                                    {
                                        v_bang_ex.Rows[i]["cuoc_bs"] = v_vung_sau1;
                                        v_bang_ex.Rows[i]["vung_sau"] = "0";
                                    }
                                }
                                else
                                {
                                    // For other units a number above 100 is taken as the amount,
                                    // so "20000" sets cuoc_bs directly, while "5" or "100" goes to
                                    // the P_CUOC_DV lookup.
                                    if (v_vung_sau1 > 100)
                                    {
                                        v_bang_ex.Rows[i]["cuoc_bs"] = v_vung_sau1;
                                        v_bang_ex.Rows[i]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        DataTable dtbsua = P_CUOC_DV(2, v_ma_kh, v_bcuoc, v_vung_sau,
                                            v_kluong, v_tinh_den, v_huyen, v_kM50, "0", "0", v_tinh_gui, v_ngay_so);
                                        if (dtbsua.Rows.Count > 0)
                                        {
                                            if (dtbsua.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dtbsua.Rows[0]["loi"].ToString()); return;
                                            }

                                            v_bang_ex.Rows[i]["cuoc_bs"] = dtbsua.Rows[0][0].ToString();

                                            v_bang_ex.Rows[i]["cuoc_phat_bs"] = dtbsua.Rows[0][1].ToString();
                                        }
                                    }
                                }


                            }

                            // Any cod other than "0" must parse as int, and an empty cod also
                            // enters here, fails and stops the import. so_cod and so_hd take
                            // so_hieu, and tien_hd takes the cod amount even when it is negative.
                            if (v_bang_ex.Rows[i]["cod"].ToString() != "0")
                            {
                                int v_so_tienion = 0;
                                string v_so_hieu = v_bang_ex.Rows[i]["so_hieu"].ToString();
                                DataTable dt_cod;
                                DataTable dt_cod_dt;
                                try
                                {
                                    v_so_tienion = int.Parse(v_bang_ex.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");

                                    return;
                                }
                                v_bang_ex.Rows[i]["so_cod"] = v_so_hieu;
                                v_bang_ex.Rows[i]["tien_hd"] = v_bang_ex.Rows[i]["cod"].ToString();
                                v_bang_ex.Rows[i]["so_hd"] = v_so_hieu;

                                dt_cod = new DataTable();
                                dt_cod_dt = new DataTable();
                                // Fees are fetched only for a positive amount. dt_cod is keyed by
                                // customer: 180 to 185 and 300 use CPN_MA_COD_SP_CT with loai_bp,
                                // and other units use CPN_MA_COD_CT. dt_cod_dt comes from
                                // CPN_MA_COD_CT keyed by v_bcuoc instead of ma_kh.
                                if (v_so_tienion > 0)
                                {
                                    if (v_nsd.ma_dvi == "181" || v_nsd.ma_dvi == "180" || v_nsd.ma_dvi == "182" ||
                                    v_nsd.ma_dvi == "183" || v_nsd.ma_dvi == "184"
                                   || v_nsd.ma_dvi == "185" || v_nsd.ma_dvi == "300")
                                    {
                                        dt_cod = dbsql.Fdt_LKE(new object[] { v_ma_kh, v_so_tienion, v_tinh_den, v_huyen, 0, v_loai_bp }, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        dt_cod = dbsql.Fdt_LKE(new object[] {
                                    v_ma_kh,v_so_tienion,v_tinh_den,v_huyen,0}, "CPN_MA_COD_CT");
                                    }

                                    dt_cod_dt = dbsql.Fdt_LKE(new object[] {
                                    v_bcuoc,v_so_tienion,v_tinh_den,v_huyen,0}, "CPN_MA_COD_CT");

                                    try
                                    {
                                        // thu_ho and chuyen_tien are added on top of the service
                                        // charge: cuoc_bs 10000 with thu_ho 5000 and chuyen_tien
                                        // 3000 gives 18000. The partner figures are added to
                                        // cuoc_phat_bs the same way. An empty lookup throws on
                                        // Rows[0] and stops the import.
                                        v_bang_ex.Rows[i]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                        v_bang_ex.Rows[i]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();
                                        v_bang_ex.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_cod_dt.Rows[0]["thu_ho"].ToString());
                                        v_bang_ex.Rows[i]["cuoc_ct_dtac"] = dt_cod_dt.Rows[0]["chuyen_tien"].ToString();
                                        v_bang_ex.Rows[i]["cuoc_bs"] = chuyen_int(v_bang_ex.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString());
                                        v_bang_ex.Rows[i]["cuoc_phat_bs"] = chuyen_int(v_bang_ex.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_cod_dt.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod_dt.Rows[0]["chuyen_tien"].ToString());
                                        // ghi_chu is prefixed with " Thu " plus the formatted COD
                                        // amount only when that text is not already in it, so a
                                        // note that already carries it is left as is. Unit 150
                                        // never gets the prefix.
                                        string v_chuoi_chinh = " Thu " + chuyen.CH_CSO(v_bang_ex.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!v_bang_ex.Rows[i]["ghi_chu"].ToString().Contains(v_chuoi_chinh))
                                        {
                                            if (v_nsd.ma_dvi == "150")
                                            {
                                            }
                                            else
                                            {
                                                v_bang_ex.Rows[i]["ghi_chu"] = v_chuoi_chinh + " " + v_bang_ex.Rows[i]["ghi_chu"].ToString();
                                            }

                                        }
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("loi:cuoc cod dong " + (i + 1).ToString() + ":loi");
                                        return;
                                    }
                                }

                            }

                            //tusin cuoc

                            double v_cuoc_chinh;
                            double v_cuoc_bs;
                            double v_cuoc_phat;
                            double v_thue;
                            double v_dthu;
                            double v_phi;
                            double v_tongtrunglap;
                            double v_vat;
                            // v_tongtrunglap first sums cuoc_chinh, cuoc_bs and the sheet's phi
                            // column. v_phi is then replaced by the surcharge, so the sheet's phi
                            // counts only inside that sum. The tong_cuoc set here is overwritten
                            // after the tax step.
                            v_cuoc_chinh = chuyen_int(v_bang_ex.Rows[i]["cuoc_chinh"].ToString());
                            v_cuoc_bs = chuyen_int(v_bang_ex.Rows[i]["cuoc_bs"].ToString());
                            v_bang_ex.Rows[i]["tong_cuoc"] = (v_cuoc_bs + v_cuoc_chinh).ToString();
                            v_phi = 0;
                            v_thue = 0;
                            v_tongtrunglap = 0;
                            v_dthu = 0;
                            v_phi = double.Parse(v_bang_ex.Rows[i]["phi"].ToString());
                            v_tongtrunglap = v_cuoc_chinh + v_cuoc_bs + v_phi;
                            v_cuoc_phat = double.Parse(v_bang_ex.Rows[i]["cuoc_phat"].ToString());
                            // For VND with "ppnl_dv" off, the surcharge is cuoc_chinh times
                            // b_phu_phi percent: cuoc_chinh 20000 at 15 gives 3000. With "ppnl_dv"
                            // on, the base is v_tongtrunglap, minus cuoc_cod unless "ppnl_cod" is
                            // also on, rounded half away from zero.
                            if (v_tdai_gui == "C")
                            {
                                if (v_nu == "C")
                                    v_phi = Math.Round(v_tongtrunglap * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    v_phi = Math.Round(((v_tongtrunglap) - chuyen_int(v_bang_ex.Rows[i]["cuoc_cod"].ToString())) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                v_phi = Math.Round(v_cuoc_chinh * b_phu_phi / 100);
                            }
                            // b_vat and b_vat_dv are both 10 when the numeric ngay_nh is below the
                            // fixed threshold and both 8 otherwise. They are written back to the
                            // form fields on every priced row.
                            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                            {
                                b_vat = 10;
                                b_vat_dv = 10;
                            }
                            else
                            {
                                b_vat = 8;
                                b_vat_dv = 8;
                            }

                            v_vat = b_vat / 100;
                            // For VND with both rates set, tax is (v_tongtrunglap + v_phi) times
                            // v_vat to three decimals. With v_vat at 0.08, cuoc_bs 5000, sheet phi
                            // 0 and the 3000 surcharge above, 28000 gives 2240. Other currencies
                            // recompute the surcharge on the full sum to three decimals and round
                            // tax to four.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        v_thue = Math.Round((v_cuoc_chinh + v_phi) * v_vat, 3, MidpointRounding.AwayFromZero) + Math.Round((v_cuoc_bs) / (10 + v_vat * 10), 3, MidpointRounding.AwayFromZero);
                                    else
                                        v_thue = Math.Round((v_tongtrunglap + v_phi) * v_vat, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    v_thue = Math.Round((v_tongtrunglap + v_phi) / (10 + v_vat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                v_phi = Math.Round(v_tongtrunglap * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {

                                    v_thue = Math.Round((v_tongtrunglap + v_phi) * v_vat, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    v_thue = Math.Round((v_tongtrunglap + v_phi) / (10 + v_vat * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }

                            // dthu is v_tongtrunglap plus surcharge plus tax when b_vat_dv is set,
                            // which gives 30240 in the example above.
                            v_dthu = v_tongtrunglap + v_phi;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    v_dthu += v_thue;
                                else
                                    v_dthu = v_cuoc_chinh + Math.Round((v_cuoc_bs / (10 + v_vat * 10)) * 10, 0, MidpointRounding.AwayFromZero) + v_phi + v_thue;
                            }

                            // With chk_vat cleared no tax is kept: thue becomes 0 and dthu is the
                            // pre-tax sum plus surcharge.
                            if (!chk_vat.Checked)
                            {
                                if (b_vat == 0)
                                {
                                    v_cuoc_chinh = Math.Round(v_cuoc_chinh / (1 + v_vat), 0, MidpointRounding.AwayFromZero);
                                    v_cuoc_bs = Math.Round(v_cuoc_bs / (1 + v_vat), 0, MidpointRounding.AwayFromZero);
                                    v_tongtrunglap = v_cuoc_chinh + v_cuoc_bs;
                                    v_phi = Math.Round(v_phi / (1 + v_vat), 0, MidpointRounding.AwayFromZero);
                                }
                                v_thue = 0;
                                v_dthu = v_tongtrunglap + v_phi;
                            }
                            // tong_cuoc now stores the pre-tax total including the surcharge. For
                            // USD, dthu_qd is dthu times b_tg rounded to a whole number; for other
                            // currencies it is dthu unchanged.
                            v_bang_ex.Rows[i]["tong_cuoc"] = v_tongtrunglap + v_phi;
                            v_bang_ex.Rows[i]["cuoc_phat"] = v_cuoc_phat.ToString();
                            v_bang_ex.Rows[i]["p_phi"] = v_phi.ToString();
                            v_bang_ex.Rows[i]["vat"] = v_thue.ToString();
                            v_bang_ex.Rows[i]["dthu"] = v_dthu.ToString();
                            if (ma_nt.Text == "USD")
                            {
                                v_bang_ex.Rows[i]["dthu_qd"] = Math.Round(v_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                v_bang_ex.Rows[i]["dthu_qd"] = v_dthu;
                            }
                            v_bang_ex.Rows[i]["ch_ct"] = "1";
                            // Empty charge cells are set to "0" before the row goes to the grid.
                            if (v_bang_ex.Rows[i]["cuoc_bs"].ToString() == "") v_bang_ex.Rows[i]["cuoc_bs"] = "0";
                            if (v_bang_ex.Rows[i]["cuoc_phat"].ToString() == "") v_bang_ex.Rows[i]["cuoc_phat"] = "0";
                            if (v_bang_ex.Rows[i]["cuoc_phat_bs"].ToString() == "") v_bang_ex.Rows[i]["cuoc_phat_bs"] = "0";
                            // For units with v_nga "C", a non-empty, non-zero doanh_thu from the
                            // sheet replaces dthu and dthu_qd. When tax was computed, the row's
                            // parts are then split back out of that figure.
                            if (v_nga == "C")
                            {
                                double v_dthu_cu;
                                if (v_bang_ex.Rows[i]["doanh_thu"].ToString() != "" & v_bang_ex.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    v_dthu_cu = double.Parse(v_bang_ex.Rows[i]["doanh_thu"].ToString());
                                    v_bang_ex.Rows[i]["dthu"] = v_dthu_cu.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        v_bang_ex.Rows[i]["dthu_qd"] = Math.Round(v_dthu_cu * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        v_bang_ex.Rows[i]["dthu_qd"] = v_dthu_cu;
                                    }
                                    if (v_thue > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            // Worked case in VND, with v_vat at 0.08, doanh_thu
                                            // 108000, cuoc_bs 0 and b_phu_phi/100 at 0.2. This
                                            // gives tong_cuoc 100000, vat 8000, cuoc_chinh
                                            // round(100000 / 1.2) = 83333 and p_phi 16667, so the
                                            // parts add back to 108000.
                                            v_tongtrunglap = Math.Round(v_dthu_cu / (1 + v_vat));
                                            v_thue = v_dthu_cu - v_tongtrunglap;


                                            v_bang_ex.Rows[i]["vat"] = v_thue;
                                            v_bang_ex.Rows[i]["tong_cuoc"] = v_tongtrunglap;
                                            v_cuoc_chinh = Math.Round((v_dthu_cu - v_thue - v_cuoc_bs) / (1 + b_phu_phi / 100));
                                            v_bang_ex.Rows[i]["cuoc_chinh"] = v_cuoc_chinh;

                                            v_bang_ex.Rows[i]["p_phi"] = (v_dthu_cu - v_thue - v_cuoc_bs - v_cuoc_chinh);
                                        }
                                        else
                                        {
                                            // Other currencies keep two decimals in the pre-tax
                                            // total and recompute only vat and tong_cuoc, leaving
                                            // cuoc_chinh and p_phi as priced.
                                            v_tongtrunglap = Math.Round(v_dthu_cu / (1 + v_vat), 2);
                                            v_thue = v_dthu_cu - v_tongtrunglap;
                                            v_bang_ex.Rows[i]["vat"] = v_thue;
                                            v_bang_ex.Rows[i]["tong_cuoc"] = v_tongtrunglap;

                                        }
                                    }

                                }
                                else
                                {
                                    // Without a doanh_thu value, dthu_qd is set to dthu
                                    // unconverted, for USD as well.
                                    v_bang_ex.Rows[i]["dthu_qd"] = v_dthu;
                                }
                            }
                        }
                        else
                        {
                            // Rows outside "Hoàn thành" status are not priced. so_cod and so_hd
                            // copy so_hieu, every charge, tax and revenue column becomes "0", and
                            // blank kluong or kluong_qd become "0".
                            v_bang_ex.Rows[i]["so_cod"] = v_bang_ex.Rows[i]["so_hieu"];
                            v_bang_ex.Rows[i]["so_hd"] = v_bang_ex.Rows[i]["so_hieu"];
                            v_bang_ex.Rows[i]["cuoc_cod"] = "0";
                            v_bang_ex.Rows[i]["cuoc_ct"] = "0";
                            v_bang_ex.Rows[i]["cuoc_cod_dtac"] = "0";
                            v_bang_ex.Rows[i]["cuoc_ct_dtac"] = "0";
                            v_bang_ex.Rows[i]["cuoc_bs"] = "0";
                            v_bang_ex.Rows[i]["cuoc_phat_bs"] = "0";
                            v_bang_ex.Rows[i]["tong_cuoc"] = "0";
                            v_bang_ex.Rows[i]["cuoc_phat"] = "0";
                            v_bang_ex.Rows[i]["p_phi"] = "0";
                            v_bang_ex.Rows[i]["vat"] = "0";
                            v_bang_ex.Rows[i]["dthu_qd"] = "0";
                            v_bang_ex.Rows[i]["dthu"] = "0";

                            if (v_bang_ex.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                v_bang_ex.Rows[i]["kluong"] = "0";
                            }
                            if (v_bang_ex.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                v_bang_ex.Rows[i]["kluong_qd"] = "0";
                            }
                            v_bang_ex.Rows[i]["cuoc_hx"] = "0";
                            v_bang_ex.Rows[i]["cuoc_chinh"] = "0";
                            v_bang_ex.Rows[i]["tien_hd"] = "0";
                            v_bang_ex.Rows[i]["ch_ct"] = "1";
                            v_bang_ex.Rows[i]["cuoc_bs"] = "0";
                            v_bang_ex.Rows[i]["cuoc_phat"] = "0";
                            v_bang_ex.Rows[i]["cuoc_phat_bs"] = "0";



                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }

                }
                // ten_ctu and ngay_nh are set to today only after the loop, because ngay_nh fed
                // each row's rate date and tax threshold.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                // doanh_thu is dropped for v_nga "C" units once every override has been applied.
                if (v_nga == "C")
                {
                    bang.P_BO_COT(ref v_bang_ex, "doanh_thu");
                }
                // The table is handed to ultraDataSource1 and bound to gr_lke. b_excel "C" and the
                // visible btnchon are set only after the whole loop has run, followed by gr_sua,
                // chung_tu_tong and grid2.P_DAT_STT on the grid.
                bang.bang_ultra(ref ultraDataSource1, v_bang_ex);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
   
}
