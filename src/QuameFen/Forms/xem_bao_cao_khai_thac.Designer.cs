namespace QuameFen.Forms
{
    /// <summary>The layout in its plainest form: the controls the report builders of xem_bao_cao_khai_thac read and fill.</summary>
    public partial class xem_bao_cao_khai_thac
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraLabel lbl3;
        private System.Windows.Forms.MaskedTextBox ngay_d;
        private System.Windows.Forms.MaskedTextBox ngay_c;
        private Cthuvien.DR_nhapW ma_kh;
        private Cthuvien.DR_nhapW ma_dt;
        private Cthuvien.DR_nhapW ma_dvi;
        private Cthuvien.ma so_hieu;
        private Cthuvien.DR_nhapE tt_phat;
        private Cthuvien.DR_nhapE pt_tt;
        private Cthuvien.DR_nhapE tt_knai;
        private Cthuvien.DR_nhapE dr_mau;
        private System.Windows.Forms.CheckBox chk_khtong;
        private System.Windows.Forms.CheckBox chk_cnhanh;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private Infragistics.Win.Misc.UltraLabel lbltong;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_sl_tong_hop;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_sl_di_th;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_sl_di_th_530;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_xem;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_kt_den_ct;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_den_di_ct;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_sl_xn_den_ct;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bke_hoan;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_tt_bill;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_d = new System.Windows.Forms.MaskedTextBox();
            this.ngay_c = new System.Windows.Forms.MaskedTextBox();
            this.ma_kh = new Cthuvien.DR_nhapW();
            this.ma_dt = new Cthuvien.DR_nhapW();
            this.ma_dvi = new Cthuvien.DR_nhapW();
            this.so_hieu = new Cthuvien.ma();
            this.tt_phat = new Cthuvien.DR_nhapE();
            this.pt_tt = new Cthuvien.DR_nhapE();
            this.tt_knai = new Cthuvien.DR_nhapE();
            this.dr_mau = new Cthuvien.DR_nhapE();
            this.chk_khtong = new System.Windows.Forms.CheckBox();
            this.chk_cnhanh = new System.Windows.Forms.CheckBox();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            this.lbltong = new Infragistics.Win.Misc.UltraLabel();
            this.gr_sl_tong_hop = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_sl_di_th = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_sl_di_th_530 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_xem = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_kt_den_ct = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_den_di_ct = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_sl_xn_den_ct = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_bke_hoan = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_tt_bill = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold);
            this.lbl1.Location = new System.Drawing.Point(9, 4);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(760, 23);
            this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
            // 
            // lbl2, ngay_d, lbl3, ngay_c
            // 
            this.lbl2.Location = new System.Drawing.Point(9, 36);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(60, 20);
            this.ngay_d.Location = new System.Drawing.Point(70, 34);
            this.ngay_d.Mask = "00/00/0000";
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.Size = new System.Drawing.Size(90, 20);
            this.lbl3.Location = new System.Drawing.Point(180, 36);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(60, 20);
            this.ngay_c.Location = new System.Drawing.Point(240, 34);
            this.ngay_c.Mask = "00/00/0000";
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.Size = new System.Drawing.Size(90, 20);
            // 
            // ma_kh, ma_dt, ma_dvi, so_hieu
            // 
            this.ma_kh.Location = new System.Drawing.Point(350, 34);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(120, 21);
            this.ma_kh.Leave += new System.EventHandler(this.ma_kh_Leave);
            this.ma_dt.Location = new System.Drawing.Point(480, 34);
            this.ma_dt.Name = "ma_dt";
            this.ma_dt.Size = new System.Drawing.Size(120, 21);
            this.ma_dt.Leave += new System.EventHandler(this.ma_dt_Leave);
            this.ma_dvi.Location = new System.Drawing.Point(610, 34);
            this.ma_dvi.Name = "ma_dvi";
            this.ma_dvi.Size = new System.Drawing.Size(120, 21);
            this.so_hieu.Location = new System.Drawing.Point(740, 34);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(110, 21);
            // 
            // tt_phat, pt_tt, tt_knai, dr_mau
            // 
            this.tt_phat.Location = new System.Drawing.Point(9, 62);
            this.tt_phat.Name = "tt_phat";
            this.tt_phat.Size = new System.Drawing.Size(120, 21);
            this.tt_phat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                new Infragistics.Win.ValueListItem("0", "Tất cả"),
                new Infragistics.Win.ValueListItem("1", "Đã phát"),
                new Infragistics.Win.ValueListItem("2", "Chưa phát")});
            this.pt_tt.Location = new System.Drawing.Point(140, 62);
            this.pt_tt.Name = "pt_tt";
            this.pt_tt.Size = new System.Drawing.Size(120, 21);
            this.pt_tt.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                new Infragistics.Win.ValueListItem("0", "Tất cả"),
                new Infragistics.Win.ValueListItem("T", "Tiền mặt"),
                new Infragistics.Win.ValueListItem("C", "Công nợ")});
            this.tt_knai.Location = new System.Drawing.Point(270, 62);
            this.tt_knai.Name = "tt_knai";
            this.tt_knai.Size = new System.Drawing.Size(120, 21);
            this.tt_knai.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                new Infragistics.Win.ValueListItem("0", "Tất cả"),
                new Infragistics.Win.ValueListItem("1", "Chưa xử lý"),
                new Infragistics.Win.ValueListItem("2", "Đã xử lý")});
            this.dr_mau.Location = new System.Drawing.Point(400, 62);
            this.dr_mau.Name = "dr_mau";
            this.dr_mau.Size = new System.Drawing.Size(120, 21);
            this.dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                new Infragistics.Win.ValueListItem("", "Bảng kê")});
            this.dr_mau.ValueChanged += new System.EventHandler(this.dr_mau_ValueChanged);
            // 
            // chk_khtong, chk_cnhanh
            // 
            this.chk_khtong.Location = new System.Drawing.Point(530, 62);
            this.chk_khtong.Name = "chk_khtong";
            this.chk_khtong.Size = new System.Drawing.Size(110, 21);
            this.chk_khtong.Text = "KH tổng";
            this.chk_cnhanh.Location = new System.Drawing.Point(640, 62);
            this.chk_cnhanh.Name = "chk_cnhanh";
            this.chk_cnhanh.Size = new System.Drawing.Size(110, 21);
            this.chk_cnhanh.Text = "Chi nhánh";
            // 
            // ultraButton1, btn_excel, lbltong
            // 
            this.ultraButton1.Location = new System.Drawing.Point(760, 62);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(70, 23);
            this.ultraButton1.Text = "Xem ";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            this.btn_excel.Location = new System.Drawing.Point(840, 62);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(70, 23);
            this.btn_excel.Text = "Excel";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            this.lbltong.Location = new System.Drawing.Point(9, 90);
            this.lbltong.Name = "lbltong";
            this.lbltong.Size = new System.Drawing.Size(760, 20);
            this.lbltong.Visible = false;
            // 
            // the grids, one per report, in the same place
            // 
            foreach (Infragistics.Win.UltraWinGrid.UltraGrid gr in new Infragistics.Win.UltraWinGrid.UltraGrid[] { this.gr_sl_tong_hop, this.gr_sl_di_th, this.gr_sl_di_th_530, this.gr_xem, this.gr_kt_den_ct, this.gr_den_di_ct, this.gr_sl_xn_den_ct, this.gr_bke_hoan, this.gr_tt_bill })
            {
                gr.Location = new System.Drawing.Point(9, 114);
                gr.Size = new System.Drawing.Size(960, 440);
                gr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                gr.Visible = false;
                this.Controls.Add(gr);
            }
            this.gr_sl_tong_hop.Name = "gr_sl_tong_hop";
            this.gr_sl_di_th.Name = "gr_sl_di_th";
            this.gr_sl_di_th_530.Name = "gr_sl_di_th_530";
            this.gr_xem.Name = "gr_xem";
            this.gr_kt_den_ct.Name = "gr_kt_den_ct";
            this.gr_den_di_ct.Name = "gr_den_di_ct";
            this.gr_sl_xn_den_ct.Name = "gr_sl_xn_den_ct";
            this.gr_bke_hoan.Name = "gr_bke_hoan";
            this.gr_tt_bill.Name = "gr_tt_bill";
            // 
            // xem_bao_cao_khai_thac
            // 
            this.ClientSize = new System.Drawing.Size(980, 564);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lbl1, this.lbl2, this.ngay_d, this.lbl3, this.ngay_c, this.ma_kh, this.ma_dt, this.ma_dvi, this.so_hieu, this.tt_phat, this.pt_tt, this.tt_knai, this.dr_mau, this.chk_khtong, this.chk_cnhanh, this.ultraButton1, this.btn_excel, this.lbltong });
            this.Name = "xem_bao_cao_khai_thac";
            this.Text = "xem_bao_cao_khai_thac";
            this.Load += new System.EventHandler(this.xem_bao_cao_khai_thac_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
