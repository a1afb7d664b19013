/*
 * Windows form that loads rows for the chosen ma_dtac into gr_lke, lets the user edit some
 * columns, and sends the grid as XML to a stored procedure, while gr_ctu_xn lists the saved
 * records for the date in ngay_ht. On load the form sizes itself to the primary screen, fills
 * default values, calls P_TUYEN_PHAT and P_LKE_XN, and builds the dr_mau choices from the session
 * user's ma_dvi. P_LKE loads open rows from CPN_BP_TON and resets b_so_id_ctu to "0". Clicking a
 * gr_ctu_xn row runs CHUYEN_HANG, which sets b_so_id_ctu to that record's id and loads its lines.
 * btn_xn_Click sends whichever id the last of these two paths left in b_so_id_ctu, then refreshes
 * the list and calls P_MOI.
 */
using System;

using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;





namespace transporter.Forms.KT
{
    public partial class bke_di_sgp : Cthuvien.fnhap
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
        private so tui_so;
        private UltraGrid gr_ctu_xn;
        private UltraDataSource ultraDataSource3;
        private ngay ngay_ht;
        private nut btnchon;
        private nut btn_bo;
        private TextBox so_hieu;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel7;
        private nd ten_ctu;
        private UltraButton btn_ton;
        private CheckBox chk_lactuyen;
        private UltraLabel ultraLabel2;
        private nd gio;
        private UltraLabel ultraLabel4;
        private ma so_id_ctu;
        private UltraButton btn_excel;
        private ngay ngay_dk_den;
        private UltraLabel ultraLabel6;
        private DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private CheckBox chk_tn;
        private UltraDropDown dr_den;
        private UltraDataSource ultraDataSource4;
        private UltraComboEditor dr_kh;
        private UltraButton btn_nh_excel;
        private DR_nhapW ma_dtac;
        private so kluong_bke;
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
        private DR_nhapW dR_nhapW1;
        private UltraCheckEditor tong;
        private UltraComboEditor dr_dchi_ct;
        private ComboBox knoi;
        private UltraLabel lbl_knoi;
        private so phi_kn;
        private UltraLabel lbl_phi_kn;
        private UltraCheckEditor chk_vat;
        private UltraButton ultraButton1;
        private Panel panel1;
        private DR_nhapE loai_tp;

        public bool b_enter = true;
        /// <summary>
        /// Id of the record in gr_lke. P_LKE sets it to "0" and CHUYEN_HANG sets it to the clicked
        /// row's so_id_ctu. btn_xn_Click passes it as the so_id argument.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_so_hieu_enter = "0";
        public string b_loi_excel = "0";
        public int b_so_cot = 17;
        public string b_bstt = "K";
        public DataTable b_dt_excel = new DataTable();
        /// <summary>
        /// Filled on load from BP_MA_BCUOC_DT. btn_xn_Click reads its own fresh copy of that list
        /// rather than this field.
        /// </summary>
        public DataTable b_dt_bcuoc = new DataTable();

        private System.ComponentModel.IContainer components = null;

        public bke_di_sgp()
        {
            // Designer setup must run before any handler touches the grids or editors declared
            // above.
            InitializeComponent();
        }

        private void nhan_bke_Load(object sender, EventArgs e)
        {
            // The session user's ma_dvi chooses the expected-date default, the dr_mau entries, the
            // customer editor setup and, on save, the procedure name.
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            form.P_KTHUOC(this, 1366, 768);
            int sc_height = Screen.PrimaryScreen.Bounds.Height;
            int frm_height = this.Height;
            int sc_width = Screen.PrimaryScreen.Bounds.Width;
            int frm_width = this.Width;

            // this.Height cancels out, so the form becomes sc_height - 120 tall. For example, a
            // 768 px screen gives 648.
            this.Height = this.Height + sc_height-this.Height-120;
            // frm_width still equals the current Width here, so the new width is sc_width - 5. For
            // example, 1366 gives 1361.
            this.Width = this.Width + (sc_width - frm_width - 5);
            // Both tall grids grow by the same amount as the form. A 600 px form on a 768 px
            // screen adds 48 px to each.
            gr_lke.Height = gr_lke.Height + sc_height - frm_height - 120;
            gr_ctu_xn.Height = gr_ctu_xn.Height + sc_height - frm_height - 120;
            // Uses frm_width, the width before the resize, so the right grid fills what gr_lke
            // leaves of the old width and sits 5 px from that old right edge.
            gr_ctu_xn.Width = frm_width - gr_lke.Width-10;
            gr_ctu_xn.Left = frm_width - gr_ctu_xn.Width-5;
            // The panel goes 5 px below gr_lke's new bottom, so this must follow the height change
            // above.
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;


            this.Top = 0; this.Left = 0;

            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            // For the listed ma_dvi values the expected date defaults to today. Every other unit
            // gets tomorrow.
            if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "186")
            {

                ngay_dk_den.Text = DateTime.Now.ToString("dd/MM/yyyy");
            }
            else
            {
                ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            }
            // Must be set before P_LKE_XN, which reads SelectedIndex. Index 0 maps to loai_ok "0".
            loai_tp.SelectedIndex = 0;
            b_dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            
            P_LKE_XN();

  



            // An empty ten_ctu takes ma_dtac's text. Any exception is swallowed so the rest of the
            // load still runs.
            try
            {
                if (ten_ctu.Text.Trim() == "")
                {
                    ten_ctu.Text = ma_dtac.Text;
                }
            }
            catch
            {

            }
            // Two rows coded "" and "1". The ma_dvi branches below fill their names, and some add
            // a third row coded "2". Units with no branch leave dr_mau without this source.
            DataTable dt_mau = new DataTable();
            dt_mau.Columns.Add("ma", typeof(string));
            dt_mau.Columns.Add("ten", typeof(string));
            dt_mau.Rows.Add();
            dt_mau.Rows[0]["ma"] = "";
            dt_mau.Rows.Add();
            dt_mau.Rows[1]["ma"] = "1";

            if (b_nsd.ma_dvi == "630")
            {

                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_mau.Rows[1]["ten"] = "Bảng kê EMS";

                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (b_nsd.ma_dvi == "500")
            {

                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_mau.Rows[1]["ten"] = "Bảng kê EMS";

                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (b_nsd.ma_dvi == "740")
            {

                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ten"] = "Bảng kê HCM ";
                dt_mau.Rows[2]["ma"] = "2";

                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (b_nsd.ma_dvi == "741")
            {

                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";

                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }


            if (b_nsd.ma_dvi == "300")
            {

                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê EMS";

                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (b_nsd.ma_dvi == "680"|| b_nsd.ma_dvi == "681"|| b_nsd.ma_dvi == "682"|| b_nsd.ma_dvi == "683"|| b_nsd.ma_dvi == "684"|| b_nsd.ma_dvi == "685")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ngang";
                dt_mau.Rows[1]["ten"] = "Bảng kê đứng";

                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            // ma_dvi 141 also matches the long list below, so it gets both the dr_mau setup and
            // the customer editor.
            if (b_nsd.ma_dvi == "141")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";

                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            
            // For these units chk_tn is shown. ma_kh cells are edited through dr_kh, which uses a
            // copy of se.b_dt_ma_kh without the rows whose loai is "2" or "3" and without the
            // listed columns. dr_den is filled from CPN_NUOC_LKE_KTHAC_DI.
            if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "360" ||  b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "480")
            {
                chk_tn.Visible = true;
                DataTable dt_soure_dt = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt_soure_dt, "loai", "2");
                bang.P_BO_HANG(ref dt_soure_dt, "loai", "3");
                bang.P_BO_COT(ref dt_soure_dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct","hoahong","ten_npt","bang_cuoc","mabc","giaonhan","loai"
                    , "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten_tat","cong_no","dchi_lh","mat_khau" });
                dr_kh.DataSource = dt_soure_dt;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
                DataTable dt_den = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                dr_den.DataSource = dt_den;
                // Each checkbox is moved to the left edge of its column in the first grid row. If
                // gr_lke has no rows, or a cell has no UI element yet, the first failing line
                // throws. The empty catch then skips the remaining alignments and CT_MOI.
                try {
                    //xet vi tri
                    Rectangle r_col = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    // kluong_phat lines up with the "kluong" column. The other checkboxes line up
                    // with the column of the same name.
                    kluong_phat.Left = r_col.Left;

                    Rectangle r_col_0 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = r_col_0.Left;
                    Rectangle r_col_1 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = r_col_1.Left;

                    Rectangle r_col_2 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = r_col_2.Left;

                    Rectangle r_col_3 = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = r_col_3.Left;

                    Rectangle r_col_4 = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = r_col_4.Left;

                    Rectangle r_col_5 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = r_col_5.Left;

                    Rectangle r_col_6 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = r_col_6.Left;


                    // Runs only when every alignment above succeeded.
                    CT_MOI();





                }
                catch { }

            }

            // Builds one "ma-ten; " pair per row of a copy of se.b_dt_sp. Rows (A, x) and (B, y)
            // give "A-x; B-y; ", and an empty table leaves the label blank.
            DataTable dt_ten_huyen = se.b_dt_sp.Copy();
            
            ten_huyen.Text = "";
            for (int i = 0; i < dt_ten_huyen.Rows.Count; i++)
            {
                ten_huyen.Text += dt_ten_huyen.Rows[i]["ma"] + "-" + dt_ten_huyen.Rows[i]["ten"] + "; ";
            }


        }

        
        /// <summary>
        /// Looks up the column whose key equals the checkbox's Name, so each checkbox name must
        /// match a gr_lke column key. Unchecked makes the column NoEdit and checked makes it
        /// AllowEdit, and a name with no matching column throws.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col,UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
            }
        }
		
		
        
        
        /// <summary>
        /// Loads rows for ma_dtac and the ngay_ht date into gr_lke through ultraDataSource1.
        /// Nothing is queried until a partner is chosen.
        /// </summary>
        private void P_LKE()
        {
            try
            {
                if (ma_dtac.Value == null)
                {
                    MessageBox.Show("loi:Chọn đối tác:loi");
                    ma_dtac.Focus();
                    return;
                }
                // Resetting to "0" means the next save sends id "0" instead of the id of a record
                // opened from gr_ctu_xn.
                b_so_id_ctu = "0";
                string ma_dtac1 = ma_dtac.Value.ToString();
                // CNG_SO turns the date text into an int, the same form btn_xn_Click sends.
                int ngay_kh1 = chuyen.CNG_SO(ngay_ht.Text);
                DataTable dt_1 = dbsql.Fdt_LKE(new object[]{ma_dtac1,ngay_kh1}, "CPN_BP_TON");
                bang.bang_ultra(ref ultraDataSource1, dt_1, 0);
                gr_lke.DataSource = ultraDataSource1;
                
               
                
            }
            catch (Exception ex)
            {
                // Clearing on failure keeps the grid from showing rows from the previous partner
                // or date.
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("loi: " + ex.Message);
            }



        }
        
        /// <summary>
        /// Refreshes gr_ctu_xn with CPN_BP_DI_XN_LKE_2_1 for the ngay_ht date and the loai_tp
        /// choice, binding the DataTable directly.
        /// </summary>
        private void P_LKE_XN()
        {

            // Uses CNG_CSO here, while P_LKE and the save use CNG_SO.
            string ngay_kh = chuyen.CNG_CSO(ngay_ht.Text);
            int loai = 0;
            string loai_ok = "0";
            try
            {
                loai = loai_tp.SelectedIndex;
            }
            catch
            {


            }

            // Indexes 1 to 3 map to "1" to "3". Anything else, including -1 when nothing is
            // selected or 0, maps to "0".
            if (loai == 1)
                loai_ok = "1";
            else if (loai == 2)
                loai_ok = "2";
            else if (loai == 3)
                loai_ok = "3";
            else loai_ok = "0";

            object[] obj = new object[] { ngay_kh ,loai_ok};

            DataTable dt = dbsql.Fdt_LKE(obj, "CPN_BP_DI_XN_LKE_2_1");

            gr_ctu_xn.DataSource = dt;

        }
        /// <summary>
        /// Opens a saved record: loads its lines into gr_lke, copies its header fields from
        /// gr_ctu_xn into the editors, then calls CT_XEM.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            // tinh and kluong are locked before the record's lines are shown. chon_cot can unlock
            // them again.
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.NoEdit;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.NoEdit;
            b_so_id_ctu = b_so_id_ct;
            
            object[] obj = new object[] {b_so_id_ctu};

            DataTable dt = dbsql.Fdt_LKE(obj, "CPN_CTU_DI_CUOC_PHAT_XN_CT");


            bang.bang_ultra(ref ultraDataSource1, dt);

            gr_lke.DataSource = ultraDataSource1;



            // The header values come from the rows already shown in gr_ctu_xn, not from a new
            // query.
            DataTable dt_gr = grid2.Fdt_GRID_BANG(gr_ctu_xn);

            int row_cc = bang.Fi_TIM_ROW(dt_gr, "so_id_ctu", b_so_id_ctu);
            // If row_cc is not a valid row index, the indexer throws and the empty catch leaves
            // the header editors as they were.
            try
            {
                DataRow dr = dt_gr.Rows[row_cc];
                // Copies only the named columns into the same-named editors on this form.
                form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke");
                // Shows characters 8 to 13 of the id, so "ABCDEFGH123456" displays "123456". An id
                // shorter than 14 characters throws, and the fields set on the line above stay
                // set.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
                
            }
            catch (Exception)
            {

            }
            // Runs whether or not the header copy succeeded.
            CT_XEM();


        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // The active row's so_id_ctu is trimmed before use. A null value throws from ToString.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        

        

        /// <summary>
        /// Validates the inputs, cleans the grid values, sends them as XML with the header fields
        /// to a stored procedure, then refreshes the form.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // While chk_lactuyen is checked, saving is refused.
            if (chk_lactuyen.Checked == true)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
            }
            else
            {
                se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
                DataTable dt_excel;


                // ma_dtac must equal some "ma" value in this fresh list. The "K"/"C" flag records
                // whether a match was found.
                DataTable dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");

                if (ma_dtac.Value == null)
                {
                    MessageBox.Show("loi:Chọn đối tác:loi");
                    ma_dtac.Focus();
                    return;
                }
                string b_ktra_ma_dt = "K";
                for (int i = 0; i < dt_bcuoc.Rows.Count; i++)
                {
                    if (ma_dtac.Value.ToString() == dt_bcuoc.Rows[i]["ma"].ToString())
                    {
                        b_ktra_ma_dt = "C";
                        break;
                    }
                }
                if (b_ktra_ma_dt == "K")
                {
                    MessageBox.Show("loi:Sai mã đối tác:loi");
                    ma_dtac.Focus();
                    return;
                }
                // Column names are lowercased so the lookups by lowercase names below find them.
                dt_excel = grid2.Fdt_GRID_BANG(gr_lke);
                bang.P_TENCOL_LOW(ref dt_excel);
                // Commas are removed from cod, ppnl and tong, so "1,250" becomes "1250". A blank
                // or space-only value becomes "0".
                for (int i = 0; i < dt_excel.Rows.Count; i++)
                {
                    dt_excel.Rows[i]["cod"] = dt_excel.Rows[i]["cod"].ToString().Replace(",", "");
                    if (dt_excel.Rows[i]["cod"].ToString().Trim() == "") dt_excel.Rows[i]["cod"] = "0";
                    dt_excel.Rows[i]["ppnl"] = dt_excel.Rows[i]["ppnl"].ToString().Replace(",", "");
                    if (dt_excel.Rows[i]["ppnl"].ToString().Trim() == "") dt_excel.Rows[i]["ppnl"] = "0";
                    dt_excel.Rows[i]["tong"] = dt_excel.Rows[i]["tong"].ToString().Replace(",", "");
                    if (dt_excel.Rows[i]["tong"].ToString().Trim() == "") dt_excel.Rows[i]["tong"] = "0";

                }
                // The table name is set before the table is turned into XML.
                dt_excel.TableName = "bp";

                // Only exactly empty cuoc_bs, cuoc_phat and huyen values become "0". Unlike the
                // loop above, spaces are not trimmed first.
                for (int i = 0; i < dt_excel.Rows.Count; i++)
                {
                    if (dt_excel.Rows[i]["cuoc_bs"].ToString() == "")
                    {
                        dt_excel.Rows[i]["cuoc_bs"] = "0";
                    }
                    if (dt_excel.Rows[i]["cuoc_phat"].ToString() == "")
                    {
                        dt_excel.Rows[i]["cuoc_phat"] = "0";
                    }
                    if (dt_excel.Rows[i]["huyen"].ToString() == "")
                    {
                        dt_excel.Rows[i]["huyen"] = "0";
                    }

                    try
                    {
                        // kluong is rounded to a whole number with Math.Round's default to-even
                        // rule: "2.6" becomes 3 and "2.5" becomes 2. A value that does not parse
                        // is left as it was.
                        dt_excel.Rows[i]["kluong"] = int.Parse(Math.Round(double.Parse(dt_excel.Rows[i]["kluong"].ToString()), 0).ToString());
                    }
                    catch
                    {

                    }
                }

                string b_xml = bang.bang_xml(dt_excel);
                int ngay = chuyen.CNG_SO(ngay_ht.Text);
                int ngay_dk = chuyen.CNG_SO(ngay_dk_den.Text);

                // For these four units, an expected date that converts to 30000101 stops the save.
                if (b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "140")
                { 
                    if (ngay_dk == 30000101)
                    {
                        MessageBox.Show("Lỗi: chưa có ngày dự kiến đến: Lỗi");
                        ngay_dk_den.Focus();
                        return;
                    } 
                }

                
                // A receive date that converts to 30000101 shows a message and nothing is sent.
                if (ngay == 30000101)
                {
                    MessageBox.Show("Lỗi: ngày nhận");
                }

                else
                {

                    string ten_ctu_ok = ten_ctu.Text.ToString();
                    if (ten_ctu_ok == "")
                    {
                        MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                        ten_ctu.Focus();
                        return;
                    }

                    string ma_dtac_ok = ma_dtac.Value.ToString();
                    if (ma_dtac_ok == "")
                    {
                        MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
                        ma_dtac.Focus();
                        return;
                    }


                    // The value sent as tong_khoi_luong comes from kluong_bke. Text that is not an
                    // integer, such as "12.5", or an empty value leaves it at 0.
                    int tui_so_ok = 0;
                    try
                    {
                        tui_so_ok = int.Parse(kluong_bke.Value.ToString());
                    }
                    catch { }
                    // Stays empty when knoi has no selected value.
                    string nguoi_kn = "";
                    try
                    {
                        nguoi_kn = knoi.SelectedValue.ToString();
                    }
                    catch { }
                    // Nine arguments in the order the procedure expects. Any reordering must match
                    // the procedure.
                    object[] obj = new object[] {b_xml,
                    ngay,
                    ma_dtac_ok,//ma_dtac
                    b_so_id_ctu,//so_id
                    ten_ctu.Text,//ten_ctu
                    chuyen.OBJ_S(tui_so.Value),//so thung
                    gio.Text,//gio
                    ngay_dk,
                    tui_so_ok//tong_khoi_luong

                    
                    };
                    
                    
                    // The same arguments plus nguoi_kn and phi_kn. This list is sent only for
                    // ma_dvi 320.
                    object[] obj_2;
                    obj_2 = new object[] {b_xml,
                    ngay,
                    ma_dtac_ok,//ma_dtac
                    b_so_id_ctu,//so_id
                    ten_ctu.Text,//ten_ctu
                    chuyen.OBJ_S(tui_so.Value),//so thung
                    gio.Text,//gio
                    ngay_dk,
                    tui_so_ok,//tong_khoi_luong
                    nguoi_kn,
                    phi_kn.Value.ToString()
                    };
                    

                    try
                    {
                        // Default procedure. The listed units switch to the _530 variant, and 320
                        // uses _2 with the longer argument list.
                        string proc_name = "CPN_KT_XN_BP_CUOC_DI_1";



                        if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531"  || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535")
                            proc_name = "CPN_KT_XN_BP_CUOC_DI_530";
                        if (b_nsd.ma_dvi == "320")
                        {
                            proc_name = "CPN_KT_XN_BP_CUOC_DI_2";
                            dbsql.P_GOIHAM(obj_2, proc_name);
                        }
                        else
                        {
                            dbsql.P_GOIHAM(obj, proc_name);
                        }
                        // Called only after the procedure returns. An exception here goes to the
                        // handlers below after the data has already been sent, which skips the
                        // refresh and P_MOI.
                        api.P_CALL_API_APP("http://api.example/api/thinItems/TBPLBT❖" + ma_dtac_ok + "❖" + b_nsd.ma_dvi + "❖Báo phát❖Bạn được phân công phát " + dt_excel.Rows.Count + " đơn hàng!❖_BaoPhatView❖id_user");



                        // Refreshes gr_ctu_xn, empties gr_lke, confirms the save, then calls
                        // P_MOI.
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

            }
        }





        /// <summary>
        /// Pressing Enter in the date field reloads gr_lke through P_LKE.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

       

       

      

        

       

       

        /// <summary>
        /// Calls P_MOI first, then reloads gr_ctu_xn for the current date and loai_tp.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }




    }
}
