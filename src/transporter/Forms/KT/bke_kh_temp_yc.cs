/*
 * Lists and edits customer pickup requests for one date. The date is in ngay_c, and the list can
 * be narrowed by courier (dr_buuta) and by status (dr_trangthai). On load the form sizes itself to
 * the screen, fills every dropdown, and then calls P_LKE, which reloads the grid from the
 * database. Clicking a grid cell copies that row into the editor fields, which sets so_id. Save
 * and delete both send so_id to the stored procedure CPN_BP_KH_YC_NH, with action 'N' for save and
 * 'X' for delete. After either succeeds, the list is reloaded and P_MOI resets the editor.
 * Pressing Enter moves focus ma_kh → ma_dtac → nd_yc → nd_tl → so_luong → btn_xn.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Cthuvien;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;

namespace transporter.Forms.KT
{
    public partial class bke_kh_temp_yc : Cthuvien.fnhap
    {

        /// <summary>
        /// Cleared by every P_LKE call. ktra_kh sets it to a grid cell's customer text, cut before
        /// any "--".
        /// </summary>
        string b_ma_kh = "";
        public bke_kh_temp_yc()
        {
            InitializeComponent();
        }

        private void P_LKE()
        {
            // chuyen.CNG_SO turns the date text into a number. That number is the first key of the
            // listing call and also the date sent by save and delete.
            int so_ct = chuyen.CNG_SO(ngay_c.Text);
            // Each filter falls back to "0", the "Chọn tất" row in both filter tables, when
            // reading Value throws, for example while the dropdown has no value yet.
            string dr_buuta = "0";
            try
            {
                dr_buuta = this.dr_buuta.Value.ToString();
            }
            catch { }
            string dr_trangthai = "0";
            try
            {
                dr_trangthai = this.dr_trangthai.Value.ToString();
            }
            catch { }
            se.se_nsd ngd = se.Fse_KTRA();
            string lenh = "CPN_BP_KH_NH_TEMP_YC_XL_MOI_2";
            b_ma_kh = "";
            // The key order, date then courier then status, must match the parameters of the
            // listing procedure.
            System.Data.DataTable lke = dbsql.Fdt_LKE(new object[] { so_ct,dr_buuta, dr_trangthai }, lenh);
            for (int i = 0; i < lke.Rows.Count; i++)
            {
                // Numbers the rows 1..n in the order the procedure returned them. Three rows get
                // stt 1, 2, 3, which feeds the grid's STT column.
                lke.Rows[i]["stt"] = i + 1;
            }
            // The result is loaded into ultraDataSource1, whose 15 columns are declared in the
            // designer, and the grid is rebound so it shows the new rows.
            bang.bang_ultra(ref ultraDataSource1, lke, 0);
            gr_lke.DataSource = ultraDataSource1;

        }
        /// <summary>
        /// Builds the status filter list with codes "0" to "5", where "0" means all statuses. It
        /// preselects "0" so the first P_LKE lists every status.
        /// </summary>
        private void Get_trang_thai1()
        {
            System.Data.DataTable dt_trangthai = new System.Data.DataTable();
            dt_trangthai.Columns.Add("ma", typeof(string));
            dt_trangthai.Columns.Add("ten", typeof(string));

            dt_trangthai.Rows.Add(); dt_trangthai.Rows[0]["ma"] = "0"; dt_trangthai.Rows[0]["ten"] = "Chọn tất";
            dt_trangthai.Rows.Add(); dt_trangthai.Rows[1]["ma"] = "1"; dt_trangthai.Rows[1]["ten"] = "Đã phân công đi lấy";
            dt_trangthai.Rows.Add(); dt_trangthai.Rows[2]["ma"] = "2"; dt_trangthai.Rows[2]["ten"] = "Xác nhận đi lấy";
            dt_trangthai.Rows.Add(); dt_trangthai.Rows[3]["ma"] = "3"; dt_trangthai.Rows[3]["ten"] = "Chưa lấy hàng";
            dt_trangthai.Rows.Add(); dt_trangthai.Rows[4]["ma"] = "4"; dt_trangthai.Rows[4]["ten"] = "Đã lấy hàng";
            dt_trangthai.Rows.Add(); dt_trangthai.Rows[5]["ma"] = "5"; dt_trangthai.Rows[5]["ten"] = "Từ chối lấy hàng";
            dr_trangthai.DataSource = dt_trangthai;

            dr_trangthai.DisplayMember = "ten";
            dr_trangthai.ValueMember = "ma";
            dr_trangthai.Value = "0";
        }
        /// <summary>
        /// Serialises a DataTable to XML without a schema and flattens it to one line. For example,
        /// "  &lt;row&gt;\r\n    &lt;ma&gt;1&lt;/ma&gt;" becomes
        /// "&lt;row&gt;&lt;ma&gt;1&lt;/ma&gt;". The four-space indent is removed before the
        /// two-space one because the two-space pattern alone would turn "    &lt;" into "  &lt;".
        /// </summary>
        private string bang_xml(System.Data.DataTable dt)
        {
            StringWriter writer = new StringWriter();
            dt.WriteXml(writer, XmlWriteMode.IgnoreSchema);
            string b_xml = writer.ToString();
            b_xml = b_xml.Replace("    <", "<");
            b_xml = b_xml.Replace("  <", "<");
            b_xml = b_xml.Replace("\r\n", "");
            return b_xml;
        }
     
        private void bke_kh_temp_yc_Load(object sender, EventArgs e)
        {
            int m_nScreenHeight = Screen.PrimaryScreen.Bounds.Height;
            int m_nFormHeight = this.Height;

            // On screens at least 1366 wide only the width is scaled, by
            // width×(1366−15)/1366/1364. At 1920 that is about 1.39, and the height factor stays
            // 1.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                float f_width = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float f_height = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                SizeF s = new SizeF(f_width, 1);
                this.Scale(s);
            }
            else
            {
                float f_width = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float f_height = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * float.Parse("8") / float.Parse("10") / float.Parse("595");
                // Narrower screens leave sizing to form.P_KTHUOC with 1364 and 603 instead of
                // scaling here.
                form.P_KTHUOC(this, 1364f, 603f);
            }

            // Sizes are read again because the scaling above has already changed the form's Height
            // and Width.
            m_nScreenHeight = Screen.PrimaryScreen.Bounds.Height;
            m_nFormHeight = this.Height;
            int m_nScreenwidth = Screen.PrimaryScreen.Bounds.Width;
            int m_nFormwidth = this.Width;
            // Height + (screen − Height − 105) simply makes the height screen − 105. A 768-high
            // screen gives a 663-high form; 800 or more uses 95 instead.
            if (m_nScreenHeight < 800)
            {
                this.Height = this.Height + (m_nScreenHeight - m_nFormHeight - 105);
            }
            else
            {
                this.Height = this.Height + (m_nScreenHeight - m_nFormHeight - 95);
            }
            // Width becomes the screen width minus a margin that grows as the screen narrows: 5,
            // 10, 25, 45 or 75. A width from 1900 to 1919 matches no band and keeps the scaled
            // width.
            if (m_nScreenwidth >= 1920)
            {
                this.Width = this.Width + (m_nScreenwidth - m_nFormwidth - 5);
            }
            if (m_nScreenwidth < 1900 & m_nScreenwidth >= 1600)
            {
                this.Width = this.Width + (m_nScreenwidth - m_nFormwidth - 10);
            }
            if (m_nScreenwidth >= 1360 & m_nScreenwidth < 1600)
            {
                this.Width = this.Width + (m_nScreenwidth - m_nFormwidth - 25);
            }
            if (m_nScreenwidth < 1360 & m_nScreenwidth >= 1028)
            {
                this.Width = this.Width + (m_nScreenwidth - m_nFormwidth - 45);
            }
            if (m_nScreenwidth < 1028)
            {
                this.Width = this.Width + (m_nScreenwidth - m_nFormwidth - 75);
            }
            this.Top = 0;
            this.Left = 0;
            // Dropdowns are filled before P_LKE because P_LKE reads the dr_buuta and dr_trangthai
            // values. The quantity defaults to 1.
            ma_kh.Focus();
            so_luong.Value = "1";
            Get_KH();
           
            Get_Dtac();
            Get_Trang_thai();
            Get_trang_thai1();
            Get_tuyenphat();
            P_LKE();
        }


        /// <summary>
        /// Enter in the date box reloads the list for the new date and returns focus to the
        /// customer field.
        /// </summary>
        private void ngay_c_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
                ma_kh.Focus();
            }
        }

        /// <summary>
        /// Reloads the list on every change to the date text.
        /// </summary>
        private void ngay_c_TextChanged(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Looks up the customer's address and default courier through CPN_GIAO_NHAN_MA_KH.
                string ma_kh = this.ma_kh.Value.ToString();
                object[] key_loi1 = new object[] { ma_kh};
                System.Data.DataTable dt1 = dbsql.Fdt_LKE(key_loi1, "CPN_GIAO_NHAN_MA_KH");
                // If the lookup returns no row, Rows[0] throws, and both the address label and the
                // courier stay as they were.
                try
                {
                    lbldchi.Text = dt1.Rows[0]["dchi"].ToString();
                    ma_dtac.Value = dt1.Rows[0]["giaonhan"].ToString();
                }
                catch { }
                ma_dtac.Focus();
            }
        }

        /// <summary>
        /// Reads the trimmed text of column b_cot in gr's active row. If that text contains "--",
        /// only the part before it is kept and written back to the ma_kh cell of gr_lke's
        /// active-cell row, so "KH01--Name" becomes "KH01".
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (b_ma_kh.IndexOf("--") != -1)
            {
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("--"));
                int row = 0;
                row = gr_lke.ActiveCell.Row.Index;
                gr_lke.Rows[row].Cells["ma_kh"].Value = b_ma_kh;
            }
        }

        /// <summary>
        /// Deletes the request in so_id for the current date, filling the other positions with
        /// blanks, "0" and 1 to keep the same key order as save. Result "1" means deleted, and the
        /// form then reloads and resets; "3" means refused; any other code shows nothing.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {

            int so_ct = chuyen.CNG_SO(ngay_c.Text);
            object[] key_loi1 = new object[] { 'X', so_id.Text, "", "", so_ct, "", "0", 1, "" };
            System.Data.DataTable dt1 = dbsql.Fdt_LKE(key_loi1, "CPN_BP_KH_YC_NH");
            if (dt1.Rows[0]["trang_thai"].ToString() == "1")
            {
                MessageBox.Show("Hủy số liệu thành công!");
                P_LKE();
                P_MOI();
            }
            else if (dt1.Rows[0]["trang_thai"].ToString() == "3")
            {
                MessageBox.Show("Không xóa yêu cầu bưu tá đã xác nhận!");
            }
        }

        /// <summary>
        /// Leaving the date box also reloads the list, so moving away by Tab applies a typed date.
        /// </summary>
        private void ngay_c_Leave(object sender, EventArgs e)
        {
            P_LKE();
            ma_kh.Focus();
        }

        private void ultraButton2_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        protected void Get_KH()
        {
            // Works on a copy, so dropping columns does not change the shared customer table in
            // se.b_dt_ma_kh.
            System.Data.DataTable table = Cthuvien.se.b_dt_ma_kh.Copy();
            bang.P_BO_COT(ref table, new string[]
            {
                "ma_dvi",
                "dchi",
                "mst",
                "so_dt",
                "cmt",
                "ma_nh",
                "tk_nh",
                "ck",
                "ma_ct",
                "hoahong",
                "ten_npt",
                "bang_cuoc",
                "mabc",
                "giaonhan",
                "loai",
                "nnhan_hcm",
                "dchi_hcm",
                "dthoai_hcm",
                "nnhan_dng",
                "dchi_dng",
                "dthoai_dng",
                "lien_he",
                "kvuc",
                "ten_e",
                "ten",
                "cong_no",
                "dchi_lh",
               "mat_khau"
            });
            // The dropdown shows ten_tat and returns ma; the first customer is preselected when
            // the table has any rows.
            bang.P_DOI_VTRI(ref table, "ma", "ten_tat");
            this.ma_kh.DataSource = table;
            this.ma_kh.DisplayMember = "ten_tat";
            this.ma_kh.ValueMember = "ma";
            try
            {
                if (table.Rows.Count > 0)
                {
                    this.ma_kh.Value = table.Rows[0]["ma"].ToString();
                    this.ma_kh.Text = table.Rows[0]["ten_tat"].ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears the request fields and sets so_id back to "0", so the next save is no longer tied
        /// to the row that was clicked. The customer, the courier and the address label are left
        /// unchanged.
        /// </summary>
        protected void P_MOI()
        {
            ma_kh.Focus();
            so_id.Text = "0";
            nd_yc.Text = "";
            nd_tl.Text = "";
            so_luong.Value = "1";
            trang_thai.Value = "0";
        }
        protected void Get_Dtac()
        {
            // Fills the editor's courier dropdown from BP_MA_BCUOC_DT_MOI and preselects the first
            // row.
            System.Data.DataTable table = dbsql.Fdt_LKE("BP_MA_BCUOC_DT_MOI");
            this.ma_dtac.DataSource = table;
            this.ma_dtac.DisplayMember = "ten";
            this.ma_dtac.ValueMember = "ma";
            if (table.Rows.Count > 0)
            {
                this.ma_dtac.Value = table.Rows[0]["ma"].ToString();
            }
        }
        protected void Get_tuyenphat()
        {
            // The courier filter starts with the row "0" / "Chọn tất", so source row i lands at
            // i+1; two couriers give three rows. The table therefore always has at least one row,
            // and "0" is always selected.
            System.Data.DataTable tabl = new System.Data.DataTable();
            tabl.Columns.Add("ma", typeof(string));
            tabl.Columns.Add("ten", typeof(string));
            tabl.Rows.Add();
            tabl.Rows[0]["ma"] = "0"; tabl.Rows[0]["ten"] = "Chọn tất";
            System.Data.DataTable table = dbsql.Fdt_LKE("BP_MA_BCUOC_DT_MOI");
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    tabl.Rows.Add();
                    tabl.Rows[i + 1]["ma"] =table.Rows[i]["ma"].ToString();
                    tabl.Rows[i + 1]["ten"] = table.Rows[i]["ten"].ToString();
                }
            }
            this.dr_buuta.DataSource = tabl;
            this.dr_buuta.DisplayMember = "ten";
            this.dr_buuta.ValueMember = "ma";
            if (tabl.Rows.Count > 0)
            {
                this.dr_buuta.Value = "0";
            }
        }
        /// <summary>
        /// Fills the hidden editor status dropdown with "0" and "1" and selects 0.
        /// </summary>
        protected void Get_Trang_thai()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("ma", typeof(string));
            table.Columns.Add("ten", typeof(string));
            table.Rows.Add();
            table.Rows.Add();
            table.Rows.Add();
            table.Rows[0][0] = "0";
            table.Rows[0][1] = "Chưa xác nhận";

            table.Rows[1][0] = "1";
            table.Rows[1][1] = "Đã xác nhận";


            this.trang_thai.DataSource = table;
            this.trang_thai.DisplayMember = "ten";
            this.trang_thai.ValueMember = "ma";
            this.trang_thai.Value = 0;
           
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // grid2 supplies the grid's data as a table and the index of the active row. Any
                // failure, such as no active row, leaves the editor unchanged.
                System.Data.DataTable tbl = grid2.Fdt_GRID_BANG(gr_lke);
                int bRow = grid2.Fi_TIM_ROW(gr_lke);

                // Copying so_id ties the next save or delete to the clicked request.
                so_id.Text = tbl.Rows[bRow]["so_id"].ToString();
                ma_kh.Value = tbl.Rows[bRow]["ma_kh"].ToString();
                ma_dtac.Value = tbl.Rows[bRow]["ma_bta"].ToString();
                nd_yc.Text = tbl.Rows[bRow]["nd"].ToString();
                nd_tl.Text = tbl.Rows[bRow]["nd_tloi"].ToString();
                so_luong.Value = tbl.Rows[bRow]["so_luong"].ToString();
                trang_thai.Value = tbl.Rows[bRow]["t_thai"].ToString();
            }
            catch { }
        }

        /// <summary>
        /// Runs the same address and courier lookup as pressing Enter, so tabbing out of the
        /// customer field also fills them.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            string ma_kh = this.ma_kh.Value.ToString();
            object[] key_loi1 = new object[] { ma_kh };
            System.Data.DataTable dt1 = dbsql.Fdt_LKE(key_loi1, "CPN_GIAO_NHAN_MA_KH");
            try
            {
                lbldchi.Text = dt1.Rows[0]["dchi"].ToString();
                ma_dtac.Value = dt1.Rows[0]["giaonhan"].ToString();
            }
            catch { }
        }

        /// <summary>
        /// Changing either filter reloads the list at once.
        /// </summary>
        private void dr_buuta_TextChanged(object sender, EventArgs e)
        {
            P_LKE();
            ma_kh.Focus();
        }

        private void dr_trangthai_TextChanged(object sender, EventArgs e)
        {
            P_LKE();
            ma_kh.Focus();
        }

        /// <summary>
        /// Setting Handled stops the Enter character itself. In the multiline text boxes this keeps
        /// a line break from being inserted before focus moves on.
        /// </summary>
        private void ma_kh_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                ma_dtac.Focus();
            }
        }

        private void ma_dtac_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                nd_yc.Focus();
            }
        }

        private void ma_dtac_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                nd_yc.Focus();
            }
        }

        private void nd_yc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                nd_tl.Focus();
            }
        }

        private void nd_yc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                nd_tl.Focus();
            }
        }

        private void nd_tl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                so_luong.Focus();
            }
        }

        private void nd_tl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                so_luong.Focus();
            }
        }

        private void so_luong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
              btn_xn.Focus();
            }
        }

        private void so_luong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btn_xn.Focus();
            }
        }

        /// <summary>
        /// trang_thai is hidden, but its Enter handlers still jump to the save button.
        /// </summary>
        private void trang_thai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_xn.Focus();
            }
        }

        private void trang_thai_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btn_xn.Focus();
            }
        }

        private void btn_xn_Click(object sender, EventArgs e)
        {
            se.se_nsd ngd = se.Fse_KTRA();
            int so_ct = chuyen.CNG_SO(ngay_c.Text);
            string ma_kh = this.ma_kh.Value.ToString();
            string b_ma_dtac = ma_dtac.Value.ToString();
            string nd_yc = this.nd_yc.Text;
            string nd_tl = this.nd_tl.Text;
            // Thousands separators are removed before parsing, so "1,200" becomes 1200. An empty
            // value falls back to 1.
            string sl = so_luong.Value.ToString().Replace(",","").Replace(".","");
            int m_sl = 1;
            if (sl != "")
            {
                m_sl = int.Parse(sl);
            }
            // Save always sends status "0", whatever the trang_thai dropdown shows.
            string trang_thai1 = "0";
            // Key order is action, id, customer, courier, date, request text, status, quantity,
            // reply. Delete sends the same order.
            object[] key_loi1 = new object[] { 'N', so_id.Text, ma_kh, b_ma_dtac,so_ct,nd_yc, trang_thai1, m_sl, nd_tl };
            System.Data.DataTable dt1 = dbsql.Fdt_LKE(key_loi1, "CPN_BP_KH_YC_NH");
            if (dt1.Rows[0]["trang_thai"].ToString() == "1")
            {
                MessageBox.Show("Lưu số liệu thành công!");
                // After a successful save, a notification is sent through api.P_CALL_API_APP. Its
                // fields are joined by "❖": the courier code, the unit code, a title, a message
                // naming the customer, and a view name.
                api.P_CALL_API_APP("http://notify.example/api/thinItems/" + "TBPLBT❖" + b_ma_dtac + "❖" + ngd.ma_dvi + "❖" + "Yêu cầu lấy hàng" + "❖" + "Bạn được phân công đi lấy hàng của khách " + ma_kh + "❖" + "XacNhanDiLayView" + "❖" + "id_user"); 
                P_LKE();
                P_MOI();
            }
            else if (dt1.Rows[0]["trang_thai"].ToString() == "5")
            {
                // Result code "5" means the procedure refused the edit; codes other than "1" and
                // "5" show nothing.
                MessageBox.Show("Không sửa yêu cầu bưu tá đã xác nhận!");
            }
        }

    }
}
