using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen
{
    /// <summary>
    /// The goods lines of a bill (F1 on the piece count of the air screens): description, pieces, weight and price,
    /// kept in se.b_dt_sk, from which Enter on the piece count takes the pieces and the amount.
    /// </summary>
    public partial class khoi_luong_375 : Cthuvien.fnhap
    {
        private DataGridView gr_sk;

        public khoi_luong_375(string b_so_id, string b_ma_kh, string b_ma_hang)
        {
            Name = "khoi_luong_375";
            Text = "Khối lượng - " + b_ma_kh + " " + b_ma_hang;
            if (se.b_dt_sk == null)
            {
                DataTable b_dt = new DataTable();
                b_dt.Columns.Add("mo_ta", typeof(string));
                b_dt.Columns.Add("so_luong", typeof(double));
                b_dt.Columns.Add("kluong", typeof(double));
                b_dt.Columns.Add("don_gia", typeof(double));
                b_dt.Columns.Add("thanh_tien", typeof(double), "so_luong * don_gia");
                se.b_dt_sk = b_dt;
            }
            gr_sk = new DataGridView { Dock = DockStyle.Fill, DataSource = se.b_dt_sk };
            Controls.Add(gr_sk);
            Width = 520;
            Height = 300;
        }
    }
}
