/*
 * Records tracking events for one bill. A bill number typed into so_hieu, or a row clicked in
 * gr_ctu, goes to CHUYEN_HANG, which fills the read-only header boxes and the gr_dinhvi event rows
 * and stores the bill id in b_so_id. P_LKE fills gr_ctu with the bills for the date in ngay_ht. It
 * runs at construction, on load, when the date box is left, and after each save. nut1_Click sends
 * the edited gr_dinhvi rows as XML, together with b_so_id and the receiver fields, to
 * CPN_DINH_VI_TC_NH. b_so_id is the shared state: "0" means no bill is loaded, and saving is
 * refused.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;


namespace QuameFen.Forms
{
    public partial class lo_trinh_375 : Cthuvien.fnhap
    {
        /// <summary>
        /// Id of the loaded bill. CHUYEN_HANG sets it, or resets it to "0" when the lookup finds no
        /// header row, and nut1_Click refuses to save while it is "0".
        /// </summary>
        private string b_so_id = "0";
        public lo_trinh_375()
        {
            InitializeComponent();
            Cthuvien.grid2.P_ENTER_TAB(gr_dinhvi);
            gr_ctu.ClickCell += gr_ctu_ClickCell;
            P_LKE();
        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string b_so_hieu = so_hieu.Text;
                // Only the Return key triggers the lookup, so typing other characters never
                // queries the database.
                CHUYEN_HANG(b_so_hieu);
            }
        }

        private void lo_trinh_Load(object sender, EventArgs e)
        {
            #region Den/Di
            // den_di shows and stores the column "ma", because its DisplayMember and ValueMember
            // are both "ma". So the text picked, "Đến" or "Đi", is also the value kept.
            DataTable dtten = new DataTable();
            dtten.Columns.Add("ma");
            dtten.Rows.Add();
            dtten.Rows[0][0] = "Đến";
            dtten.Rows.Add();
            dtten.Rows[1][0] = "Đi";
            dtten.AcceptChanges();
            den_di.DataSource = dtten;
            #endregion
            #region dvu
            // Eight status texts in fixed row order 0 to 7 back the noidung dropdown. Its width of
            // 320 matches the width of the grid's chi_tiet column.
            DataTable dtdvu = new DataTable();
            dtdvu.Columns.Add("ma");
            dtdvu.Rows.Add();
            dtdvu.Rows[0][0] = "Phát sinh & đã lấy";
            dtdvu.Rows.Add();
            dtdvu.Rows[1][0] = "Chuyển tiếp";
            dtdvu.Rows.Add();
            dtdvu.Rows[2][0] = "Đang vận chuyển";
            dtdvu.Rows.Add();
            dtdvu.Rows[3][0] = "Đang thông quan";
            dtdvu.Rows.Add();
            dtdvu.Rows[4][0] = "Đã thông quan";
            dtdvu.Rows.Add();
            dtdvu.Rows[5][0] = "Phân công phát";
            dtdvu.Rows.Add();
            dtdvu.Rows[6][0] = "Phát thành công";
            dtdvu.Rows.Add();
            dtdvu.Rows[7][0] = "Hoàn trả";
            dtdvu.AcceptChanges();
            noidung.DataSource = dtdvu;
            noidung.DisplayLayout.Bands[0].Columns[0].Width = 320;
            ten_dvi.DataSource = se.b_dt_dvi;
            // Binding ten_dvi as the ValueList of the ten_dvi column makes a pick in that cell
            // select a row in ten_dvi, and gr_dinhvi_KeyDown reads that row.
            gr_dinhvi.DisplayLayout.Bands[0].Columns["ten_dvi"].ValueList = ten_dvi;
            P_LKE();
            #endregion
        }

        private void lo_trinh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void so_hieu_ValueChanged(object sender, EventArgs e)
        {

        }
        #region next cell
        /// <summary>
        /// ham chuyển next cell ko phải , xuong dòng
        /// </summary>
        /// <param name="gr">datagrid lưới</param>
        /// <param name="b_so_cot">số cốt cuối cùng program</param>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string key = gr.ActiveCell.Column.Key;
            int so_cot = gr.ActiveCell.Column.Index;
            // Scans columns from the active one up to, but not including, b_so_cot. The first
            // visible column set to AllowEdit is activated in edit mode, and setting j to b_so_cot
            // ends the loop. xuong_dong runs either way. Example: from chi_tiet (index 6) with
            // b_so_cot 3, 6 < 3 fails, so the loop body never runs.
            for (int i = 0, j = so_cot; j < b_so_cot; j++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[j].Hidden)
                    {
                        gr.ActiveRow.Cells[j].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        j = b_so_cot;
                        i = 1;
                    }
                }
            }
            xuong_dong(gr_dinhvi);
        }
        /// <summary>
        /// xuong dong
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            // The row index is captured before rows move or are added, so row stt+1 can be
            // activated afterwards. Example: on the last row, index 2, a new row is added as index
            // 3 and then activated.
            int stt = gr.ActiveCell.Row.Index;
            gr_dinhvi.DataSource = ultraDataSource1;
            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(UltraGridAction.NextRow, false, false);
            }
            else
            if(!gr.ActiveRow.HasNextSibling())
                {
                ultraDataSource1.Rows.Add();
            }
            Cthuvien.grid2.P_DAT_STT(gr_dinhvi);
            gr.Rows[stt + 1].Activate();
            gr.ActiveRow.Cells[0].Activate();

        }
        #endregion
        private void gr_dinhvi_KeyDown(object sender, KeyEventArgs e)
        {
            // Without an active cell there is no column key to switch on.
            if (gr_dinhvi.ActiveCell == null) return;
            string key = gr_dinhvi.ActiveCell.Column.Key;

            if (e.KeyCode == Keys.Return)
            {
                switch (key)
                {
        
                    case "ten_dvi":
                        try
                        {
                            // If no unit is selected, SelectedRow is null and this throws. The
                            // catch then shows a message and puts focus back on the ten_dvi cell.
                            // Otherwise the selected unit's "ma" fetches the rows for ten_tt,
                            // shown by "ten" and stored by "ma".
                            string ma = ten_dvi.SelectedRow.Cells["ma"].Value.ToString();
                            DataTable dt = dbsql.Fdt_LKE(ma, "CPN_PHONG_DVI_LKE");
                            ten_tt.DataSource = dt;
                            ten_tt.DisplayMember = "ten";
                            ten_tt.ValueMember = "ma";

                        }
                        catch
                        {
                            MessageBox.Show("loi:chon don vi");
                            gr_dinhvi.ActiveRow.Cells["ten_dvi"].Activate();
                        }
                        break;
                    case "chi_tiet":
                        // chi_tiet is the last column, so Return there moves down to the next row.
                        next_cell(gr_dinhvi, 3);
                        break;

                }
            }
        }

        private void nut1_Click(object sender, EventArgs e)
        {
            if (b_so_id == "0")
            {
                MessageBox.Show("Loi:chua chon bill");
                so_hieu.Focus();
                return;
            }
            // The grid rows become a table named "dinhvi" before conversion to XML. The pas order
            // is XML, bill id, receive date, receiver, numeric date, and it must match the order
            // the procedure expects.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_dinhvi);
            dt.TableName = "dinhvi";
            string ma_bang = bang.bang_xml(dt);
            int ngay_ht1 = chuyen.CNG_SO(ngay_ht.Text);
            object[] pas = { ma_bang, b_so_id, ngay_nhan.Text, nguoi_nhan.Text, ngay_ht1 };
            try
            {
                dbsql.P_GOIHAM(pas, "CPN_DINH_VI_TC_NH");
                // Reloads the bill list for the current date, so gr_ctu reflects the save.
                P_LKE();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());

            }
         
        }
        private void nguoi_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return in the receiver box moves into the "gio" cell of the last event row, so
                // entry continues in the grid.
                int index = gr_dinhvi.Rows.Count - 1;
                if (index >= 0)
                {
                    gr_dinhvi.Rows[index].Cells["gio"].Activate();
                    gr_dinhvi.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
                else if (gr_dinhvi.Rows.Count > 0)
                {
                    gr_dinhvi.Rows[0].Cells["gio"].Activate(); 
                    gr_dinhvi.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
            }
        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {   
            P_LKE();
        }
        private void P_LKE()
        {
            int ngay_ht1 = 0;
            // Text containing "/" is treated as dd/mm/yyyy and its first 10 characters are
            // converted by CNG_SO. Bare digits in ddmmyyyy order are rebuilt as yyyymmdd from
            // characters 4-7, 2-3 and 0-1. Fewer than 8 characters returns early and leaves gr_ctu
            // as it was.
            if (ngay_ht.Text.Contains("/"))
            {
                ngay_ht1 = chuyen.CNG_SO(ngay_ht.Text.Substring(0, 10));

            }
            else
            {
                if (ngay_ht.Text.Length < 8) return;
                ngay_ht1 = int.Parse(ngay_ht.Text.Substring(4, 4) + ngay_ht.Text.Substring(2, 2) + ngay_ht.Text.Substring(0, 2));
            }
            object[] par = { ngay_ht1.ToString() };
            DataTable dt=dbsql.Fdt_LKE(par, "CPN_DINH_VI_TC_XEM");
            gr_ctu.DataSource = dt;
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // Errors here, such as no active row, are ignored without a message.
                string so_hang = gr_ctu.ActiveRow.Cells["so_bill"].Text;
                CHUYEN_HANG(so_hang);
            }
            catch (Exception)
            {

            }
        }

        private void CHUYEN_HANG( string b_so_hieu)
        {
            try
            {
                // The procedure returns two tables: table 0 holds the bill header and table 1
                // holds the event rows.
                DataSet ds_hienthi = dbsql.Fds_LKE(b_so_hieu,"CPN_TRACKING_TC");
                DataTable dt_tt = ds_hienthi.Tables[0].Copy();
                DataTable dt_bang = ds_hienthi.Tables[1].Copy();
                // Only the first header row is read. When there is none, b_so_id resets to "0",
                // but the event grid is still replaced below.
                if (dt_tt.Rows.Count > 0)
                {
                    b_so_id = dt_tt.Rows[0]["so_id"].ToString();
                    l_bp.Text = dt_tt.Rows[0]["l_bp"].ToString();
                    noi_gui.Text = dt_tt.Rows[0]["noi_gui"].ToString();
                    nguoi_gui.Text = dt_tt.Rows[0]["nguoi_gui"].ToString();
                    ngay_gui.Text = dt_tt.Rows[0]["ngay_gui"].ToString();
                    dvu.Text = dt_tt.Rows[0]["dvu"].ToString();
                    noi_den.Text = dt_tt.Rows[0]["noi_den"].ToString();
                    ngay_nhan.Text = dt_tt.Rows[0]["ngay_nhan"].ToString();
                    nguoi_nhan.Text = dt_tt.Rows[0]["nguoi_nhan"].ToString();
                }
                else
                {
                    b_so_id = "0";
                }
                // An empty event table gets one blank row, so the grid always has a row to type
                // into.
                if (dt_bang.Rows.Count == 0) dt_bang.Rows.Add();
                bang.bang_ultra(ref  ultraDataSource1, dt_bang);
                gr_dinhvi.DataSource = ultraDataSource1;
                grid2.P_DAT_STT(gr_dinhvi);
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }
        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {

        }
    }
}
