/*
 * Imports a shipment list from a spreadsheet into the giao_dich_sgp form. nhap_file lets the user
 * pick a .xls or .xlsx file, reads Sheet1 through OLE DB with a column list chosen by the
 * logged-in user's ma_dvi, and reshapes the table into the bill layout. When trang_thai shows
 * "Hoàn thành", each row is priced through dbsql.Fdt_LKE lookups, P_CUOC_CHINH and P_CUOC_DV,
 * which yields the surcharge, COD fees, VAT and revenue; otherwise the money columns are zeroed.
 * The method reads and sets fields shared with the rest of the partial class, such as b_file_bstt,
 * b_phu_phi, b_vat, b_tg and kluong_tt. It binds gr_lke only after every row has passed, so a row
 * that aborts the import leaves the grid untouched.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_sgp : giao_dich
    {
        /// <summary>
        /// Runs in stages whose order matters: read the sheet, rename, trim and extend the columns,
        /// then price or zero each row, then bind the result to the grid. The outer try catches any
        /// exception from the whole import and shows only its message.
        /// </summary>
        private void nhap_file()
        {

            // b_so_id_ctu and b_so_id_sdbs are set before the dialog opens, so they change even
            // when the user cancels. b_so_id_sdbs follows b_file_bstt: "1" when it is 1, "0"
            // otherwise.
            b_so_id_ctu = "0";
            string uutienkl = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            } 
            else b_so_id_sdbs = "0";
            // u is the logged-in user returned by Cthuvien.se.Fse_KTRA. Its ma_dvi selects the
            // sheet query, the per-unit row edits, the tariff table and the COD lookup throughout
            // the method.
            Cthuvien.se.se_nsd u = Cthuvien.se.Fse_KTRA();
            // For ma_dvi 180 to 185, uutienkl becomes "C". That keeps the sheet's doanh_thu column
            // and lets a non-zero doanh_thu replace the computed revenue in the pricing loop.
            if (u.ma_dvi == "180" || u.ma_dvi == "181" || u.ma_dvi == "182" || u.ma_dvi == "183" || u.ma_dvi == "184" || u.ma_dvi=="185")
            {
                uutienkl = "C";
            }
            string FilePath = string.Empty;
            DataTable dt = new DataTable();

            OpenFileDialog fdialog = new OpenFileDialog();
            fdialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx"; // if you want specify filter
            fdialog.Title = "Select a Excel file";
            if (fdialog.ShowDialog() == DialogResult.OK)
                FilePath = fdialog.FileName;

            // Cancelling the dialog leaves FilePath empty, and the method then does nothing
            // further.
            if (FilePath == string.Empty)
            {
            }
            else
            {
                try
                {

                    var Connection = new System.Data.OleDb.OleDbConnection();

                    // The provider is chosen only by whether the name ends in .xlsx: ACE 12.0 for
                    // .xlsx, otherwise Jet 4.0 reading Excel 8.0. IMEX=1 with
                    // ImportMixedTypes=Text returns columns that mix numbers and text as text,
                    // which is why later code parses amounts from strings. Jet also samples 100
                    // rows to guess column types.
                    if (FilePath.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                        Connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                    else
                        Connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=" + "\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\"" + ";";

                    // Every branch below replaces this adapter. Each query reads Sheet1 and
                    // produces the column names the later steps expect, aliasing ten_nn to ten_kh
                    // and dt_nn to dien_thoai where the sheet uses those headers.
                    System.Data.OleDb.OleDbDataAdapter excelAdapter = new System.Data.OleDb.OleDbDataAdapter();
                    // Sheet headers must match the selected names exactly, or Fill throws and the
                    // outer catch shows the provider's message.
                    if (u.ma_dvi == "740" || u.ma_dvi == "741" || u.ma_dvi == "730" || u.ma_dvi == "170" || u.ma_dvi == "171" || u.ma_dvi == "760" || u.ma_dvi == "110" || u.ma_dvi == "120" || u.ma_dvi == "280" || u.ma_dvi == "300" || u.ma_dvi == "260" || u.ma_dvi == "320" || u.ma_dvi == "350" || u.ma_dvi == "642" || u.ma_dvi == "380" || u.ma_dvi == "390" || u.ma_dvi == "400" || u.ma_dvi == "290" || u.ma_dvi == "420" || u.ma_dvi == "430" || u.ma_dvi == "440" || u.ma_dvi == "460" || u.ma_dvi == "500" || u.ma_dvi == "220" || u.ma_dvi == "340" || u.ma_dvi == "660" || u.ma_dvi == "550" || u.ma_dvi == "510" || u.ma_dvi == "580" || u.ma_dvi == "240" || u.ma_dvi == "590" || u.ma_dvi=="100" || u.ma_dvi=="820")
                    {
                        excelAdapter = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh,dt_nn as dien_thoai,phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", Connection);
                    }else if (u.ma_dvi == "680" || u.ma_dvi == "681" || u.ma_dvi == "682" || u.ma_dvi == "683" || u.ma_dvi == "684" || u.ma_dvi == "685" || u.ma_dvi == "686" || u.ma_dvi == "687" || u.ma_dvi == "688" || u.ma_dvi == "689" || u.ma_dvi == "690" || u.ma_dvi == "691" || u.ma_dvi == "692" || u.ma_dvi == "693" || u.ma_dvi == "694")
                    {
                        // The 680 to 694 units also read quan_huyen, SH, Unit_id and so_kien.
                        // These feed the phong text and the package table dt_skhang built after
                        // the pricing loop.
                        excelAdapter = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, tinh,quan_huyen, ten_nn as ten_kh,dt_nn as dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,SH,Unit_id,so_kien from  [Sheet1$]", Connection);
                    }
                    else if (u.ma_dvi == "180" || u.ma_dvi == "181" || u.ma_dvi == "182" || u.ma_dvi == "182" || u.ma_dvi == "183" || u.ma_dvi == "184" || u.ma_dvi == "185")
                    {
                        // This layout has no dien_thoai column but adds doanh_thu, the revenue
                        // override used when uutienkl is "C".
                        excelAdapter = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", Connection);
                    } else if (u.ma_dvi == "150" || u.ma_dvi == "330" || u.ma_dvi=="360")
                    {
                        // dien_thoai is read as its own column here so that it can be prefixed to
                        // dchi further down.
                        excelAdapter = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", Connection);
                    } else if (u.ma_dvi=="310")
                    {
                        // For unit 310 the sheet's dien_thoai column is loaded into phong.
                        excelAdapter = new System.Data.OleDb.OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", Connection);
                    }else
                    {
                        // Any other unit reads every column as it stands. Its sheet must therefore
                        // already carry the names used later, such as so_bill, ghi_chu, dv, tinh,
                        // huyen and cod.
                        excelAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", Connection);
                    }
                    // Fill opens the closed connection itself, loads all sheet rows into dt and
                    // closes the connection again.
                    excelAdapter.Fill(dt);
                    try
                    {
                        // P_DON runs on so_bill, and any exception it throws is discarded so the
                        // import carries on.
                        bang.P_DON(ref dt, "so_bill");
                    }
                    catch
                    {

                    }
                    
                    // ctinh, tinh and tinh0 are reset again before use. ctinh becomes "C" only in
                    // the "Hoàn thành" validation loop.
                    string ctinh = "K";
                    int tinh = 0;
                    int tinh0 = 0;
                    string ma_kh;
                    string loai_bp;
                    string bcuoc;
                    string kluong;
                    int huyen;
                    string phu;
                    string vung_sau;

                    string ghi_chu;
                    // Example: dien_thoai "0901" and dchi "Street A" give dchi "0901***Street A".
                    // A blank phone leaves dchi as it was.
                    if (u.ma_dvi == "150" || u.ma_dvi =="330" || u.ma_dvi=="360")
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["dien_thoai"].ToString().Trim() != "")
                            dt.Rows[i]["dchi"] = dt.Rows[i]["dien_thoai"].ToString().Trim() + "***" + dt.Rows[i]["dchi"].ToString().Trim();
                        }
                    }
                    // Builds phong from SH and Unit_id. Example: phong "P1", SH "12" and Unit_id
                    // "U7" give "P1  SH:12UID:U7". If phong is non-blank the labels are appended
                    // even when SH or Unit_id is empty, giving "P1  SH:UID:". With phong blank,
                    // the result is "SH:12UID:U7", or "SH:12" when Unit_id is empty. When SH is
                    // also empty, phong is set to "" whatever Unit_id holds.
                    if(u.ma_dvi=="682" || u.ma_dvi == "680" || u.ma_dvi == "681" || u.ma_dvi == "683" || u.ma_dvi == "684" || u.ma_dvi == "685" || u.ma_dvi == "686" || u.ma_dvi == "687" || u.ma_dvi == "688" || u.ma_dvi == "689" || u.ma_dvi == "694")
                    {
                        for(int i=0;i<dt.Rows.Count;i++)
                        {
                            if (dt.Rows[i]["phong"].ToString().Trim() != "")
                            {
                                dt.Rows[i]["phong"] = dt.Rows[i]["phong"].ToString().Trim() + "  SH:" + dt.Rows[i]["SH"].ToString().Trim() + "UID:" + dt.Rows[i]["Unit_id"].ToString().Trim();
                            }
                            else
                            {
                                if (dt.Rows[i]["SH"].ToString() != "" )
                                {
                                    if (dt.Rows[i]["Unit_id"].ToString()!="")
                                    {
                                        dt.Rows[i]["phong"] = "SH:" + dt.Rows[i]["SH"].ToString().Trim()+"UID:"+ dt.Rows[i]["Unit_id"].ToString().Trim(); ;

                                    }
                                    else
                                    {
                                        dt.Rows[i]["phong"] = "SH:" + dt.Rows[i]["SH"].ToString().Trim();

                                    }
                                   
                                }
                                else
                                {
                                    dt.Rows[i]["phong"] = "";
                                }
                                

                            }
                        }
                    }
                    if (u.ma_dvi == "680" || u.ma_dvi == "681" || u.ma_dvi == "682" || u.ma_dvi == "683" || u.ma_dvi == "684" || u.ma_dvi == "685" || u.ma_dvi == "686" || u.ma_dvi == "687" || u.ma_dvi == "688" || u.ma_dvi == "689" || u.ma_dvi == "690" || u.ma_dvi == "691" || u.ma_dvi == "692" || u.ma_dvi == "693" || u.ma_dvi == "694")
                    {
                        // The column list passed depends on the unit group. For 680 to 694 it also
                        // carries quan_huyen and so_kien, and so_kien is needed after the pricing
                        // loop for dt_skhang.
                        bang.P_BO_COT(ref dt,"stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,tinh,quan_huyen,ten_kh,dien_thoai,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,so_kien",1);

                    }
                    else
                    {
                        bang.P_BO_COT(ref dt, "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu", 1);
                    }
                    // The sheet's ghi_chu column is renamed to cuoc_chinh here, and a fresh
                    // ghi_chu column is added below. In the "Hoàn thành" loop, each row's
                    // cuoc_chinh text is copied into ghi_chu before cuoc_chinh is overwritten with
                    // the tariff. The rename, the copy and the pricing must keep this order, or
                    // the sheet's note is lost.
                    bang.P_DOI_TENCOL(ref dt, "ghi_chu", "cuoc_chinh");
                    try
                    {
                        // Renames dv to vung_sau and so_bill to so_hieu, ignoring any failure.
                        // Later code reads so_hieu and vung_sau, so a missing column surfaces
                        // there as an exception.
                        bang.P_DOI_TENCOL(ref dt, "dv", "vung_sau");
                        bang.P_DOI_TENCOL(ref dt, "so_bill", "so_hieu");
                    } catch { }
                    // P_DON is applied to ma_kh at this point only in "Hoàn thành" mode and only
                    // when b_file_bstt is 0.
                    if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                    {
                        bang.P_DON(ref dt, "ma_kh");
                    }

                    // Rows whose ma_kh and so_hieu are both blank get ma_kh "xoa", and that value
                    // is handed to P_BO_HANG on the next statement.
                    for (int i = 0;i<dt.Rows.Count;i++)
                    {
                        if (dt.Rows[i]["ma_kh"].ToString().Trim() == "" && dt.Rows[i]["so_hieu"].ToString().Trim()=="")
                        {
                            dt.Rows[i]["ma_kh"] = "xoa";

                        }
                    }
                    bang.P_BO_HANG(ref dt, "ma_kh", "xoa");
                    // These columns receive computed values such as fees, VAT, revenue, ids and
                    // COD data, and they start empty in every row. That is why so_id, cuoc_bs,
                    // cuoc_phat and cuoc_phat_bs are checked for blanks later.
                    dt.Columns.Add("cot_1");
                    dt.Columns.Add("cuoc_bs");
                    dt.Columns.Add("p_phi");
                    dt.Columns.Add("tong_cuoc", typeof(string));
                    dt.Columns.Add("vat"); dt.Columns.Add("dthu"); dt.Columns.Add("ghi_chu"); dt.Columns.Add("ch_ct");
                    dt.Columns.Add("so_id");
                    dt.Columns.Add("ma_dvi");
                    dt.Columns.Add("ma_dvi_htai");
                    dt.Columns.Add("ten_ctu");
                    dt.Columns.Add("so_id_ctu");
                    dt.Columns.Add("ngay_ht");
                    dt.Columns.Add("nsd");
                    dt.Columns.Add("bang_cuoc");
                    dt.Columns.Add("cuoc_phat");
                    dt.Columns.Add("cuoc_phat_bs");
                    dt.Columns.Add("c_k"); dt.Columns.Add("ma_tinh");
                    dt.Columns.Add("dthu_qd");
                    dt.Columns.Add("cuoc_hx");
                    dt.Columns.Add("knoi"); dt.Columns.Add("so_cod"); dt.Columns.Add("tien_hd");
                    dt.Columns.Add("so_hd");
                    dt.Columns.Add("cuoc_cod"); dt.Columns.Add("cuoc_ct");
                    dt.Columns.Add("cuoc_cod_dtac");
                    dt.Columns.Add("cuoc_ct_dtac");
                    // Each P_DOI_VTRI call pairs a new column with an imported one. cot_1 is
                    // created only to pair with ghi_chu and is dropped right after.
                    bang.P_DOI_VTRI(ref dt, "cuoc_bs", "pt_tt");
                    bang.P_DOI_VTRI(ref dt, "p_phi", "kluong_qd");
                    bang.P_DOI_VTRI(ref dt, "tong_cuoc", "ng_nhan");
                    bang.P_DOI_VTRI(ref dt, "vat", "ng_phat");
                    bang.P_DOI_VTRI(ref dt, "dthu", "khai_gia");
                    bang.P_DOI_VTRI(ref dt, "ghi_chu", "cot_1");
                    bang.P_BO_COT(ref dt, "cot_1");
                    // TableName is set before bang_xml serializes dt on the b_file_bstt path.
                    dt.TableName = "bill";
                   
                    // When b_file_bstt is 1, the whole table goes to CPN_BSTT_EXCEL_NH as XML, and
                    // the returned table replaces dt. Every later step then runs on the database's
                    // result, including any so_id values it carries.
                    if (b_file_bstt==1)
                    {
                        string xml = bang.bang_xml(dt);
                        DataTable dt_bs = dbsql.Fdt_LKE(xml, "CPN_BSTT_EXCEL_NH");
                        dt = dt_bs;

                    }

                    ctinh = "K";
                    tinh = 0;tinh0 = 0;
                    
                    // This validation pass runs only in "Hoàn thành" mode, and the length of tinh
                    // in row 0 fixes the expected form. If row 0 holds "ABC" (3 characters), a row
                    // with "AB" stops the import, and the message shows the zero-based index. If
                    // row 0 holds a 2-character code, every row must have exactly 2 characters.
                    // Any 2-character code sets ctinh to "C", which skips the province lookup in
                    // the pricing loop.
                    if (trang_thai.Text == "Hoàn thành")
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (i == 0)
                            {
                                tinh0 = dt.Rows[i]["tinh"].ToString().Length;
                            }
                            tinh = dt.Rows[i]["tinh"].ToString().Length;
                            if (tinh0 == 3 && tinh == 2)
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                                return;
                            }
                            if (tinh0 == 2 && !(tinh == 2))
                            {
                                MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());

                                return;
                            }
                            if (tinh == 2)
                            {
                                ctinh = "C";
                            }
                            // Copies the sheet's note, which now sits in cuoc_chinh, into ghi_chu.
                            // It then rounds cod to a whole number, so "12345.6" becomes 12346;
                            // Math.Round rounds halves to even, so 2.5 becomes 2. A cod that does
                            // not parse only shows a message with the 1-based row number, and the
                            // loop continues.
                            dt.Rows[i]["ghi_chu"] = dt.Rows[i]["cuoc_chinh"].ToString();
                            try
                            {
                                dt.Rows[i]["cod"] = Math.Round(Double.Parse(dt.Rows[i]["cod"].ToString()));
                            } catch
                            {
                                MessageBox.Show("loi:tien cod bill thu "+(i+1).ToString()+":loi");
                            }
                        }
                    }
                    DataTable dt_so = dt.Copy();
                    bang.P_BO_COT(ref dt_so, new string[] { "so_hieu", "khai_gia" }, 1);
                    bang.P_BO_COT(ref dt, "khai_gia");
                    bang.P_CH_GTRI(ref dt, "cuoc_chinh", "ghi_chu");
                    ma_kh = "";
                    huyen = 0;
                    // bcuoc defaults to the ma_bcuoc selection, and the unit lists below override
                    // it with TUPHAT, VIPTP or ASEAN, the later if winning. bcuoc is stored as
                    // bang_cuoc, passed to the tariff methods, and used as the key of the partner
                    // COD lookup.
                    bcuoc = ma_bcuoc.SelectedValue.ToString();
                    if (u.ma_dvi == "650" || u.ma_dvi == "710" || u.ma_dvi == "720" || u.ma_dvi == "730" || u.ma_dvi == "740" || u.ma_dvi == "170" || u.ma_dvi == "171" || u.ma_dvi == "172" || u.ma_dvi == "680" || u.ma_dvi == "681" || u.ma_dvi == "682" || u.ma_dvi == "683" || u.ma_dvi == "684" || u.ma_dvi == "685" || u.ma_dvi == "686" || u.ma_dvi == "687" || u.ma_dvi == "688" || u.ma_dvi == "689" || u.ma_dvi == "690" || u.ma_dvi == "691" || u.ma_dvi == "694" || u.ma_dvi == "760" || u.ma_dvi == "180" || u.ma_dvi == "181" || u.ma_dvi == "182" || u.ma_dvi == "183" || u.ma_dvi == "184" || u.ma_dvi == "110" || u.ma_dvi == "120" || u.ma_dvi == "150" || u.ma_dvi == "190" || u.ma_dvi == "144" || u.ma_dvi == "141" || u.ma_dvi == "641" || u.ma_dvi == "140" || u.ma_dvi == "280" || u.ma_dvi == "300" || u.ma_dvi == "260" || u.ma_dvi == "310" || u.ma_dvi == "320" || u.ma_dvi == "330" || u.ma_dvi == "350" || u.ma_dvi == "642" || u.ma_dvi == "380" || u.ma_dvi == "390" || u.ma_dvi == "400" || u.ma_dvi == "290" || u.ma_dvi == "420" || u.ma_dvi == "430" || u.ma_dvi == "440" || u.ma_dvi == "460" || u.ma_dvi == "500" || u.ma_dvi == "220" || u.ma_dvi == "340" || u.ma_dvi == "660" || u.ma_dvi == "631" || u.ma_dvi == "550" || u.ma_dvi == "510" || u.ma_dvi == "580" || u.ma_dvi == "240" || u.ma_dvi == "590" || u.ma_dvi == "360" || u.ma_dvi == "570" || u.ma_dvi == "820" || u.ma_dvi == "100" || u.ma_dvi=="531" || u.ma_dvi =="480")
                        bcuoc = "TUPHAT";
                    if (u.ma_dvi == "260" || u.ma_dvi == "261" || u.ma_dvi=="262")
                        bcuoc = "TUPHAT";
                    if (u.ma_dvi == "530" || u.ma_dvi == "533" || u.ma_dvi == "534" || u.ma_dvi=="535")
                        bcuoc = "VIPTP";
                    if (u.ma_dvi == "630")
                        bcuoc = "ASEAN";
                // In "Hoàn thành" mode P_DON runs on ma_kh again, now on the extended table or on
                // the CPN_BSTT_EXCEL_NH result.
                if (trang_thai.Text == "Hoàn thành")
                bang.P_DON(ref dt, "ma_kh");
                string creuu = "K";
                string cdauu = "K";
                // creuu and cdauu are read from lenh.FQL_KTRA for ppnl_dv and ppnl_cod. They
                // choose the base of the surcharge p_phi in the pricing loop.
                if (lenh.FQL_KTRA("ppnl_dv")=="C")
                {
                    creuu = "C";
                }
                if(lenh.FQL_KTRA("ppnl_cod") == "C")
                {
                    cdauu = "C";
                }
                    // b_id_dong_moi restarts at 10001 on each import. Rows whose so_id is "0" or
                    // blank get consecutive ids, so three such rows get 10001, 10002 and 10003.
                    // Rows that already carry an so_id keep it and do not advance the counter.
                    b_id_dong_moi = 10001;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Any exception in a row is caught below, for example a huyen that is not
                        // an integer. The handler shows the message with i+2 as the row number and
                        // ends the import.
                        try
                        {

                        
                            if (dt.Rows[i]["so_id"].ToString() == "0" || dt.Rows[i]["so_id"].ToString().Trim() == "")
                            {
                                dt.Rows[i]["so_id"] = b_id_dong_moi;
                                b_id_dong_moi++;
                            }
                            // Maps tinh to ma_tinh. With ctinh "K" the first cell of
                            // CPN_MA_TINH_MA_BCHINH's result is used; an empty result throws
                            // inside the try, shows the "mã tỉnh" message and stops. With ctinh
                            // "C", tinh is copied unchanged. A blank tinh leaves ma_tinh empty,
                            // and outside "Hoàn thành" mode ctinh stays "K", so every non-blank
                            // tinh is looked up.
                            phu = dt.Rows[i]["tinh"].ToString().Trim();
                            if (phu != "")
                            {
                                DataTable dt_tinh = new DataTable();
                                if (ctinh == "K")
                                {
                                    dt_tinh = dbsql.Fdt_LKE(phu, "CPN_MA_TINH_MA_BCHINH");

                                }
                                string phu_tinh = phu;
                                try
                                {
                                    if (ctinh == "K")
                                    {
                                        phu_tinh = dt_tinh.Rows[0][0].ToString();

                                    }
                                    dt.Rows[i]["ma_tinh"] = phu_tinh;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                    return;
                                }
                            }
                            // Pricing happens only in "Hoàn thành" mode. Other modes take the else
                            // branch, which zeroes every money column.
                            if (trang_thai.Text == "Hoàn thành")
                            {

                                dt.Rows[i]["bang_cuoc"] = bcuoc;
                                ma_kh = dt.Rows[i]["ma_kh"].ToString();
                                // The customer must exist, since an empty CPN_MA_KH_TEN result
                                // stops the whole import with a message naming ma_kh. loai_bp must
                                // also be non-empty.
                                DataTable dt_kh = dbsql.Fdt_LKE(ma_kh, "CPN_MA_KH_TEN");
                                if (dt_kh.Rows.Count > 0)
                                {
                                }
                                else
                                {
                                    MessageBox.Show("loi: Mã kh " + ma_kh + " chưa khai báo");
                                    return;
                                }
                                loai_bp = dt.Rows[i]["loai_bp"].ToString();
                                if (loai_bp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }
                                // huyen must parse as Int32, or the row's outer catch fires. A
                                // vung_sau of "0" is treated as no extra service.
                                huyen = Int32.Parse(dt.Rows[i]["huyen"].ToString());
                                vung_sau = dt.Rows[i]["vung_sau"].ToString();

                                    if (vung_sau == "0") vung_sau = "";
                                kluong = dt.Rows[i]["kluong"].ToString();
                                // The text of tinh_gui is passed as ghi_chu to the tariff methods.
                                // cgui is 1 when the province codes were 2 characters (ctinh "C")
                                // and 0 otherwise. ngay_chung_tu is ngay_nh converted by
                                // chuyen.CNG_SO.
                                ghi_chu = tinh_gui.Text;
                                int cgui = 0;
                                if (ctinh == "C")
                                    cgui = 1;
                                int ngay_chung_tu = chuyen.CNG_SO(ngay_nh.Text);
                                // P_CUOC_CHINH returns a row read by position: column 0 is the
                                // main charge, column 1 cuoc_phat, column 2 the surcharge percent
                                // kept in the shared field b_phu_phi, and column 4 cuoc_hx. No
                                // row, or a main charge of "0", aborts the import.
                                DataTable dt_cuoc = P_CUOC_CHINH(1, ma_kh, bcuoc, loai_bp, kluong, phu, huyen, cgui, ghi_chu, ngay_chung_tu);
                                if (dt_cuoc.Rows.Count == 0 || dt_cuoc.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                dt.Rows[i]["cuoc_chinh"] = dt_cuoc.Rows[0][0].ToString();
                                dt.Rows[i]["cuoc_phat"] = dt_cuoc.Rows[0][1].ToString();
                                dt.Rows[i]["cuoc_hx"] = dt_cuoc.Rows[0][4].ToString();
                                b_phu_phi = chuyen.OBJ_N(dt_cuoc.Rows[0][2].ToString());




                                ghi_chu = tinh_gui.Text;
                                double cuoc_chinh = 0.0;
                                double cuoc_bs = 0.0;
                                double cuoc_cod = 0.0;
                                double vat = 0.0;
                                double p_phi = 0.0;
                                double tcu = 0.0;
                                double tendv = 0.0;
                                double thu = 0.0;
                                double tc_gtgt = 0.0;
                                // A vung_sau value above 100 is taken as a direct amount, so
                                // "25000" puts 25000 into cuoc_bs and resets vung_sau to "0".
                                // Smaller values, and values chuyen_int cannot convert (which
                                // leave 0), are priced through P_CUOC_DV. When its result has a
                                // single column, the text in loi is shown and the import stops.
                                if (vung_sau != "" & vung_sau != "0")
                                {
                                    int tientren50 = 0;
                                    try
                                    {
                                        tientren50 = chuyen_int(vung_sau);
                                    }
                                    catch
                                    {

                                    }
                                    if (tientren50 > 100)
                                    {
                                        dt.Rows[i]["cuoc_bs"] = tientren50;
                                        dt.Rows[i]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        DataTable dt_cuoc2 = P_CUOC_DV(2, ma_kh, bcuoc, vung_sau, kluong, phu, huyen, cgui, "0", "0", ghi_chu, ngay_chung_tu);
                                        if (dt_cuoc2.Rows.Count > 0)
                                        {
                                            if (dt_cuoc2.Columns.Count == 1)
                                           { 
                                                MessageBox.Show(dt_cuoc2.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            dt.Rows[i]["cuoc_bs"] = dt_cuoc2.Rows[0][0].ToString();
                                            dt.Rows[i]["cuoc_phat_bs"] = dt_cuoc2.Rows[0][1].ToString();


                                        }
                                    }

                                }

                                // Any cod other than the string "0" must parse as Int32. so_cod
                                // and so_hd take so_hieu, and tien_hd takes the amount. Fee
                                // lookups run only for a positive amount.
                                if (dt.Rows[i]["cod"].ToString() != "0")
                                {
                                    int dbcod = 0;
                                    string so = dt.Rows[i]["so_hieu"].ToString();
                                    try
                                    {
                                        dbcod =Int32.Parse(dt.Rows[i]["cod"].ToString());
                                     } catch(Exception)
                                    {
                                        MessageBox.Show("loi:tien cod dong "+i.ToString()+":loi");
                                        return;
                                    }
                                    dt.Rows[i]["so_cod"] = so;
                                    dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString();
                                    dt.Rows[i]["so_hd"] = so;
                                    DataTable dt_cod = new DataTable();
                                    DataTable dt_cod_dtac = new DataTable();
                                    if (dbcod > 0)
                                    {
                            // Units 180 to 185 and 300 query CPN_MA_COD_SP_CT with loai_bp as an
                            // extra argument; the others query CPN_MA_COD_CT. The partner lookup
                            // always uses bcuoc in place of ma_kh.
                            if (u.ma_dvi == "181" || u.ma_dvi == "180" || u.ma_dvi == "182" || u.ma_dvi == "183" || u.ma_dvi == "184" || u.ma_dvi == "185" || u.ma_dvi == "300")
                            { 
                                dt_cod = dbsql.Fdt_LKE(new object[] { ma_kh, dbcod, phu, huyen, 0, loai_bp }, "CPN_MA_COD_SP_CT");
                            }
                            else 
                            { 
                                dt_cod = dbsql.Fdt_LKE(new object[] { ma_kh, dbcod, phu, huyen, 0 }, "CPN_MA_COD_CT");
                            }
                            
                                        dt_cod_dtac = dbsql.Fdt_LKE(new object[] { bcuoc, dbcod, phu, huyen, 0 },"CPN_MA_COD_CT");

                                        try
                                        {
                                            // thu_ho and chuyen_tien from the customer lookup are
                                            // added to cuoc_bs, and the partner values are added
                                            // to cuoc_phat_bs. Example: cuoc_bs "5000", thu_ho
                                            // 10000 and chuyen_tien 3000 give cuoc_bs 18000. A
                                            // missing row in either lookup throws here and stops
                                            // the import with the "cuoc cod" message.
                                            dt.Rows[i]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                            dt.Rows[i]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();
                                            dt.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString());
                                            dt.Rows[i]["cuoc_ct_dtac"] = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                                            dt.Rows[i]["cuoc_bs"] = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString());
                                            dt.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                                            // The " Thu <amount>; " text, built from tien_hd via
                                            // chuyen.CH_CSO, is prefixed to ghi_chu only when not
                                            // already present, so it is not doubled. Unit 150
                                            // never gets it.
                                            string tchc = " Thu " + Cthuvien.chuyen.CH_CSO(dt.Rows[i]["tien_hd"].ToString()) + "; ";
                                            if(!dt.Rows[i]["ghi_chu"].ToString().Contains(tchc))
                                            {
                                                if (u.ma_dvi != "150")
                                                    dt.Rows[i]["ghi_chu"] = tchc + " " + dt.Rows[i]["ghi_chu"].ToString();
                                            }

                                        }catch(Exception)
                                        {
                                            MessageBox.Show("loi:cuoc cod dong " + (i + 1).ToString() + ":loi");
                                            return;
                                        }
                                    }

                                }
                                // tong_cuoc is set here to the main plus extra charges, then
                                // overwritten further down with tc_gtgt + p_phi. thu holds
                                // cuoc_phat as a double and is written back unchanged; a
                                // non-numeric cuoc_phat throws into the row catch.
                                cuoc_chinh = chuyen_int(dt.Rows[i]["cuoc_chinh"].ToString());
                                cuoc_bs = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString());
                                cuoc_cod = chuyen_int(dt.Rows[i]["cuoc_cod"].ToString());
                                dt.Rows[i]["tong_cuoc"] = (cuoc_bs + cuoc_chinh).ToString();
                                vat = 0.0;
                                p_phi = 0.0;
                                tendv = 0.0;
                                tc_gtgt = (cuoc_chinh + cuoc_bs);
                                thu = double.Parse(dt.Rows[i]["cuoc_phat"].ToString());
                                    // p_phi is b_phu_phi percent of a base. With creuu "C" the
                                    // base is tc_gtgt, less cuoc_cod when cdauu is not "C";
                                    // otherwise it is cuoc_chinh alone, rounded half to even.
                                    // Example: cuoc_chinh 100000, cuoc_bs 20000, cuoc_cod 10000,
                                    // b_phu_phi 10, creuu "C" and cdauu "K" give p_phi = (120000 −
                                    // 10000) × 10 / 100 = 11000.
                                    if (creuu=="C")
                                {
                                    if (cdauu=="C")
                                        p_phi = Math.Round(tc_gtgt * b_phu_phi / 100.00, 0, MidpointRounding.AwayFromZero);
                                    else
                                        p_phi = Math.Round((tc_gtgt-cuoc_cod) * b_phu_phi / 100.00, 0, MidpointRounding.AwayFromZero);
                                }
                        else
                                    p_phi = Math.Round(cuoc_chinh * b_phu_phi / 100.00);
                                // b_vat and b_vat_dv are 10 when ngay_nh, converted to a number,
                                // is below the constant in the condition, and 8 otherwise. tendv
                                // is that rate as a fraction, 0.10 or 0.08.
                                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                                {
                                    b_vat = 10;
                                    b_vat_dv = 10;
                                } else
                                {
                                    b_vat = 8;
                                    b_vat_dv = 8;
                                }
                                tendv = b_vat / 100.00;
                                // For VND with these rates, vat = (tc_gtgt + p_phi) × tendv to 3
                                // decimals. Example: tc_gtgt 120000, p_phi 11000 and tendv 0.08
                                // give vat 10480, and tcu = 131000 + 10480 = 141480.
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            vat = Math.Round((cuoc_chinh+p_phi) * tendv, 3, MidpointRounding.AwayFromZero)+Math.Round(cuoc_bs/(10+tendv*10), 3, MidpointRounding.AwayFromZero);
                                        else
                                            vat = Math.Round((tc_gtgt+p_phi) * tendv, 3, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round((tc_gtgt+p_phi)  / (10 + tendv * 10), 3, MidpointRounding.AwayFromZero);
                                    }
                                }

                                else
                                {
                                    // For other currencies, p_phi is recomputed as the percent of
                                    // tc_gtgt to 3 decimals, replacing the creuu/cdauu result, and
                                    // vat is taken to 4 decimals.
                                    p_phi = Math.Round(tc_gtgt * b_phu_phi / 100.00, 3, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        vat = Math.Round((tc_gtgt + p_phi) * tendv, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round((tc_gtgt + p_phi) / (10 + tendv * 10), 3, MidpointRounding.AwayFromZero);
                                    }
                                }
                                // tcu is the revenue later written to dthu: tc_gtgt + p_phi, plus
                                // vat when both rates are positive.
                                tcu = tc_gtgt + p_phi;
                                if (b_vat > 0)
                                {
                                    if(b_vat_dv>0)
                                    tcu = tcu + vat;
                            else
                                tcu = cuoc_chinh + Math.Round(cuoc_bs / (10 + tendv * 10)*10,0,MidpointRounding.AwayFromZero) + p_phi + vat;
                                }

                                // With chk_vat unchecked, vat becomes 0 and tcu drops back to
                                // tc_gtgt + p_phi, so the stored revenue carries no VAT.
                                if (chk_vat.Checked == false)
                                {
                                    if (b_vat == 0)
                                    {
                                        cuoc_chinh = Math.Round(cuoc_chinh / (1 + tendv), 0, MidpointRounding.AwayFromZero);
                                        cuoc_bs = Math.Round(cuoc_bs / (1 + tendv), 0, MidpointRounding.AwayFromZero);
                                        tc_gtgt = cuoc_chinh + cuoc_bs;
                                        p_phi = Math.Round(p_phi / (1 + tendv), 0, MidpointRounding.AwayFromZero);
                                    }
                                    vat = 0;
                                    tcu = tc_gtgt + p_phi;

                                }
                                // Writes the row's results. dthu_qd is tcu multiplied by b_tg and
                                // rounded for USD (tcu 12.5 with b_tg 24000 gives 300000); for
                                // other currencies it equals tcu.
                                dt.Rows[i]["tong_cuoc"] = (tc_gtgt + p_phi);
                                dt.Rows[i]["cuoc_phat"] = thu;
                                dt.Rows[i]["p_phi"] = p_phi;
                                dt.Rows[i]["vat"] = vat;
                                dt.Rows[i]["dthu"] = tcu;
                                if (ma_nt.Text == "USD")
                                {
                                    dt.Rows[i]["dthu_qd"] = Math.Round(tcu * b_tg, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dt.Rows[i]["dthu_qd"] = tcu;
                                }
                                // ch_ct is "1" for every imported row in both branches. The blank
                                // checks below ensure cuoc_bs, cuoc_phat and cuoc_phat_bs are
                                // never left empty.
                                dt.Rows[i]["ch_ct"] = "1";
                                if (dt.Rows[i]["cuoc_bs"].ToString() == "") dt.Rows[i]["cuoc_bs"] = "0";
                                if (dt.Rows[i]["cuoc_phat"].ToString() == "") dt.Rows[i]["cuoc_phat"] = "0";
                                if (dt.Rows[i]["cuoc_phat_bs"].ToString() == "") dt.Rows[i]["cuoc_phat_bs"] = "0";
                                // For uutienkl "C", a doanh_thu other than "" or "0" replaces dthu
                                // and dthu_qd. When vat is positive and the currency is VND, vat =
                                // doanh_thu / (10 + tendv × 10), so 108000 / 10.8 gives 10000 and
                                // tong_cuoc 98000. cuoc_chinh and p_phi are then recomputed from
                                // what remains after cuoc_bs. Other currencies only get vat to 2
                                // decimals and tong_cuoc.
                                if (uutienkl == "C")
                                {
                                    if (dt.Rows[i]["doanh_thu"].ToString() != "" & dt.Rows[i]["doanh_thu"].ToString() != "0")
                                    {
                                        double sodaurong = Double.Parse(dt.Rows[i]["doanh_thu"].ToString());
                                        dt.Rows[i]["dthu"] = sodaurong.ToString();
                                        if (ma_nt.Text == "USD")
                                        {
                                            dt.Rows[i]["dthu_qd"] = Math.Round(sodaurong * b_tg, 0, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dt.Rows[i]["dthu_qd"] = sodaurong;
                                        }
                                        if (vat > 0)

                                        {
                                            if (ma_nt.Text == "VND")
                                            {
                                                vat = Math.Round(sodaurong / (10 + tendv * 10));
                                                dt.Rows[i]["vat"] = vat;
                                                dt.Rows[i]["tong_cuoc"] = sodaurong - vat;
                                                cuoc_chinh = Math.Round((sodaurong - vat - cuoc_bs) / (1 + b_phu_phi/100));
                                                dt.Rows[i]["cuoc_chinh"] = cuoc_chinh;
                                                dt.Rows[i]["p_phi"] = sodaurong - vat - cuoc_bs - cuoc_chinh;
                                            }
                                            else
                                            {
                                                vat = Math.Round(sodaurong / (10 + tendv * 10), 2);
                                                dt.Rows[i]["vat"] = vat;
                                                dt.Rows[i]["tong_cuoc"] = sodaurong - vat;
                                            }
                                        }

                                    }

                                }
                            }
                            else
                            {
                                // In modes other than "Hoàn thành", so_cod and so_hd copy so_hieu
                                // and every fee and revenue column is set to "0". Blank kluong and
                                // kluong_qd also become "0".
                                dt.Rows[i]["so_cod"] = dt.Rows[i]["so_hieu"];
                                dt.Rows[i]["so_hd"] = dt.Rows[i]["so_hieu"];
                                dt.Rows[i]["cuoc_cod"] = "0";
                                dt.Rows[i]["cuoc_ct"] = "0";
                                dt.Rows[i]["cuoc_cod_dtac"] = "0";
                                dt.Rows[i]["cuoc_ct_dtac"] = "0";
                                dt.Rows[i]["cuoc_bs"] = "0";
                                dt.Rows[i]["cuoc_phat_bs"] = "0";
                                dt.Rows[i]["tong_cuoc"] = "0";
                                dt.Rows[i]["cuoc_phat"] = "0";
                                dt.Rows[i]["p_phi"] = "0";
                                dt.Rows[i]["vat"] = "0";
                                dt.Rows[i]["dthu_qd"] = "0";
                                dt.Rows[i]["dthu"] = "0";
                                if( dt.Rows[i]["kluong"].ToString().Trim() == "")
                                {
                                    dt.Rows[i]["kluong"] = "0";
                                }
                                if (dt.Rows[i]["kluong_qd"].ToString().Trim() == "")
                                {
                                    dt.Rows[i]["kluong_qd"] = "0";
                                }
                                dt.Rows[i]["cuoc_hx"] = "0";
                                dt.Rows[i]["cuoc_chinh"] = "0";
                                dt.Rows[i]["tien_hd"] = "0";
                                dt.Rows[i]["ch_ct"] = "1";
                                dt.Rows[i]["cuoc_bs"] = "0";
                                dt.Rows[i]["cuoc_phat"] = "0";
                                dt.Rows[i]["cuoc_phat_bs"] = "0";
                            }
                        }
                        catch(Exception eex)
                        {
                            MessageBox.Show(eex.Message + " lỗi dòng "+(i+2).ToString());
                            return;
                        }
                    }
                   
                    // For 680 to 694 the package table is built from a copy of dt taken before
                    // so_kien is removed from dt, because the grid table does not keep so_kien.
                    if (u.ma_dvi=="680" || u.ma_dvi == "681" || u.ma_dvi == "682" || u.ma_dvi == "683" || u.ma_dvi == "684" || u.ma_dvi == "685" || u.ma_dvi == "686" || u.ma_dvi == "687" || u.ma_dvi == "688" || u.ma_dvi == "689" || u.ma_dvi == "690" || u.ma_dvi == "691" || u.ma_dvi == "692" || u.ma_dvi == "693" || u.ma_dvi == "694")
                    {
                        DataTable dt_dt = dt.Copy();
                        
                        bang.P_BO_COT(ref dt_dt, new string[] {"so_kien","kluong","kluong_qd","so_id" }, 1);
                        bang.P_BO_COT(ref dt, "so_kien");
                        DataTable dt_skhang = new DataTable();
                        dt_skhang.Columns.Add("stt");
                        dt_skhang.Columns.Add("dai");
                        dt_skhang.Columns.Add("rong");
                        dt_skhang.Columns.Add("cao");
                        dt_skhang.Columns.Add("kluong");
                        dt_skhang.Columns.Add("kluong_tinh");
                        dt_skhang.Columns.Add("so_luong");
                        dt_skhang.Columns.Add("mo_ta");
                        dt_skhang.Columns.Add("so_id");
                        dt_skhang.Columns.Add("kluong_tt");
                        string sososl = "";
                        int sokl = 0;
                        int sokl1 = 0;
                        int sokl2 = 0;
                        // Rows with so_kien blank or "0" get no package row. kluong and kluong_qd
                        // are parsed after stripping "_" and ","; kluong_tt takes the larger, and
                        // a kluong_qd of 0 is replaced by kluong. Example: kluong_qd "1,200" and
                        // kluong "1500" give kluong 1200, kluong_tinh 1500 and kluong_tt 1500. A
                        // non-numeric value throws here and reaches the outer catch.
                        for (int j = 0; j < dt_dt.Rows.Count; j++)
                        {
                          
                            sososl = dt_dt.Rows[j]["so_kien"].ToString();
                            if (sososl != "" && sososl != "0")
                            {
                                sokl = Int32.Parse(dt_dt.Rows[j]["kluong_qd"].ToString().Replace("_","").Replace(",","").Trim());
                                sokl1 = Int32.Parse(dt_dt.Rows[j]["kluong"].ToString().Replace("_", "").Replace(",", "").Trim());
                                if (sokl1>sokl)
                                {
                                    sokl2 = sokl1;
                                }
                                else
                                {
                                    if(sokl == 0)
                                    {
                                        sokl = sokl1;
                                    }
                                    sokl2 = sokl;
                                }
                                // Each package row has stt "1", zero dimensions and an empty
                                // mo_ta. It is tied to its bill only through so_id, so so_id must
                                // already be set in the pricing loop.
                                DataRow rdt3 = dt_skhang.NewRow();
                                rdt3[0] = "1";
                                rdt3[1] = "0";
                                rdt3[2] = "0";
                                rdt3[3] = "0";
                                rdt3[4] = sokl;
                                rdt3[5] = sokl1;
                                rdt3[6] = dt_dt.Rows[j]["so_kien"].ToString();
                                rdt3[7] = "";
                                rdt3[8] = dt_dt.Rows[j]["so_id"].ToString();
                                rdt3[9] = sokl2;
                                dt_skhang.Rows.Add(rdt3);
                            }
                        }
                        try
                        {
                            // The table is stored in the shared Cthuvien.se.b_dt_sk, replacing any
                            // earlier value, and any error is ignored.
                            Cthuvien.se.b_dt_sk = dt_skhang.Copy();
                        }
                        catch
                        {
                        }

                    }
                    // ten_ctu and ngay_nh are set to today's date only after the loop, so pricing
                    // used the ngay_nh shown before the import.
                    ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                    ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                // doanh_thu is removed before binding, so it serves only the revenue override.
                if (uutienkl == "C")
                {
                    bang.P_BO_COT(ref dt, "doanh_thu");
                }
                // bang_ultra fills the form field kluong_tt from dt, and kluong_tt becomes
                // gr_lke's data source. b_excel is set to "C", then gr_sua, chung_tu_tong and
                // grid2.P_DAT_STT run on gr_lke in that order.
                bang.bang_ultra(ref kluong_tt, dt);
                gr_lke.DataSource = kluong_tt;
                btnchon.Visible = true;
                    b_excel = "C";
                    gr_sua(gr_lke);
                    chung_tu_tong(gr_lke);
                    grid2.P_DAT_STT(gr_lke);
                    
                }
                catch (Exception ex)
                {
                    // Errors outside the row loop end up here and only show their message, such as
                    // an unregistered OLE DB provider, a missing Sheet1 or an unmatched column.
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
