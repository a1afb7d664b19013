/*
 * Reads bills from the first sheet of an Excel workbook, prices them and shows them in gr_lke.
 * nhap_file picks an OLE DB provider by file extension and reads Sheet1 with a fixed column list,
 * whose district column depends on b_nhap_dchi_moi. It copies every cell into an all-text table,
 * drops blank rows and adds the charge columns. When trang_thai reads "Hoàn thành", each row gets
 * province code, district, main charge, extra service, COD fees, surcharge, VAT and revenue from
 * database lookups and from P_CUOC_CHINH and P_CUOC_DV; otherwise the charge columns are zeroed.
 * Any failed check shows a message and returns before the grid is bound.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    /// <summary>
    /// De goi form nay phai nhan thua ke form nhap
    /// </summary>
    public partial class giao_dich_ad_dc_moi : giao_dich
    {


        private void nhap_file()
        {
            // b_so_id_sdbs follows b_file_bstt: "1" for a 1, "0" for anything else.
            b_so_id_ctu = "0";
            string kieu_vhieu = "K";
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else
                b_so_id_sdbs = "0";

            // The session's ma_dvi is used three times: here to set kieu_vhieu, which later lets a
            // doanh_thu column override revenue; further down to choose hx_qd; and to choose the
            // COD procedure.
            se.se_nsd pse_nsd = se.Fse_KTRA();
            if (pse_nsd.ma_dvi == "180" || pse_nsd.ma_dvi == "181" || pse_nsd.ma_dvi == "182" || pse_nsd.ma_dvi == "183" || pse_nsd.ma_dvi == "184" || pse_nsd.ma_dvi == "185" || pse_nsd.ma_dvi == "830" || pse_nsd.ma_dvi == "831")
            {
                kieu_vhieu = "C";
            }
            // If the dialog is cancelled, filePath stays empty and the method returns without
            // touching the form.
            string filePath = string.Empty;
            DataTable dtt = new DataTable();

            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fileDialog.Title = "Select a Excel file";
            if (fileDialog.ShowDialog() == DialogResult.OK)
                filePath = fileDialog.FileName;

            if (filePath == string.Empty)
                return;

            try
            {
                OleDbConnection con = new OleDbConnection();

                // .xlsx files go through ACE 12.0 and every other file through Jet 4.0. IMEX=1
                // with ImportMixedTypes=Text makes the driver read columns that mix numbers and
                // text as text.
                if (filePath.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    con.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                }
                else
                {
                    con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                // This adapter is replaced in both branches. Both queries rename sheet columns to
                // the grid's names (so_bill to so_hieu, ten_nn to ten_kh, dv to vung_sau). They
                // differ only in the district column (xa_phuong or quan_huyen) and the constant
                // dchi_moi, "1" or "0". tinh_cu and huyen_cu start empty and are filled only for
                // new-address files. A sheet that lacks any listed column makes Fill throw, and
                // the outer catch reports it.
                OleDbDataAdapter adap = new OleDbDataAdapter();
                if (b_nhap_dchi_moi == "1")
                {
                    adap = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong, tinh, xa_phuong as quan_huyen, ten_nn as ten_kh, dchi,'1' as dchi_moi,'' as tinh_cu,'' as huyen_cu, dien_thoai, huyen, kluong,so_kien,  dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", con);
                }
                else
                {
                    adap = new OleDbDataAdapter("select stt, so_bill as so_hieu, bill_dtac,loai_bp, ma_kh, phong, tinh, quan_huyen, ten_nn as ten_kh, dchi,'0' as dchi_moi,'' as tinh_cu,'' as huyen_cu, dien_thoai, huyen, kluong,so_kien,  dv as vung_sau, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", con);
                }

                // Fill opens the closed connection itself and closes it again.
                adap.Fill(dtt);



                bang.P_BO_COT(ref dtt, "stt,so_hieu,bill_dtac,loai_bp,ma_kh,phong,dien_thoai,tinh,quan_huyen,ten_kh,dchi,dchi_moi,tinh_cu,huyen_cu,huyen,kluong,so_kien,vung_sau,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod", 1);

                // Clone copies only the schema. Column types can be changed only while a column
                // holds no data, so they are retyped on the empty copy. Columns["..."] returns
                // null for a missing column, so an absent loai_bp or so_kien throws inside the
                // inner try and is ignored.
                DataTable dt_full = dtt.Clone();
                dt_full.Columns["dien_thoai"].DataType = typeof(string);
                dt_full.Columns["so_hieu"].DataType = typeof(string);
                dt_full.Columns["bill_dtac"].DataType = typeof(string);
                dt_full.Columns["ten_kh"].DataType = typeof(string);
                dt_full.Columns["huyen"].DataType = typeof(string);
                dt_full.Columns["kluong"].DataType = typeof(string);
                dt_full.Columns["kluong_qd"].DataType = typeof(string);
                dt_full.Columns["cod"].DataType = typeof(string);
                dt_full.Columns["khai_gia"].DataType = typeof(string);
                dt_full.Columns["stt"].DataType = typeof(string);
                try
                {
                    dt_full.Columns["loai_bp"].DataType = typeof(string);
                    dt_full.Columns["so_kien"].DataType = typeof(string);
                }
                catch { }
                dt_full.AcceptChanges();

                // Each cell is copied through ToString, so DBNull becomes "" and a number becomes
                // its text form.
                for (int i = 0; i < dtt.Rows.Count; i++)
                {
                    dt_full.Rows.Add();
                    for (int j = 0; j < dtt.Columns.Count; j++)
                    {
                        dt_full.Rows[i][j] = dtt.Rows[i][j].ToString();
                    }
                }

                // The sheet's note column now sits under cuoc_chinh. For a finished import it is
                // copied back into the new ghi_chu column before cuoc_chinh is overwritten with
                // the computed charge.
                bang.P_DOI_TENCOL(ref dt_full, "ghi_chu", "cuoc_chinh");

                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref dt_full, "ma_kh");
                }
                // A blank huyen becomes "0" so that later integer parsing has a value. A row with
                // both ma_kh and so_hieu blank gets "xoa" in ma_kh, and P_BO_HANG receives that
                // marker.
                for (int i = 0; i < dt_full.Rows.Count; i++)
                {
                    if (dt_full.Rows[i]["huyen"].ToString() == "")
                    {
                        dt_full.Rows[i]["huyen"] = "0";
                    }

                    if (dt_full.Rows[i]["ma_kh"].ToString().Trim() == "" & dt_full.Rows[i]["so_hieu"].ToString().Trim() == "")
                        dt_full.Rows[i]["ma_kh"] = "xoa";
                }
                bang.P_BO_HANG(ref dt_full, "ma_kh", "xoa");
                // Columns added without a type are string columns, so every number later assigned
                // to them is stored as text.
                dt_full.Columns.Add("cot_1");
                dt_full.Columns.Add("cuoc_bs");
                dt_full.Columns.Add("p_phi");
                dt_full.Columns.Add("tong_cuoc", typeof(string));
                dt_full.Columns.Add("vat");
                dt_full.Columns.Add("dthu");
                dt_full.Columns.Add("ghi_chu");
                dt_full.Columns.Add("ch_ct");
                dt_full.Columns.Add("so_id");
                dt_full.Columns.Add("ma_dvi");
                dt_full.Columns.Add("ma_dvi_htai");
                dt_full.Columns.Add("ten_ctu");
                dt_full.Columns.Add("so_id_ctu");
                dt_full.Columns.Add("ngay_ht");
                dt_full.Columns.Add("nsd");
                dt_full.Columns.Add("bang_cuoc");
                dt_full.Columns.Add("cuoc_phat");
                dt_full.Columns.Add("cuoc_phat_bs");
                dt_full.Columns.Add("c_k");
                dt_full.Columns.Add("ma_tinh");
                dt_full.Columns.Add("dthu_qd");
                dt_full.Columns.Add("cuoc_hx");
                dt_full.Columns.Add("knoi");
                dt_full.Columns.Add("so_cod");
                dt_full.Columns.Add("tien_hd");
                dt_full.Columns.Add("so_hd");

                dt_full.Columns.Add("cuoc_cod");
                dt_full.Columns.Add("cuoc_ct");
                dt_full.Columns.Add("cuoc_cod_dtac");
                dt_full.Columns.Add("cuoc_ct_dtac");

                // The P_DOI_VTRI calls rearrange column positions for the grid, and any failure in
                // the address moves is ignored. cot_1 serves only as the position for ghi_chu and
                // is dropped afterwards.
                bang.P_DOI_VTRI(ref dt_full, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dt_full, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dt_full, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dt_full, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dt_full, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref dt_full, "ghi_chu", "cot_1");
                bang.P_DOI_VTRI(ref dt_full, "dien_thoai", "dchi");
                bang.P_DOI_VTRI(ref dt_full, "dien_thoai", "ten_kh");
                try
                {
                    bang.P_DOI_VTRI(ref dt_full, "dien_thoai", "quan_huyen");

                }
                catch { }
                try
                {
                    bang.P_DOI_VTRI(ref dt_full, "dien_thoai", "tinh");
                }
                catch { }

                try
                {
                    bang.P_DOI_VTRI(ref dt_full, "dchi", "huyen_cu");
                    bang.P_DOI_VTRI(ref dt_full, "dchi", "tinh_cu");
                    bang.P_DOI_VTRI(ref dt_full, "dchi", "dchi_moi");
                }
                catch { }
                bang.P_BO_COT(ref dt_full, "cot_1");

                // The table is named before bang_xml turns it into XML for the bstt procedure.
                dt_full.TableName = "bill";
                string ma_kh;


                // For a bstt file the whole table is sent as XML to CPN_BSTT_EXCEL_TRAN_NH_560.
                // Its result replaces dt_full, so every step below works on the columns that
                // procedure returns.
                if (b_file_bstt == 1)
                {
                    string bxml = bang.bang_xml(dt_full);
                    DataTable dt_full2 = dbsql.Fdt_LKE(bxml, "CPN_BSTT_EXCEL_TRAN_NH_560");
                    dt_full = dt_full2;

                }

                // The first row's tinh length sets the format for the rest. If it is 3, a later
                // 2-character code stops the import. If it is 2, any other length stops it. For
                // example, "HN" followed by "100" fails at index 1. Any 2-character code sets
                // loai_dc to "C", which skips the province lookup and sets tieu_chuan to 1. The
                // row shown in this message is zero-based.
                string loai_dc = "K";
                int do_dai = 0, do_dai_dau = 0;
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < dt_full.Rows.Count; i++)
                    {
                        if (i == 0)
                            do_dai_dau = dt_full.Rows[i]["tinh"].ToString().Length;
                        do_dai = dt_full.Rows[i]["tinh"].ToString().Length;
                        if (do_dai_dau == 3 & do_dai == 2)
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi nơi đến dòng " + i.ToString()); return;

                        }
                        if (do_dai_dau == 2 & do_dai != 2)
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi nơi đến dòng " + i.ToString()); return;

                        }
                        if (do_dai == 2)
                            loai_dc = "C";

                        // cod is rounded to a whole number with the default banker's rounding, so
                        // 12500.6 becomes 12501 and 12500.5 becomes 12500. A parse failure, such
                        // as a blank cell, only shows a message here. That text then fails
                        // int.Parse further down, and the import stops.
                        dt_full.Rows[i]["ghi_chu"] = dt_full.Rows[i]["cuoc_chinh"].ToString();
                        try
                        {
                            dt_full.Rows[i]["cod"] = Math.Round(double.Parse(dt_full.Rows[i]["cod"].ToString()));
                        }
                        catch { System.Windows.Forms.MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi"); }
                    }
                }

                dtt = dt_full.Copy();

                bang.P_BO_COT(ref dtt, new string[] { "so_hieu", "khai_gia" }, 1);
                // khai_gia is removed from dt_full, so it is not shown in the grid.
                bang.P_BO_COT(ref dt_full, "khai_gia");

                bang.P_CH_GTRI(ref dt_full, "cuoc_chinh", "ghi_chu");

                string tinh_den = "";
                ma_kh = "";
                int huyen_den = 0;
                // hx_qd starts as the rate table selected in ma_bcuoc, and a null selection throws
                // into the outer catch. The unit checks below then replace it with fixed codes.
                // They run in order, so a later match overrides an earlier one. hx_qd is also
                // passed as the first argument of the partner COD lookup.
                string hx_qd = ma_bcuoc.SelectedValue.ToString();

                if (pse_nsd.ma_dvi == "650" || pse_nsd.ma_dvi == "710" || pse_nsd.ma_dvi == "720" || pse_nsd.ma_dvi == "730" || pse_nsd.ma_dvi == "740" || pse_nsd.ma_dvi == "170" || pse_nsd.ma_dvi == "171" || pse_nsd.ma_dvi == "172" || pse_nsd.ma_dvi == "680" || pse_nsd.ma_dvi == "681" || pse_nsd.ma_dvi == "682" || pse_nsd.ma_dvi == "683" || pse_nsd.ma_dvi == "684" || pse_nsd.ma_dvi == "685" || pse_nsd.ma_dvi == "686" || pse_nsd.ma_dvi == "687" || pse_nsd.ma_dvi == "688" || pse_nsd.ma_dvi == "689" || pse_nsd.ma_dvi == "690" || pse_nsd.ma_dvi == "691" || pse_nsd.ma_dvi == "760" || pse_nsd.ma_dvi == "180" || pse_nsd.ma_dvi == "181" || pse_nsd.ma_dvi == "182" || pse_nsd.ma_dvi == "183" || pse_nsd.ma_dvi == "184" || pse_nsd.ma_dvi == "110" || pse_nsd.ma_dvi == "120" || pse_nsd.ma_dvi == "150" || pse_nsd.ma_dvi == "190" || pse_nsd.ma_dvi == "144" || pse_nsd.ma_dvi == "141" || pse_nsd.ma_dvi == "641" || pse_nsd.ma_dvi == "140" || pse_nsd.ma_dvi == "280" || pse_nsd.ma_dvi == "300" || pse_nsd.ma_dvi == "260" || pse_nsd.ma_dvi == "310" || pse_nsd.ma_dvi == "320" || pse_nsd.ma_dvi == "330" || pse_nsd.ma_dvi == "350" || pse_nsd.ma_dvi == "642" || pse_nsd.ma_dvi == "380" || pse_nsd.ma_dvi == "390" || pse_nsd.ma_dvi == "400" || pse_nsd.ma_dvi == "290" || pse_nsd.ma_dvi == "420" || pse_nsd.ma_dvi == "430" || pse_nsd.ma_dvi == "440" || pse_nsd.ma_dvi == "460" || pse_nsd.ma_dvi == "500" || pse_nsd.ma_dvi == "220" || pse_nsd.ma_dvi == "340" || pse_nsd.ma_dvi == "660" || pse_nsd.ma_dvi == "631" || pse_nsd.ma_dvi == "550" || pse_nsd.ma_dvi == "510" || pse_nsd.ma_dvi == "580" || pse_nsd.ma_dvi == "240" || pse_nsd.ma_dvi == "590" || pse_nsd.ma_dvi == "360" || pse_nsd.ma_dvi == "570" || pse_nsd.ma_dvi == "820" || pse_nsd.ma_dvi == "100" || pse_nsd.ma_dvi == "531" || pse_nsd.ma_dvi == "480" || pse_nsd.ma_dvi == "150" || b_kieu_cty_moi == "141")
                    hx_qd = "TUPHAT";
                if (pse_nsd.ma_dvi == "260" || pse_nsd.ma_dvi == "261" || pse_nsd.ma_dvi == "262")
                    hx_qd = "TUPHAT";
                if (pse_nsd.ma_dvi == "530" || pse_nsd.ma_dvi == "533" || pse_nsd.ma_dvi == "534" || pse_nsd.ma_dvi == "535")
                    hx_qd = "VIPTP";
                if (pse_nsd.ma_dvi == "630")
                    hx_qd = "ASEAN";
                // For a finished import, P_DON runs on ma_kh here whatever b_file_bstt is.
                if (trang_thai.Text == "Hoàn thành")
                    bang.P_DON(ref dt_full, "ma_kh");

                // The two settings switches control the surcharge formula below. vat_dv "C" rounds
                // away from zero. ppnl_cod then decides whether the COD fee is subtracted first:
                // with cuoc_chinh 50000, COD fee 10000 and b_phu_phi 10, "C" gives 5000 and "K"
                // gives 4000. With vat_dv "K", only bv is used, and it is rounded with banker's
                // rounding.
                string vat_dv = "K", ppnl_cod = "K";
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    vat_dv = "C";
                }
                if (lenh.FQL_KTRA("ppnl_cod") == "C")
                {
                    ppnl_cod = "C";
                }
                // Rows whose so_id is "0" or blank get 10001, 10002 and so on in row order. Rows
                // that already have an so_id keep it.
                b_id_dong_moi = 10001;
                for (int i = 0; i < dt_full.Rows.Count; i++)
                {
                    try
                    {
                        if (dt_full.Rows[i]["so_id"].ToString() == "0" || dt_full.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            dt_full.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                        // A blank tinh skips the lookup and leaves ma_tinh empty. For 3-character
                        // codes, CPN_MA_TINH_MA_BCHINH supplies ma_tinh, and an empty result
                        // throws on Rows[0], stopping the import at row i+1. For 2-character codes
                        // the code is stored as it is.
                        tinh_den = dt_full.Rows[i]["tinh"].ToString().Trim();
                        if (tinh_den != "")
                        {
                            DataTable dttm = new DataTable();
                            if (loai_dc == "K")
                                dttm = dbsql.Fdt_LKE(tinh_den, "CPN_MA_TINH_MA_BCHINH");

                            string ma_tinh = tinh_den;
                            try
                            {
                                if (loai_dc == "K")
                                    ma_tinh = dttm.Rows[0][0].ToString();

                                dt_full.Rows[i]["ma_tinh"] = ma_tinh;
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("Lỗi:mã tỉnh dòng" + (i + 1).ToString());
                                return;
                            }
                        }
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            dt_full.Rows[i]["bang_cuoc"] = hx_qd;
                            ma_kh = dt_full.Rows[i]["ma_kh"].ToString();
                            try
                            {
                                // A missing customer, or a failed lookup, stops the whole import.
                                DataTable dtkh = dbsql.Fdt_LKE(ma_kh, "CPN_MA_KH_TEN");
                                if (dtkh.Rows.Count == 0)
                                {
                                    MessageBox.Show("loi: Mã kh " + ma_kh + " chưa khai báo");
                                    return;
                                }
                            }
                            catch
                            {
                                MessageBox.Show("loi: Mã kh " + ma_kh + " chưa khai báo");
                                return;
                            }
                            // The message names the bill by its stt value, not by its row
                            // position.
                            string loai_bp = dt_full.Rows[i]["loai_bp"].ToString();
                            if (loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt_full.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            // For bstt files, huyen is read from the sheet and not written back,
                            // and anything unparsable counts as 0. For new-address files,
                            // CPN_GET_HUYEN maps the ward and province to a district and fills
                            // tinh_cu and huyen_cu. huyen_den is declared outside the loop, so if
                            // no row comes back it keeps the previous bill's value, which is 0 for
                            // the first bill.
                            if (b_file_bstt == 1)
                            {
                                try
                                {
                                    huyen_den = int.Parse(dt_full.Rows[i]["huyen"].ToString());
                                }
                                catch
                                {
                                    huyen_den = 0;
                                }
                            }
                            else
                            {
                                if (b_nhap_dchi_moi == "1")
                                {
                                    string ma_xa = dt_full.Rows[i]["quan_huyen"].ToString();
                                    object[] mang = {ma_xa,tinh_den};
                                    DataTable dthuyen = dbsql.Fdt_LKE(mang, "CPN_GET_HUYEN");
                                    if (dthuyen.Rows.Count > 0)
                                    {
                                        if (dthuyen.Rows[0]["huyen"].ToString() == "")
                                        {
                                            huyen_den = 0;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                huyen_den = int.Parse(dthuyen.Rows[0]["huyen"].ToString());
                                            }
                                            catch
                                            {
                                                huyen_den = 0;
                                            }
                                        }
                                        dt_full.Rows[i]["tinh_cu"] = dthuyen.Rows[0]["ma_tinh"].ToString();
                                        dt_full.Rows[i]["huyen_cu"] = dthuyen.Rows[0]["ten_huyen"].ToString();
                                    }
                                }
                                else
                                {
                                    // For old-address files, the district is found in the session
                                    // table se.b_dt_huyen, filtered by province and matched on ma.
                                    // A miss or an unparsable value gives 0.
                                    string ma_xa = dt_full.Rows[i]["quan_huyen"].ToString();
                                    DataTable dt_huyen;
                                    dt_huyen = bang.Fdt_LOC(se.b_dt_huyen, "ma_tinh", tinh_den);
                                    int i_row = bang.Fi_TIM_ROW(dt_huyen, "ma", ma_xa);
                                    try
                                    {
                                        huyen_den = int.Parse(dt_huyen.Rows[i_row]["huyen"].ToString());
                                    }
                                    catch
                                    {
                                        huyen_den = 0;
                                    }
                                }
                                dt_full.Rows[i]["huyen"] = huyen_den;


                            }

                            // A vung_sau of "0" counts the same as no extra service.
                            string vung_sau = dt_full.Rows[i]["vung_sau"].ToString();
                            if (vung_sau == "0")
                                vung_sau = "";
                            string kluong = dt_full.Rows[i]["kluong"].ToString();
                            string noi_gui = tinh_gui.Text;

                            int tieu_chuan = 0;
                            if (loai_dc == "C")
                                tieu_chuan = 1;
                            int ng_nhan = chuyen.CNG_SO(ngay_nh.Text);

                            // P_CUOC_CHINH returns column 0 as the main charge, "0" meaning no
                            // rate. Column 1 goes to cuoc_phat, column 2 is the surcharge percent,
                            // and column 4 goes to cuoc_hx. b_phu_phi is a field overwritten for
                            // each bill and used in every formula below.
                            DataTable dt_cuoc = P_CUOC_CHINH(1, ma_kh, hx_qd, loai_bp, kluong, tinh_den, huyen_den, tieu_chuan, noi_gui, ng_nhan);
                            if (dt_cuoc.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt_full.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            else
                            {
                                dt_full.Rows[i]["cuoc_chinh"] = dt_cuoc.Rows[0][0].ToString();
                                dt_full.Rows[i]["cuoc_phat"] = dt_cuoc.Rows[0][1].ToString();
                                dt_full.Rows[i]["cuoc_hx"] = dt_cuoc.Rows[0][4].ToString();
                                b_phu_phi = chuyen.OBJ_N(dt_cuoc.Rows[0][2].ToString());
                            }
                            noi_gui = tinh_gui.Text;
                            // A numeric vung_sau above 100 is taken as an amount: "15000" becomes
                            // cuoc_bs 15000, and vung_sau is cleared to "0". Any other value,
                            // including text that chuyen_int cannot convert, is looked up as a
                            // service code through P_CUOC_DV. A single-column result carries an
                            // error text in loi, and the import stops.
                            if (vung_sau != "" & vung_sau != "0")
                            {
                                int tien_bs = 0;
                                try
                                {
                                    tien_bs = chuyen_int(vung_sau);
                                }
                                catch { }

                                if (tien_bs > 100)
                                {
                                    dt_full.Rows[i]["cuoc_bs"] = tien_bs;
                                    dt_full.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    DataTable dt_dv = P_CUOC_DV(2, ma_kh, hx_qd, vung_sau, kluong, tinh_den, huyen_den, tieu_chuan, "0", "0", noi_gui, ng_nhan);
                                    if (dt_dv.Rows.Count > 0)
                                    {
                                        if (dt_dv.Columns.Count == 1)
                                        {
                                            System.Windows.Forms.MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dt_full.Rows[i]["cuoc_bs"] = dt_dv.Rows[0][0].ToString();
                                        dt_full.Rows[i]["cuoc_phat_bs"] = dt_dv.Rows[0][1].ToString();
                                    }
                                }
                            }
                            string so_cod;
                            // A blank cod also differs from "0" and fails int.Parse, so it stops
                            // the import. A negative amount fills so_cod, tien_hd and so_hd but
                            // skips the fee lookups.
                            if (dt_full.Rows[i]["cod"].ToString() != "0")
                            {
                                int tien_cod = 0;
                                so_cod = dt_full.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    tien_cod = int.Parse(dt_full.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }

                                dt_full.Rows[i]["so_cod"] = so_cod;

                                dt_full.Rows[i]["tien_hd"] = dt_full.Rows[i]["cod"].ToString();
                                dt_full.Rows[i]["so_hd"] = so_cod;

                                DataTable dt_dv = new DataTable();
                                DataTable dthxcr = new DataTable();

                                // Customer COD fees come from CPN_MA_COD_SP_CT for the listed
                                // units, which also pass loai_bp, and from CPN_MA_COD_CT
                                // otherwise. Partner fees come from CPN_MA_COD_CT keyed by hx_qd.
                                // The fees are added to the extra charge: cuoc_bs 5000 plus thu_ho
                                // 10000 plus chuyen_tien 3000 gives 18000. An empty result throws
                                // on Rows[0] and stops the import.
                                if (tien_cod > 0)
                                {
                                    object[] mangdv;
                                    if (pse_nsd.ma_dvi == "180" || pse_nsd.ma_dvi == "181" || pse_nsd.ma_dvi == "182" || pse_nsd.ma_dvi == "183" || pse_nsd.ma_dvi == "184" || pse_nsd.ma_dvi == "185" || pse_nsd.ma_dvi == "300")
                                    {
                                        mangdv = new object[] { ma_kh, tien_cod, tinh_den, huyen_den, 0, loai_bp };
                                        dt_dv = dbsql.Fdt_LKE(mangdv, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        mangdv = new object[] { ma_kh, tien_cod, tinh_den, huyen_den, 0 };
                                        dt_dv = dbsql.Fdt_LKE(mangdv, "CPN_MA_COD_CT");
                                    }

                                    object[] mangdv1 = new object[] { hx_qd, tien_cod, tinh_den, huyen_den, 0 };
                                    dthxcr = dbsql.Fdt_LKE(mangdv1, "CPN_MA_COD_CT");
                                    try
                                    {
                                        dt_full.Rows[i]["cuoc_cod"] = chuyen_int(dt_dv.Rows[0]["thu_ho"].ToString());
                                        dt_full.Rows[i]["cuoc_ct"] = dt_dv.Rows[0]["chuyen_tien"].ToString();
                                        dt_full.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dthxcr.Rows[0]["thu_ho"].ToString());
                                        dt_full.Rows[i]["cuoc_ct_dtac"] = dthxcr.Rows[0]["chuyen_tien"].ToString();

                                        dt_full.Rows[i]["cuoc_bs"] = chuyen_int(dt_full.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_dv.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_dv.Rows[0]["chuyen_tien"].ToString());
                                        dt_full.Rows[i]["cuoc_phat_bs"] = chuyen_int(dt_full.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dthxcr.Rows[0]["thu_ho"].ToString()) + chuyen_int(dthxcr.Rows[0]["chuyen_tien"].ToString());
                                        // The " Thu amount; " note is put in front of ghi_chu only
                                        // if ghi_chu does not already contain it, and never for
                                        // unit 150.
                                        string cod = " Thu " + chuyen.CH_CSO(dt_full.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!dt_full.Rows[i]["ghi_chu"].ToString().Contains(cod))
                                        {
                                            if (pse_nsd.ma_dvi != "150")
                                            {
                                                dt_full.Rows[i]["ghi_chu"] = cod + " " + dt_full.Rows[i]["ghi_chu"].ToString();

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


                            // bs now includes any COD fees, and ktkb holds the customer COD
                            // collection fee alone. The tong_cuoc written here is replaced further
                            // down. double.Parse throws on a blank cuoc_phat, and the row catch
                            // reports it.
                            double bv = chuyen_int(dt_full.Rows[i]["cuoc_chinh"].ToString());
                            double bs = chuyen_int(dt_full.Rows[i]["cuoc_bs"].ToString());

                            dt_full.Rows[i]["tong_cuoc"] = (bs + bv).ToString();
                            double p_phi = 0;
                            double vat = 0;
                            double ktkb = chuyen_int(dt_full.Rows[i]["cuoc_cod"].ToString());
                            double kcvv = 0;
                            double cuoc_chinh = bv + bs;
                            double hd_t = double.Parse(dt_full.Rows[i]["cuoc_phat"].ToString());
                            if (vat_dv == "C")
                            {
                                if (ppnl_cod == "C")
                                    p_phi = System.Math.Round(cuoc_chinh * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    p_phi = System.Math.Round((cuoc_chinh - ktkb) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                p_phi = System.Math.Round(bv * b_phu_phi / 100);
                            // The date number from ngay_nh sets both VAT fields to 10 below
                            // 20230700 and to 8 from then on. Because both are always set together
                            // and above zero, VND takes (cuoc_chinh + p_phi) * kcvv rounded to 3
                            // decimals.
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
                            kcvv = b_vat / 100;
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        vat = Math.Round((bv + p_phi) * kcvv, 3, MidpointRounding.AwayFromZero) + Math.Round(bs / (10 + kcvv * 10), 3, MidpointRounding.AwayFromZero);
                                    else
                                        vat = Math.Round((cuoc_chinh + p_phi) * kcvv, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat = Math.Round((cuoc_chinh + p_phi) / (10 + kcvv * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // For any currency other than VND, the surcharge is recomputed on
                                // cuoc_chinh at 3 decimals, whatever the ppnl settings, and VAT is
                                // rounded to 4 decimals.
                                p_phi = Math.Round(cuoc_chinh * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    vat = Math.Round((cuoc_chinh + p_phi) * kcvv, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {

                                    vat = Math.Round((cuoc_chinh + p_phi) / (10 + kcvv * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }

                            // With both VAT fields above zero, thanh_tien is cuoc_chinh + p_phi +
                            // vat. Unchecking chk_vat clears vat, and thanh_tien becomes
                            // cuoc_chinh + p_phi.
                            double thanh_tien = cuoc_chinh + p_phi;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    thanh_tien = thanh_tien + vat;
                                else
                                    thanh_tien = bv + Math.Round(bs / (10 + b_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + p_phi + vat;
                            }
                            if (chk_vat.Checked == false)
                            {
                                if (b_vat == 0)
                                {
                                    bv = Math.Round(bv / (1 + kcvv), 0, MidpointRounding.AwayFromZero);
                                    bs = Math.Round(bs / (1 + kcvv), 0, MidpointRounding.AwayFromZero);
                                    cuoc_chinh = bv + bs;
                                    p_phi = Math.Round(p_phi / (1 + kcvv), 0, MidpointRounding.AwayFromZero);
                                }
                                vat = 0;
                                thanh_tien = cuoc_chinh + p_phi;
                            }
                            // The final tong_cuoc excludes VAT, and dthu includes it. For USD,
                            // dthu_qd is converted at b_tg and rounded: 12.5 at 24000 gives
                            // 300000.
                            dt_full.Rows[i]["tong_cuoc"] = cuoc_chinh + p_phi;
                            dt_full.Rows[i]["cuoc_phat"] = hd_t;
                            dt_full.Rows[i]["p_phi"] = p_phi;
                            dt_full.Rows[i]["vat"] = vat;
                            dt_full.Rows[i]["dthu"] = thanh_tien;
                            if (ma_nt.Text == "USD")
                            {
                                dt_full.Rows[i]["dthu_qd"] = Math.Round(thanh_tien * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dt_full.Rows[i]["dthu_qd"] = thanh_tien;
                            }
                            dt_full.Rows[i]["ch_ct"] = "1";
                            // Fee columns left blank, for example cuoc_bs when there is neither an
                            // extra service nor COD, are set to "0".
                            if (dt_full.Rows[i]["cuoc_bs"].ToString() == "")
                                dt_full.Rows[i]["cuoc_bs"] = "0";
                            if (dt_full.Rows[i]["cuoc_phat"].ToString() == "")
                                dt_full.Rows[i]["cuoc_phat"] = "0";
                            if (dt_full.Rows[i]["cuoc_phat_bs"].ToString() == "")
                                dt_full.Rows[i]["cuoc_phat_bs"] = "0";
                            // For kieu_vhieu units, a non-zero doanh_thu replaces the computed
                            // revenue. With VAT in VND, the other amounts are worked back from it:
                            // vat = round(dvu / (10 + kcvv*10)), tong_cuoc = dvu - vat, bv =
                            // round((dvu - vat - bs) / (1 + b_phu_phi/100)). p_phi takes the
                            // remainder, so bv + bs + p_phi + vat equals dvu exactly.
                            if (kieu_vhieu == "C" && dt_full.Columns.Contains("doanh_thu"))
                            {
                                if (dt_full.Rows[i]["doanh_thu"].ToString() != "" & dt_full.Rows[i]["doanh_thu"].ToString() != "0")
                                {
                                    double dvu;
                                    dvu = double.Parse(dt_full.Rows[i]["doanh_thu"].ToString());
                                    dt_full.Rows[i]["dthu"] = dvu.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        dt_full.Rows[i]["dthu_qd"] = Math.Round(dvu * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dt_full.Rows[i]["dthu_qd"] = dvu;
                                    }
                                    if (vat > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            vat = Math.Round(dvu / (10 + kcvv * 10));
                                            dt_full.Rows[i]["vat"] = vat;
                                            dt_full.Rows[i]["tong_cuoc"] = dvu - vat;
                                            bv = Math.Round((dvu - vat - bs) / (1 + b_phu_phi / 100));
                                            dt_full.Rows[i]["cuoc_chinh"] = bv;
                                            dt_full.Rows[i]["p_phi"] = dvu - vat - bs - bv;
                                        }
                                        else
                                        {
                                            vat = Math.Round(dvu / (10 + kcvv * 10), 2);
                                            dt_full.Rows[i]["vat"] = vat;
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            // When the status is not finished, no lookups run. All amounts become
                            // "0", so_cod and so_hd copy so_hieu, and blank weights become "0".
                            dt_full.Rows[i]["so_cod"] = dt_full.Rows[i]["so_hieu"];
                            dt_full.Rows[i]["so_hd"] = dt_full.Rows[i]["so_hieu"];
                            dt_full.Rows[i]["cuoc_cod"] = "0";
                            dt_full.Rows[i]["cuoc_ct"] = "0";
                            dt_full.Rows[i]["cuoc_cod_dtac"] = "0";
                            dt_full.Rows[i]["cuoc_ct_dtac"] = "0";
                            dt_full.Rows[i]["cuoc_bs"] = "0";
                            dt_full.Rows[i]["cuoc_phat_bs"] = "0";
                            dt_full.Rows[i]["tong_cuoc"] = "0";
                            dt_full.Rows[i]["cuoc_phat"] = "0";
                            dt_full.Rows[i]["p_phi"] = "0";
                            dt_full.Rows[i]["vat"] = "0";
                            dt_full.Rows[i]["dthu_qd"] = "0";
                            dt_full.Rows[i]["dthu"] = "0";
                            if (dt_full.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                dt_full.Rows[i]["kluong"] = "0";
                            }
                            if (dt_full.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                dt_full.Rows[i]["kluong_qd"] = "0";
                            }
                            dt_full.Rows[i]["cuoc_hx"] = "0";
                            dt_full.Rows[i]["cuoc_chinh"] = "0";
                            dt_full.Rows[i]["tien_hd"] = "0";
                            dt_full.Rows[i]["ch_ct"] = "1";
                            dt_full.Rows[i]["cuoc_bs"] = "0";
                            dt_full.Rows[i]["cuoc_phat"] = "0";
                            dt_full.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception exx)
                    {
                        MessageBox.Show(exx.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }
                }

                // ngay_nh is reset to today only after pricing, so the rates and VAT rate above
                // used the date that was on the form before the import.
                ten_ctu.Text = "Nhap tu dong" + System.DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");


                // doanh_thu is used only for pricing and is dropped before the table is bound.
                if (kieu_vhieu == "C")
                {
                    bang.P_BO_COT(ref dt_full, "doanh_thu");
                }


                // The priced table is bound through ultraDataSource1. b_excel "C" records that the
                // grid now holds imported rows.
                bang.bang_ultra(ref ultraDataSource1, dt_full);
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
