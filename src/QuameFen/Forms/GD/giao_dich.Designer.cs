using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    partial class giao_dich
    {
        protected System.ComponentModel.IContainer components = null;
        protected FlowLayoutPanel pn_ctu, pn_cot;
        protected UltraGrid gr_lke;
        protected UltraDataSource ultraDataSource1, kluong_tt;
        protected ngay ngay_nh;
        protected UltraTextEditor ten_ctu, so_hieu, tinh_gui, ma_nt, so_in;
        protected kieu tn_qt, trang_thai;
        protected UltraComboEditor mau_in;
        protected DR_nhap ma_bcuoc;
        protected UltraCombo dr_kh;
        protected UltraDropDown dr_tinh, dr_den, dr_huyen, dr_phong;
        protected UltraCheckEditor chk_vat, chk_dtac, chk_ngay, chk_bill_td;
        protected UltraCheckEditor bill_dtac, loai_bp, ma_kh, ten, dien_thoai, phong, tinh, dchi, huyen, kluong, vung_sau, cuoc_chinh, cuoc_bs,
            pt_tt, dthu, cod, so_kien, ghi_chu;
        protected UltraLabel ten_huyen, tong;
        protected UltraButton btn_moi, btn_bstt, btn_xoa_bill, btnchon, btn_in, btn_in_nhieu, btn_excel, button3, button4, btn_ktra_bill;
        protected ProgressBar progressBar1;
        protected PrintDialog printDialog1;
        protected System.Drawing.Printing.PrintDocument printDocument1;

        private T P_TAO<T>(string b_ten, string b_text, int b_rong) where T : Control, new()
        {
            T c = new T();
            c.Name = b_ten;
            c.Text = b_text;
            c.Width = b_rong;
            return c;
        }

        private UltraCheckEditor P_COT(string b_ten, int b_vtri)
        {
            UltraCheckEditor c = P_TAO<UltraCheckEditor>(b_ten, b_vtri.ToString(), 40);
            c.Checked = true;
            c.CheckedChanged += (s, e) => chon_cot(c, gr_lke);
            return c;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ultraDataSource1 = new UltraDataSource(components);
            kluong_tt = ultraDataSource1;
            foreach (string b_cot in b_cot_grid.Split(','))
                ultraDataSource1.Band.Columns.Add(b_cot, typeof(string));
            gr_lke = new UltraGrid { Name = "gr_lke", Dock = DockStyle.Fill };
            dr_tinh = new UltraDropDown { Name = "dr_tinh", Visible = false };
            dr_den = new UltraDropDown { Name = "dr_den", Visible = false };
            dr_huyen = new UltraDropDown { Name = "dr_huyen", Visible = false };
            dr_phong = new UltraDropDown { Name = "dr_phong", Visible = false };
            ngay_nh = P_TAO<ngay>("ngay_nh", "", 90);
            ngay_nh.InputMask = "{LOC}dd/mm/yyyy";
            ten_ctu = P_TAO<UltraTextEditor>("ten_ctu", "", 200);
            so_hieu = P_TAO<UltraTextEditor>("so_hieu", "", 110);
            tinh_gui = P_TAO<UltraTextEditor>("tinh_gui", "", 50);
            ma_nt = P_TAO<UltraTextEditor>("ma_nt", "VND", 45);
            so_in = P_TAO<UltraTextEditor>("so_in", "1", 30);
            tn_qt = P_TAO<kieu>("tn_qt", "TN", 35);
            tn_qt.lke = "TN;QT";
            trang_thai = P_TAO<kieu>("trang_thai", "Hoàn thành", 80);
            trang_thai.lke = "Hoàn thành;Treo";
            mau_in = P_TAO<UltraComboEditor>("mau_in", "", 70);
            mau_in.Items.AddRange(new[] { new ValueListItem("0", "Mẫu 0"), new ValueListItem("1", "Mẫu 1"), new ValueListItem("2", "Mẫu 2") });
            mau_in.SelectedIndex = 0;
            ma_bcuoc = P_TAO<DR_nhap>("ma_bcuoc", "", 90);
            dr_kh = P_TAO<UltraCombo>("dr_kh", "", 90);
            chk_vat = P_TAO<UltraCheckEditor>("chk_vat", "VAT", 50);
            chk_vat.Checked = true;
            chk_dtac = P_TAO<UltraCheckEditor>("chk_dtac", "Đối tác", 70);
            chk_ngay = P_TAO<UltraCheckEditor>("chk_ngay", "Sửa ngày", 80);
            chk_ngay.Visible = false;
            chk_bill_td = P_TAO<UltraCheckEditor>("chk_bill_td", "Bill tự động", 90);
            ten_huyen = P_TAO<UltraLabel>("ten_huyen", "", 120);
            tong = P_TAO<UltraLabel>("tong", "", 260);
            btn_moi = P_TAO<UltraButton>("btn_moi", "Mới", 60);
            btn_moi.Click += (s, e) => ctu_moi();
            btn_bstt = P_TAO<UltraButton>("btn_bstt", "Lưu", 60);
            btn_xoa_bill = P_TAO<UltraButton>("btn_xoa_bill", "Xóa bill", 70);
            btnchon = P_TAO<UltraButton>("btnchon", "Bỏ dòng", 70);
            btn_in = P_TAO<UltraButton>("btn_in", "In", 50);
            btn_in_nhieu = P_TAO<UltraButton>("btn_in_nhieu", "In nhiều", 70);
            btn_in_nhieu.Visible = false;
            btn_excel = P_TAO<UltraButton>("btn_excel", "Excel", 60);
            button3 = P_TAO<UltraButton>("button3", "Phân tích Excel", 110);
            button4 = P_TAO<UltraButton>("button4", "Nhập Excel", 90);
            btn_ktra_bill = P_TAO<UltraButton>("btn_ktra_bill", "Kiểm tra bill", 90);
            progressBar1 = new ProgressBar { Name = "progressBar1", Visible = false, Width = 120 };
            printDialog1 = new PrintDialog();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            bill_dtac = P_COT("bill_dtac", 1); loai_bp = P_COT("loai_bp", 2); ma_kh = P_COT("ma_kh", 3); ten = P_COT("ten_kh", 4);
            dien_thoai = P_COT("dien_thoai", 5); phong = P_COT("phong", 6); tinh = P_COT("tinh", 7); dchi = P_COT("dchi", 8);
            huyen = P_COT("huyen", 9); kluong = P_COT("kluong", 10); vung_sau = P_COT("vung_sau", 11); cuoc_chinh = P_COT("cuoc_chinh", 12);
            cuoc_bs = P_COT("cuoc_bs", 13); pt_tt = P_COT("pt_tt", 14); dthu = P_COT("dthu", 15); cod = P_COT("cod", 16);
            so_kien = P_COT("so_kien", 17); ghi_chu = P_COT("ghi_chu", 18);
            pn_ctu = new FlowLayoutPanel { Name = "pn_ctu", Dock = DockStyle.Top, Height = 90 };
            pn_ctu.Controls.AddRange(new Control[] { new Label { Text = "Ngày", Width = 40 }, ngay_nh, new Label { Text = "Tên", Width = 35 }, ten_ctu,
                new Label { Text = "Số bill", Width = 50 }, so_hieu, tinh_gui, ma_nt, tn_qt, trang_thai, ma_bcuoc, dr_kh, chk_vat, chk_dtac, chk_ngay, chk_bill_td,
                mau_in, so_in, btn_moi, btn_bstt, btn_xoa_bill, btnchon, btn_in, btn_in_nhieu, btn_excel, button3, button4, btn_ktra_bill, progressBar1, ten_huyen, tong,
                dr_tinh, dr_den, dr_huyen, dr_phong });
            pn_cot = new FlowLayoutPanel { Name = "pn_cot", Dock = DockStyle.Top, Height = 26 };
            pn_cot.Controls.AddRange(new Control[] { bill_dtac, loai_bp, ma_kh, ten, dien_thoai, phong, tinh, dchi, huyen, kluong, vung_sau, cuoc_chinh,
                cuoc_bs, pt_tt, dthu, cod, so_kien, ghi_chu });
            gr_lke.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_tinh;
            gr_lke.DisplayLayout.Bands[0].Columns["huyen"].ValueList = dr_huyen;
            gr_lke.DisplayLayout.Bands[0].Columns["phong"].ValueList = dr_phong;
            gr_lke.BeforeCellDeactivate += gr_lke_BeforeCellDeactivate_cuoc;
            Controls.Add(gr_lke);
            Controls.Add(pn_cot);
            Controls.Add(pn_ctu);
            ClientSize = new System.Drawing.Size(1200, 600);
            KeyPreview = true;
            esc = true;
            Name = GetType().Name;
            Text = "Nhận gửi";
            Load += giao_dich_Load;
        }
    }
}

namespace QuameFen.Forms.GD
{
    // The unit screens: the batch screen's layout with their own handlers.
    partial class giao_dich_260
    {
        public giao_dich_260() : base(260)
        {
            btn_bstt.Click += btn_luu_Click;
            btn_xoa_bill.Click += btn_xoa_bill_Click;
            btn_in_nhieu.Click += (s, e) => bill_a5_ttiep("");
            btn_in_nhieu.Visible = true;
        }
    }

    partial class giao_dich_361
    {
        public giao_dich_361() : base(361)
        {
            gr_lke.BeforeCellDeactivate += gr_lke_BeforeCellDeactivate;
            btn_excel.Click += btn_excel_Click;
            btn_xoa_bill.Click += btn_xoa_bill_Click;
            tn_qt.TextChanged += tn_qt_TextChanged;
            btnchon.Click += btnchon_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            mau_in.ValueChanged += mau_in_ValueChanged;
            dr_kh.Leave += dr_kh_Leave;
            dr_kh.RowSelected += dr_kh_RowSelected;
            btn_bstt.Click += btn_bstt_Click;
            Resize += giao_dich_Resize;
            gr_lke.BeforePerformAction += gr_lke_BeforePerformAction;
        }
    }

    partial class giao_dich_570
    {
        public giao_dich_570() : base(570)
        {
            btn_excel.Click += btn_excel_Click;
            btn_xoa_bill.Click += btn_xoa_bill_Click;
            tn_qt.TextChanged += tn_qt_TextChanged;
            btnchon.Click += btnchon_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            mau_in.ValueChanged += mau_in_ValueChanged;
            dr_kh.Leave += dr_kh_Leave;
            dr_kh.RowSelected += dr_kh_RowSelected;
            btn_bstt.Click += btn_bstt_Click;
            Resize += giao_dich_Resize;
            gr_lke.BeforePerformAction += gr_lke_BeforePerformAction;
        }
    }

    partial class giao_dich_sgp
    {
        public giao_dich_sgp() : base(680)
        {
            btn_xoa_bill.Click += btn_xoa_bill_Click;
            tn_qt.TextChanged += tn_qt_TextChanged;
            btnchon.Click += btnchon_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            mau_in.ValueChanged += mau_in_ValueChanged;
            dr_kh.Leave += dr_kh_Leave;
            dr_kh.RowSelected += dr_kh_RowSelected;
            btn_bstt.Click += btn_bstt_Click;
            Resize += giao_dich_Resize;
            gr_lke.BeforePerformAction += gr_lke_BeforePerformAction;
        }
    }

    partial class giao_dich_ad_dc_moi
    {
        private string b_ma_nuoc_spx = "", b_sp = "", b_ma_sp = "", b_ma_dv = "", b_loi_dv = "";

        public giao_dich_ad_dc_moi() : base(530)
        {
            btn_bstt.Click += btn_luu_Click;
            btn_xoa_bill.Click += btn_xoa_bill_Click;
            button4.Click += (s, e) => nhap_file();
            gr_lke.KeyDown += gr_lke_KeyDown;
            gr_lke.BeforeCellActivate += (s, e) => { if (e.Cell.Column.Key == "loai_bp") ktra_lbp(gr_lke, "loai_bp"); };
        }

        /// <summary>Enter checks the cell the user typed into, then moves on.</summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || gr_lke.ActiveCell == null) return;
            string b_cot = gr_lke.ActiveCell.Column.Key;
            switch (b_cot)
            {
                case "ma_kh": ktra_kh(gr_lke, b_cot); break;
                case "pt_tt": ktra_ttoan(gr_lke, b_cot); break;
                case "kluong": ktra_kluong(gr_lke, b_cot); break;
                case "tinh": ktra_tinh(gr_lke, b_cot); break;
                case "quan_huyen": ktra_huyen(); break;
                case "loai_bp": ktra_loai_bp(gr_lke, b_cot); break;
                case "bill_dtac": ktra_bill_dtac(gr_lke, b_cot); break;
                case "vung_sau": ktra_dv(gr_lke, b_cot); break;
                default: next_cell(gr_lke, b_so_cot); break;
            }
        }
    }

    partial class giao_dich_dha
    {
        public giao_dich_dha() : base(100)
        {
            btn_bstt.Click += btn_luu_Click;
            btn_xoa_bill.Click += btn_xoa_bill_Click;
            tn_qt.TextChanged += (s, e) => CT_QT();
            so_hieu.KeyDown += so_hieu_KeyDown;
            btn_in.Click += btn_in_Click;
            gr_lke.InitializeLayout += gr_lke_InitializeLayout;
            pt_tt.CheckedChanged += pt_tt_CheckedChanged;
            huyen.CheckedChanged += huyen_CheckedChanged;
            ghi_chu.CheckedChanged += ghi_chu_CheckedChanged;
            gr_lke.BeforeCellActivate += gr_lke_BeforeCellActivate;
            btn_in_nhieu.Click += btn_in_nhieu_Click;
            btn_in_nhieu.Visible = true;
            trang_thai.TextChanged += trang_thai_TextChanged;
            chk_bill_td.CheckedChanged += chk_bill_td_CheckedChanged;
            ma_bcuoc.SelectedIndexChanged += ma_bcuoc_SelectedIndexChanged;
            btn_ktra_bill.Click += btn_ktra_bill_Click;
        }
    }
}
