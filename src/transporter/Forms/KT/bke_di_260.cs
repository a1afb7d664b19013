/*
 * A WinForms screen for listing and confirming outgoing records against a delivery partner. Load
 * sizes the form to the primary screen, sets default dates, and shows per-unit options based on
 * the ma_dvi returned by se.Fse_KTRA(). It also fills the pending list in gr_ctu_xn through
 * P_LKE_XN. Clicking a pending row calls CHUYEN_HANG, which binds that record's detail rows to
 * gr_lke through ultraDataSource1 and copies its header fields into the edit controls.
 * btn_xn_Click validates those controls, normalises the gr_lke rows into XML, and sends them to a
 * stored procedure chosen by ma_dvi. The shared field b_so_id_ctu links the steps: CHUYEN_HANG
 * sets it, P_LKE resets it to "0", and the confirm call passes it along.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win;
using System.Data.OleDb;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Cthuvien;

namespace transporter.Forms.KT
{
    public partial class bke_di_260 : fnhap
    {
        /// <summary>
        /// Detail grid: P_LKE and CHUYEN_HANG bind it to ultraDataSource1, and btn_xn_Click reads
        /// its rows back as the data to confirm.
        /// </summary>
        private UltraGrid gr_lke;
        private UltraDataSource ultraDataSource1;
        private UltraGrid gr_ctu;
        private UltraDataSource ultraDataSource2;
        private UltraLabel ultraLabel1;
        private UltraButton btn_xn;
        private UltraLabel lbl_ct;
        private UltraButton btn_moi;
        private UltraButton ultraButton3;
        private UltraLabel ultraLabel5;
        private Cthuvien.so tui_so;
        /// <summary>
        /// Pending-record list, bound directly to the DataTable from P_LKE_XN; its active row's
        /// so_id_ctu decides which record CHUYEN_HANG loads.
        /// </summary>
        private UltraGrid gr_ctu_xn;
        private UltraDataSource ultraDataSource3;
        private Cthuvien.ngay ngay_ht;
        private Cthuvien.nut btnchon;
        private Cthuvien.nut btn_bo;
        private System.Windows.Forms.TextBox so_hieu;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel7;
        private Cthuvien.nd ten_ctu;
        private UltraButton btn_ton;
        private System.Windows.Forms.CheckBox chk_lactuyen;
        private UltraLabel ultraLabel2;
        private Cthuvien.nd gio;
        private UltraLabel ultraLabel4;
        private Cthuvien.ma so_id_ctu;
        private UltraButton btn_excel;
        private Cthuvien.ngay ngay_dk_den;
        private UltraLabel ultraLabel6;
        private Cthuvien.DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private System.Windows.Forms.CheckBox chk_tn;
        private UltraDropDown dr_den;
        private UltraDataSource ultraDataSource4;
        private UltraComboEditor dr_kh;
        private UltraButton btn_nh_excel;
        private Cthuvien.DR_nhapW ma_dtac;
        private Cthuvien.so kluong_bke;
        private UltraLabel ultraLabel8;
        /// <summary>
        /// For the units that pass the second ma_dvi list in Load, eight of these check editors are
        /// moved to sit above the gr_lke column of matching meaning; chon_cot looks columns up by
        /// an editor's Name property.
        /// </summary>
        private UltraCheckEditor kluong_phat;
        private UltraCheckEditor tinh;
        private UltraCheckEditor huyen;
        private UltraCheckEditor cod;
        private UltraCheckEditor ghi_chu;
        private UltraCheckEditor cuoc_phat;
        private UltraCheckEditor dv_bs;
        private UltraCheckEditor cuoc_bs;
        private UltraCheckEditor loai_bp_phat;
        private UltraLabel ten_huyen;
        private UltraCheckEditor bill_dtac;
        private UltraCheckEditor dchi;
        private UltraCheckEditor ma_kh;
        private Cthuvien.DR_nhapW dR_nhapW1;
        private UltraCheckEditor tong;
        private UltraComboEditor dr_dchi_ct;
        /// <summary>
        /// Filled from BP_MA_KNOI with ma as the value; its SelectedValue reaches the database only
        /// in the extra parameter array used for ma_dvi "320".
        /// </summary>
        private System.Windows.Forms.ComboBox knoi;
        private UltraLabel lbl_knoi;
        private Cthuvien.so phi_kn;
        private UltraLabel lbl_phi_kn;
        private UltraCheckEditor chk_vat;
        private UltraButton ultraButton1;
        private System.Windows.Forms.Panel panel1;
        private Cthuvien.DR_nhapE loai_tp;
        private System.ComponentModel.IContainer components = null;

        public bke_di_260()
        {
            InitializeComponent();
        }

        private void nhan_bke_Load(object sender, EventArgs e)
        {
            // Every per-unit choice below branches on b_nsd_ql.ma_dvi compared as a string.
            se.se_nsd b_nsd_ql = se.Fse_KTRA();
            // - chinh lai kich thuoc
            form.P_KTHUOC(this, 1366f, 768f);

            // Form and grids grow by the gap between screen and form size less a margin; e.g.
            // screen height 768 and form height 600 add 48, giving 648, and screen width 1366 with
            // form width 1200 adds 161.
            int man_hinh_cao = Screen.PrimaryScreen.Bounds.Height;
            int form_cao = this.Height;

            int man_hinh_rong = Screen.PrimaryScreen.Bounds.Width;
            int form_rong = this.Width;

            this.Height = this.Height + (man_hinh_cao - form_cao - 120);
            this.Width = this.Width + (man_hinh_rong - form_rong - 5);

            gr_lke.Height = gr_lke.Height + (man_hinh_cao - form_cao - 120);
            gr_ctu_xn.Height = gr_ctu_xn.Height + (man_hinh_cao - form_cao - 120);

            // form_rong holds the width from before the resize, so gr_ctu_xn fills the space right
            // of gr_lke in that width; e.g. 1200 wide with gr_lke at 700 gives width 490 and Left
            // 705.
            gr_ctu_xn.Width = form_rong - gr_lke.Width - 10;
            gr_ctu_xn.Left = form_rong - gr_ctu_xn.Width - 5;

            // Placed after the grids have grown, so the panel sits 5 px below gr_lke's new bottom
            // edge.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            this.Top = 0;
            this.Left = 0;

            DataTable b_mau;
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy"); ;
            gio.Text = DateTime.Now.ToString("HH:mm");
            // Units "180" to "186" default the expected arrival date to today; every other unit
            // defaults to tomorrow.
            if (b_nsd_ql.ma_dvi == "180" || b_nsd_ql.ma_dvi == "181" || b_nsd_ql.ma_dvi == "182" || b_nsd_ql.ma_dvi == "183" || b_nsd_ql.ma_dvi == "184" || b_nsd_ql.ma_dvi == "185" || b_nsd_ql.ma_dvi == "186")
            {
                ngay_dk_den.Text = DateTime.Now.ToString("dd/MM/yyyy");
            }
            else
            {
                ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            }

            // Must be set before P_LKE_XN runs, because that method turns the selected index into
            // the filter code it sends.
            loai_tp.SelectedIndex = 0;

            b_dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            P_LKE_XN();

            // Template choices: rows 0 and 1 get ma "" and "1", each unit branch fills ten, and
            // some add a third row with ma "2"; dr_mau stays hidden for units that match no
            // branch.
            b_mau = new DataTable();
            b_mau.Columns.Add("ma", typeof(string));
            b_mau.Columns.Add("ten", typeof(string));

            b_mau.Rows.Add();
            b_mau.Rows[0]["ma"] = "";

            b_mau.Rows.Add();
            b_mau.Rows[1]["ma"] = "1";

            if (b_nsd_ql.ma_dvi == "630")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                b_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                b_mau.Rows[1]["ten"] = "Bảng kê EMS";

                dr_mau.DataSource = b_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (b_nsd_ql.ma_dvi == "500")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                b_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                b_mau.Rows[1]["ten"] = "Bảng kê EMS";

                dr_mau.DataSource = b_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (b_nsd_ql.ma_dvi == "740")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                b_mau.Rows[0]["ten"] = "Bảng kê ";
                b_mau.Rows[1]["ten"] = "Bảng kê 247";
                b_mau.Rows.Add();
                b_mau.Rows[2]["ten"] = "Bảng kê HCM ";
                b_mau.Rows[2]["ma"] = "2";

                dr_mau.DataSource = b_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (b_nsd_ql.ma_dvi == "741")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                b_mau.Rows[0]["ten"] = "Bảng kê ";
                b_mau.Rows[1]["ten"] = "Bảng kê 247";

                dr_mau.DataSource = b_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (b_nsd_ql.ma_dvi == "300")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                b_mau.Rows[0]["ten"] = "Bảng kê ";
                b_mau.Rows[1]["ten"] = "Bảng kê 247";
                b_mau.Rows.Add();
                b_mau.Rows[2]["ma"] = "2";
                b_mau.Rows[2]["ten"] = "Bảng kê EMS";

                dr_mau.DataSource = b_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            // For these units the two choices are a landscape and a portrait layout rather than
            // named templates.
            if (b_nsd_ql.ma_dvi == "680" || b_nsd_ql.ma_dvi == "681" || b_nsd_ql.ma_dvi == "682" || b_nsd_ql.ma_dvi == "683" || b_nsd_ql.ma_dvi == "684" || b_nsd_ql.ma_dvi == "685" || b_nsd_ql.ma_dvi == "694")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                b_mau.Rows[0]["ten"] = "Bảng kê ngang";
                b_mau.Rows[1]["ten"] = "Bảng kê đứng";

                dr_mau.DataSource = b_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (b_nsd_ql.ma_dvi == "141")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                b_mau.Rows[0]["ten"] = "Bảng kê ";
                b_mau.Rows[1]["ten"] = "Bảng kê 247";
                b_mau.Rows.Add();
                b_mau.Rows[2]["ten"] = "Bảng kê 3 ";
                b_mau.Rows[2]["ma"] = "2";

                dr_mau.DataSource = b_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            // Units in this list get the chk_tn box, a customer dropdown as the editor of gr_lke's
            // ma_kh column, and dr_den filled from CPN_NUOC_LKE_KTHAC_DI.
            if (b_nsd_ql.ma_dvi == "530" || b_nsd_ql.ma_dvi == "531" || b_nsd_ql.ma_dvi == "532" || b_nsd_ql.ma_dvi == "533" || b_nsd_ql.ma_dvi == "534" || b_nsd_ql.ma_dvi == "535" ||
                b_nsd_ql.ma_dvi == "350" || b_nsd_ql.ma_dvi == "360" || b_nsd_ql.ma_dvi == "148" || b_nsd_ql.ma_dvi == "142" || b_nsd_ql.ma_dvi == "141" || b_nsd_ql.ma_dvi == "140" || b_nsd_ql.ma_dvi == "400" ||
                b_nsd_ql.ma_dvi == "150" || b_nsd_ql.ma_dvi == "340" || b_nsd_ql.ma_dvi == "220" || b_nsd_ql.ma_dvi == "660" || b_nsd_ql.ma_dvi == "100" || b_nsd_ql.ma_dvi == "820" || b_nsd_ql.ma_dvi == "890" || b_nsd_ql.ma_dvi == "950" || b_nsd_ql.ma_dvi == "480" || b_nsd_ql.ma_dvi == "150" ||
                b_nsd_ql.ma_dvi == "560" || b_nsd_ql.ma_dvi == "260")
            {
                chk_tn.Visible = true;

                // DataTable.Copy works on a separate table, so the row and column filtering below
                // leaves se.b_dt_ma_kh as it was for other screens.
                DataTable b_ma_kh = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref b_ma_kh, "loai", "2");
                bang.P_BO_HANG(ref b_ma_kh, "loai", "3");

                bang.P_BO_COT(ref b_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau" });

                dr_kh.DataSource = b_ma_kh;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;

                DataTable b_den = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");

                dr_den.DataSource = b_den;

                // Reading cell rectangles from row 0 throws when gr_lke has no rows or the cell
                // has no UI element yet; the empty catch then skips the rest of the alignment and
                // also CT_MOI.
                try
                {
                    Rectangle b_rec;
                    b_rec = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = b_rec.Left;

                    b_rec = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = b_rec.Left;

                    b_rec = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = b_rec.Left;

                    b_rec = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = b_rec.Left;

                    b_rec = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = b_rec.Left;

                    b_rec = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = b_rec.Left;

                    b_rec = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = b_rec.Left;

                    b_rec = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = b_rec.Left;

                    CT_MOI();
                }
                catch { }
            }

            // Builds one label listing every row as "ma-ten; "; e.g. rows (01, A) and (02, B) give
            // "01-A; 02-B; ".
            var b_sp = se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int i = 0; i < b_sp.Rows.Count; i++)
            {
                ten_huyen.Text = ten_huyen.Text + b_sp.Rows[i]["ma"].ToString() + "-" + b_sp.Rows[i]["ten"].ToString() + "; ";
            }

            // These joining controls are shown for every unit, unlike the template and chk_tn
            // options above.
            lbl_knoi.Visible = true;
            knoi.Visible = true;
            lbl_phi_kn.Visible = true;
            phi_kn.Visible = true;

            DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
            knoi.DataSource = dt_knoi;
            knoi.DisplayMember = "ten";
            knoi.ValueMember = "ma";
        }



        /// <summary>
        /// Makes the gr_lke column named like the check editor editable when it is ticked and
        /// read-only when it is not.
        /// </summary>
        void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (!chk_col.Checked)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
            }
        }

        public bool b_enter = true;
        /// <summary>
        /// b_so_id_ctu is "0" when no pending record is loaded; CHUYEN_HANG sets it, P_LKE resets
        /// it, and btn_xn_Click sends it as the record id.
        /// </summary>
        public string b_so_id_ctu = "0", b_so_id_sdbs = "0", b_so_hieu_enter = "0", b_loi_excel = "0";
        public int b_so_cot = 17;
        public string b_bstt="K";
        public DataTable b_dt_excel = new DataTable();
        public DataTable b_dt_bcuoc = new DataTable();

        #region "LAI KE"
        /// <summary>
        /// Cho phep xem lai bang ke
        /// </summary>
        void P_LKE()
        {
            try
            {
                // Resetting here means a confirm after reloading by date is sent with id "0"
                // rather than the last clicked record.
                b_so_id_ctu = "0";
                // ma_dtac.Value.ToString() throws when no partner is chosen; the catch then clears
                // the grid and shows the message instead of loading.
                object[] _p = new object[] { ma_dtac.Value.ToString(), chuyen.CNG_SO(ngay_ht.Text) };
                DataTable b_if_ke = dbsql.Fdt_LKE(_p, "CPN_BP_TON");
                bang.bang_ultra(ref ultraDataSource1, b_if_ke, 0);
                gr_lke.DataSource = ultraDataSource1;

            }
            catch (Exception ex)
            {
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("loi: " + ex.Message);
            }
        }
        /// <summary>
        /// Lay danh sach bang ke chua xac nhan
        /// </summary>
        void P_LKE_XN()
        {
            // Converts the date with CNG_CSO, while the other methods use CNG_SO for the same
            // control.
            string b_ngay_bd = chuyen.CNG_CSO(ngay_ht.Text);
            int b_gui_hay_nhan = 0;
            string b_loai_tp = "0";
            try
            {
                // SelectedIndex 1, 2 and 3 pass through as "1", "2" and "3"; index 0, no selection
                // (-1) or a failed read all end as "0"; e.g. index 2 sends "2".
                b_gui_hay_nhan = loai_tp.SelectedIndex;
            }
            catch { }

            if (b_gui_hay_nhan == 1)
            {
                b_loai_tp = "1";
            }
            else if (b_gui_hay_nhan == 2)
            {
                b_loai_tp = "2";
            }
            else if (b_gui_hay_nhan == 3)
            {
                b_loai_tp = "3";
            }
            else
            {
                b_loai_tp = "0";
            }

            // Runs outside any try block, so a query failure propagates to the caller (Load or
            // btn_xn_Click).
            DataTable b_ke = dbsql.Fdt_LKE(new object[] { b_ngay_bd, b_loai_tp }, "CPN_BP_DI_XN_LKE_2_1");
            gr_ctu_xn.DataSource = b_ke;
        }
        #endregion
        #region "CHUYEN BK"
        /// <summary>
        /// Hien thi noi dung bang ke
        /// </summary>
        /// <param name="b_so_id_ct"></param>
        void CHUYEN_HANG(string b_so_id_ct)
        {
            // tinh and kluong are locked before loading a pending record; chon_cot can unlock them
            // again through their check editors.
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.NoEdit;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.NoEdit;

            b_so_id_ctu = b_so_id_ct;
            object[] _p = new object[] { b_so_id_ctu };

            DataTable b_ctu = dbsql.Fdt_LKE(_p, "CPN_CTU_DI_CUOC_PHAT_XN_CT");
            bang.bang_ultra(ref ultraDataSource1, b_ctu);
            gr_lke.DataSource = ultraDataSource1;
            // Finds the clicked record in a snapshot of gr_ctu_xn and copies the named columns
            // into the same-named controls on this form.
            DataTable b_grid = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int b_vtri = bang.Fi_TIM_ROW(b_grid, "so_id_ctu", b_so_id_ctu);

            try
            {
                DataRow b_row = b_grid.Rows[b_vtri];
                form.P_ROW_TEXT(this, b_row, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke");
                // Shows six characters starting at position 8 of the id; e.g. "ABCDEFGH123456"
                // shows "123456". A shorter id or an out-of-range row position throws here, the
                // empty catch swallows it, and CT_XEM still runs.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            }
            catch (Exception) { }
            CT_XEM();

        }
        #endregion

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Reads the id from gr_ctu_xn's active row, whichever grid raised the click.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }


        /// <summary>
        /// Xac nhan bang ke
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // Confirming is refused while chk_lactuyen is ticked.
            if (chk_lactuyen.Checked)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }

            se.se_nsd b_nsd_ql = se.Fse_KTRA();
            // The partner must match a ma in the BP_MA_BCUOC_DT list; "C" and "K" mark a match or
            // no match.
            DataTable b_dt_dtac = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus();
                return;
            }

            string b_co_dtac = "K";
            for (int r = 0; r < b_dt_dtac.Rows.Count; r++)
            {
                if (ma_dtac.Value.ToString() == b_dt_dtac.Rows[r]["ma"].ToString())
                {
                    b_co_dtac = "C";
                    break;
                }
            }
            if (b_co_dtac == "K")
            {
                MessageBox.Show("loi:Sai mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }

            // Column names are lower-cased first so the fixed lookups below find them; the table
            // must have every column named here, or the indexer throws outside any try.
            DataTable b_dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref b_dt);
            string[] b_cot_so = new string[] { "cod", "ppnl", "tong" };
            for (int v = 0; v < b_dt.Rows.Count; v++)
            {
                foreach (string b_cot in b_cot_so)
                {
                    // Removes thousands separators and turns blanks into zero; e.g. "1,250,000"
                    // becomes "1250000" and "" becomes "0".
                    b_dt.Rows[v][b_cot] = b_dt.Rows[v][b_cot].ToString().Replace(",", "");
                    if (b_dt.Rows[v][b_cot].ToString().Trim() == "") b_dt.Rows[v][b_cot] = "0";
                }
            }
            b_dt.TableName = "bp";
            for (int v = 0; v < b_dt.Rows.Count; v++)
            {
                if (b_dt.Rows[v]["cuoc_bs"].ToString() == "") b_dt.Rows[v]["cuoc_bs"] = "0";
                if (b_dt.Rows[v]["cuoc_phat"].ToString() == "") b_dt.Rows[v]["cuoc_phat"] = "0";
                if (b_dt.Rows[v]["huyen"].ToString() == "") b_dt.Rows[v]["huyen"] = "0";
                try
                {
                    // Rounds weight to a whole number with Math.Round's default to-even rule:
                    // "2.6" becomes 3, "2.5" becomes 2, "3.5" becomes 4. Non-numeric text is left
                    // unchanged by the empty catch.
                    b_dt.Rows[v]["kluong"] = int.Parse(Math.Round(double.Parse(b_dt.Rows[v]["kluong"].ToString()), 0).ToString());
                }
                catch { }
            }

            // XML is built only after the numeric clean-up and after TableName is set to "bp".
            string b_xml = bang.bang_xml(b_dt);
            int b_ngay_nhan = chuyen.CNG_SO(ngay_ht.Text);
            int b_ngay_den = chuyen.CNG_SO(ngay_dk_den.Text);

            // Only units "148", "140", "141" and "142" require an expected arrival date; for them
            // a conversion result of 30000101 stops the save.
            if (b_nsd_ql.ma_dvi == "148" || b_nsd_ql.ma_dvi == "141" || b_nsd_ql.ma_dvi == "142" || b_nsd_ql.ma_dvi == "140")
            {
                if (b_ngay_den == 30000101)
                {
                    MessageBox.Show("Lỗi: chưa có ngày dự kiến đến: Lỗi");
                    ngay_dk_den.Focus();
                    return;
                }
            }

            // The date check on ngay_ht applies to every unit.
            if (b_ngay_nhan == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }

            string b_ten_ctu = ten_ctu.Text.ToString();
            if (b_ten_ctu == "")
            {
                MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                ten_ctu.Focus();
                return;
            }

            string b_ma_dtac = ma_dtac.Value.ToString();
            if (b_ma_dtac == "")
            {
                MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
                ma_dtac.Focus();
                return;
            }

            int b_kluong = 0;
            try
            {
                // A blank or non-integer value sends 0.
                b_kluong = int.Parse(kluong_bke.Value.ToString());
            }
            catch { }

            string b_knoi = "";
            try
            {
                // No selection sends an empty string.
                b_knoi = knoi.SelectedValue.ToString();
            }
            catch { }

            // Both arrays share the first nine values in the same order; b_ts_kn adds the joining
            // value and phi_kn's text, and only unit "320" sends it.
            object[] b_ts = new object[] { b_xml, b_ngay_nhan, b_ma_dtac, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text, b_ngay_den, b_kluong };
            object[] b_ts_kn = new object[] { b_xml, b_ngay_nhan, b_ma_dtac, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text, b_ngay_den, b_kluong, b_knoi, phi_kn.Value.ToString() };

            try
            {
                // Default procedure is CPN_KT_XN_BP_CUOC_DI_1; units "530", "531", "533", "534"
                // and "535" use the _530 one, "320" uses _2, and "260" uses _260. E.g. "532" is
                // not listed and gets the default.
                string b_ham = "CPN_KT_XN_BP_CUOC_DI_1";
                if (b_nsd_ql.ma_dvi == "530" || b_nsd_ql.ma_dvi == "531" || b_nsd_ql.ma_dvi == "533" || b_nsd_ql.ma_dvi == "534" || b_nsd_ql.ma_dvi == "535")
                {
                    b_ham = "CPN_KT_XN_BP_CUOC_DI_530";
                }
                // The "320" and "260" branches replace any name chosen above, so the _530 choice
                // only takes effect through the final else.
                if (b_nsd_ql.ma_dvi == "320")
                {
                    b_ham = "CPN_KT_XN_BP_CUOC_DI_2";
                    dbsql.P_GOIHAM(b_ts_kn, b_ham);
                }
                else if (b_nsd_ql.ma_dvi == "260")
                {
                    b_ham = "CPN_KT_XN_BP_CUOC_DI_260";
                    dbsql.P_GOIHAM(b_ts, b_ham);
                }
                else
                {
                    dbsql.P_GOIHAM(b_ts, b_ham);
                }
                // This refresh, clear and P_MOI run only after a successful call; on an exception
                // the grid keeps its rows so the user can correct them and confirm again.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu đi thành công");
                P_MOI();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reloads gr_lke for the chosen partner and date through P_LKE, which also drops
            // the loaded record id.
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }
    }
}
