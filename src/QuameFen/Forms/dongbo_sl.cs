/*
 * Moves bill data between the server logged into and another server listed by Chtdns. ten_bao_cao
 * picks the direction. With "lay_sl", CPN_SL_LKE is read on the chosen server and the rows are
 * written locally through CPN_SL_NH. With any other value, the rows are read locally and written
 * on the chosen server. se.P_MAY_KHAC runs a call against the chosen server. After a transfer, the
 * row count is logged and the moved rows are shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using QuameFen.Classes;

namespace QuameFen
{
    /// <summary>
    /// Truyền số liệu (ten_bao_cao "day_sl"): the unit's bills of a period sent to the server of another htdns.xml entry;
    /// Lấy số liệu ("lay_sl"): the unit's bills fetched from it into the server logged into. Each transfer is logged.
    /// </summary>
    public class dongbo_sl : Cthuvien.fnhap
    {
        public string ten_bao_cao { get; set; }
        protected ComboBox may_chu = new ComboBox();
        protected TextBox ngay_d = new TextBox(), ngay_c = new TextBox();
        protected Button chay = new Button();
        protected DataGridView gr_lke = new DataGridView();

        public dongbo_sl()
        {
            Name = GetType().Name; esc = true; KeyPreview = true; Size = new Size(820, 560);
            Panel pa_nhap = new Panel { Dock = DockStyle.Top, Height = 36 };
            pa_nhap.Controls.Add(new Label { Text = "Máy chủ", Location = new Point(8, 10), Width = 60 });
            pa_nhap.Controls.Add(new Label { Text = "Từ ngày", Location = new Point(275, 10), Width = 55 });
            pa_nhap.Controls.Add(new Label { Text = "Đến ngày", Location = new Point(420, 10), Width = 60 });
            may_chu.Name = "may_chu"; may_chu.Location = new Point(70, 7); may_chu.Width = 195; may_chu.DropDownStyle = ComboBoxStyle.DropDownList;
            ngay_d.Name = "ngay_d"; ngay_d.Location = new Point(330, 7); ngay_d.Width = 80;
            ngay_c.Name = "ngay_c"; ngay_c.Location = new Point(480, 7); ngay_c.Width = 80;
            // Both ends of the period default to today, as dd/MM/yyyy text.
            ngay_d.Text = ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
            chay.Name = "chay"; chay.Location = new Point(575, 5); chay.Width = 100;
            pa_nhap.Controls.AddRange(new Control[] { may_chu, ngay_d, ngay_c, chay });
            gr_lke.Name = "gr_lke"; gr_lke.Dock = DockStyle.Fill; gr_lke.ReadOnly = true; gr_lke.AllowUserToAddRows = false;
            Controls.Add(gr_lke); Controls.Add(pa_nhap);
            chay.Click += chay_Click;
            Load += dongbo_sl_Load;
        }

        private void dongbo_sl_Load(object sender, EventArgs e)
        {
            // This is read at Load, so ten_bao_cao must be set before the form is shown; any value
            // but lay_sl is labelled as sending.
            Text = chay.Text = ten_bao_cao == "lay_sl" ? "Lấy số liệu" : "Truyền số liệu";
            DataTable b_dt = Chtdns.Fdt_LKE("");
            // The current server is dropped from the list so it cannot be picked as its own
            // partner; quotes are doubled for the Select filter.
            foreach (DataRow b_r in b_dt.Select("dns = '" + se.Fse_KTRA().ten_sv.Replace("'", "''") + "'")) b_dt.Rows.Remove(b_r);
            may_chu.DisplayMember = "ten"; may_chu.ValueMember = "dns"; may_chu.DataSource = b_dt;
        }

        private void chay_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue is the dns column; no selection or an unknown entry gives null and
                // stops here.
                DataRow b_may = Chtdns.P_TIM(chuyen.OBJ_S(may_chu.SelectedValue));
                if (b_may == null) throw new Exception("loi:Chưa chọn máy chủ:loi");
                object[] b_ky = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
                DataTable b_dt = null;
                if (ten_bao_cao == "lay_sl") se.P_MAY_KHAC(b_may, delegate { b_dt = dbsql.Fdt_LKE(b_ky, "CPN_SL_LKE"); });
                else b_dt = dbsql.Fdt_LKE(b_ky, "CPN_SL_LKE");
                // Names the table inside the XML that goes to CPN_SL_NH.
                b_dt.TableName = "bp";
                string b_xml = dbsql.Fxml_XML(b_dt);
                if (ten_bao_cao == "lay_sl") dbsql.P_GOIHAM(b_xml, "CPN_SL_NH");
                else se.P_MAY_KHAC(b_may, delegate { dbsql.P_GOIHAM(b_xml, "CPN_SL_NH"); });
                // Logged on the server logged into, with the direction, the partner's dns and the
                // row count; a failure earlier leaves no log entry.
                dbsql.P_GOIHAM(new object[] { ten_bao_cao, b_may["dns"], b_dt.Rows.Count }, "CPN_LS_TRUYEN_GHI");
                gr_lke.DataSource = b_dt;
            }
            catch (Exception ex) { form.P_LOI(this, ex.Message); }
        }
    }
}
