/*
 * Signs a user in against a chosen server entry and then opens a main window. Login_Load binds the
 * entries from Chtdns.Fdt_LKE, showing column ten and keeping dns as the value. The login button
 * finds that entry again, passes it to se.P_KET_NOI, runs PHT_NSD_DNHAP and hands the entry and
 * its result to se.P_VAO.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using QuameFen.Classes;

namespace QuameFen
{
    /// <summary>Đăng nhập: the server entry from htdns.xml, the user and the password; then the main window.</summary>
    public class Login : Form
    {
        private ComboBox may_chu;
        private TextBox nsd;
        private TextBox pas;
        private Button btn_dnhap;
        private Button btn_thoat;
        /// <summary>
        /// Set only after sign-in succeeds, so Login_FormClosed can tell a hand-over from a cancel.
        /// </summary>
        private bool b_da_vao;

        public Login()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            may_chu = new ComboBox { Name = "may_chu", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 15), Width = 200 };
            nsd = new TextBox { Name = "nsd", Location = new Point(110, 45), Width = 200 };
            pas = new TextBox { Name = "pas", Location = new Point(110, 75), Width = 200, UseSystemPasswordChar = true };
            btn_dnhap = new Button { Name = "btn_dnhap", Text = "Đăng nhập", Location = new Point(110, 110), Width = 95 };
            btn_thoat = new Button { Name = "btn_thoat", Text = "Thoát", Location = new Point(215, 110), Width = 95 };
            Controls.Add(new Label { Text = "Máy chủ", Location = new Point(15, 18), AutoSize = true });
            Controls.Add(new Label { Text = "Người dùng", Location = new Point(15, 48), AutoSize = true });
            Controls.Add(new Label { Text = "Mật khẩu", Location = new Point(15, 78), AutoSize = true });
            Controls.AddRange(new Control[] { may_chu, nsd, pas, btn_dnhap, btn_thoat });
            btn_dnhap.Click += new EventHandler(btn_dnhap_Click);
            btn_thoat.Click += new EventHandler(btn_thoat_Click);
            Load += new EventHandler(Login_Load);
            FormClosed += new FormClosedEventHandler(Login_FormClosed);
            AcceptButton = btn_dnhap;
            CancelButton = btn_thoat;
            ClientSize = new Size(330, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "Login";
            Text = "Đăng nhập";
        }

        private void Login_Load(object sender, EventArgs e)
        {
            DataTable dt = Chtdns.Fdt_LKE("");
            may_chu.DisplayMember = "ten";
            may_chu.ValueMember = "dns";
            may_chu.DataSource = dt;
        }

        private void btn_dnhap_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow r = Chtdns.P_TIM(chuyen.OBJ_S(may_chu.SelectedValue));
                if (r == null) { MessageBox.Show("Chọn máy chủ"); return; }
                se.P_KET_NOI(r);
                DataSet ds = dbsql.Fds_LKE(new object[] { r["ma_dvi"].ToString(), nsd.Text.Trim(), pas.Text }, "PHT_NSD_DNHAP");
                se.P_VAO(r, ds);
            }
            catch (Exception ex)
            {
                // A failure in any of the calls above shows its message and keeps this dialog open
                // for another try.
                form.P_LOI(this, ex.Message);
                return;
            }
            b_da_vao = true;
            // A ma_dvi of "370" gets fMain_370; any other value gets fMain.
            Form f = se.Fse_KTRA().ma_dvi == "370" ? (Form)new fMain_370() : new fMain();
            f.Show();
            Close();
        }

        private void btn_thoat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Program runs the message loop without a main form, so a cancelled sign-in has to end
            // the application here.
            if (!b_da_vao) Application.Exit();
        }
    }
}
