/*
 * Mails a customer's debt statement. The opener sets the properties before showing the form. Load
 * proposes the address from CPN_MA_KH_CT, plus a subject and text naming the customer and period.
 * Gửi reads the detail from CPN_BC_CONG_NO_CTIET and adds a one-row header table. It fills an
 * Excel template through c_excelmau, attaches the produced file to a message, and sends it over
 * SMTP with settings from the application config.
 */
using System;
using System.Configuration;
using System.Data;
using System.Net.Mail;
using System.Windows.Forms;
using Cthuvien;
using transporter;

namespace Express.Forms.KT
{
    /// <summary>
    /// Sends a customer's statement (the report 2. Doanh thu theo khách hàng of the viewer that opens it) by e-mail:
    /// the statement is filled into the cong_no template and sent as an attachment through the mail server of the
    /// settings mail_server and mail_port, from mail_from.
    /// </summary>
    public partial class gui_mail : fnhap
    {
        /// <summary>
        /// These are read at Load and at send time, so they must be set before the form is shown;
        /// tu_ngay and den_ngay appear as text and also pass through chuyen.CNG_SO.
        /// </summary>
        public string ma_kh { get; set; }
        public string tu_ngay { get; set; }
        public string den_ngay { get; set; }
        public string dtps { get; set; }
        public string cn { get; set; }
        public string kh_tong { get; set; }
        public string chk_tct { get; set; }
        public string khuvuc { get; set; }
        public string mauin { get; set; }
        public string dvi { get; set; }

        private Label lbl_den;
        private TextBox den;
        private Label lbl_tieu_de;
        private TextBox tieu_de;
        private TextBox noi_dung;
        private Infragistics.Win.Misc.UltraButton gui;

        public gui_mail()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lbl_den = new Label { Text = "Gửi tới", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            den = new TextBox { Name = "den", Location = new System.Drawing.Point(90, 12), Width = 380 };
            lbl_tieu_de = new Label { Text = "Tiêu đề", Location = new System.Drawing.Point(12, 45), AutoSize = true };
            tieu_de = new TextBox { Name = "tieu_de", Location = new System.Drawing.Point(90, 42), Width = 380 };
            noi_dung = new TextBox { Name = "noi_dung", Location = new System.Drawing.Point(12, 75), Size = new System.Drawing.Size(458, 150), Multiline = true };
            gui = new Infragistics.Win.Misc.UltraButton { Name = "gui", Text = "Gửi", Location = new System.Drawing.Point(395, 235) };
            gui.Click += new EventHandler(gui_Click);
            Controls.AddRange(new Control[] { lbl_den, den, lbl_tieu_de, tieu_de, noi_dung, gui });
            ClientSize = new System.Drawing.Size(484, 270);
            Name = "gui_mail";
            Text = "Gửi bảng kê công nợ";
            Load += new EventHandler(gui_mail_Load);
        }

        private void gui_mail_Load(object sender, EventArgs e)
        {
            DataTable dt = dbsql.Fdt_LKE(new object[] { ma_kh }, "CPN_MA_KH_CT");
            // With no customer row, the address stays empty for the user to type.
            if (dt.Rows.Count > 0) den.Text = dt.Rows[0]["email"].ToString();
            tieu_de.Text = "Bảng kê công nợ " + ma_kh + " từ " + tu_ngay + " đến " + den_ngay;
            noi_dung.Text = "Kính gửi quý khách bảng kê công nợ " + ma_kh + " từ " + tu_ngay + " đến " + den_ngay + ".";
        }

        private void gui_Click(object sender, EventArgs e)
        {
            try
            {
                se.se_nsd m_nsd = se.Fse_KTRA();
                // The order of these values is the parameter order of CPN_BC_CONG_NO_CTIET.
                object[] d_tso = { chuyen.CNG_SO(tu_ngay), chuyen.CNG_SO(den_ngay), ma_kh, cn, khuvuc, kh_tong, chk_tct, dtps, dvi };
                DataTable dt = dbsql.Fdt_LKE(d_tso, "CPN_BC_CONG_NO_CTIET");
                dt.TableName = "BK";
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                DataTable ch = new DataTable("CH");
                ch.Columns.Add("ngay_d", typeof(string));
                ch.Columns.Add("ngay_c", typeof(string));
                ch.Columns.Add("ma_kh", typeof(string));
                ch.Columns.Add("ten_cty", typeof(string));
                ch.Columns.Add("tong", typeof(string));
                // tong is the sum of the detail's dthu column, formatted by chuyen.SO_CSO.
                ch.Rows.Add(tu_ngay, den_ngay, ma_kh, m_nsd.ten_dvi, chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dthu"), 1));
                ds.Tables.Add(ch);
                string ten_mau = "cong_no";
                // A null, empty or "0" value keeps cong_no; a mauin of "2" selects cong_no_2.xml.
                if (mauin != null && mauin != "" && mauin != "0") ten_mau = ten_mau + "_" + mauin;
                string tep = "";
                // tep receives the path of the produced file, which becomes the attachment.
                c_excelmau.InputExcelUrl_Email(ds, ten_mau + ".xml", "output/", ref tep, m_nsd.ten_sv, 0, 0, 0, 0, "cong_no_" + ma_kh);
                using (MailMessage thu = new MailMessage(ConfigurationManager.AppSettings["mail_from"], den.Text, tieu_de.Text, noi_dung.Text))
                {
                    thu.Attachments.Add(new Attachment(tep));
                    // A missing or non-numeric mail_port makes int.Parse throw; it is caught below
                    // like a send failure.
                    using (SmtpClient may = new SmtpClient(ConfigurationManager.AppSettings["mail_server"], int.Parse(ConfigurationManager.AppSettings["mail_port"])))
                        may.Send(thu);
                }
                MessageBox.Show("Đã gửi bảng kê tới " + den.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
            }
        }
    }
}
