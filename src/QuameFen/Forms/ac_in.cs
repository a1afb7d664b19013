/*
 * Lets the user pick a customer code, edit receiver details and a number range, then send receipts
 * or labels to .rpt report files. Load binds the code dropdown to a trimmed copy of se.b_dt_ma_kh,
 * and leaving the dropdown looks that customer up to fill name, address and phone. The "In" button
 * runs bill_a5_ttiep, which fetches one customer row, overwrites it with the form fields and
 * passes a fresh copy to BC_KT or BC_KT_printname for each bill. The "In Tem" button runs
 * bill_tem_ttiep, which packs three codes into each row and sends seven rows per page. Both paths
 * pick the printer through printDialog1/printDocument1 and work out the bill count the same way.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Forms
{
    public partial class ac_in : fnhap
    {
        public ac_in()
        {
            InitializeComponent();
        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        private void nhom_cp_Load(object sender, EventArgs e)
        {

        }
        private void nhom_cp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }
        private void CHUYEN_HANG()
        {
        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG();
        }

        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }

        /// <summary>
        /// An empty kind prints directly; only "xem" opens a preview in bill_a5_ttiep.
        /// </summary>
        private void btn_nhap_Click_1(object sender, EventArgs e)
        {

            bill_a5_ttiep("");
        }
        /// <summary>
        /// Builds one report data set per bill. Each set holds an empty dt_ct and a one-row
        /// customer table named TSO.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd se_ = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ct = new DataTable();
            DataTable dt_chot_so_tt = new DataTable();
            
            //Chọn máy in
            string prnDocName = "";
            
            // Only these units choose a printer. Cancelling stops the whole run. Other units keep
            // prnDocName empty and later go through BC_KT instead of BC_KT_printname.
            if (se_.ma_dvi=="160" || se_.ma_dvi == "120" || se_.ma_dvi == "360" || se_.ma_dvi == "530" || se_.ma_dvi == "531"|| se_.ma_dvi == "533")
            {
                this.printDialog1.Document = printDocument1;
                DialogResult result = this.printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    prnDocName = printDocument1.PrinterSettings.PrinterName;
                }
                else return;
            }
            //end chọn máy in
            //In liên tiếp
            int so_lan_in = chuyen.OBJ_I(so_luong.Value);
            // A non-zero start number replaces so_luong with the inclusive range size. For
            // example, tu_so 100 and den_so 104 give 5 bills.
            if (tu_so.Value.ToString() != "0")
            {
                so_lan_in = int.Parse(den_so.Value.ToString()) - int.Parse(tu_so.Value.ToString()) + 1;
                if (so_lan_in < 0)
                {
                    MessageBox.Show("loi:số không hợp lệ:loi");
                }
            }
            // A count of zero ends the run before any lookup.
            if (so_lan_in == 0)
            {
                MessageBox.Show("Lỗi: Số lượng bill!");
                return;
            }
            //Kiểm tra khách hàng
            int sodong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma.Value);
            // neu ma k.h khong co trong bang
            if (sodong < 0)
            {
                MessageBox.Show("Lỗi: Mã khách hàng!");
                return;
            }
            // The customer code is the only parameter of the lookup. Units 120 and 730 query
            // PHD_MA_KH_TT_120, and all others query PHD_MA_KH_TT.
            object[] d_tso = new object[]
                    {
                        ma.Value.ToString()
                    };
            // LAY DU LIEU
            if (se_.ma_dvi == "120" || se_.ma_dvi == "730")
            {
                dt = dbsql.Fdt_LKE(d_tso, "PHD_MA_KH_TT_120");
            }
            else
                dt = dbsql.Fdt_LKE(d_tso, "PHD_MA_KH_TT");
            // Only the first row is used. The typed name, address and phone overwrite the
            // looked-up values, so edits made after ma_Leave reach the report. ten_nv and
            // dchi_phat are added first so those two fields have columns to land in.
            if (dt.Rows.Count > 0)
            {
                dt.Columns.Add("ten_nv", typeof(string));
                dt.Columns.Add("dchi_phat", typeof(string));
                dt.Rows[0]["ten_nv"] = ten_nv.Text;
                dt.Rows[0]["dchi_phat"] = dchi.Text;
                dt.Rows[0]["ten"] = ten_kh.Text;
                dt.Rows[0]["dchi"] = dchi_kh.Text;
                dt.Rows[0]["dien_thoai"] = dien_thoai.Text; 
            }
            else
            {
                MessageBox.Show("loi:ma khach hang:loi");
                ma.Focus();
                return;
            }
            // The default "phieu_thu" holds if the PBP_KIEU_BC lookup throws, for example when it
            // returns no row. In that case the message is shown and printing still goes ahead.
            string ten_file_to_khai = "phieu_thu";
            try
            {
                if (se_.ma_dvi == "540")
                {
                    ten_file_to_khai = "phieu_thu_win_540";
                }
                else if (se_.ma_dvi == "160")
                {
                    ten_file_to_khai = "phieu_thu_win_160";
                }
                else if (se_.ma_dvi == "360")
                {
                    ten_file_to_khai = "phieu_thu_win_360";
                }
                else if (se_.ma_dvi == "730")
                {
                    ten_file_to_khai = "phieu_thu_730_1";
                }
                else if (se_.ma_dvi == "530")
                {
                    ten_file_to_khai = "phieu_thu_win_530";
                }
                else if (se_.ma_dvi == "531")
                {
                    ten_file_to_khai = "phieu_thu_win_531";
                }
                else if (se_.ma_dvi == "533")
                {
                    ten_file_to_khai = "phieu_thu_win_533";

                }
                else
                {
                    DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    ten_file_to_khai = dt_bc.Rows[0]["ten_bc"].ToString();
                }
              
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message);
            }
            for (int i = 0; i < so_lan_in; i++)
            {
                try
                {
                    dt.TableName = "TSO";
                    // For unit 730 the two columns are added only on the first pass, because
                    // adding them again would throw. Each pass rewrites the same row with seri
                    // plus (tu_so + i). For example, "AB", 100 and i=2 give "AB102" and barcode
                    // "*AB102*".
                    if (se_.ma_dvi == "730")
                    {
                        if (i==0)
                        {
                            dt.Columns.Add("so_hieu",typeof(string));
                            dt.Columns.Add("barcode", typeof(string));

                        }
                        dt.Rows[0]["so_hieu"] = seri.Text.Trim() + (int.Parse(tu_so.Value.ToString()) + i).ToString();
                        dt.Rows[0]["barcode"] = "*" + seri.Text.Trim() + (int.Parse(tu_so.Value.ToString()) + i).ToString() + "*";
                    }
                    // Copies are added because a DataTable can belong to only one DataSet. Adding
                    // dt itself on the second pass would throw, and a copy also keeps each set
                    // unaffected by the next pass's changes to dt.
                    DataSet ds1 = new DataSet();
                    ds1.Tables.Add(dt_ct.Copy());
                    ds1.Tables.Add(dt.Copy());
                    // Outside preview, the report objects are only constructed, with "1" as the
                    // third argument, and are never shown. Units that chose a printer also pass
                    // its name.
                    if (b_kieu == "xem")
                    {
                        BC_KT f = new BC_KT(ds1, ten_file_to_khai + ".rpt", "");
                        f.Show();
                    }
                    else
                    {
                        if (se_.ma_dvi != "160" & se_.ma_dvi != "120" & se_.ma_dvi!="360" & se_.ma_dvi != "530" & se_.ma_dvi != "531" & se_.ma_dvi != "533")
                        {
                            BC_KT frm = new BC_KT(ds1, ten_file_to_khai + ".rpt", "1");
                        }
                        else
                        {

                            BC_KT_printname f = new BC_KT_printname(ds1, ten_file_to_khai + ".rpt", "1", prnDocName);
                            
                        }                   
                    }
                }
                catch (Exception ex)
                {

                    // A failure on one bill shows its message, and the loop goes on to the next
                    // number.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// The shared customer table is fetched only when it is empty, so later opens of the form
        /// reuse it.
        /// </summary>
        private void ac_in_Load(object sender, EventArgs e)
        {
            if (se.b_dt_ma_kh.Rows.Count < 1)
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");

            // Trimming works on a copy, so the shared se.b_dt_ma_kh keeps all its rows and columns
            // for other users. The copy is reduced by P_BO_HANG on loai 2 and 3 and by P_BO_COT on
            // the listed columns, then passed through P_DOI_VTRI on ma and ten.
            DataTable dt_ma_kh = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dt_ma_kh, "loai", "2");
            bang.P_BO_HANG(ref dt_ma_kh, "loai", "3");
            bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten_tat", "mat_khau", "dien_thoai", "di_dong", "email", "bhoat_dong" });
            bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten");
            // The dropdown keeps the code as its value and shows ten as its text. bill_a5_ttiep
            // searches se.b_dt_ma_kh by that value.
            ma.DataSource = dt_ma_kh;
            ma.ValueMember = "ma";
            ma.DisplayMember = "ten";
            btn_tem.Visible = true;
        }

        /// <summary>
        /// Always queries PHD_MA_KH_TT, even for units 120 and 730. Any failure, such as a null
        /// Value or an empty result, ends in the same single message, and the three fields keep
        /// their old text.
        /// </summary>
        private void ma_Leave(object sender, EventArgs e)
        {


            try
            {
                ma.Text = ma.Value.ToString();
                object[] d_tso = new object[]
                    {
                        ma.Text
                    };
                DataTable dt = dbsql.Fdt_LKE(d_tso, "PHD_MA_KH_TT");
                ten_kh.Text = dt.Rows[0]["ten"].ToString();
                dchi_kh.Text = dt.Rows[0]["dchi"].ToString();
                dien_thoai.Text = dt.Rows[0]["dien_thoai"].ToString();

            }
            catch
			{
				MessageBox.Show("lỗi: chưa chọn mã kh");
			}
        }

        private void ma_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

        }

        private void btn_tem_Click(object sender, EventArgs e)
        {
            bill_tem_ttiep("");
        }
        /// <summary>
        /// Always asks for a printer, whatever the unit, and stops if the dialog is cancelled.
        /// </summary>
        private void bill_tem_ttiep(string b_kieu)
        {
            se.se_nsd se_ = se.Fse_KTRA();

            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ct = new DataTable();
            DataTable dt_chot_so_tt = new DataTable();
            //Chọn máy in
            string prnDocName = "";
            this.printDialog1.Document = printDocument1;
            DialogResult result = this.printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                prnDocName = printDocument1.PrinterSettings.PrinterName;
            }
            else return;
            //end chọn máy in

            dt_ct.Columns.Add("so_bill");
            // Nine columns give three label slots per row, each with a code, a barcode and a
            // customer code. The loop below fills them by index, from 0 to 8.
            dt_ct.Columns.Add("barcode");
            dt_ct.Columns.Add("ma_kh");

            dt_ct.Columns.Add("so_bill_1");
            dt_ct.Columns.Add("barcode_1");
            dt_ct.Columns.Add("ma_kh_1");

            dt_ct.Columns.Add("so_bill_2");
            dt_ct.Columns.Add("barcode_2");
            dt_ct.Columns.Add("ma_kh_2");

            int so_in_tu = 0;
            int so_in_den = 0;
            //In liên tiếp
            int so_lan_in = chuyen.OBJ_I(so_luong.Value);
            if (tu_so.Value.ToString() != "0")
            {
                so_lan_in = int.Parse(den_so.Value.ToString()) - int.Parse(tu_so.Value.ToString()) + 1;
                if (so_lan_in < 0)
                {
                    MessageBox.Show("loi:số không hợp lệ:loi");
                }
            }
            if (so_lan_in == 0)
            {
                MessageBox.Show("Lỗi: Số lượng bill!");
                return;
            }
            // The start is tu_so even when the count came from so_luong. In that case numbering
            // begins at 0.
            so_in_tu = int.Parse(tu_so.Value.ToString());
            so_in_den = so_in_tu + so_lan_in - 1;
            string prefix = seri.Text;
            string mac = ma_c.Text.Trim();
            int dem = 0;
            string ma_barode = "";
            // For unit 615, 21 is 7 rows of 3 codes, which matches one page of the split below.
            if (se_.ma_dvi == "615" & so_lan_in > 21)
            {
                MessageBox.Show("Lỗi: Số lượng bill không quá 21!");
                return;
            }
            string ma_kh_ = ma.Value.ToString();
            // Each row consumes three consecutive numbers, because i is advanced twice inside the
            // loop and once by the loop itself. For example, prefix "AB", start 100 and suffix "X"
            // give AB100X, AB101X and AB102X, with barcodes wrapped in asterisks.
            for (int i = so_in_tu; i <= so_in_den; i++)
            {
                //So bill 1
                dt_ct.Rows.Add();
                dt_ct.Rows[dem][0] = prefix + i.ToString() + mac;
                ma_barode = "*" + dt_ct.Rows[dem][0].ToString() + "*";
                dt_ct.Rows[dem][1] = ma_barode;
                dt_ct.Rows[dem][2] = ma_kh_;
                i++;
                //So Bill 2
                dt_ct.Rows[dem][3] = prefix + i.ToString() + mac;
                ma_barode = "*" + dt_ct.Rows[dem][3].ToString() + "*";
                dt_ct.Rows[dem][4] = ma_barode;
                dt_ct.Rows[dem][5] = ma_kh_;
                i++;
                //So Bill 3
                dt_ct.Rows[dem][6] = prefix + i.ToString() + mac;
                ma_barode = "*" + dt_ct.Rows[dem][6].ToString() + "*";
                dt_ct.Rows[dem][7] = ma_barode;
                dt_ct.Rows[dem][8] = ma_kh_;

                dem++;
            }
            // Pages are the row count divided by 7, rounded up. For example, 10 rows give 2 pages,
            // the second holding 3 rows.
            decimal so_trang = dem / 7m;
            int so_tr = (int)Math.Ceiling(so_trang);
            string ten_file_to_khai = "PHIEU_THU_100_WIN";
            if (se_.ma_dvi == "530")
            {
                ten_file_to_khai = "phieu_thu_530_win";
            }
            // loc theo so trang
            for (int j = 0; j < so_tr; j++)
            {
                try
                {
                    dt.TableName = "TSO";

                    DataTable dt_rec = new DataTable();
                    dt_rec = dt_ct.Clone();
                    // Rows are copied by index through ImportRow into a clone of the schema. The
                    // dem bound stops the last page short when it has fewer than 7 rows.
                    for (int k = 0; k < 7 && j * 7 + k < dem; k++)
                    {
                        DataRow dr = dt_ct.Rows[j * 7 + k];
                        dt_rec.ImportRow(dr);
                    }
                    DataSet ds1 = new DataSet();
                    ds1.Tables.Add(dt_rec.Copy());
                    // dt has no columns here; it only adds an empty table named TSO beside the
                    // page rows.
                    ds1.Tables.Add(dt.Copy());
                    if (b_kieu == "xem")
                    {
                        BC_KT f = new BC_KT(ds1, ten_file_to_khai + ".rpt", "");
                        f.Show();
                    }
                    else
                    {
                        // Errors on a page are swallowed by the empty catch, and the next page is
                        // still attempted.
                        BC_KT_printname f = new BC_KT_printname(ds1, ten_file_to_khai + ".rpt", "1", prnDocName);
                    }
                }

                catch (Exception)
                {
                }
            }
        }
    }
}
