/*
 * Builds a generic editor for one table. The constructor turns the column list into captioned text
 * boxes laid out three to a row, then adds a button row and a read-only grid. On Load the grid is
 * filled from Fdt_LKE, and choosing a row copies it into the fields. Nhập or Xóa send the fields
 * as a one-row table and then list again, and Mới clears the fields. Subclasses override Fdt_LKE,
 * P_NHAP, P_XOA, P_MOI or the selection handler to change where rows come from or go.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using QuameFen.Classes;

namespace QuameFen.Forms.Ma
{
    /// <summary>
    /// A code list: the grid of a table's rows and the fields of one row, with Nhập (save), Xóa (delete) and Mới (new).
    /// The rows come from b_ham + "_LKE"; the row in the fields goes as XML to b_ham + "_NH" and b_ham + "_XOA".
    /// b_ds_cot lists the fields as "column:caption,...".
    /// </summary>
    public class ma_chung : Cthuvien.fnhap
    {
        protected string b_ham;
        /// <summary>
        /// Parallel arrays with the same index: each column's name and its caption; b_cot[0] serves
        /// as the row's code in P_LKE_LAI and moi_Click.
        /// </summary>
        protected string[] b_cot, b_ten_cot;
        protected DataGridView gr_lke = new DataGridView();
        protected Panel pa_nhap = new Panel();
        protected FlowLayoutPanel pa_nut = new FlowLayoutPanel();
        protected Button nhap = new Button(), xoa = new Button(), moi = new Button();
        /// <summary>
        /// The table listed last, which P_LKE_LAI searches for the code just saved.
        /// </summary>
        protected DataTable b_dt;

        public ma_chung() { }
        protected ma_chung(string b_ten, string b_ham, string b_ds_cot)
        {
            this.b_ham = b_ham;
            Name = GetType().Name; Text = b_ten; esc = true; KeyPreview = true; Size = new Size(820, 560);
            string[] b_ds = b_ds_cot.Split(',');
            b_cot = new string[b_ds.Length]; b_ten_cot = new string[b_ds.Length];
            for (int i = 0; i < b_ds.Length; i++)
            {
                string[] b_c = b_ds[i].Split(':');
                // An item without a colon uses its whole text as both the name and the caption.
                b_cot[i] = b_c[0]; b_ten_cot[i] = b_c[b_c.Length - 1];
                // Fields run three to a row, 265 px apart and 28 px down: item 4 sits in column 1,
                // row 1, with its label at (273, 38) and its box at (370, 35).
                pa_nhap.Controls.Add(new Label { Text = b_ten_cot[i], Location = new Point(8 + 265 * (i % 3), 10 + 28 * (i / 3)), Width = 95 });
                pa_nhap.Controls.Add(new TextBox { Name = b_cot[i], Location = new Point(105 + 265 * (i % 3), 7 + 28 * (i / 3)), Width = 160 });
            }
            // The height covers the rows rounded up: eight fields make three rows, so 14 + 28 * 3
            // = 98.
            pa_nhap.Dock = DockStyle.Top; pa_nhap.Height = 14 + 28 * ((b_ds.Length + 2) / 3);
            nhap.Name = "nhap"; nhap.Text = "Nhập"; xoa.Name = "xoa"; xoa.Text = "Xóa"; moi.Name = "moi"; moi.Text = "Mới";
            pa_nut.Controls.AddRange(new Control[] { nhap, xoa, moi });
            pa_nut.Dock = DockStyle.Top; pa_nut.Height = 34;
            gr_lke.Name = "gr_lke"; gr_lke.Dock = DockStyle.Fill; gr_lke.ReadOnly = true; gr_lke.AllowUserToAddRows = false;
            gr_lke.SelectionMode = DataGridViewSelectionMode.FullRowSelect; gr_lke.MultiSelect = false;
            // Docking starts from the control added last, so the fields dock topmost, the buttons
            // dock under them, and the grid fills the rest.
            Controls.Add(gr_lke); Controls.Add(pa_nut); Controls.Add(pa_nhap);
            nhap.Click += nhap_Click; xoa.Click += xoa_Click; moi.Click += moi_Click;
            // CellClick also refills the fields when the user clicks the row that is already
            // current, which raises no SelectionChanged.
            gr_lke.SelectionChanged += gr_lke_SelectionChanged; gr_lke.CellClick += gr_lke_SelectionChanged;
            Load += delegate { P_VIEC(P_LKE); };
        }

        protected virtual DataTable Fdt_LKE()
        {
            return dbsql.Fdt_LKE(b_ham + "_LKE");
        }
        protected virtual void P_LKE()
        {
            b_dt = Fdt_LKE();
            gr_lke.DataSource = b_dt;
            foreach (DataGridViewColumn b_c in gr_lke.Columns)
            {
                int i = Array.IndexOf(b_cot, b_c.Name);
                // Listed columns that are not in b_cot stay bound but hidden.
                b_c.Visible = i >= 0;
                if (i >= 0) b_c.HeaderText = b_ten_cot[i];
            }
        }
        /// <summary>The row in the fields, as the one-row table the save and delete functions read.</summary>
        protected DataTable Fdt_HANG()
        {
            DataTable b_hang = new DataTable(Name);
            foreach (string b_c in b_cot) b_hang.Columns.Add(b_c, typeof(string));
            form1.P_TEXT_ROW(ref b_hang, pa_nhap);
            return b_hang;
        }
        protected virtual void P_NHAP()
        {
            dbsql.P_GOIHAM(dbsql.Fxml_XML(Fdt_HANG()), b_ham + "_NH");
        }
        protected virtual void P_XOA()
        {
            dbsql.P_GOIHAM(dbsql.Fxml_XML(Fdt_HANG()), b_ham + "_XOA");
        }
        /// <summary>After a save or a delete: lists again and puts the row of the code in the fields back under the cursor.</summary>
        protected void P_LKE_LAI()
        {
            // The code is read before listing again, because rebinding the grid moves the current
            // row and refills the fields.
            string b_ma = pa_nhap.Controls[b_cot[0]].Text;
            P_LKE();
            if (b_dt.Columns.Contains(b_cot[0]))
            {
                int b_dong = bang.Fi_TIM_ROW(b_dt, b_cot[0], b_ma);
                // The code column is visible after P_LKE, as a current cell must be.
                if (b_dong >= 0 && gr_lke.Rows.Count > b_dong) gr_lke.CurrentCell = gr_lke.Rows[b_dong].Cells[b_cot[0]];
            }
        }
        protected void P_VIEC(Action b_viec)
        {
            // Errors go to form.P_LOI with their message instead of leaving the handler.
            try { b_viec(); }
            catch (Exception ex) { form.P_LOI(this, ex.Message); }
        }

        protected virtual void gr_lke_SelectionChanged(object sender, EventArgs e)
        {
            if (gr_lke.CurrentRow != null && gr_lke.CurrentRow.DataBoundItem is DataRowView)
                form1.P_ROW_TEXT(((DataRowView)gr_lke.CurrentRow.DataBoundItem).Row, pa_nhap);
        }
        private void nhap_Click(object sender, EventArgs e)
        {
            // If the save throws, the list is not reloaded.
            P_VIEC(delegate { P_NHAP(); P_LKE_LAI(); });
        }
        private void xoa_Click(object sender, EventArgs e)
        {
            P_VIEC(delegate { P_XOA(); P_LKE_LAI(); });
        }
        protected virtual void P_MOI()
        {
            form1.P_MOI(pa_nhap);
        }
        private void moi_Click(object sender, EventArgs e)
        {
            P_VIEC(P_MOI);
            // Focus runs outside P_VIEC, so it happens even if clearing failed.
            pa_nhap.Controls[b_cot[0]].Focus();
        }
    }
}
