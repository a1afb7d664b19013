using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen
{
    /// <summary>
    /// The goods lines of a bill (F1 on the piece count of the air screens): description, pieces, weight and price, and
    /// their amount (pieces × weight × price), kept in se.b_dt_sk, from which Enter on the piece count takes the pieces
    /// and the amount. Esc closes it; the lines typed, the one being edited too, stay in se.b_dt_sk.
    /// </summary>
    public partial class khoi_luong_375 : Cthuvien.fnhap
    {
        private DataGridView gr_sk;

        public khoi_luong_375(string b_so_id, string b_ma_kh, string b_ma_hang)
        {
            Name = "khoi_luong_375";
            Text = "Khối lượng - " + b_ma_kh + " " + b_ma_hang;
            esc = true; KeyPreview = true;
            if (se.b_dt_sk == null)
            {
                DataTable b_dt = new DataTable();
                b_dt.Columns.Add("mo_ta", typeof(string));
                b_dt.Columns.Add("so_luong", typeof(double));
                b_dt.Columns.Add("kluong", typeof(double));
                b_dt.Columns.Add("don_gia", typeof(double));
                b_dt.Columns.Add("thanh_tien", typeof(double), "so_luong * kluong * don_gia");
                se.b_dt_sk = b_dt;
            }
            // Mono's DataGridView fails on its own new row; an empty line at the end stands for it.
            P_DONG_TRONG();
            gr_sk = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, DataSource = se.b_dt_sk };
            gr_sk.CellEndEdit += delegate { BindingContext[se.b_dt_sk].EndCurrentEdit(); P_DONG_TRONG(); };
            FormClosing += delegate
            {
                gr_sk.EndEdit();
                BindingContext[se.b_dt_sk].EndCurrentEdit();
                foreach (DataRow b_r in se.b_dt_sk.Select()) if (Fb_TRONG(b_r)) se.b_dt_sk.Rows.Remove(b_r);
                se.b_dt_sk.AcceptChanges();
            };
            Controls.Add(gr_sk);
            Width = 520;
            Height = 300;
        }

        private static bool Fb_TRONG(DataRow b_r)
        {
            foreach (DataColumn b_c in b_r.Table.Columns)
                if (b_c.Expression == "" && chuyen.OBJ_S(b_r[b_c]) != "") return false;
            return true;
        }

        private void P_DONG_TRONG()
        {
            DataRowCollection b_rows = se.b_dt_sk.Rows;
            if (b_rows.Count == 0 || !Fb_TRONG(b_rows[b_rows.Count - 1])) se.b_dt_sk.Rows.Add();
        }
    }
}
