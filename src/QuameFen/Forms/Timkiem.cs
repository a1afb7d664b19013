/*
 * Looks up one bill. The trimmed number in so_hieu goes to CPN_TRACKING_TC; the first result table
 * fills the bill grid and the second fills the route-step grid. Pressing Enter runs the search
 * through AcceptButton. The number box docks at the top, the bill grid sits under it, and the
 * steps grid fills the rest.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen
{
    /// <summary>6.Tiện ích > Tìm kiếm: a bill by its number, its data and its route steps (CPN_TRACKING_TC).</summary>
    public class Timkiem : Cthuvien.fnhap
    {
        protected TextBox so_hieu = new TextBox();
        protected Button tim = new Button();
        protected DataGridView gr_bill = new DataGridView(), gr_dinhvi = new DataGridView();

        public Timkiem()
        {
            Name = GetType().Name; Text = "Tìm kiếm"; esc = true; KeyPreview = true; Size = new Size(820, 560);
            Panel pa_nhap = new Panel { Dock = DockStyle.Top, Height = 36 };
            pa_nhap.Controls.Add(new Label { Text = "Số bill", Location = new Point(8, 10), Width = 60 });
            so_hieu.Name = "so_hieu"; so_hieu.Location = new Point(70, 7); so_hieu.Width = 200;
            tim.Name = "tim"; tim.Text = "Tìm"; tim.Location = new Point(280, 5);
            pa_nhap.Controls.AddRange(new Control[] { so_hieu, tim });
            gr_bill.Name = "gr_bill"; gr_bill.Dock = DockStyle.Top; gr_bill.Height = 90;
            gr_dinhvi.Name = "gr_dinhvi"; gr_dinhvi.Dock = DockStyle.Fill;
            foreach (DataGridView b_gr in new[] { gr_bill, gr_dinhvi }) { b_gr.ReadOnly = true; b_gr.AllowUserToAddRows = false; }
            Controls.Add(gr_dinhvi); Controls.Add(gr_bill); Controls.Add(pa_nhap);
            AcceptButton = tim;
            tim.Click += tim_Click;
        }

        private void tim_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet b_ds = dbsql.Fds_LKE(so_hieu.Text.Trim(), "CPN_TRACKING_TC");
                // An empty first table stops with an error before either grid is rebound, so the
                // previous result stays on screen.
                if (b_ds.Tables[0].Rows.Count == 0) throw new Exception("loi:Không tìm thấy bill:loi");
                gr_bill.DataSource = b_ds.Tables[0];
                // Any failure, including a result with no second table, is shown through
                // form.P_LOI.
                gr_dinhvi.DataSource = b_ds.Tables[1];
            }
            catch (Exception ex) { form.P_LOI(this, ex.Message); }
        }
    }
}
