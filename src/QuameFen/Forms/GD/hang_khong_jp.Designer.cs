namespace QuameFen.Forms.GD
{
    partial class hang_khong_jp : Cthuvien.fnhap
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kh_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dt_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nnhan_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthoai_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_kien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("noi_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("giao_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("giamgia");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("rong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cao");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_t");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nv_gn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu_db");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_adung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("m3");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("don_gia");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvi_tinh");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem123 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem124 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem125 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem120 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem121 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand65 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn508 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn509 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn510 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn511 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn512 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kh_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn513 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn514 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dt_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn515 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nnhan_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn516 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn517 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthoai_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn518 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn519 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn520 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn521 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("noi_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn522 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("giao_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn523 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn524 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn525 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("giamgia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn526 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn527 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn528 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn529 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn530 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cao");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn531 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn532 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_t");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn533 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn534 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nv_gn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn535 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu_db");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn536 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn537 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn538 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_adung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn539 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn540 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("m3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn541 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("don_gia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn542 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvi_tinh");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem105 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem106 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem107 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            this.tip_tt = new System.Windows.Forms.ToolTip(this.components);
            this.chon = new Cthuvien.nhom();
            this.trang_thai = new Cthuvien.kieu();
            this.tn_qt = new Cthuvien.kieu();
            this.pt_tt = new System.Windows.Forms.Label();
            this.soid = new Cthuvien.ma();
            this.so_hieu = new Cthuvien.ma();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.label32 = new System.Windows.Forms.Label();
            this.nv_gn = new Cthuvien.ma();
            this.xem_a5 = new Cthuvien.nut();
            this.btn_in_a5 = new Cthuvien.nut();
            this.dr_giaonhan = new Cthuvien.DR_nhap();
            this.tien_tt = new Cthuvien.so();
            this.cuoc_chinh = new Cthuvien.so();
            this.dthu = new Cthuvien.so();
            this.label31 = new System.Windows.Forms.Label();
            this.dvu_db = new Cthuvien.so();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.gio = new Cthuvien.DR_nhapE();
            this.ma_kh = new Cthuvien.DR_nhapW();
            this.giamgia = new Cthuvien.so();
            this.pthuc = new Cthuvien.DR_nhap();
            this.kluong = new Cthuvien.so();
            this.label27 = new System.Windows.Forms.Label();
            this.sokien = new Cthuvien.so();
            this.kluong_qd = new Cthuvien.so();
            this.rong = new Cthuvien.so();
            this.cao = new Cthuvien.so();
            this.dai = new Cthuvien.so();
            this.label26 = new System.Windows.Forms.Label();
            this.nd = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.ddl_noiphat = new Cthuvien.DR_nhapE();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.btnbosung = new Cthuvien.nut();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dr_dichvu = new Cthuvien.DR_nhap();
            this.label17 = new System.Windows.Forms.Label();
            this.dc_nhan = new System.Windows.Forms.TextBox();
            this.dc_gui = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.kh_nhan = new System.Windows.Forms.TextBox();
            this.kh_gui = new System.Windows.Forms.TextBox();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btn_in = new Cthuvien.nut();
            this.label14 = new System.Windows.Forms.Label();
            this.ngay_adung = new Cthuvien.ngay();
            this.label13 = new System.Windows.Forms.Label();
            this.btn_huy = new Cthuvien.nut();
            this.btn_moi = new Cthuvien.nut();
            this.btn_luu = new Cthuvien.nut();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dt_nhan = new Cthuvien.ma();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dthoai_gui = new Cthuvien.ma();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dr_hang = new Cthuvien.DR_nhap();
            this.label1 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.chk_vat = new System.Windows.Forms.CheckBox();
            this.m3 = new Cthuvien.so();
            this.m3_t = new System.Windows.Forms.Label();
            this.don_gia = new Cthuvien.so();
            this.label34 = new System.Windows.Forms.Label();
            this.dvi_tinh = new Cthuvien.DR_nhapE();
            this.label35 = new System.Windows.Forms.Label();
            this.lbl_den = new Infragistics.Win.Misc.UltraLabel();
            this.vat = new Cthuvien.so();
            this.label36 = new System.Windows.Forms.Label();
            this.thue_suat = new Cthuvien.so();
            this.label37 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nv_gn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tien_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu_db)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.giamgia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sokien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddl_noiphat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthoai_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.don_gia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvi_tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thue_suat)).BeginInit();
            this.SuspendLayout();
            // 
            // chon
            // 
            appearance18.TextHAlignAsString = "Center";
            this.chon.Appearance = appearance18;
            this.chon.cthich = "T-Toàn bộ; N-NSD";
            this.chon.gchu = "";
            this.chon.lke = "T;N";
            this.chon.Location = new System.Drawing.Point(1306, 5);
            this.chon.Name = "chon";
            this.chon.Size = new System.Drawing.Size(27, 21);
            this.chon.TabIndex = 422;
            this.chon.Tag = 0;
            this.chon.ten = "";
            this.chon.Text = "T";
            this.tip_tt.SetToolTip(this.chon, "T-Toàn bộ; N:NSD");
            this.chon.Leave += new System.EventHandler(this.chon_Leave);
            // 
            // trang_thai
            // 
            appearance83.TextHAlignAsString = "Center";
            this.trang_thai.Appearance = appearance83;
            this.trang_thai.lke = "Gốc;Cắt lại";
            this.trang_thai.Location = new System.Drawing.Point(65, 1);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.ReadOnly = true;
            this.trang_thai.Size = new System.Drawing.Size(111, 21);
            this.trang_thai.TabIndex = 33;
            this.trang_thai.Tag = 0;
            this.trang_thai.ten = "";
            this.trang_thai.Text = "Gốc";
            this.tip_tt.SetToolTip(this.trang_thai, "Gốc; Cắt lại");
            // 
            // tn_qt
            // 
            appearance72.TextHAlignAsString = "Center";
            this.tn_qt.Appearance = appearance72;
            this.tn_qt.lke = "TN;QT";
            this.tn_qt.Location = new System.Drawing.Point(238, 1);
            this.tn_qt.Margin = new System.Windows.Forms.Padding(4);
            this.tn_qt.Name = "tn_qt";
            this.tn_qt.Size = new System.Drawing.Size(47, 21);
            this.tn_qt.TabIndex = 429;
            this.tn_qt.Tag = 0;
            this.tn_qt.ten = "";
            this.tn_qt.Text = "TN";
            this.tn_qt.ValueChanged += new System.EventHandler(this.tn_qt_ValueChanged);
            // 
            // pt_tt
            // 
            this.pt_tt.AutoSize = true;
            this.pt_tt.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pt_tt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pt_tt.Location = new System.Drawing.Point(711, 531);
            this.pt_tt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.pt_tt.Name = "pt_tt";
            this.pt_tt.Size = new System.Drawing.Size(14, 14);
            this.pt_tt.TabIndex = 388;
            this.pt_tt.Text = "T";
            this.tip_tt.SetToolTip(this.pt_tt, "T-Tiền mặt;  P-Thu tiền người nhận");
            this.pt_tt.Click += new System.EventHandler(this.pt_tt_Click);
            // 
            // soid
            // 
            appearance82.ForeColor = System.Drawing.Color.MediumBlue;
            appearance82.TextHAlignAsString = "Center";
            this.soid.Appearance = appearance82;
            this.soid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.soid.f_sht_tkhao = "";
            this.soid.f_tkhao = "";
            this.soid.gchu = "";
            this.soid.kt_loc = "/:";
            this.soid.ktra = "";
            this.soid.lke = "";
            this.soid.Location = new System.Drawing.Point(533, 1);
            this.soid.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.soid.Name = "soid";
            this.soid.Size = new System.Drawing.Size(32, 21);
            this.soid.TabIndex = 384;
            this.soid.ten = "";
            this.soid.Text = "0";
            this.tip_tt.SetToolTip(this.soid, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
            this.soid.Visible = false;
            // 
            // so_hieu
            // 
            appearance66.ForeColor = System.Drawing.Color.MediumBlue;
            appearance66.TextHAlignAsString = "Center";
            this.so_hieu.Appearance = appearance66;
            this.so_hieu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_hieu.f_sht_tkhao = "";
            this.so_hieu.f_tkhao = "";
            this.so_hieu.gchu = "";
            this.so_hieu.kt_loc = "/:";
            this.so_hieu.ktra = "";
            this.so_hieu.lke = "";
            this.so_hieu.Location = new System.Drawing.Point(65, 179);
            this.so_hieu.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(111, 21);
            this.so_hieu.TabIndex = 10;
            this.so_hieu.ten = "";
            this.tip_tt.SetToolTip(this.so_hieu, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34,
            ultraDataColumn35,
            ultraDataColumn36,
            ultraDataColumn37,
            ultraDataColumn38,
            ultraDataColumn39,
            ultraDataColumn40,
            ultraDataColumn41,
            ultraDataColumn42,
            ultraDataColumn43,
            ultraDataColumn44});
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(11, 4);
            this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(55, 14);
            this.label32.TabIndex = 421;
            this.label32.Text = "Trạng thái";
            // 
            // nv_gn
            // 
            appearance8.ForeColor = System.Drawing.Color.MediumBlue;
            appearance8.TextHAlignAsString = "Center";
            this.nv_gn.Appearance = appearance8;
            this.nv_gn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.nv_gn.f_sht_tkhao = "";
            this.nv_gn.f_tkhao = "";
            this.nv_gn.gchu = "";
            this.nv_gn.kt_loc = "/:";
            this.nv_gn.ktra = "";
            this.nv_gn.lke = "";
            this.nv_gn.Location = new System.Drawing.Point(320, 213);
            this.nv_gn.Name = "nv_gn";
            this.nv_gn.Size = new System.Drawing.Size(81, 21);
            this.nv_gn.TabIndex = 420;
            this.nv_gn.ten = "";
            this.nv_gn.TextChanged += new System.EventHandler(this.nv_gn_TextChanged);
            this.nv_gn.Leave += new System.EventHandler(this.nv_gn_Leave);
            // 
            // xem_a5
            // 
            this.xem_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.xem_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xem_a5.Location = new System.Drawing.Point(320, 529);
            this.xem_a5.Name = "xem_a5";
            this.xem_a5.Size = new System.Drawing.Size(75, 25);
            this.xem_a5.TabIndex = 34;
            this.xem_a5.Text = "Xem A5";
            this.xem_a5.Click += new System.EventHandler(this.xem_a5_Click);
            // 
            // btn_in_a5
            // 
            this.btn_in_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btn_in_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_in_a5.Location = new System.Drawing.Point(402, 529);
            this.btn_in_a5.Name = "btn_in_a5";
            this.btn_in_a5.Size = new System.Drawing.Size(75, 25);
            this.btn_in_a5.TabIndex = 35;
            this.btn_in_a5.Text = "in A5";
            this.btn_in_a5.Click += new System.EventHandler(this.btn_in_a5_Click);
            // 
            // dr_giaonhan
            // 
            this.dr_giaonhan.FormattingEnabled = true;
            this.dr_giaonhan.kieu = null;
            this.dr_giaonhan.Location = new System.Drawing.Point(702, 179);
            this.dr_giaonhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_giaonhan.Name = "dr_giaonhan";
            this.dr_giaonhan.Size = new System.Drawing.Size(139, 22);
            this.dr_giaonhan.TabIndex = 14;
            this.dr_giaonhan.ten = "";
            this.dr_giaonhan.Leave += new System.EventHandler(this.dr_giaonhan_Leave);
            // 
            // tien_tt
            // 
            appearance36.TextHAlignAsString = "Right";
            this.tien_tt.Appearance = appearance36;
            this.tien_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tien_tt.gchu = "";
            this.tien_tt.Location = new System.Drawing.Point(238, 457);
            this.tien_tt.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tien_tt.Name = "tien_tt";
            this.tien_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tien_tt.PromptChar = ' ';
            this.tien_tt.Size = new System.Drawing.Size(172, 25);
            this.tien_tt.so_nguyen = 13;
            this.tien_tt.TabIndex = 31;
            this.tien_tt.Leave += new System.EventHandler(this.tien_tt_Leave);
            // 
            // cuoc_chinh
            // 
            appearance38.TextHAlignAsString = "Right";
            this.cuoc_chinh.Appearance = appearance38;
            this.cuoc_chinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_chinh.gchu = "";
            this.cuoc_chinh.Location = new System.Drawing.Point(238, 316);
            this.cuoc_chinh.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_chinh.Name = "cuoc_chinh";
            this.cuoc_chinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_chinh.PromptChar = ' ';
            this.cuoc_chinh.ReadOnly = true;
            this.cuoc_chinh.Size = new System.Drawing.Size(172, 25);
            this.cuoc_chinh.so_nguyen = 13;
            this.cuoc_chinh.TabIndex = 25;
            this.cuoc_chinh.Leave += new System.EventHandler(this.cuoc_chinh_Leave);
            // 
            // dthu
            // 
            appearance31.TextHAlignAsString = "Right";
            this.dthu.Appearance = appearance31;
            this.dthu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dthu.gchu = "";
            this.dthu.Location = new System.Drawing.Point(238, 388);
            this.dthu.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.dthu.Name = "dthu";
            this.dthu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dthu.PromptChar = ' ';
            this.dthu.Size = new System.Drawing.Size(172, 25);
            this.dthu.so_nguyen = 13;
            this.dthu.TabIndex = 29;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(175, 396);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 14);
            this.label31.TabIndex = 417;
            this.label31.Text = "Tổng cước";
            // 
            // dvu_db
            // 
            appearance20.TextHAlignAsString = "Right";
            this.dvu_db.Appearance = appearance20;
            this.dvu_db.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dvu_db.gchu = "";
            this.dvu_db.Location = new System.Drawing.Point(65, 316);
            this.dvu_db.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.dvu_db.Name = "dvu_db";
            this.dvu_db.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dvu_db.PromptChar = ' ';
            this.dvu_db.Size = new System.Drawing.Size(105, 25);
            this.dvu_db.so_nguyen = 13;
            this.dvu_db.TabIndex = 24;
            this.dvu_db.Leave += new System.EventHandler(this.dvu_db_Leave);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(5, 323);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(36, 14);
            this.label30.TabIndex = 415;
            this.label30.Text = "DVDB";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(5, 366);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(37, 14);
            this.label29.TabIndex = 413;
            this.label29.Text = "P.thức";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(285, 216);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(37, 14);
            this.label28.TabIndex = 412;
            this.label28.Text = "NVGN";
            this.label28.Click += new System.EventHandler(this.label28_Click);
            // 
            // gio
            // 
            this.gio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.gio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem123.DataValue = "1";
            valueListItem123.DisplayText = "16h";
            valueListItem124.DataValue = "2";
            valueListItem124.DisplayText = "18h";
            valueListItem125.DataValue = "3";
            valueListItem125.DisplayText = "23h";
            this.gio.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem123,
            valueListItem124,
            valueListItem125});
            this.gio.kieu = null;
            this.gio.Location = new System.Drawing.Point(589, 175);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(52, 25);
            this.gio.TabIndex = 13;
            this.gio.ten = "";
            this.gio.SelectionChanged += new System.EventHandler(this.gio_SelectionChanged);
            this.gio.ValueChanged += new System.EventHandler(this.gio_ValueChanged);
            this.gio.Click += new System.EventHandler(this.gio_Click);
            this.gio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_KeyDown);
            // 
            // ma_kh
            // 
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance23;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance41;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance47;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance50;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(65, 56);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(111, 22);
            this.ma_kh.TabIndex = 2;
            this.ma_kh.ten = "";
            this.ma_kh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_kh_KeyDown_1);
            this.ma_kh.Leave += new System.EventHandler(this.dr_kh1_Leave);
            // 
            // giamgia
            // 
            appearance52.TextHAlignAsString = "Right";
            this.giamgia.Appearance = appearance52;
            this.giamgia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.giamgia.gchu = "";
            this.giamgia.Location = new System.Drawing.Point(238, 422);
            this.giamgia.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.giamgia.Name = "giamgia";
            this.giamgia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.giamgia.PromptChar = ' ';
            this.giamgia.Size = new System.Drawing.Size(172, 25);
            this.giamgia.so_nguyen = 13;
            this.giamgia.TabIndex = 30;
            this.giamgia.ValueChanged += new System.EventHandler(this.giamgia_ValueChanged);
            this.giamgia.Leave += new System.EventHandler(this.giamgia_Leave);
            // 
            // pthuc
            // 
            this.pthuc.FormattingEnabled = true;
            this.pthuc.kieu = null;
            this.pthuc.Location = new System.Drawing.Point(65, 362);
            this.pthuc.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pthuc.Name = "pthuc";
            this.pthuc.Size = new System.Drawing.Size(105, 22);
            this.pthuc.TabIndex = 26;
            this.pthuc.ten = "";
            this.pthuc.SelectedIndexChanged += new System.EventHandler(this.pthuc_SelectedIndexChanged);
            this.pthuc.Leave += new System.EventHandler(this.pthuc_Leave);
            // 
            // kluong
            // 
            appearance53.TextHAlignAsString = "Right";
            this.kluong.Appearance = appearance53;
            this.kluong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kluong.gchu = "";
            this.kluong.Location = new System.Drawing.Point(65, 209);
            this.kluong.MaskInput = "{LOC}n,nnn,nnn,nnn.n";
            this.kluong.Name = "kluong";
            this.kluong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong.PromptChar = ' ';
            this.kluong.Size = new System.Drawing.Size(111, 25);
            this.kluong.so_nguyen = 10;
            this.kluong.so_tp = 1;
            this.kluong.TabIndex = 15;
            this.kluong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kluong_KeyDown);
            this.kluong.Leave += new System.EventHandler(this.kluong_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(175, 464);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(61, 14);
            this.label27.TabIndex = 408;
            this.label27.Text = "Thanh toán";
            // 
            // sokien
            // 
            appearance54.TextHAlignAsString = "Right";
            this.sokien.Appearance = appearance54;
            this.sokien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sokien.gchu = "";
            this.sokien.Location = new System.Drawing.Point(238, 208);
            this.sokien.MaskInput = "{LOC}nnn";
            this.sokien.Name = "sokien";
            this.sokien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.sokien.PromptChar = ' ';
            this.sokien.Size = new System.Drawing.Size(47, 25);
            this.sokien.so_nguyen = 3;
            this.sokien.TabIndex = 16;
            this.sokien.ValueChanged += new System.EventHandler(this.sokien_ValueChanged);
            this.sokien.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sokien_KeyDown);
            this.sokien.Leave += new System.EventHandler(this.sokien_Leave);
            // 
            // kluong_qd
            // 
            appearance55.TextHAlignAsString = "Right";
            this.kluong_qd.Appearance = appearance55;
            this.kluong_qd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kluong_qd.gchu = "";
            this.kluong_qd.Location = new System.Drawing.Point(702, 209);
            this.kluong_qd.MaskInput = "{LOC}n,nnn.n";
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_qd.PromptChar = ' ';
            this.kluong_qd.Size = new System.Drawing.Size(139, 25);
            this.kluong_qd.so_nguyen = 4;
            this.kluong_qd.so_tp = 1;
            this.kluong_qd.TabIndex = 19;
            this.kluong_qd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kluong_qd_KeyDown);
            this.kluong_qd.Leave += new System.EventHandler(this.kluong_qd_Leave);
            // 
            // rong
            // 
            appearance56.TextHAlignAsString = "Right";
            this.rong.Appearance = appearance56;
            this.rong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rong.gchu = "";
            this.rong.Location = new System.Drawing.Point(530, 208);
            this.rong.MaskInput = "{LOC}nnn";
            this.rong.Name = "rong";
            this.rong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.rong.PromptChar = ' ';
            this.rong.Size = new System.Drawing.Size(38, 25);
            this.rong.so_nguyen = 3;
            this.rong.TabIndex = 29;
            this.rong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rong_KeyDown);
            // 
            // cao
            // 
            appearance57.TextHAlignAsString = "Right";
            this.cao.Appearance = appearance57;
            this.cao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cao.gchu = "";
            this.cao.Location = new System.Drawing.Point(589, 208);
            this.cao.MaskInput = "{LOC}nnn";
            this.cao.Name = "cao";
            this.cao.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cao.PromptChar = ' ';
            this.cao.Size = new System.Drawing.Size(50, 25);
            this.cao.so_nguyen = 3;
            this.cao.TabIndex = 18;
            this.cao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cao_KeyDown);
            // 
            // dai
            // 
            appearance58.TextHAlignAsString = "Right";
            this.dai.Appearance = appearance58;
            this.dai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dai.gchu = "";
            this.dai.Location = new System.Drawing.Point(477, 208);
            this.dai.MaskInput = "{LOC}nnn";
            this.dai.Name = "dai";
            this.dai.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dai.PromptChar = ' ';
            this.dai.Size = new System.Drawing.Size(38, 25);
            this.dai.so_nguyen = 3;
            this.dai.TabIndex = 17;
            this.dai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dai_KeyDown);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(409, 214);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(46, 14);
            this.label26.TabIndex = 403;
            this.label26.Text = "K.thước";
            // 
            // nd
            // 
            this.nd.Location = new System.Drawing.Point(65, 281);
            this.nd.Name = "nd";
            this.nd.Size = new System.Drawing.Size(776, 20);
            this.nd.TabIndex = 23;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(11, 285);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 14);
            this.label25.TabIndex = 402;
            this.label25.Text = "N.dung";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(648, 215);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(39, 14);
            this.label24.TabIndex = 399;
            this.label24.Text = "KL QĐ";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(571, 214);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(14, 14);
            this.label23.TabIndex = 397;
            this.label23.Text = "C";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(514, 214);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(14, 14);
            this.label22.TabIndex = 395;
            this.label22.Text = "R";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(460, 214);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(14, 14);
            this.label21.TabIndex = 393;
            this.label21.Text = "D";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 183);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(35, 14);
            this.label20.TabIndex = 392;
            this.label20.Text = "Số bill";
            // 
            // ddl_noiphat
            // 
            this.ddl_noiphat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ddl_noiphat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem120.DataValue = "700000";
            valueListItem120.DisplayText = "Hồ chí minh";
            valueListItem121.DataValue = "550000";
            valueListItem121.DisplayText = "Đà nẵng";
            this.ddl_noiphat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem120,
            valueListItem121});
            this.ddl_noiphat.kieu = null;
            this.ddl_noiphat.Location = new System.Drawing.Point(65, 91);
            this.ddl_noiphat.Name = "ddl_noiphat";
            this.ddl_noiphat.Size = new System.Drawing.Size(111, 25);
            this.ddl_noiphat.TabIndex = 6;
            this.ddl_noiphat.ten = "";
            this.ddl_noiphat.SelectionChanged += new System.EventHandler(this.ddl_noiphat_SelectionChanged);
            this.ddl_noiphat.ValueChanged += new System.EventHandler(this.ddl_noiphat_ValueChanged);
            this.ddl_noiphat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ddl_noiphat_KeyDown);
            this.ddl_noiphat.Leave += new System.EventHandler(this.ddl_noiphat_Leave);
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(8, 428);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 391;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // btnbosung
            // 
            this.btnbosung.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btnbosung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnbosung.Location = new System.Drawing.Point(651, 529);
            this.btnbosung.Name = "btnbosung";
            this.btnbosung.Size = new System.Drawing.Size(135, 25);
            this.btnbosung.TabIndex = 37;
            this.btnbosung.Text = "Bổ sung thông tin";
            this.btnbosung.Visible = false;
            this.btnbosung.Click += new System.EventHandler(this.btnbosung_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(175, 429);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 14);
            this.label19.TabIndex = 390;
            this.label19.Text = "Giảm giá";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(179, 183);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(43, 14);
            this.label18.TabIndex = 387;
            this.label18.Text = "Loại BP";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 99);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 14);
            this.label16.TabIndex = 386;
            this.label16.Text = "Nơi đến";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 56);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 14);
            this.label4.TabIndex = 385;
            this.label4.Text = "Mã KH";
            // 
            // dr_dichvu
            // 
            this.dr_dichvu.FormattingEnabled = true;
            this.dr_dichvu.kieu = null;
            this.dr_dichvu.Location = new System.Drawing.Point(460, 179);
            this.dr_dichvu.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_dichvu.Name = "dr_dichvu";
            this.dr_dichvu.Size = new System.Drawing.Size(68, 22);
            this.dr_dichvu.TabIndex = 12;
            this.dr_dichvu.ten = "";
            this.dr_dichvu.SelectedIndexChanged += new System.EventHandler(this.dr_dichvu_SelectedIndexChanged);
            this.dr_dichvu.Leave += new System.EventHandler(this.dr_dichvu_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(408, 183);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(43, 14);
            this.label17.TabIndex = 382;
            this.label17.Text = "Dịch vụ";
            // 
            // dc_nhan
            // 
            this.dc_nhan.Location = new System.Drawing.Point(460, 95);
            this.dc_nhan.Name = "dc_nhan";
            this.dc_nhan.Size = new System.Drawing.Size(183, 20);
            this.dc_nhan.TabIndex = 8;
            // 
            // dc_gui
            // 
            this.dc_gui.Location = new System.Drawing.Point(460, 56);
            this.dc_gui.Name = "dc_gui";
            this.dc_gui.Size = new System.Drawing.Size(183, 20);
            this.dc_gui.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(408, 95);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 14);
            this.label15.TabIndex = 377;
            this.label15.Text = "Đ/c nhận";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(408, 56);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 14);
            this.label12.TabIndex = 376;
            this.label12.Text = "Đ/c gửi";
            // 
            // kh_nhan
            // 
            this.kh_nhan.Location = new System.Drawing.Point(238, 95);
            this.kh_nhan.Name = "kh_nhan";
            this.kh_nhan.Size = new System.Drawing.Size(163, 20);
            this.kh_nhan.TabIndex = 7;
            // 
            // kh_gui
            // 
            this.kh_gui.Location = new System.Drawing.Point(238, 56);
            this.kh_gui.Name = "kh_gui";
            this.kh_gui.Size = new System.Drawing.Size(163, 20);
            this.kh_gui.TabIndex = 3;
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            this.gr_lke.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn508.Header.VisiblePosition = 0;
            ultraGridColumn508.Hidden = true;
            ultraGridColumn508.Width = 93;
            ultraGridColumn509.Header.VisiblePosition = 1;
            ultraGridColumn509.Hidden = true;
            ultraGridColumn510.Header.Caption = "Số bill";
            ultraGridColumn510.Header.VisiblePosition = 2;
            ultraGridColumn510.Width = 101;
            ultraGridColumn511.Header.Caption = "Mã Kh";
            ultraGridColumn511.Header.VisiblePosition = 3;
            ultraGridColumn512.Header.VisiblePosition = 4;
            ultraGridColumn512.Hidden = true;
            ultraGridColumn513.Header.VisiblePosition = 5;
            ultraGridColumn513.Hidden = true;
            ultraGridColumn514.Header.VisiblePosition = 6;
            ultraGridColumn514.Hidden = true;
            ultraGridColumn515.Header.VisiblePosition = 7;
            ultraGridColumn515.Hidden = true;
            ultraGridColumn516.Header.VisiblePosition = 8;
            ultraGridColumn516.Hidden = true;
            ultraGridColumn517.Header.VisiblePosition = 9;
            ultraGridColumn517.Hidden = true;
            ultraGridColumn518.Header.VisiblePosition = 10;
            ultraGridColumn518.Hidden = true;
            ultraGridColumn519.Header.VisiblePosition = 11;
            ultraGridColumn519.Hidden = true;
            ultraGridColumn520.Header.Caption = "Tỉnh";
            ultraGridColumn520.Header.VisiblePosition = 12;
            ultraGridColumn521.Header.VisiblePosition = 13;
            ultraGridColumn521.Hidden = true;
            ultraGridColumn522.Header.VisiblePosition = 14;
            ultraGridColumn522.Hidden = true;
            ultraGridColumn523.Header.VisiblePosition = 15;
            ultraGridColumn523.Hidden = true;
            ultraGridColumn524.Header.VisiblePosition = 16;
            ultraGridColumn525.Header.VisiblePosition = 17;
            ultraGridColumn525.Hidden = true;
            ultraGridColumn526.Header.VisiblePosition = 18;
            ultraGridColumn526.Hidden = true;
            ultraGridColumn527.Header.VisiblePosition = 19;
            ultraGridColumn527.Hidden = true;
            ultraGridColumn528.Header.VisiblePosition = 20;
            ultraGridColumn528.Hidden = true;
            ultraGridColumn529.Header.VisiblePosition = 21;
            ultraGridColumn529.Hidden = true;
            ultraGridColumn530.Header.VisiblePosition = 22;
            ultraGridColumn530.Hidden = true;
            ultraGridColumn531.Header.VisiblePosition = 23;
            ultraGridColumn531.Hidden = true;
            ultraGridColumn532.Header.VisiblePosition = 24;
            ultraGridColumn532.Hidden = true;
            ultraGridColumn533.Header.VisiblePosition = 25;
            ultraGridColumn533.Hidden = true;
            ultraGridColumn534.Header.VisiblePosition = 26;
            ultraGridColumn534.Hidden = true;
            ultraGridColumn535.Header.VisiblePosition = 27;
            ultraGridColumn535.Hidden = true;
            ultraGridColumn536.Header.VisiblePosition = 28;
            ultraGridColumn536.Hidden = true;
            ultraGridColumn537.Header.VisiblePosition = 29;
            ultraGridColumn537.Hidden = true;
            ultraGridColumn538.Header.VisiblePosition = 30;
            ultraGridColumn538.Hidden = true;
            ultraGridColumn539.Header.VisiblePosition = 31;
            ultraGridColumn539.Hidden = true;
            ultraGridColumn540.Header.VisiblePosition = 32;
            ultraGridColumn540.Hidden = true;
            ultraGridColumn541.Header.VisiblePosition = 33;
            ultraGridColumn541.Hidden = true;
            ultraGridColumn542.Header.VisiblePosition = 34;
            ultraGridColumn542.Hidden = true;
            ultraGridBand65.Columns.AddRange(new object[] {
            ultraGridColumn508,
            ultraGridColumn509,
            ultraGridColumn510,
            ultraGridColumn511,
            ultraGridColumn512,
            ultraGridColumn513,
            ultraGridColumn514,
            ultraGridColumn515,
            ultraGridColumn516,
            ultraGridColumn517,
            ultraGridColumn518,
            ultraGridColumn519,
            ultraGridColumn520,
            ultraGridColumn521,
            ultraGridColumn522,
            ultraGridColumn523,
            ultraGridColumn524,
            ultraGridColumn525,
            ultraGridColumn526,
            ultraGridColumn527,
            ultraGridColumn528,
            ultraGridColumn529,
            ultraGridColumn530,
            ultraGridColumn531,
            ultraGridColumn532,
            ultraGridColumn533,
            ultraGridColumn534,
            ultraGridColumn535,
            ultraGridColumn536,
            ultraGridColumn537,
            ultraGridColumn538,
            ultraGridColumn539,
            ultraGridColumn540,
            ultraGridColumn541,
            ultraGridColumn542});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand65);
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance10.ForeColor = System.Drawing.Color.Black;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.gr_lke.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.gr_lke.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_lke.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            this.gr_lke.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_lke.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(865, 33);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(479, 561);
            this.gr_lke.TabIndex = 39;
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.Click += new System.EventHandler(this.gr_lke_Click);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            this.gr_lke.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyUp);
            // 
            // btn_in
            // 
            this.btn_in.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btn_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_in.Location = new System.Drawing.Point(56, 533);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(75, 25);
            this.btn_in.TabIndex = 38;
            this.btn_in.Text = "in";
            this.btn_in.Visible = false;
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(11, 33);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(123, 15);
            this.label14.TabIndex = 37;
            this.label14.Text = "Thông tin khách hàng";
            // 
            // ngay_adung
            // 
            appearance7.TextHAlignAsString = "Center";
            this.ngay_adung.Appearance = appearance7;
            this.ngay_adung.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_adung.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ngay_adung.f_sht_tkhao = "";
            this.ngay_adung.f_tkhao = "";
            this.ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_adung.kieu_date = false;
            this.ngay_adung.ktra = false;
            this.ngay_adung.Location = new System.Drawing.Point(1236, 6);
            this.ngay_adung.Name = "ngay_adung";
            this.ngay_adung.PromptChar = ' ';
            this.ngay_adung.Size = new System.Drawing.Size(63, 20);
            this.ngay_adung.TabIndex = 1;
            this.ngay_adung.ten = "";
            this.ngay_adung.Text = "18/02/2022";
            this.ngay_adung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_adung_KeyDown_1);
            this.ngay_adung.Leave += new System.EventHandler(this.ngay_adung_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(372, 10);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(133, 16);
            this.label13.TabIndex = 34;
            this.label13.Text = "Thông tin đơn hàng";
            // 
            // btn_huy
            // 
            this.btn_huy.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btn_huy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_huy.Location = new System.Drawing.Point(484, 529);
            this.btn_huy.Name = "btn_huy";
            this.btn_huy.Size = new System.Drawing.Size(75, 25);
            this.btn_huy.TabIndex = 36;
            this.btn_huy.Text = "Xóa";
            this.btn_huy.Click += new System.EventHandler(this.btn_huy_Click);
            // 
            // btn_moi
            // 
            this.btn_moi.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btn_moi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_moi.Location = new System.Drawing.Point(235, 529);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(75, 25);
            this.btn_moi.TabIndex = 33;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // btn_luu
            // 
            this.btn_luu.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btn_luu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_luu.Location = new System.Drawing.Point(159, 529);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(75, 25);
            this.btn_luu.TabIndex = 32;
            this.btn_luu.Text = "Nhập";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(172, 323);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 14);
            this.label11.TabIndex = 37;
            this.label11.Text = "Cước chính";
            this.label11.Click += new System.EventHandler(this.cu);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(5, 343);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 15);
            this.label10.TabIndex = 41;
            this.label10.Text = "Thanh toán";
            // 
            // dt_nhan
            // 
            appearance11.ForeColor = System.Drawing.Color.MediumBlue;
            appearance11.TextHAlignAsString = "Center";
            this.dt_nhan.Appearance = appearance11;
            this.dt_nhan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dt_nhan.f_sht_tkhao = "";
            this.dt_nhan.f_tkhao = "";
            this.dt_nhan.gchu = "";
            this.dt_nhan.kt_loc = "/:";
            this.dt_nhan.ktra = "";
            this.dt_nhan.lke = "";
            this.dt_nhan.Location = new System.Drawing.Point(702, 91);
            this.dt_nhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dt_nhan.Name = "dt_nhan";
            this.dt_nhan.Size = new System.Drawing.Size(139, 21);
            this.dt_nhan.TabIndex = 9;
            this.dt_nhan.ten = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(648, 95);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 14);
            this.label9.TabIndex = 33;
            this.label9.Text = "Đ/thoại";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(179, 95);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 31;
            this.label8.Text = "Người nhận";
            // 
            // dthoai_gui
            // 
            appearance12.ForeColor = System.Drawing.Color.MediumBlue;
            appearance12.TextHAlignAsString = "Center";
            this.dthoai_gui.Appearance = appearance12;
            this.dthoai_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dthoai_gui.f_sht_tkhao = "";
            this.dthoai_gui.f_tkhao = "";
            this.dthoai_gui.gchu = "";
            this.dthoai_gui.kt_loc = "/:";
            this.dthoai_gui.ktra = "";
            this.dthoai_gui.lke = "";
            this.dthoai_gui.Location = new System.Drawing.Point(702, 52);
            this.dthoai_gui.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dthoai_gui.Name = "dthoai_gui";
            this.dthoai_gui.Size = new System.Drawing.Size(139, 21);
            this.dthoai_gui.TabIndex = 5;
            this.dthoai_gui.ten = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(179, 56);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 32;
            this.label6.Text = "Người gửi";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(648, 56);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 14);
            this.label7.TabIndex = 32;
            this.label7.Text = "Đ/thoại";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(648, 183);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 14);
            this.label5.TabIndex = 33;
            this.label5.Text = "Giao hàng";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(179, 216);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 40;
            this.label3.Text = "Số kiện";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 215);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 14);
            this.label2.TabIndex = 38;
            this.label2.Text = "KL (kg)";
            // 
            // dr_hang
            // 
            this.dr_hang.FormattingEnabled = true;
            this.dr_hang.kieu = null;
            this.dr_hang.Location = new System.Drawing.Point(238, 179);
            this.dr_hang.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_hang.Name = "dr_hang";
            this.dr_hang.Size = new System.Drawing.Size(163, 22);
            this.dr_hang.TabIndex = 11;
            this.dr_hang.ten = "";
            this.dr_hang.SelectedIndexChanged += new System.EventHandler(this.dr_hang_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 159);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.TabIndex = 39;
            this.label1.Text = "Thông tin hàng hóa";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(541, 182);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(45, 14);
            this.label33.TabIndex = 423;
            this.label33.Text = "Giờ bay";
            // 
            // chk_vat
            // 
            this.chk_vat.AutoSize = true;
            this.chk_vat.Enabled = false;
            this.chk_vat.Location = new System.Drawing.Point(436, 464);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(42, 18);
            this.chk_vat.TabIndex = 424;
            this.chk_vat.Text = "Vat";
            this.chk_vat.UseVisualStyleBackColor = true;
            // 
            // m3
            // 
            appearance13.TextHAlignAsString = "Right";
            this.m3.Appearance = appearance13;
            this.m3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m3.gchu = "";
            this.m3.Location = new System.Drawing.Point(65, 245);
            this.m3.MaskInput = "{LOC}n,nnn,nnn,nnn.nn";
            this.m3.Name = "m3";
            this.m3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.m3.PromptChar = ' ';
            this.m3.Size = new System.Drawing.Size(111, 25);
            this.m3.so_nguyen = 10;
            this.m3.so_tp = 2;
            this.m3.TabIndex = 20;
            // 
            // m3_t
            // 
            this.m3_t.AutoSize = true;
            this.m3_t.Location = new System.Drawing.Point(11, 251);
            this.m3_t.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m3_t.Name = "m3_t";
            this.m3_t.Size = new System.Drawing.Size(21, 14);
            this.m3_t.TabIndex = 426;
            this.m3_t.Text = "M3";
            // 
            // don_gia
            // 
            appearance25.TextHAlignAsString = "Right";
            this.don_gia.Appearance = appearance25;
            this.don_gia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.don_gia.gchu = "";
            this.don_gia.Location = new System.Drawing.Point(238, 245);
            this.don_gia.MaskInput = "{LOC}n,nnn,nnn,nnn.n";
            this.don_gia.Name = "don_gia";
            this.don_gia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.don_gia.PromptChar = ' ';
            this.don_gia.Size = new System.Drawing.Size(80, 25);
            this.don_gia.so_nguyen = 10;
            this.don_gia.so_tp = 1;
            this.don_gia.TabIndex = 21;
            this.don_gia.ValueChanged += new System.EventHandler(this.don_gia_ValueChanged);
            this.don_gia.Leave += new System.EventHandler(this.don_gia_Leave);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(181, 251);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(45, 14);
            this.label34.TabIndex = 428;
            this.label34.Text = "Đơn giá";
            // 
            // dvi_tinh
            // 
            this.dvi_tinh.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dvi_tinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem105.DataValue = "0";
            valueListItem105.DisplayText = "Kg";
            valueListItem106.DataValue = "1";
            valueListItem106.DisplayText = "M3";
            valueListItem107.DataValue = "2";
            valueListItem107.DisplayText = "Kiện";
            this.dvi_tinh.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem105,
            valueListItem106,
            valueListItem107});
            this.dvi_tinh.kieu = null;
            this.dvi_tinh.Location = new System.Drawing.Point(320, 245);
            this.dvi_tinh.Name = "dvi_tinh";
            this.dvi_tinh.Size = new System.Drawing.Size(81, 25);
            this.dvi_tinh.TabIndex = 22;
            this.dvi_tinh.ten = "";
            this.dvi_tinh.ValueChanged += new System.EventHandler(this.dvi_tinh_ValueChanged);
            this.dvi_tinh.Leave += new System.EventHandler(this.dvi_tinh_Leave);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(311, 364);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(22, 14);
            this.label35.TabIndex = 432;
            this.label35.Text = "vat";
            // 
            // lbl_den
            // 
            this.lbl_den.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_den.Location = new System.Drawing.Point(196, 4);
            this.lbl_den.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_den.Name = "lbl_den";
            this.lbl_den.Size = new System.Drawing.Size(43, 26);
            this.lbl_den.TabIndex = 430;
            this.lbl_den.Text = "Đến";
            // 
            // vat
            // 
            appearance73.TextHAlignAsString = "Right";
            this.vat.Appearance = appearance73;
            this.vat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vat.gchu = "";
            this.vat.Location = new System.Drawing.Point(335, 353);
            this.vat.MaskInput = "{LOC}nn,nnn,nnn";
            this.vat.Name = "vat";
            this.vat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.vat.PromptChar = ' ';
            this.vat.Size = new System.Drawing.Size(75, 25);
            this.vat.so_nguyen = 8;
            this.vat.TabIndex = 28;
            this.vat.Leave += new System.EventHandler(this.vat_Leave);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(176, 360);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(55, 14);
            this.label36.TabIndex = 433;
            this.label36.Text = "Thuế suất";
            // 
            // thue_suat
            // 
            appearance74.TextHAlignAsString = "Right";
            this.thue_suat.Appearance = appearance74;
            this.thue_suat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thue_suat.gchu = "";
            this.thue_suat.Location = new System.Drawing.Point(239, 353);
            this.thue_suat.MaskInput = "{LOC}nnn";
            this.thue_suat.Name = "thue_suat";
            this.thue_suat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.thue_suat.PromptChar = ' ';
            this.thue_suat.Size = new System.Drawing.Size(46, 25);
            this.thue_suat.so_nguyen = 3;
            this.thue_suat.TabIndex = 27;
            this.thue_suat.Leave += new System.EventHandler(this.thue_suat_Leave);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(285, 361);
            this.label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(17, 14);
            this.label37.TabIndex = 435;
            this.label37.Text = "%";
            // 
            // hang_khong_jp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1345, 606);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.thue_suat);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.nv_gn);
            this.Controls.Add(this.sokien);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.vat);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.tn_qt);
            this.Controls.Add(this.lbl_den);
            this.Controls.Add(this.dvi_tinh);
            this.Controls.Add(this.don_gia);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.m3);
            this.Controls.Add(this.m3_t);
            this.Controls.Add(this.chk_vat);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.chon);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.xem_a5);
            this.Controls.Add(this.btn_in_a5);
            this.Controls.Add(this.dr_giaonhan);
            this.Controls.Add(this.tien_tt);
            this.Controls.Add(this.cuoc_chinh);
            this.Controls.Add(this.dthu);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.dvu_db);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.gio);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.giamgia);
            this.Controls.Add(this.pthuc);
            this.Controls.Add(this.kluong);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.kluong_qd);
            this.Controls.Add(this.rong);
            this.Controls.Add(this.cao);
            this.Controls.Add(this.dai);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.nd);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.ddl_noiphat);
            this.Controls.Add(this.ret_ma_kh);
            this.Controls.Add(this.btnbosung);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.pt_tt);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.soid);
            this.Controls.Add(this.dr_dichvu);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.dc_nhan);
            this.Controls.Add(this.dc_gui);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.kh_nhan);
            this.Controls.Add(this.kh_gui);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.btn_in);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.ngay_adung);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btn_huy);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.btn_luu);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dt_nhan);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dthoai_gui);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dr_hang);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.esc = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.Name = "hang_khong_jp";
            this.Text = "Nhập liệu hàng không";
            this.Load += new System.EventHandler(this.hang_khong_Load);
            this.TextChanged += new System.EventHandler(this.hang_khong_TextChanged);
            ((System.ComponentModel.ISupportInitialize)(this.chon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.soid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nv_gn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tien_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu_db)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.giamgia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sokien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddl_noiphat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthoai_gui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.don_gia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvi_tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thue_suat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
