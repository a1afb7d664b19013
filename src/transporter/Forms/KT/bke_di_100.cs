/*
 * Implements a Windows Forms screen for outgoing delivery lists: it loads stock items for a
 * partner and date into the left grid, lists confirmed documents for the chosen date and type in
 * the right grid, and reloads one document's lines and header when a row there is clicked. On load
 * it reads the session user's unit code (ma_dvi) and uses it to pick the expected-arrival date,
 * the list templates offered and whether the customer and destination editors are set up. The
 * form-level fields hold state shared between methods. b_so_id_ctu carries the selected document
 * id from the click handler into CHUYEN_HANG, and P_LKE resets it to "0". gr_lke's columns must
 * exist before the checkbox alignment and the column-editability helper can work.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace transporter.Forms.KT
{
    public partial class bke_di_100 : fnhap
    {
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
        private System.Windows.Forms.ComboBox knoi;
        private UltraLabel lbl_knoi;
        private Cthuvien.so phi_kn;
        private UltraLabel lbl_phi_kn;
        private UltraCheckEditor chk_vat;
        private UltraButton ultraButton1;
        private System.Windows.Forms.Panel panel1;
        private Cthuvien.DR_nhapE loai_tp;

        public bool b_enter = true;
        /// <summary>
        /// Id of the document loaded into gr_lke; P_LKE sets it back to "0" when the stock list is
        /// loaded instead, and CHUYEN_HANG overwrites it with the clicked id.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_so_hieu_enter = "0";
        public string b_loi_excel = "0";
        public int b_so_cot = 17;
        public string b_bstt = "K";
        public DataTable b_dt_excel = new DataTable();
        /// <summary>
        /// Filled once on load from the BP_MA_BCUOC_DT lookup so other handlers can reuse it
        /// without querying again.
        /// </summary>
        public DataTable b_dt_bcuoc = new DataTable();
        private System.ComponentModel.IContainer components = null;

        public bke_di_100()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load handler; the order matters because the grids are resized before panel1 is placed
        /// under gr_lke, and P_LKE_XN runs only after loai_tp gets index 0.
        /// </summary>
        private void nhan_bke_Load(object sender, EventArgs e)
        {
            // The session object is read once, and every unit-specific branch below compares its
            // ma_dvi string.
            se.se_nsd L_nsd = se.Fse_KTRA();
            form.P_KTHUOC(this, 1366, 768);

            // The screen size and the form size are captured before resizing; the later width and
            // left calculations for gr_ctu_xn use this pre-resize form width.
            int do_cao_ht = Screen.PrimaryScreen.Bounds.Height;
            int do_cao_tk = this.Height;
            int do_rong_ht = Screen.PrimaryScreen.Bounds.Width;
            int do_rong_tk = this.Width;
            // The form grows by the screen height minus its own height minus 120 px. For example,
            // a 900 px screen and a 700 px form give +80, so the form becomes 780 px; the two
            // grids below grow by the same 80 px.
            this.Height = this.Height + (do_cao_ht - do_cao_tk - 120); 
            // Width works the same way with a 5 px margin: a 1366 px screen and a 1200 px form
            // give +161 px.
            this.Width = this.Width + (do_rong_ht - do_rong_tk - 5);

            gr_lke.Height = gr_lke.Height + (do_cao_ht - do_cao_tk - 120);
            gr_ctu_xn.Height = gr_ctu_xn.Height + (do_cao_ht - do_cao_tk - 120);
            // gr_ctu_xn fills the space to the right of gr_lke, and the next line keeps it 5 px
            // from the form's original right edge.
            gr_ctu_xn.Width = do_rong_tk - gr_lke.Width - 10;
            gr_ctu_xn.Left = do_rong_tk - gr_ctu_xn.Width - 5;
            // panel1 is placed 5 px under gr_lke after gr_lke has been stretched, so it follows
            // the new grid height.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;
            this.Top = 0;
            this.Left = 0;
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            // For units 180 to 186 the expected arrival date defaults to today; for every other
            // unit it defaults to tomorrow.
            if (L_nsd.ma_dvi == "180" || L_nsd.ma_dvi == "181" || L_nsd.ma_dvi == "182" || L_nsd.ma_dvi == "183" || L_nsd.ma_dvi == "184" || L_nsd.ma_dvi == "185" || L_nsd.ma_dvi == "186")
                ngay_dk_den.Text = DateTime.Now.ToString("dd/MM/yyyy");
            else
                ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            // Index 0 makes P_LKE_XN send type "0" on the first listing.
            loai_tp.SelectedIndex = 0;
            b_dt_bcuoc = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            P_LKE_XN();

            // The template list starts with codes "" and "1". Some units add a third row with code
            // "2", and the picker is shown and bound only for the units listed in the branches
            // below.
            DataTable dt_mau = new DataTable();
            dt_mau.Columns.Add("ma", typeof(string));
            dt_mau.Columns.Add("ten", typeof(string));
            dt_mau.Rows.Add();
            dt_mau.Rows[0]["ma"] = "";
            dt_mau.Rows.Add();
            dt_mau.Rows[1]["ma"] = "1";
            if (L_nsd.ma_dvi == "630")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_mau.Rows[1]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt_mau; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (L_nsd.ma_dvi == "500")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_mau.Rows[1]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt_mau; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (L_nsd.ma_dvi == "740")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ten"] = "Bảng kê HCM ";
                dt_mau.Rows[2]["ma"] = "2";
                dr_mau.DataSource = dt_mau; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (L_nsd.ma_dvi == "741")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                dr_mau.DataSource = dt_mau; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (L_nsd.ma_dvi == "300")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt_mau; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (L_nsd.ma_dvi == "680" || L_nsd.ma_dvi == "681" || L_nsd.ma_dvi == "682" || L_nsd.ma_dvi == "683" || L_nsd.ma_dvi == "684" || L_nsd.ma_dvi == "685" || L_nsd.ma_dvi == "694" )
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ngang";
                dt_mau.Rows[1]["ten"] = "Bảng kê đứng";
                dr_mau.DataSource = dt_mau; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (L_nsd.ma_dvi == "141" || L_nsd.ma_dvi == "146" || L_nsd.ma_dvi == "143")
            {
                dr_mau.Visible = true; lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ten"] = "Bảng kê 3 ";
                dt_mau.Rows[2]["ma"] = "2";
                dr_mau.DataSource = dt_mau; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (L_nsd.ma_dvi == "530" || L_nsd.ma_dvi == "531" || L_nsd.ma_dvi == "532" || L_nsd.ma_dvi == "533" || L_nsd.ma_dvi == "534" || L_nsd.ma_dvi == "535" || L_nsd.ma_dvi == "350" || L_nsd.ma_dvi == "360" || L_nsd.ma_dvi == "148" || L_nsd.ma_dvi == "142"
                || L_nsd.ma_dvi == "141" || L_nsd.ma_dvi == "140" || L_nsd.ma_dvi == "146" || L_nsd.ma_dvi == "143" || L_nsd.ma_dvi == "400" || L_nsd.ma_dvi == "150" || L_nsd.ma_dvi == "340" || L_nsd.ma_dvi == "220" || L_nsd.ma_dvi == "660" || L_nsd.ma_dvi == "100" || L_nsd.ma_dvi == "101" || L_nsd.ma_dvi == "102" || L_nsd.ma_dvi == "820" || L_nsd.ma_dvi == "890" || L_nsd.ma_dvi == "950" || L_nsd.ma_dvi == "480" || L_nsd.ma_dvi == "150"
                || L_nsd.ma_dvi == "560")
            {
                chk_tn.Visible = true;
                // The session customer table is copied, so the filtering and column removal below
                // affect only the dropdown's data. The result becomes the editor for gr_lke's
                // ma_kh column.
                DataTable dt_kh = Cthuvien.se.b_dt_ma_kh.Copy();
                Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "2"); Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "3");
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm"
                    ,"nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten_tat","cong_no","dchi_lh","mat_khau"});
                dr_kh.DataSource = dt_kh;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;

                DataTable dt_den = Cthuvien.dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                dr_den.DataSource = dt_den;
                // Each column checkbox is lined up over its column by reading the screen rectangle
                // of that column's cell in row 0. If the grid has no row 0 or the cell is not
                // drawn, the exception is swallowed, and CT_MOI is skipped along with it.
                try
                {
                    Rectangle rect = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = rect.Left;
                    rect = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = rect.Left;
                    rect = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = rect.Left;
                    rect = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = rect.Left;
                    rect = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = rect.Left;
                    rect = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = rect.Left;
                    rect = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = rect.Left;
                    rect = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = rect.Left;
                    CT_MOI();
                }
                catch
                {
                }
                
            }
            // huyen
            DataTable dt = Cthuvien.se.b_dt_sp.Copy();
            // Builds a one-line legend of every row in the session table as "ma-ten; ". For
            // example, rows (01, A) and (02, B) give "01-A; 02-B; ".
            ten_huyen.Text = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ten_huyen.Text = ten_huyen.Text + dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
            }
            bool la_phat = true;
            // The connection picker and its fee field are shown for every unit, and the picker
            // uses the BP_MA_KNOI lookup with "ten" as the display member and "ma" as the value.
            lbl_knoi.Visible = true; knoi.Visible = true;
            lbl_phi_kn.Visible = true; phi_kn.Visible = true;
            DataTable dt_knoi = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
            knoi.DataSource = dt_knoi;
            knoi.DisplayMember = "ten"; knoi.ValueMember = "ma";
        }

        /// <summary>
        /// Switches a gr_lke-style grid column between read-only and editable. It finds the column
        /// by the checkbox's Name, so each checkbox must be named exactly like its column;
        /// otherwise the column lookup fails.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
        } 

        /// <summary>
        /// Loads the stock list for the selected partner and the date in ngay_ht, converted to a
        /// number, into ultraDataSource1 and binds it to gr_lke. It clears the current document id
        /// first so that later steps treat the grid as new entry.
        /// </summary>
        private void P_LKE()
        {
            try
            {
                b_so_id_ctu = "0";
                string MA_DTAC = ma_dtac.Value.ToString();
                int CNGAY = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
                DataTable L_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { MA_DTAC, CNGAY }, "CPN_BP_TON");
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, L_dt, 0);
                gr_lke.DataSource = ultraDataSource1;
            }
            catch (Exception ex)
            {
                // If the query fails, the old rows are cleared so that gr_lke does not keep
                // showing data from an earlier partner or date.
                ultraDataSource1.Rows.Clear();
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Lists the documents for the date in ngay_ht and the type chosen in loai_tp, and binds
        /// the raw table directly to gr_ctu_xn.
        /// </summary>
        private void P_LKE_XN()
        {
            string ngay = Cthuvien.chuyen.CNG_CSO(ngay_ht.Text);
            int loai = 0;
            string ma_nh = "0";
            // If reading the selected index throws, the type stays 0.
            try
            {
                loai = loai_tp.SelectedIndex;
            }
            catch 
            {
            }
            // Maps the selected index to the type code sent to the query: indexes 1, 2 and 3
            // become "1", "2" and "3", and any other index, including -1 for no selection, becomes
            // "0".
            if (loai == 1)
                ma_nh = "1";
            else if (loai == 2)
                ma_nh = "2";
            else if (loai == 3)
                ma_nh = "3";
            else
                ma_nh = "0";

            DataTable L_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay, ma_nh }, "CPN_BP_DI_XN_LKE_2_1");
            
            gr_ctu_xn.DataSource = L_dt;

        }
        /// <summary>
        /// Opens an existing document. It locks the tinh and kluong columns, loads the document's
        /// lines into gr_lke, and then copies the header fields from the matching gr_ctu_xn row
        /// into the form's controls.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
             
            b_so_id_ctu = b_so_id_ct;
            Object[] values = new Object[1];
            values[0] = b_so_id_ctu;
            DataTable L_dt = Cthuvien.dbsql.Fdt_LKE(values, "CPN_CTU_DI_CUOC_PHAT_XN_CT");
            Cthuvien.bang.bang_ultra(ref ultraDataSource1, L_dt);
            gr_lke.DataSource = ultraDataSource1;
            // The header values come from the rows already listed in gr_ctu_xn, not from a new
            // query, so the document must be present in that grid.
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int i = Cthuvien.bang.Fi_TIM_ROW(dt, "so_id_ctu", b_so_id_ctu);
            // If the returned index is not a valid row, dt.Rows[i] throws and the whole header
            // fill is skipped silently. CT_XEM still runs afterwards.
            try
            {
                DataRow r = dt.Rows[i];
                Cthuvien.form.P_ROW_TEXT(this, r, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke");
                try
                {
                    // knoi and phi_kn each have their own try, so a missing column or an unknown
                    // value leaves only that control unchanged and the rest of the header is still
                    // filled.
                    knoi.SelectedValue = dt.Rows[i]["knoi"].ToString();
                }
                catch { }
                try
                {
                    phi_kn.Value = dt.Rows[i]["phi_kn"].ToString();
                }
                catch { }
                // Shows the six characters starting at position 8 of the id. An id shorter than 14
                // characters throws here and is caught by the outer handler.
                so_id_ctu.Text = b_so_id_ct.Substring(8,6);
                
            }
            catch (Exception)
            {
      
            }
            CT_XEM();
        }

        /// <summary>
        /// Any cell click in the document list opens the active row's document. The id is trimmed
        /// first because it is stored in the shared field and used for the row lookup.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim(); 
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }
    }
}
