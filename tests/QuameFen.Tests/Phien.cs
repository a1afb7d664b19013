using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cthuvien;
using Npgsql;

namespace QuameFen.Tests
{
    /// <summary>
    /// The tests' session: logs in through the Login form as the program does, opens menu items of the main window,
    /// and closes the message boxes the forms show, keeping their texts in Thong_bao.
    /// </summary>
    public static class Phien
    {
        public static readonly List<string> Thong_bao = new List<string>();
        /// <summary>The button a question box is answered with (Yes, No); None closes it. OK also accepts a print dialog.</summary>
        public static DialogResult Tra_loi = DialogResult.None;
        private static Timer dong;

        public static Form Dang_nhap(string nsd = "admin", string pas = "admin", string dns = "local")
        {
            Bat_thong_bao();
            Login l = new Login();
            l.Show();
            ComboBox may_chu = (ComboBox)l.Controls["may_chu"];
            may_chu.SelectedValue = dns;
            l.Controls["nsd"].Text = nsd;
            l.Controls["pas"].Text = pas;
            ((Button)l.Controls["btn_dnhap"]).PerformClick();
            Application.DoEvents();
            return l.IsDisposed ? Application.OpenForms.Cast<Form>().Last(f => f is fMain || f is fMain_370) : null;
        }

        /// <summary>Clicks the main window's menu item of that name and returns the form it opened, if any.</summary>
        public static Form Mo(Form main, string item)
        {
            List<Form> truoc = Application.OpenForms.Cast<Form>().ToList();
            MenuStrip menu = main.Controls.OfType<MenuStrip>().First();
            ToolStripItem it = Tim(menu.Items, item);
            if (it == null) throw new ArgumentException("no menu item " + item);
            it.PerformClick();
            Application.DoEvents();
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => !truoc.Contains(f) && f.GetType().Name != "MessageBoxForm")
                ?? main.ActiveMdiChild;
        }

        public static ToolStripItem Tim(ToolStripItemCollection items, string ten)
        {
            foreach (ToolStripItem i in items)
            {
                if (i.Name == ten) return i;
                ToolStripDropDownItem d = i as ToolStripDropDownItem;
                ToolStripItem c = d == null ? null : Tim(d.DropDownItems, ten);
                if (c != null) return c;
            }
            return null;
        }

        /// <summary>The form's control of that name, however deep it lies.</summary>
        public static Control O(Form f, string ten) { return f.Controls.Find(ten, true).First(); }
        public static void Go(Form f, string ten, string gtri) { O(f, ten).Text = gtri; }
        public static void Bam(Form f, string nut) { ((Button)O(f, nut)).PerformClick(); Application.DoEvents(); }
        /// <summary>The table a grid of the form shows.</summary>
        public static DataTable Luoi(Form f, string ten = "gr_lke") { return (DataTable)((DataGridView)O(f, ten)).DataSource; }

        /// <summary>The tables handed to the newest BC_KT, which it closes.</summary>
        public static DataSet Bc()
        {
            BC_KT bc = Application.OpenForms.OfType<BC_KT>().Last();
            DataSet ds = (DataSet)typeof(BC_KT).GetField("b_dt", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bc);
            bc.Close();
            return ds;
        }

        /// <summary>The newest file written into the output folder.</summary>
        public static string Excel()
        {
            return File.ReadAllText(new DirectoryInfo(Path.Combine(Application.StartupPath, "output")).GetFiles()
                .OrderBy(f => f.LastWriteTimeUtc).Last().FullName);
        }

        /// <summary>A unit of the test's own with one user (password mw), and its entry in htdns.xml.</summary>
        public static void Don_vi(string ma_dvi, string nsd)
        {
            Phien.Sql("insert into ht_ma_dvi (ma_dvi, ten) values (@p0, 'MW ' || @p0) on conflict do nothing", ma_dvi);
            Phien.Sql("insert into ht_ma_nsd (ma_dvi, nsd, pas) values (@p0, @p1, md5('mw')) on conflict do nothing", ma_dvi, nsd);
            lxml.P_MA_NH_DNS(Application.StartupPath + "\\htdns.xml",
                new[] { "dns", "ten", "ma_dvi", "ip", "port", "db", "loai", "dbo", "nsd", "pas" },
                new[] { "mw" + ma_dvi, "MW " + ma_dvi, ma_dvi, "127.0.0.1", "5432", "quamefen", "postgres", "public", "quamefen", "quamefen" });
        }

        /// <summary>Runs SQL on the test database with the values given as @p0, @p1, ...; returns the rows it selects.
        /// Functions that read the session's unit (qf_dvi()) see unit 100.</summary>
        public static DataTable Sql(string sql, params object[] gtri)
        {
            return Sql_o("quamefen", sql, gtri);
        }

        /// <summary>Sql on another database of this server (db).</summary>
        public static DataTable Sql_o(string db, string sql, params object[] gtri)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection cn = new NpgsqlConnection("Host=127.0.0.1;Username=quamefen;Password=quamefen;Database=" + db))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, cn))
            {
                for (int i = 0; i < gtri.Length; i++) cmd.Parameters.AddWithValue("p" + i, gtri[i]);
                cn.Open();
                new NpgsqlCommand("select set_config('qf.ma_dvi', '100', false)", cn).ExecuteNonQuery();
                using (NpgsqlDataReader dr = cmd.ExecuteReader()) dt.Load(dr);
            }
            return dt;
        }

        /// <summary>The first value of the first row Sql selects; null when it selects none.</summary>
        public static object Gia_tri(string sql, params object[] gtri)
        {
            DataTable dt = Sql(sql, gtri);
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }

        /// <summary>From now on every message box is closed as soon as it shows; its text goes into Thong_bao. A print or file
        /// dialog is closed too (cancelled), unless Tra_loi is OK.</summary>
        public static void Bat_thong_bao()
        {
            if (dong != null) return;
            dong = new Timer { Interval = 50 };
            dong.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToArray())
                    if (Tra_loi == DialogResult.OK) f.AcceptButton.PerformClick(); else f.Close();
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    FieldInfo t = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Thong_bao.Add(t == null ? f.Text : (string)t.GetValue(f));
                    if (Tra_loi != DialogResult.None) f.DialogResult = Tra_loi; else f.Close();
                }
            };
            dong.Start();
        }
    }
}
