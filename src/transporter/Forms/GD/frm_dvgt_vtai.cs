using System;
using System.Windows.Forms;
using Cthuvien;

namespace transporter.Forms.GD
{
    /// <summary>
    /// The value-added services of a road shipment (F1 on van_tai's service list): the services of the day's tariff with
    /// their fee, as BP_MA_TSC_XEM_CTIET lists them for van_tai; the title names the contract and the route it was opened for.
    /// </summary>
    public partial class frm_dvgt_vtai : Cthuvien.fnhap
    {
        private DataGridView gr_dv;

        public frm_dvgt_vtai(string b_velt, string b_vekt, string b_tuyen, string b_loaixe, string b_soxe, string b_lx,
            string b_thongke, string b_so_hdong, string b_id, string b_id2, string b_id3, string b_str)
        {
            Name = "frm_dvgt_vtai";
            Text = "Dịch vụ gia tăng - hợp đồng " + b_so_hdong + " " + b_tuyen;
            gr_dv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };
            gr_dv.DataSource = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(DateTime.Now.ToString("dd/MM/yyyy")), "2" }, "BP_MA_TSC_XEM_CTIET");
            Controls.Add(gr_dv);
            Width = 480;
            Height = 300;
        }
    }
}
