/*
 * Books a truck shipment and prints its receipt. On Load the drop-downs are filled: provinces,
 * goods types and a time list come from database queries, while truck sizes, hand-over points,
 * depots and payment methods come from fixed in-memory tables, and customers come from a trimmed
 * copy of the session table. Saving checks the customer code, the staff code for cash payments and
 * the paid amount, sends every field to CPN_BP_VTAI_NH in one positional call, then clears the
 * form through P_MOI. Printing reads the saved rows back through CPN_BC_HK by date, number and
 * customer, rewrites their display columns and opens a Crystal Reports viewer. ChuyenDoi spells an
 * amount out in Vietnamese words.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using QuameFen;

namespace transporter.Forms.GD
{
    public partial class van_tai : fnhap
    {
        private Label label1;
        private DR_nhap dr_hang;
        private Label label2;
        private Label label3;
        private DR_nhap dr_giaonhan;
        private Label label5;
        private ma dthoai_gui;
        private Label label6;
        private Label label7;
        private Label label8;
        private ma dt_nhan;
        private Label label9;
        private Label label10;
        private Label label11;
        private ToolTip tip_tt;
        private nut btn_luu;
        private Label label13;
        private nut btn_moi;
        private nut btn_huy;
        private ngay ngay_adung;
        private Label label14;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private nut btn_in;
        private ma so_hieu;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private TextBox kh_nhan;
        private Label label12;
        private Label label15;
        private TextBox dc_gui;
        private TextBox dc_nhan;
        private DR_nhap dr_dichvu;
        private Label label17;
        private ma soid;
        private Label label4;
        private Label label16;
        private Label label18;
        private Label pt_tt;
        private Label label19;
        private nut btnbosung;
        private TextBox ret_ma_kh;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private TextBox nd;
        private Label label25;
        private Label label26;
        private so dai;
        private so cao;
        private so rong;
        private so kluong_qd;
        private so sokien;
        private Label label27;
        private so kluong;
        private DR_nhap pthuc;
        private so cuoc_chinh;
        private so giamgia;
        private DR_nhapW ma_kh;
        private Label label28;
        private Label label29;
        private so dvu_db;
        private Label label30;
        private so dthu;
        private Label label31;
        private so tien_tt;
        private nut btn_in_a5;
        private nut xem_a5;
        private ma nv_gn;
        private Label label32;
        private kieu trang_thai;
        private nhom chon;
        private Label label33;
        private DR_nhapW ddl_noiphat;
        private DR_nhapW gio;
        private so so_luong;
        private DR_nhapW kh_gui;
        public double b_tong_cuoc = 0;
        /// <summary>
        /// Holds the full province table from PBP_MA_TINH_XEM, while ddl_noiphat is bound to a
        /// trimmed copy; it stays null if the query in Get_Tinh fails.
        /// </summary>
        public DataTable b_dt_tinh = null;
        private System.ComponentModel.IContainer components = null;

        public van_tai()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only Get_Tinh catches its own errors, so a failed query in any other loader stops the
        /// rest of this handler and leaves the later lists unbound.
        /// </summary>
        private void van_tai_Load(object sender, EventArgs e)
        {
            Get_Tinh();
            Get_LoaiHang();
            Get_Dichvu();
            Get_Giaonhan();
            P_LKE_BSUNG();
            P_LKE_KHO();
            pt_tt.Text = "T";

            // Payment methods use the codes G, P and T as pthuc's value. Saving insists on a staff
            // code only when G is chosen.
            DataTable b_tb = new DataTable();
            b_tb.Columns.Add("ma", typeof(string));
            b_tb.Columns.Add("ten", typeof(string));
            DataRow dr = b_tb.NewRow();
            dr[0] = "G";
            dr[1] = "Tiền mặt";
            b_tb.Rows.Add(dr);
            DataRow dr1 = b_tb.NewRow();
            dr1[0] = "P";
            dr1[1] = "NN thanh toán";
            b_tb.Rows.Add(dr1);
            DataRow dr2 = b_tb.NewRow();
            dr2[0] = "T";
            dr2[1] = "Công nợ";
            b_tb.Rows.Add(dr2);
            b_tb.AcceptChanges();
            pthuc.DataSource = b_tb;
            pthuc.DisplayMember = "ten";
            pthuc.ValueMember = "ma";
            // Index 0 makes G the default payment method each time the form opens.
            pthuc.SelectedIndex = 0;

            #region MA_KH
            // The session customer table is copied so that removing rows and columns here leaves
            // the shared se.b_dt_ma_kh untouched. The row step runs first because it is given the
            // loai column, which the column drop removes.
            DataTable b_dt_makh = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref b_dt_makh, "loai", "2");
            bang.P_BO_COT(ref b_dt_makh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan",
                           "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau",
                           "di_dong", "dien_thoai", "email" });
            bang.P_DOI_VTRI(ref b_dt_makh, "ma", "ten_tat");
            ma_kh.DataSource = b_dt_makh;
            #endregion

            #region Giao nhán
            // The staff field starts with the signed-in user. CPN_MA_NSD_QU then decides whether
            // it may be edited: "C" in the first cell unlocks it, and any other value locks it. An
            // empty result throws on Rows[0].
            se.se_nsd b_nsd = se.Fse_KTRA();
            nv_gn.Text = b_nsd.nsd;
            object[] b_tso = { b_nsd.nsd, "CPN", "NHK", "M" };
            DataTable b_tt = dbsql.Fdt_LKE(b_tso, "CPN_MA_NSD_QU");
            if (b_tt.Rows[0][0].ToString() == "C") nv_gn.ReadOnly = false; else nv_gn.ReadOnly = true;
            #endregion
        }
        private void btn_in_Click(object sender, EventArgs e)
        {
            in_phieu_thu();
        }
        /// <summary>
        /// Rebuilds the receipt from the database, not from the form fields, so the shipment has to
        /// be saved before it is printed.
        /// </summary>
        private void in_phieu_thu()
        {
            DataSet b_dt = new DataSet();
            DataTable b_dt_kq = new DataTable();
            if (so_hieu.Text == "0" || so_hieu.Text.Trim() == "")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            // The query date must be an integer. Text with a slash goes through chuyen.CNG_SO
            // using its first ten characters.
            int b_ngay = 0;
            if (ngay_adung.Text.Contains("/"))
            {
                b_ngay = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Text without a slash is read as eight digits in day, month, year order and
                // reordered into a year, month, day integer. Text shorter than eight characters
                // throws in Substring.
                b_ngay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }
            // The parameters are passed by position in this order: date, shipment number, customer
            // code.
            object[] a = { b_ngay.ToString(), so_hieu.Text, ma_kh.Text };

            b_dt_kq = dbsql.Fdt_LKE(a, "CPN_BC_HK");
            if (b_dt_kq.Rows.Count > 0)
            {
                for (int i = 0; i < b_dt_kq.Rows.Count; i++)
                {
                    // Builds "time, dd/MM/yyyy" from fixed offsets, using the slash or the
                    // eight-digit layout to match the branch taken above.
                    b_dt_kq.Rows[i]["ngay_thang"] = gio.Text + ", " + (ngay_adung.Text.Contains("/") ? ngay_adung.Text.Substring(0, 2) + "/" + ngay_adung.Text.Substring(3, 2) + "/" + ngay_adung.Text.Substring(6, 4) : ngay_adung.Text.Substring(0, 2) + "/" + ngay_adung.Text.Substring(2, 2) + "/" + ngay_adung.Text.Substring(4, 4));
                    // The ten_kh and dchi columns are reused to carry formatted copies of dthu_qd
                    // and tien_tt for the report layout.
                    b_dt_kq.Rows[i]["ten_kh"] = chuyen.CH_CSO(b_dt_kq.Rows[i]["dthu_qd"].ToString(), 1);
                    b_dt_kq.Rows[i]["dchi"] = chuyen.CH_CSO(b_dt_kq.Rows[i]["tien_tt"].ToString(), 1);
                    b_dt_kq.Rows[i]["tien_chu"] = chuyen.Fs_SO_CHU("VND", b_dt_kq.Rows[i]["dthu_qd"].ToString(), "đồng");
                    // Only rows with payment code T get a paid or unpaid label. A row counts as
                    // paid when tien_tt equals phi. Every other code gets the receiver-pays text.
                    if (b_dt_kq.Rows[i]["p_t"].ToString() == "T")
                    {
                        if (chuyen.OBJ_N(b_dt_kq.Rows[i]["tien_tt"].ToString()) == chuyen.OBJ_N(b_dt_kq.Rows[i]["phi"].ToString()))
                        {
                            b_dt_kq.Rows[i]["ht_tt"] = "Đã thanh toán";
                        }
                        else
                            b_dt_kq.Rows[i]["ht_tt"] = "Chưa thanh toán";
                    }
                    else
                        b_dt_kq.Rows[i]["ht_tt"] = "Đầu nhận thanh toán";
                    // tien_tt is overwritten with its formatted text only after the comparison
                    // above, because that comparison needs the raw numbers.
                    b_dt_kq.Rows[i]["tien_tt"] = chuyen.CH_CSO(b_dt_kq.Rows[i]["tien_tt"].ToString(), 1);
                    b_dt_kq.Rows[i]["dthu_qd"] = chuyen.CH_CSO(b_dt_kq.Rows[i]["dthu_qd"].ToString(), 1);
                }
            }

            b_dt_kq.TableName = "TSO";
            b_dt.Tables.Add(b_dt_kq.Copy());
            // Show opens the report viewer without blocking, so the entry form stays usable while
            // the receipt is open.
            BC_KT a1 = new BC_KT(b_dt, "phieu_thu_hang_khong_370.rpt", "");
            a1.Show();
        }
        /// <summary>
        /// Errors are swallowed, so a failed query leaves ddl_noiphat unbound and b_dt_tinh null,
        /// and no message is shown.
        /// </summary>
        private void Get_Tinh()
        {
            try
            {
                b_dt_tinh = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                DataTable b_dt_ma = b_dt_tinh.Copy();
                // The existing ma and kvuc columns are dropped first, so that renaming ma_tinh to
                // ma does not clash with a column of the same name.
                bang.P_BO_COT(ref b_dt_ma, new string[] { "ma", "kvuc" });
                bang.P_DOI_TENCOL(ref b_dt_ma, "ma_tinh", "ma");
                ddl_noiphat.DataSource = b_dt_ma;
            }
            catch { };
        }
        /// <summary>
        /// The truck-size codes are strings "1" to "12", and the chosen code is what the save call
        /// sends.
        /// </summary>
        private void Get_Dichvu()
        {
            DataTable b_tb = new DataTable();
            b_tb.Columns.Add("ma", typeof(string));
            b_tb.Columns.Add("ten", typeof(string));
            DataRow dr00 = b_tb.NewRow();
            dr00[0] = "1";
            dr00[1] = "Xe 1 tấn";
            b_tb.Rows.Add(dr00);
            DataRow dr01 = b_tb.NewRow();
            dr01[0] = "2";
            dr01[1] = "Xe 1.25 tấn";
            b_tb.Rows.Add(dr01);
            DataRow dr02 = b_tb.NewRow();
            dr02[0] = "3";
            dr02[1] = "Xe 1.4 tấn";
            b_tb.Rows.Add(dr02);
            DataRow dr10 = b_tb.NewRow();
            dr10[0] = "4";
            dr10[1] = "Xe 1.9 tấn";
            b_tb.Rows.Add(dr10);
            DataRow dr11 = b_tb.NewRow();
            dr11[0] = "5";
            dr11[1] = "Xe 2.5 tấn";
            b_tb.Rows.Add(dr11);
            DataRow dr12 = b_tb.NewRow();
            dr12[0] = "6";
            dr12[1] = "Xe 3.5 tấn";
            b_tb.Rows.Add(dr12);
            DataRow dr20 = b_tb.NewRow();
            dr20[0] = "7";
            dr20[1] = "Xe 5 tấn";
            b_tb.Rows.Add(dr20);
            DataRow dr21 = b_tb.NewRow();
            dr21[0] = "8";
            dr21[1] = "Xe 7 tấn";
            b_tb.Rows.Add(dr21);
            DataRow dr22 = b_tb.NewRow();
            dr22[0] = "9";
            dr22[1] = "Xe 8 tấn";
            b_tb.Rows.Add(dr22);
            DataRow dr23 = b_tb.NewRow();
            dr23[0] = "10";
            dr23[1] = "Xe 10 tấn";
            b_tb.Rows.Add(dr23);
            DataRow dr24 = b_tb.NewRow();
            dr24[0] = "11";
            dr24[1] = "Xe 15 tấn";
            b_tb.Rows.Add(dr24);
            DataRow dr25 = b_tb.NewRow();
            dr25[0] = "12";
            dr25[1] = "Xe 17 tấn";
            b_tb.Rows.Add(dr25);

            b_tb.AcceptChanges();
            dr_dichvu.DataSource = b_tb;
            dr_dichvu.DisplayMember = "ten";
            dr_dichvu.ValueMember = "ma";
        }
        /// <summary>
        /// The depots are a fixed list bound to kh_gui. The save call sends kh_gui.Text, the
        /// displayed name, rather than a code.
        /// </summary>
        private void P_LKE_KHO()
        {
            DataTable b_tb = new DataTable();
            b_tb.Columns.Add("ma", typeof(string));
            b_tb.Columns.Add("ten", typeof(string));
            DataRow dr00 = b_tb.NewRow();
            dr00[0] = "HNI";
            dr00[1] = "Hà Nội";
            b_tb.Rows.Add(dr00);
            DataRow dr01 = b_tb.NewRow();
            dr01[0] = "TSN";
            dr01[1] = "Từ Sơn";
            b_tb.Rows.Add(dr01);
            DataRow dr10 = b_tb.NewRow();
            dr10[0] = "HPG";
            dr10[1] = "Hải Phòng";
            b_tb.Rows.Add(dr10);
            DataRow dr11 = b_tb.NewRow();
            dr11[0] = "HLG";
            dr11[1] = "Hạ Long";
            b_tb.Rows.Add(dr11);
            DataRow dr20 = b_tb.NewRow();
            dr20[0] = "HTH";
            dr20[1] = "Hà Tĩnh";
            b_tb.Rows.Add(dr20);

            b_tb.AcceptChanges();
            kh_gui.DataSource = b_tb;
            dr_dichvu.DisplayMember = "ten";
            dr_dichvu.ValueMember = "ma";
        }
        /// <summary>
        /// Calls CPN_GTRI_CUOC_DV_1 with a leading constant 2. A blank b_dv returns an empty table.
        /// A query error does not throw; it returns a one-row table whose single column loi holds
        /// the message, so callers have to look for that column.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen,
                                       int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] a = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable b_dt = new DataTable();
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    b_dt = dbsql.Fdt_LKE(a, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception b_loi)
            {
                b_dt.Columns.Add("loi");
                b_dt.Rows.Add();
                b_dt.Rows[0][0] = b_loi.Message;
            }
            return b_dt;
        }

        /// <summary>
        /// The hand-over points are the codes "1" to "3", and the selected value is saved as is.
        /// </summary>
        private void Get_Giaonhan()
        {
            DataTable b_tb = new DataTable();
            b_tb.Columns.Add("ma", typeof(string));
            b_tb.Columns.Add("ten", typeof(string));
            DataRow dr1 = b_tb.NewRow();
            dr1[0] = "1";
            dr1[1] = "Văn phòng";
            b_tb.Rows.Add(dr1);
            DataRow dr2 = b_tb.NewRow();
            dr2[0] = "2";
            dr2[1] = "Sân bay";
            b_tb.Rows.Add(dr2);
            DataRow dr3 = b_tb.NewRow();
            dr3[0] = "3";
            dr3[1] = "Địa chỉ khách hàng";
            b_tb.Rows.Add(dr3);
            b_tb.AcceptChanges();
            dr_giaonhan.DataSource = b_tb;
            dr_giaonhan.DisplayMember = "ten";
            dr_giaonhan.ValueMember = "ma";
        }

        /// <summary>
        /// The goods types come from the database. Their selected ma is sent as the goods code on
        /// save and is also used by cuoc_vung.
        /// </summary>
        private void Get_LoaiHang()
        {
            DataTable b_tb = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            dr_hang.DataSource = b_tb;
            dr_hang.DisplayMember = "ten";
            dr_hang.ValueMember = "ma";
        }

        /// <summary>
        /// Loads the time list for the numeric form of the current date text with the constant "2",
        /// then drops the gt column before binding.
        /// </summary>
        private void P_LKE_BSUNG()
        {
            DataTable b_ddl = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_adung.Text), "2" }, "BP_MA_TSC_XEM_CTIET");
            bang.P_BO_COT(ref b_ddl, "gt");
            gio.DataSource = b_ddl;
            gio.DisplayMember = "ten";
            gio.ValueMember = "ma";
        }
        /// <summary>
        /// Finds a charge zone. The origin region is the first cell of CPN_MA_KVUC_DVI. The
        /// destination region is looked up by province when b_qte is 0 and by country otherwise.
        /// Equal regions give NOIVUNG, or NOITINH when both codes also match. Different regions
        /// give a key such as "X-Y" for regions X and Y. Any empty result throws on Rows[0].
        /// </summary>
        private string cuoc_vung(string bc_goc, string bc_phat, int b_qte)
        {
            string kq = "";
            object[] a = { bc_goc };
            DataTable b_dt = dbsql.Fdt_LKE("CPN_MA_KVUC_DVI");
            string kvuc_goc = b_dt.Rows[0][0].ToString();
            object[] b = { bc_phat };
            string kvuc_phat = "";
            DataTable b_dt2 = new DataTable();
            if (b_qte == 0)
            {
                b_dt2 = dbsql.Fdt_LKE(b, "CPN_MA_KVUC_TINH");
                kvuc_phat = b_dt2.Rows[0][0].ToString();
            }
            else
            {
                b_dt2 = dbsql.Fdt_LKE(b, "CPN_MA_KVUC_NUOC");
                kvuc_phat = b_dt2.Rows[0][0].ToString();
            }
            if (kvuc_goc == kvuc_phat)
            {
                kq = "NOIVUNG";
                if (bc_goc == bc_phat) kq = "NOITINH";
            }
            else
            {
                kq = kvuc_goc + "-" + kvuc_phat;
            }
            // The zone comes from the goods type, the region key and the customer code together,
            // so the same route can map to different zones for different goods or customers.
            object[] c = { dr_hang.SelectedValue.ToString(), kq, ma_kh.Text };
            DataTable b_dt1 = dbsql.Fdt_LKE(c, "CPN_MA_VUNG_CUOC_HK");
            string vung = b_dt1.Rows[0][0].ToString();
            return vung;
        }

        /// <summary>
        /// Checks run in a fixed order, and each one stops at the first failure and moves focus to
        /// the offending field. The messages wrap their text in "loi:" markers.
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            if (ma_kh.Text == "")
            {
                MessageBox.Show("loi:Nhập mã khách hàng:loi");
                ma_kh.Focus();
                return;
            }
            string b_timdc = "";
            try
            {
                // A null time value throws inside the try, which leaves b_timdc as an empty
                // string.
                b_timdc = gio.Value.ToString();
            }
            catch { };
            // The non-short-circuit & evaluates both sides, so pthuc must have a selection or
            // SelectedValue throws here.
            if (pthuc.SelectedValue.ToString() == "G" & nv_gn.Text.Trim() == "")
            {
                MessageBox.Show("loi:Chọn giao nhận:loi");
                nv_gn.Focus();
                return;
            }
            // Caps the paid amount at revenue minus discount. With dthu 500000 and giamgia 50000
            // the limit is 450000, so a payment of 460000 is rejected while 450000 passes.
            if (chuyen.OBJ_N(tien_tt.Value) > (chuyen.OBJ_N(dthu.Value) - chuyen.OBJ_N(giamgia.Value)))
            {
                MessageBox.Show("loi:Thanh toan qua so tien:loi");
                tien_tt.Focus();
                return;
            }

            // This runs outside the try, so an empty ddl_noiphat throws here before anything is
            // saved.
            string b_dc = ddl_noiphat.Value.ToString();
            se.se_nsd b_kt = new se.se_nsd();
            string b_ma_dvi = b_kt.ma_dvi;
            string kl = kluong.Value.ToString();
            string[] kl1 = kl.Split(',');
            int b_kluong = 0;
            int kluong_qt = 0;
            // A weight with a comma decimal part has its whole part bumped up by one before it is
            // scaled by 1000. "2,5" gives 2, then 3000. "2" gives 2000. Text that is not numeric
            // throws in int.Parse.
            if (kl1.Length > 1)
            {
                b_kluong = int.Parse(kl1[0]);
                kluong_qt = (b_kluong + 1) * 1000;
            }
            else
            {
                b_kluong = int.Parse(kl);
                kluong_qt = b_kluong * 1000;
            }
            int vung = 0;
            string b_dv = dr_hang.SelectedValue.ToString();
            int b_cuoc_chinh = chuyen.OBJ_I(cuoc_chinh.Value);
            int b_giamgia = chuyen.OBJ_I(giamgia.Value);
            int b_tien_tt = chuyen.OBJ_I(tien_tt.Value);
            int b_dthu = chuyen.OBJ_I(dthu.Value);
            int b_sokien = 0;
            if (sokien.Value.ToString() != "") b_sokien = int.Parse(sokien.Value.ToString());
            // Net revenue is revenue minus discount, for example 500000 - 50000 = 450000. It fills
            // two positions in the save array.
            int dthu_qd = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
            string b_chu = ChuyenDoi(b_tien_tt);
            int trang_thai1 = 0;
            // The status text "Cắt lại" maps to 3, and every other status maps to 0.
            if (trang_thai.Text == "Cắt lại") trang_thai1 = 3;
            #region Save
            try
            {
                // The procedure reads its arguments by position, so any new field has to be
                // inserted at the matching place. soid and so_hieu identify the record being
                // saved.
                object[] a = { "N", soid.Text, so_hieu.Text, b_dv, chuyen.CNG_SO(ngay_adung.Text), ma_kh.Text.Trim(), kh_gui.Text,
                           dc_gui.Text, dthoai_gui.Text, kh_nhan.Text, dc_nhan.Text, dt_nhan.Text,  sokien.Value, kluong.Value, ddl_noiphat.Value,
                           ddl_noiphat.Text, dr_dichvu.SelectedValue.ToString(), dr_giaonhan.SelectedValue.ToString(), pthuc.SelectedValue.ToString(),
                           "VND", b_tien_tt, dthu_qd, dthu_qd, b_dthu, b_giamgia, dai.Value, rong.Value, cao.Value, chuyen.OBJ_N(kluong_qd.Value),
                           nd.Text, b_timdc, nv_gn.Text,chuyen.OBJ_N(dvu_db.Value),cuoc_chinh.Value,trang_thai1,so_luong.Value};
                dbsql.P_GOIHAM(a, "CPN_BP_VTAI_NH");
                MessageBox.Show("Lưu số liệu thành công!");
                Get_Data();
            }
            catch (Exception ex)
            {
                // On failure the form keeps its input, and the return skips the reset so the user
                // can correct the values and retry.
                MessageBox.Show(ex.Message);
                return;
            }
            // The form is cleared only after a successful save.
            P_MOI();
            ma_kh.Focus();
            #endregion
        }

        /// <summary>
        /// Clears the inputs for a new shipment. soid goes back to "0", the staff code returns to
        /// the signed-in user and tien_tt is made editable again. Drop-down selections and nv_gn's
        /// read-only state are left as they are.
        /// </summary>
        private void P_MOI()
        {
            so_hieu.Text = "";
            soid.Text = "0";
            ma_kh.Text = "";
            kh_gui.Text = "";
            dthoai_gui.Text = "";
            kh_nhan.Text = "";
            dt_nhan.Text = "";
            sokien.Value = "1";
            kluong.Value = "0";
            tien_tt.Value = 0;
            dc_gui.Text = "";
            dc_nhan.Text = "";
            cuoc_chinh.Value = "0";
            giamgia.Value = "0";
            dai.Value = "0";
            rong.Value = "0";
            cao.Value = "0";
            kluong_qd.Value = "0";
            nd.Text = "";
            tien_tt.ReadOnly = false;
            trang_thai.Text = "Gốc";
            se.se_nsd b_kt = se.Fse_KTRA();
            nv_gn.Text = b_kt.nsd;
            dthu.Value = "0";
        }

        /// <summary>
        /// Spells a whole amount in words. The amount is rounded by the "#" format, and the digits
        /// are then read from the right in groups of units, tens and hundreds, with -1 standing for
        /// a missing digit. Each group's words are prefixed onto kq.
        /// </summary>
        public string ChuyenDoi(double number)
        {
            string b_num = number.ToString("#");
            String[] b_so = new String[10] { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
            String[] b_len = new String[4] { "", "nghìn", "triệu", "tỷ" };
            int so_len, byte1, byte2, byte3, lan;
            String kq = " ";
            Boolean b_am = false;
            double d;
            try
            {
                d = Convert.ToDouble(b_num.ToString());
            }
            catch { d = 0; }
            if (d < 0)
            {
                d = -d;
                b_num = d.ToString();
                b_am = true;
            }
            so_len = b_num.Length;
            if (so_len == 0)
                kq = b_so[0] + kq;
            else
            {
                lan = 0;
                while (so_len > 0)
                {
                    byte3 = Convert.ToInt32(b_num.Substring(so_len - 1, 1));
                    so_len--;
                    if (so_len > 0)
                        byte2 = Convert.ToInt32(b_num.Substring(so_len - 1, 1));
                    else
                        byte2 = -1;
                    so_len--;
                    if (so_len > 0)
                        byte1 = Convert.ToInt32(b_num.Substring(so_len - 1, 1));
                    else
                        byte1 = -1;
                    so_len--;
                    // A group's scale word is added when the group is non-zero. The billions word
                    // is always added at lan 3.
                    if ((byte3 > 0) || (byte2 > 0) || (byte1 > 0) || (lan == 3))
                        kq = b_len[lan] + kq;
                    // lan runs 0, 1, 2, 3 and then wraps back to 1, so groups above billions reuse
                    // nghìn and triệu, with tỷ already placed after them.
                    lan++;
                    if (lan > 3)
                        lan = 1;
                    // A units digit of 1 after a tens digit above 1 reads "mốt", and a 5 after any
                    // tens digit reads "lăm".
                    if ((byte3 == 1) && (byte2 > 1))
                        kq = "mốt " + kq;
                    else
                    {
                        if ((byte3 == 5) && (byte2 > 0))
                            kq = "lăm " + kq;
                        else
                            if (byte3 > 0)
                                kq = b_so[byte3] + " " + kq;
                    }
                    if (byte2 < 0)
                        break;
                    else
                    {
                        // Tens zero with units above zero inserts "lẻ". Tens 1 is "mười", and
                        // higher tens are "<digit> mươi".
                        if ((byte2 == 0) && (byte3 > 0)) kq = "lẻ " + kq;
                        if (byte2 == 1) kq = "mười " + kq;
                        if (byte2 > 1) kq = b_so[byte2] + " mươi " + kq;
                    }
                    if (byte1 < 0)
                        break;
                    else
                        if ((byte1 > 0) || (byte2 > 0) || (byte3 > 0)) kq = b_so[byte1] + " trăm " + kq;
                    kq = " " + kq;
                }
            }
            if (b_am) kq = "Âm " + kq;
            return kq + "việt nam đồng";
        }

        /// <summary>
        /// Clears the form without saving and puts the cursor back on the customer code.
        /// </summary>
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            ma_kh.Focus();
        }
    }
}
