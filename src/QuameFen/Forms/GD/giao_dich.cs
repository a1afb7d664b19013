using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    /// <summary>
    /// The bill batch screen (3.Giao dịch > 2.Nhận gửi): the bills of one batch in the grid gr_lke, each priced
    /// when its weight, province, customer, parcel type or service is entered, saved with CPN_BSTT, deleted with
    /// CPN_BILL_XOA and listed again by a bill number of the batch. The unit screens (giao_dich_260, _361, _570,
    /// _ad, _ad_dc_moi, _dha, _sgp) are this screen with their own handlers.
    /// </summary>
    public partial class giao_dich : fnhap
    {
        // The grid's columns: the bill table that CPN_BSTT_EXCEL_NH and CPN_BSTT read and write.
        protected const string b_cot_grid = "stt,so_hieu,bill_dtac,loai_bp,ma_kh,ten_kh,dien_thoai,phong,tinh,quan_huyen,dchi,huyen,kluong,vung_sau,"
            + "cuoc_chinh,cuoc_bs,pt_tt,p_phi,kluong_qd,tong_cuoc,ng_nhan,vat,ng_phat,dthu,cod,so_kien,ghi_chu,ch_ct,so_id,ma_dvi,ma_dvi_htai,ten_ctu,"
            + "so_id_ctu,ngay_ht,nsd,bang_cuoc,cuoc_phat,cuoc_phat_bs,c_k,ma_tinh,dthu_qd,cuoc_hx,knoi,so_cod,tien_hd,so_hd,cuoc_cod,cuoc_ct,"
            + "cuoc_cod_dtac,cuoc_ct_dtac,dchi_moi";
        protected bool b_enter = true;
        protected string b_xoa_dong = "K", b_so_id_ctu = "0", b_so_id_sdbs = "0", b_so_hieu_enter = "0", b_kieu_cty = "", b_kieu_cty_moi = "",
            b_ma_kh_spx = "", b_nhap_dchi_moi = "0", b_excel = "K";
        protected int b_file_bstt = 0, b_so_cot = 1, b_id_dong_moi = 10001;
        protected double b_phu_phi = 0, b_vat = 8, b_vat_dv = 8, b_tg = 1;
        protected DataTable b_dt_xa_all = new DataTable();

        public giao_dich()
        {
            InitializeComponent();
            btn_xoa_bill.Click += btn_xoa_bill_Click;
            btn_bstt.Click += btn_luu_Click;
            tn_qt.TextChanged += tn_qt_TextChanged;
            btnchon.Click += btnchon_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            gr_lke.BeforePerformAction += gr_lke_BeforePerformAction;
        }

        /// <summary>For the unit screens, which hand their own handlers to the controls.</summary>
        protected giao_dich(int b_dvi)
        {
            InitializeComponent();
        }

        private void giao_dich_Load(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataTable dt_bc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            ma_bcuoc.DataSource = dt_bc;
            ma_bcuoc.DisplayMember = "ma";
            ma_bcuoc.ValueMember = "ma";
            dr_kh.DataSource = se.b_dt_ma_kh;
            dr_kh.DisplayMember = "ma";
            dr_kh.ValueMember = "ma";
            tinh_gui.Text = nsd.ma_dvi;
            if (lenh.FQL_KTRA("kieu_560") == "C") b_kieu_cty = "560";
            ctu_moi();
        }

        /// <summary>A new, empty batch: one empty row to type the first bill into.</summary>
        protected void ctu_moi()
        {
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            ten_ctu.Text = "";
            ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
            if (ma_nt.Text == "") ma_nt.Text = "VND";
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            gr_sua(gr_lke);
            gr_lke.PerformAction(UltraGridAction.AddNew);
        }

        /// <summary>Lets the user type into the grid; the totals and the check box stay the program's.</summary>
        protected void gr_sua(UltraGrid gr)
        {
            gr.ReadOnly = false;
            foreach (string b_cot in new[] { "stt", "p_phi", "tong_cuoc", "vat", "dthu", "so_id" })
                gr.DisplayLayout.Bands[0].Columns[b_cot].CellActivation = Activation.NoEdit;
        }

        /// <summary>The batch's totals: bills, weight and takings under the grid.</summary>
        protected void chung_tu_tong(UltraGrid gr)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr);
            double b_kl = 0, b_dthu = 0;
            foreach (DataRow r in dt.Rows)
            {
                b_kl += chuyen.OBJ_N(r["kluong"]);
                b_dthu += chuyen.OBJ_N(r["dthu"]);
            }
            tong.Text = dt.Rows.Count + " bill; " + chuyen.SO_CSO(b_kl, 0) + " kg; " + chuyen.SO_CSO(b_dthu, 0) + " " + ma_nt.Text;
        }

        /// <summary>Shows the grid column of the box's name when the box is ticked.</summary>
        protected void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            gr.DisplayLayout.Bands[0].Columns[chk_col.Name].Hidden = !chk_col.Checked;
        }

        protected void next_cell(UltraGrid gr, int b_so)
        {
            gr.PerformAction(UltraGridAction.NextCell);
        }

        protected int chuyen_int(string b_bien)
        {
            return (int)Math.Round(chuyen.CSO_SO(b_bien == "" ? "0" : b_bien));
        }

        /// <summary>Checks the takings typed into the row: a number, not below the charges before tax.</summary>
        protected void ktra_dthu(UltraGrid gr, string b_cot)
        {
            double b_dthu = chuyen.CSO_SO(gr.ActiveRow.Cells[b_cot].Text == "" ? "0" : gr.ActiveRow.Cells[b_cot].Text);
            if (b_dthu < chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Value))
            {
                MessageBox.Show("loi:Doanh thu nhỏ hơn cước:loi");
                return;
            }
            gr.ActiveRow.Cells["dthu_qd"].Value = ma_nt.Text == "USD" ? Math.Round(b_dthu * b_tg) : b_dthu;
            next_cell(gr, b_so_cot);
        }

        /// <summary>Domestic (TN) or international (QT) destinations for the province column.</summary>
        protected void CT_QT()
        {
            DataTable dt_tinh = tn_qt.Text == "QT" ? dbsql.Fdt_LKE("CPN_NUOC_LKE") : se.b_dt_tinh.Copy();
            dr_tinh.DataSource = dt_tinh;
            dr_tinh.DisplayMember = dt_tinh.Columns.Contains("ma_tinh") ? "ma_tinh" : "ma";
            dr_tinh.ValueMember = dr_tinh.DisplayMember;
            if (ma_nt.Enabled) ma_nt.Text = tn_qt.Text == "QT" ? "USD" : "VND";
        }

        /// <summary>The batch's statement: its bills, the bill numbers, the customers (for the Excel list).</summary>
        protected DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds = new DataSet();
            object[] pas1 = { b_so_id_ctu, b_so_id };
            ds.Tables.Add(dbsql.Fdt_LK_DR(pas1, b_kieu_cty == "560" ? "CPN_CTU_CHI_TIET_2_1_560" : "CPN_CTU_CHI_TIET_2_1"));
            ds.Tables.Add(dbsql.Fdt_LK_DR(pas1, "CPN_CTU_CHI_TIET_1_2"));
            ds.Tables.Add(dbsql.Fdt_LK_DR(pas1, "CPN_CTU_CHI_TIET_1_3"));
            return ds;
        }

        /// <summary>Opens the batch of a bill found by its number (BILL_CT) in the grid, for changes.</summary>
        protected void KTRA_BILL_SDBS(string b_so_id_ban_chinh, string b_so_id)
        {
            DataTable dt = P_CTU_CT(b_so_id_ban_chinh, b_so_id).Tables[0];
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            if (dt.Rows.Count > 0)
            {
                b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                ten_ctu.Text = dt.Rows[0]["ten_ctu"].ToString();
                ngay_nh.Text = chuyen.CSO_CNG(dt.Rows[0]["ngay_ht"].ToString());
            }
            gr_sua(gr_lke);
            chung_tu_tong(gr_lke);
        }

        protected DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] arrr = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt_res = new DataTable();
            try
            {
                dt_res = dbsql.Fdt_LKE(arrr, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception loi)
            {
                MessageBox.Show(loi.Message);
            }
            return dt_res;
        }

        protected DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            DataTable dt = new DataTable();
            try
            {
                if (b_dv.Trim() != "")
                    dt = dbsql.Fdt_LKE(new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui }, "CPN_GTRI_CUOC_DV_1");
            }
            catch (Exception loi)
            {
                dt = new DataTable();
                dt.Columns.Add("loi");
                dt.Rows.Add(loi.Message);
            }
            return dt;
        }

        /// <summary>Prices the active row: main charge, service charge, surcharge, VAT and takings.</summary>
        protected void cuoc_chinh1()
        {
            UltraGridRow r = gr_lke.ActiveRow;
            string b_kl = r.Cells["kluong_qd"].Text.Trim();
            if (b_kl == "" || b_kl == "0") b_kl = r.Cells["kluong"].Text.Trim();
            if (b_kl == "" || b_kl == "0" || r.Cells["tinh"].Text.Trim() == "") return;
            string b_bc = ma_bcuoc.SelectedValue == null ? "" : ma_bcuoc.SelectedValue.ToString();
            int b_qte = tn_qt.Text == "QT" || ma_nt.Text == "USD" ? 1 : 0, b_ngay = chuyen.CNG_SO(ngay_nh.Text);
            DataTable dt = P_CUOC_CHINH(1, r.Cells["ma_kh"].Text, b_bc, r.Cells["loai_bp"].Text, b_kl, r.Cells["tinh"].Text,
                chuyen.OBJ_I(r.Cells["huyen"].Value), b_qte, tinh_gui.Text, b_ngay);
            if (dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
            {
                MessageBox.Show("Lỗi: chưa khai cước");
                return;
            }
            r.Cells["cuoc_chinh"].Value = dt.Rows[0][0];
            r.Cells["cuoc_phat"].Value = dt.Rows[0][1];
            r.Cells["cuoc_hx"].Value = dt.Rows[0][4];
            b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2]);
            cuoc_bs1();
        }

        /// <summary>The service charge of the row's service (vung_sau), then the row's totals.</summary>
        protected void cuoc_bs1()
        {
            UltraGridRow r = gr_lke.ActiveRow;
            string b_dv = r.Cells["vung_sau"].Text.Trim();
            double b_bs = 0;
            if (b_dv != "" && b_dv != "0")
            {
                DataTable dt = P_CUOC_DV(2, r.Cells["ma_kh"].Text, ma_bcuoc.SelectedValue == null ? "" : ma_bcuoc.SelectedValue.ToString(), b_dv,
                    r.Cells["kluong"].Text, r.Cells["tinh"].Text, chuyen.OBJ_I(r.Cells["huyen"].Value), 0, "0", r.Cells["cuoc_chinh"].Text, tinh_gui.Text, chuyen.CNG_SO(ngay_nh.Text));
                if (dt.Columns.Count == 1) { MessageBox.Show(dt.Rows[0]["loi"].ToString()); return; }
                foreach (DataRow d in dt.Rows) b_bs += chuyen.OBJ_N(d["cuoc"]);
            }
            double b_cc = chuyen.OBJ_N(r.Cells["cuoc_chinh"].Value);
            double b_pp = Math.Round(b_cc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
            double b_vt = chk_vat.Checked ? Math.Round((b_cc + b_bs + b_pp) * b_vat / 100, 0, MidpointRounding.AwayFromZero) : 0;
            r.Cells["cuoc_bs"].Value = b_bs;
            r.Cells["p_phi"].Value = b_pp;
            r.Cells["tong_cuoc"].Value = b_cc + b_bs + b_pp;
            r.Cells["vat"].Value = b_vt;
            r.Cells["dthu"].Value = b_cc + b_bs + b_pp + b_vt;
            r.Cells["dthu_qd"].Value = ma_nt.Text == "USD" ? Math.Round((b_cc + b_bs + b_pp + b_vt) * b_tg) : b_cc + b_bs + b_pp + b_vt;
            chung_tu_tong(gr_lke);
        }

        /// <summary>Leaving a cell: a changed customer, parcel type, province, district, weight or service prices the row again.</summary>
        private void gr_lke_BeforeCellDeactivate_cuoc(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!b_enter || gr_lke.ActiveCell == null) return;
            if (Array.IndexOf(new[] { "ma_kh", "loai_bp", "tinh", "huyen", "kluong", "kluong_qd", "vung_sau" }, gr_lke.ActiveCell.Column.Key) >= 0)
                cuoc_chinh1();
        }

        /// <summary>Saves the batch's bills with CPN_BSTT, then lists the batch again from the database.</summary>
        protected void btn_luu_Click(object sender, EventArgs e)
        {
            DataTable dt = Fdt_LUU();
            dt.TableName = "bp";
            try
            {
                dt = dbsql.Fdt_LKE(new object[] { bang.bang_xml(dt) }, "CPN_BSTT");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            KTRA_BILL_SDBS(dt.Rows[0]["so_id_ctu"].ToString(), "0");
        }

        /// <summary>The rows as CPN_BSTT stores them: new rows of this batch take its name, date and user.</summary>
        protected DataTable Fdt_LUU()
        {
            se.se_nsd nsd = se.Fse_KTRA();
            gr_lke.PerformAction(UltraGridAction.ExitEditMode);
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "so_hieu", "");
            foreach (DataRow r in dt.Rows)
            {
                r["so_id_ctu"] = b_so_id_ctu;
                r["ten_ctu"] = ten_ctu.Text;
                r["ngay_ht"] = chuyen.CNG_SO(ngay_nh.Text);
                r["nsd"] = nsd.nsd;
                r["ma_dvi"] = nsd.ma_dvi;
                if (r["ma_tinh"].ToString() == "") r["ma_tinh"] = r["tinh"];
                if (r["kluong_qd"].ToString() == "") r["kluong_qd"] = r["kluong"];
            }
            return dt;
        }

        /// <summary>Imports a batch from an Excel sheet (OleDb), priced by CPN_BSTT_EXCEL_NH.</summary>
        protected void nhap_file()
        {
            OpenFileDialog fdialog = new OpenFileDialog();
            fdialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            if (fdialog.ShowDialog() != DialogResult.OK) return;
            try
            {
                System.Data.OleDb.OleDbConnection cn = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fdialog.FileName + ";Extended Properties=\"Excel 8.0;IMEX=1\";");
                DataTable dt = new DataTable();
                new System.Data.OleDb.OleDbDataAdapter("select * from [Sheet1$]", cn).Fill(dt);
                bang.P_DOI_TENCOL(ref dt, "so_bill", "so_hieu");
                dt.TableName = "bill";
                dt = dbsql.Fdt_LKE(bang.bang_xml(dt), "CPN_BSTT_EXCEL_NH");
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
