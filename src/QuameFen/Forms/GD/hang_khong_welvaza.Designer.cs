namespace QuameFen.Forms.GD
{
    public partial class hang_khong_welvaza : Cthuvien.fnhap
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Khởi tạo các thành phần cần thiết. KHÔNG chỉnh text trực tiếp trên InitializeComponent()!
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kh_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dt_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nnhan_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthoai_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_kien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("noi_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("giao_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("giamgia");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("rong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cao");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_t");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nv_gn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu_db");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_adung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("m3");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("don_gia");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvi_tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bxe_lay");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bta_lay");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bxe_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bta_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_khoang");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cccd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_cccd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("noi_cap_cccd");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kh_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dt_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nnhan_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthoai_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn98 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("noi_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn99 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("giao_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("giamgia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cao");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn108 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_t");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nv_gn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu_db");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_adung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn117 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("m3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("don_gia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn119 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvi_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn120 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bxe_lay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn121 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bta_lay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn122 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bxe_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn123 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bta_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn124 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_khoang");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn125 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn126 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn127 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn128 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn129 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cccd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn130 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_cccd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn131 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("noi_cap_cccd");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            tip_tt = new System.Windows.Forms.ToolTip(components);
            chon = new Cthuvien.nhom();
            trang_thai = new Cthuvien.kieu();
            pt_tt = new System.Windows.Forms.Label();
            soid = new Cthuvien.ma();
            so_hieu = new Cthuvien.ma();
            ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            label32 = new System.Windows.Forms.Label();
            nv_gn = new Cthuvien.ma();
            xem_a5 = new Cthuvien.nut();
            btn_in_a5 = new Cthuvien.nut();
            dr_giaonhan = new Cthuvien.DR_nhap();
            tien_tt = new Cthuvien.so();
            cuoc_chinh = new Cthuvien.so();
            dthu = new Cthuvien.so();
            label31 = new System.Windows.Forms.Label();
            dvu_db = new Cthuvien.so();
            label30 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            gio = new Cthuvien.DR_nhapE();
            ma_kh = new Cthuvien.DR_nhapW();
            giamgia = new Cthuvien.so();
            pthuc = new Cthuvien.DR_nhap();
            kluong = new Cthuvien.so();
            label27 = new System.Windows.Forms.Label();
            sokien = new Cthuvien.so();
            kluong_qd = new Cthuvien.so();
            rong = new Cthuvien.so();
            cao = new Cthuvien.so();
            dai = new Cthuvien.so();
            label26 = new System.Windows.Forms.Label();
            nd = new System.Windows.Forms.TextBox();
            label25 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            ddl_noiphat = new Cthuvien.DR_nhapE();
            ret_ma_kh = new System.Windows.Forms.TextBox();
            btnbosung = new Cthuvien.nut();
            label19 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            dr_dichvu = new Cthuvien.DR_nhap();
            label17 = new System.Windows.Forms.Label();
            dc_nhan = new System.Windows.Forms.TextBox();
            dc_gui = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            kh_nhan = new System.Windows.Forms.TextBox();
            kh_gui = new System.Windows.Forms.TextBox();
            gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            btn_in = new Cthuvien.nut();
            label14 = new System.Windows.Forms.Label();
            ngay_adung = new Cthuvien.ngay();
            label13 = new System.Windows.Forms.Label();
            btn_huy = new Cthuvien.nut();
            btn_moi = new Cthuvien.nut();
            btn_luu = new Cthuvien.nut();
            label11 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            dt_nhan = new Cthuvien.ma();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            dthoai_gui = new Cthuvien.ma();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            dr_hang = new Cthuvien.DR_nhap();
            label1 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            chk_vat = new System.Windows.Forms.CheckBox();
            m3 = new Cthuvien.so();
            m3_t = new System.Windows.Forms.Label();
            don_gia = new Cthuvien.so();
            label34 = new System.Windows.Forms.Label();
            dvi_tinh = new Cthuvien.DR_nhapE();
            tn_qt = new Cthuvien.kieu();
            lbl_den = new Infragistics.Win.Misc.UltraLabel();
            vat = new Cthuvien.so();
            label35 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            thue_suat = new Cthuvien.so();
            label37 = new System.Windows.Forms.Label();
            ddllai_xe_lay = new Cthuvien.DR_nhapW();
            ddlbienxe_lay = new Cthuvien.DR_nhapW();
            label38 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            ddlbienxe_phat = new Cthuvien.DR_nhapW();
            label40 = new System.Windows.Forms.Label();
            ddllai_xe_phat = new Cthuvien.DR_nhapW();
            label41 = new System.Windows.Forms.Label();
            txtso_khoang = new System.Windows.Forms.TextBox();
            label42 = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            ngay_di = new Cthuvien.ngay();
            label44 = new System.Windows.Forms.Label();
            txtcod = new Cthuvien.so();
            label45 = new System.Windows.Forms.Label();
            dr_kh_nhan = new Cthuvien.DR_nhap();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            chi_nhanh = new Cthuvien.DR_nhapW();
            label46 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            noi_cap_cccd = new System.Windows.Forms.TextBox();
            cccd = new Cthuvien.ma();
            label48 = new System.Windows.Forms.Label();
            label49 = new System.Windows.Forms.Label();
            ngay_cccd = new Cthuvien.ngay();
            ((System.ComponentModel.ISupportInitialize)(chon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(soid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(so_hieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nv_gn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tien_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_chinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvu_db)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(giamgia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sokien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ddl_noiphat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dt_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dthoai_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(don_gia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvi_tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tn_qt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(thue_suat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ddllai_xe_lay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ddlbienxe_lay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ddlbienxe_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ddllai_xe_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtcod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chi_nhanh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cccd)).BeginInit();
            SuspendLayout();
            // 
            // chon
            // 
            appearance1.TextHAlignAsString = "Center";
            chon.Appearance = appearance1;
            chon.cthich = "T-Toàn bộ; N-NSD";
            chon.gchu = "";
            chon.lke = "T;N";
            chon.Location = new System.Drawing.Point(1306, 5);
            chon.Name = "chon";
            chon.Size = new System.Drawing.Size(27, 21);
            chon.TabIndex = 422;
            chon.Tag = 0;
            chon.ten = "";
            chon.Text = "T";
            tip_tt.SetToolTip(chon, "T-Toàn bộ; N:NSD");
            chon.Leave += new System.EventHandler(chon_Leave);
            // 
            // trang_thai
            // 
            appearance2.TextHAlignAsString = "Center";
            trang_thai.Appearance = appearance2;
            trang_thai.lke = "Gốc;Cắt lại";
            trang_thai.Location = new System.Drawing.Point(65, 1);
            trang_thai.Name = "trang_thai";
            trang_thai.ReadOnly = true;
            trang_thai.Size = new System.Drawing.Size(111, 21);
            trang_thai.TabIndex = 428;
            trang_thai.Tag = 0;
            trang_thai.ten = "";
            trang_thai.Text = "Gốc";
            tip_tt.SetToolTip(trang_thai, "Gốc; Cắt lại");
            // 
            // pt_tt
            // 
            pt_tt.AutoSize = true;
            pt_tt.BackColor = System.Drawing.SystemColors.ControlLightLight;
            pt_tt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            pt_tt.Location = new System.Drawing.Point(714, 559);
            pt_tt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            pt_tt.Name = "pt_tt";
            pt_tt.Size = new System.Drawing.Size(14, 14);
            pt_tt.TabIndex = 388;
            pt_tt.Text = "T";
            tip_tt.SetToolTip(pt_tt, "T-Tiền mặt;  P-Thu tiền người nhận");
            pt_tt.Click += new System.EventHandler(pt_tt_Click);
            // 
            // soid
            // 
            appearance3.ForeColor = System.Drawing.Color.MediumBlue;
            appearance3.TextHAlignAsString = "Center";
            soid.Appearance = appearance3;
            soid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            soid.f_sht_tkhao = "";
            soid.f_tkhao = "";
            soid.gchu = "";
            soid.kt_loc = "/:";
            soid.ktra = "";
            soid.lke = "";
            soid.Location = new System.Drawing.Point(702, 0);
            soid.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            soid.Name = "soid";
            soid.Size = new System.Drawing.Size(32, 21);
            soid.TabIndex = 384;
            soid.ten = "";
            soid.Text = "0";
            tip_tt.SetToolTip(soid, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
            soid.Visible = false;
            // 
            // so_hieu
            // 
            appearance4.ForeColor = System.Drawing.Color.MediumBlue;
            appearance4.TextHAlignAsString = "Center";
            so_hieu.Appearance = appearance4;
            so_hieu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            so_hieu.f_sht_tkhao = "";
            so_hieu.f_tkhao = "";
            so_hieu.gchu = "";
            so_hieu.kt_loc = "/:";
            so_hieu.ktra = "";
            so_hieu.lke = "";
            so_hieu.Location = new System.Drawing.Point(65, 179);
            so_hieu.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            so_hieu.Name = "so_hieu";
            so_hieu.Size = new System.Drawing.Size(110, 21);
            so_hieu.TabIndex = 13;
            so_hieu.ten = "";
            tip_tt.SetToolTip(so_hieu, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
            // 
            // ultraDataSource1
            // 
            ultraDataSource1.Band.Columns.AddRange(new object[] { ultraDataColumn1, ultraDataColumn2, ultraDataColumn3, ultraDataColumn4, ultraDataColumn5, ultraDataColumn6, ultraDataColumn7, ultraDataColumn8, ultraDataColumn9, ultraDataColumn10, ultraDataColumn11, ultraDataColumn12, ultraDataColumn13, ultraDataColumn14, ultraDataColumn15, ultraDataColumn16, ultraDataColumn17, ultraDataColumn18, ultraDataColumn19, ultraDataColumn20, ultraDataColumn21, ultraDataColumn22, ultraDataColumn23, ultraDataColumn24, ultraDataColumn25, ultraDataColumn26, ultraDataColumn27, ultraDataColumn28, ultraDataColumn29, ultraDataColumn30, ultraDataColumn31, ultraDataColumn32, ultraDataColumn33, ultraDataColumn34, ultraDataColumn35, ultraDataColumn36, ultraDataColumn37, ultraDataColumn38, ultraDataColumn39, ultraDataColumn40, ultraDataColumn41, ultraDataColumn42, ultraDataColumn43, ultraDataColumn44, ultraDataColumn45, ultraDataColumn46, ultraDataColumn47 });
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(6, 4);
            label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(55, 14);
            label32.TabIndex = 421;
            label32.Text = "Trạng thái";
            // 
            // nv_gn
            // 
            appearance5.ForeColor = System.Drawing.Color.MediumBlue;
            appearance5.TextHAlignAsString = "Center";
            nv_gn.Appearance = appearance5;
            nv_gn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            nv_gn.f_sht_tkhao = "";
            nv_gn.f_tkhao = "";
            nv_gn.gchu = "";
            nv_gn.kt_loc = "/:";
            nv_gn.ktra = "";
            nv_gn.lke = "";
            nv_gn.Location = new System.Drawing.Point(314, 213);
            nv_gn.Name = "nv_gn";
            nv_gn.Size = new System.Drawing.Size(57, 21);
            nv_gn.TabIndex = 19;
            nv_gn.ten = "";
            nv_gn.TextChanged += new System.EventHandler(nv_gn_TextChanged);
            nv_gn.Leave += new System.EventHandler(nv_gn_Leave);
            // 
            // xem_a5
            // 
            xem_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            xem_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xem_a5.Location = new System.Drawing.Point(323, 557);
            xem_a5.Name = "xem_a5";
            xem_a5.Size = new System.Drawing.Size(75, 25);
            xem_a5.TabIndex = 48;
            xem_a5.Text = "Xem A5";
            xem_a5.Click += new System.EventHandler(xem_a5_Click);
            // 
            // btn_in_a5
            // 
            btn_in_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            btn_in_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_in_a5.Location = new System.Drawing.Point(405, 557);
            btn_in_a5.Name = "btn_in_a5";
            btn_in_a5.Size = new System.Drawing.Size(75, 25);
            btn_in_a5.TabIndex = 49;
            btn_in_a5.Text = "in A5";
            btn_in_a5.Click += new System.EventHandler(btn_in_a5_Click);
            // 
            // dr_giaonhan
            // 
            dr_giaonhan.FormattingEnabled = true;
            dr_giaonhan.kieu = null;
            dr_giaonhan.Location = new System.Drawing.Point(638, 179);
            dr_giaonhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dr_giaonhan.Name = "dr_giaonhan";
            dr_giaonhan.Size = new System.Drawing.Size(221, 22);
            dr_giaonhan.TabIndex = 16;
            dr_giaonhan.ten = "";
            dr_giaonhan.Leave += new System.EventHandler(dr_giaonhan_Leave);
            // 
            // tien_tt
            // 
            appearance6.TextHAlignAsString = "Right";
            tien_tt.Appearance = appearance6;
            tien_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tien_tt.gchu = "";
            tien_tt.Location = new System.Drawing.Point(238, 506);
            tien_tt.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            tien_tt.Name = "tien_tt";
            tien_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tien_tt.PromptChar = ' ';
            tien_tt.Size = new System.Drawing.Size(133, 25);
            tien_tt.so_nguyen = 13;
            tien_tt.TabIndex = 44;
            tien_tt.Leave += new System.EventHandler(tien_tt_Leave);
            // 
            // cuoc_chinh
            // 
            appearance7.TextHAlignAsString = "Right";
            cuoc_chinh.Appearance = appearance7;
            cuoc_chinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cuoc_chinh.gchu = "";
            cuoc_chinh.Location = new System.Drawing.Point(238, 355);
            cuoc_chinh.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            cuoc_chinh.Name = "cuoc_chinh";
            cuoc_chinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            cuoc_chinh.PromptChar = ' ';
            cuoc_chinh.ReadOnly = true;
            cuoc_chinh.Size = new System.Drawing.Size(133, 25);
            cuoc_chinh.so_nguyen = 13;
            cuoc_chinh.TabIndex = 34;
            cuoc_chinh.Leave += new System.EventHandler(cuoc_chinh_Leave);
            // 
            // dthu
            // 
            appearance8.TextHAlignAsString = "Right";
            dthu.Appearance = appearance8;
            dthu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dthu.gchu = "";
            dthu.Location = new System.Drawing.Point(238, 437);
            dthu.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            dthu.Name = "dthu";
            dthu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            dthu.PromptChar = ' ';
            dthu.Size = new System.Drawing.Size(133, 25);
            dthu.so_nguyen = 13;
            dthu.TabIndex = 42;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(175, 443);
            label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(60, 14);
            label31.TabIndex = 417;
            label31.Text = "Tổng cước";
            // 
            // dvu_db
            // 
            appearance9.TextHAlignAsString = "Right";
            dvu_db.Appearance = appearance9;
            dvu_db.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dvu_db.gchu = "";
            dvu_db.Location = new System.Drawing.Point(65, 355);
            dvu_db.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            dvu_db.Name = "dvu_db";
            dvu_db.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            dvu_db.PromptChar = ' ';
            dvu_db.Size = new System.Drawing.Size(110, 25);
            dvu_db.so_nguyen = 13;
            dvu_db.TabIndex = 33;
            dvu_db.Leave += new System.EventHandler(dvu_db_Leave);
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(6, 362);
            label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(36, 14);
            label30.TabIndex = 415;
            label30.Text = "DVDB";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(6, 405);
            label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(37, 14);
            label29.TabIndex = 413;
            label29.Text = "P.thức";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(274, 216);
            label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(39, 14);
            label28.TabIndex = 412;
            label28.Text = "N.Viên";
            label28.Click += new System.EventHandler(label28_Click);
            // 
            // gio
            // 
            this.gio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.gio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            valueListItem1.DataValue = "1";
            valueListItem1.DisplayText = "16h";
            valueListItem2.DataValue = "2";
            valueListItem2.DisplayText = "18h";
            valueListItem3.DataValue = "3";
            valueListItem3.DisplayText = "23h";
            this.gio.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem1, valueListItem2, valueListItem3 });
            this.gio.kieu = null;
            this.gio.Location = new System.Drawing.Point(979, 461);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(52, 25);
            this.gio.TabIndex = 13;
            this.gio.ten = "";
            this.gio.Visible = false;
            this.gio.SelectionChanged += new System.EventHandler(this.gio_SelectionChanged);
            this.gio.ValueChanged += new System.EventHandler(this.gio_ValueChanged);
            this.gio.Click += new System.EventHandler(this.gio_Click);
            this.gio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_KeyDown);
            // 
            // ma_kh
            // 
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance10;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance17;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance20;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(65, 56);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(110, 22);
            this.ma_kh.TabIndex = 2;
            this.ma_kh.ten = "";
            this.ma_kh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_kh_KeyDown_1);
            this.ma_kh.Leave += new System.EventHandler(this.dr_kh1_Leave);
            // 
            // giamgia
            // 
            appearance22.TextHAlignAsString = "Right";
            giamgia.Appearance = appearance22;
            giamgia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            giamgia.gchu = "";
            giamgia.Location = new System.Drawing.Point(238, 471);
            giamgia.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            giamgia.Name = "giamgia";
            giamgia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            giamgia.PromptChar = ' ';
            giamgia.Size = new System.Drawing.Size(133, 25);
            giamgia.so_nguyen = 13;
            giamgia.TabIndex = 43;
            giamgia.ValueChanged += new System.EventHandler(giamgia_ValueChanged);
            giamgia.Leave += new System.EventHandler(giamgia_Leave);
            // 
            // pthuc
            // 
            pthuc.FormattingEnabled = true;
            pthuc.kieu = null;
            pthuc.Location = new System.Drawing.Point(65, 401);
            pthuc.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            pthuc.Name = "pthuc";
            pthuc.Size = new System.Drawing.Size(110, 22);
            pthuc.TabIndex = 37;
            pthuc.ten = "";
            pthuc.SelectedIndexChanged += new System.EventHandler(pthuc_SelectedIndexChanged);
            pthuc.Leave += new System.EventHandler(pthuc_Leave);
            // 
            // kluong
            // 
            appearance23.TextHAlignAsString = "Right";
            kluong.Appearance = appearance23;
            kluong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            kluong.gchu = "";
            kluong.Location = new System.Drawing.Point(65, 209);
            kluong.MaskInput = "{LOC}n,nnn,nnn,nnn.n";
            kluong.Name = "kluong";
            kluong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            kluong.PromptChar = ' ';
            kluong.Size = new System.Drawing.Size(110, 25);
            kluong.so_nguyen = 10;
            kluong.so_tp = 1;
            kluong.TabIndex = 17;
            kluong.KeyDown += new System.Windows.Forms.KeyEventHandler(kluong_KeyDown);
            kluong.Leave += new System.EventHandler(kluong_Leave);
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(175, 513);
            label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(61, 14);
            label27.TabIndex = 408;
            label27.Text = "Thanh toán";
            // 
            // sokien
            // 
            appearance24.TextHAlignAsString = "Right";
            sokien.Appearance = appearance24;
            sokien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            sokien.gchu = "";
            sokien.Location = new System.Drawing.Point(238, 208);
            sokien.MaskInput = "{LOC}nn,nnn";
            sokien.Name = "sokien";
            sokien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            sokien.PromptChar = ' ';
            sokien.Size = new System.Drawing.Size(36, 25);
            sokien.so_nguyen = 5;
            sokien.TabIndex = 18;
            sokien.ValueChanged += new System.EventHandler(sokien_ValueChanged);
            sokien.KeyDown += new System.Windows.Forms.KeyEventHandler(sokien_KeyDown);
            sokien.Leave += new System.EventHandler(sokien_Leave);
            // 
            // kluong_qd
            // 
            appearance25.TextHAlignAsString = "Right";
            kluong_qd.Appearance = appearance25;
            kluong_qd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            kluong_qd.gchu = "";
            kluong_qd.Location = new System.Drawing.Point(638, 209);
            kluong_qd.MaskInput = "{LOC}n,nnn.n";
            kluong_qd.Name = "kluong_qd";
            kluong_qd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            kluong_qd.PromptChar = ' ';
            kluong_qd.Size = new System.Drawing.Size(221, 25);
            kluong_qd.so_nguyen = 4;
            kluong_qd.so_tp = 1;
            kluong_qd.TabIndex = 23;
            kluong_qd.KeyDown += new System.Windows.Forms.KeyEventHandler(kluong_qd_KeyDown);
            kluong_qd.Leave += new System.EventHandler(kluong_qd_Leave);
            // 
            // rong
            // 
            appearance26.TextHAlignAsString = "Right";
            rong.Appearance = appearance26;
            rong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rong.gchu = "";
            rong.Location = new System.Drawing.Point(490, 208);
            rong.MaskInput = "{LOC}nnn";
            rong.Name = "rong";
            rong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            rong.PromptChar = ' ';
            rong.Size = new System.Drawing.Size(38, 25);
            rong.so_nguyen = 3;
            rong.TabIndex = 21;
            rong.KeyDown += new System.Windows.Forms.KeyEventHandler(rong_KeyDown);
            // 
            // cao
            // 
            appearance27.TextHAlignAsString = "Right";
            cao.Appearance = appearance27;
            cao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cao.gchu = "";
            cao.Location = new System.Drawing.Point(537, 208);
            cao.MaskInput = "{LOC}nnn";
            cao.Name = "cao";
            cao.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            cao.PromptChar = ' ';
            cao.Size = new System.Drawing.Size(38, 25);
            cao.so_nguyen = 3;
            cao.TabIndex = 22;
            cao.KeyDown += new System.Windows.Forms.KeyEventHandler(cao_KeyDown);
            // 
            // dai
            // 
            appearance101.TextHAlignAsString = "Right";
            dai.Appearance = appearance101;
            dai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dai.gchu = "";
            dai.Location = new System.Drawing.Point(440, 208);
            dai.MaskInput = "{LOC}nnn";
            dai.Name = "dai";
            dai.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            dai.PromptChar = ' ';
            dai.Size = new System.Drawing.Size(38, 25);
            dai.so_nguyen = 3;
            dai.TabIndex = 20;
            dai.KeyDown += new System.Windows.Forms.KeyEventHandler(dai_KeyDown);
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(375, 214);
            label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(46, 14);
            label26.TabIndex = 403;
            label26.Text = "K.thước";
            // 
            // nd
            // 
            nd.Location = new System.Drawing.Point(63, 287);
            nd.Name = "nd";
            nd.Size = new System.Drawing.Size(794, 20);
            nd.TabIndex = 28;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(6, 290);
            label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(41, 14);
            label25.TabIndex = 402;
            label25.Text = "N.dung";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(574, 215);
            label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(39, 14);
            label24.TabIndex = 399;
            label24.Text = "KL QĐ";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(525, 214);
            label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(14, 14);
            label23.TabIndex = 397;
            label23.Text = "C";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(477, 214);
            label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(14, 14);
            label22.TabIndex = 395;
            label22.Text = "R";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(423, 214);
            label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(14, 14);
            label21.TabIndex = 393;
            label21.Text = "D";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(6, 183);
            label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(35, 14);
            label20.TabIndex = 392;
            label20.Text = "Số bill";
            // 
            // ddl_noiphat
            // 
            this.ddl_noiphat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ddl_noiphat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            valueListItem4.DataValue = "700000";
            valueListItem4.DisplayText = "Hồ chí minh";
            valueListItem5.DataValue = "550000";
            valueListItem5.DisplayText = "Đà nẵng";
            this.ddl_noiphat.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem4, valueListItem5 });
            this.ddl_noiphat.kieu = null;
            this.ddl_noiphat.Location = new System.Drawing.Point(235, 93);
            this.ddl_noiphat.Name = "ddl_noiphat";
            this.ddl_noiphat.Size = new System.Drawing.Size(136, 25);
            this.ddl_noiphat.TabIndex = 7;
            this.ddl_noiphat.ten = "";
            this.ddl_noiphat.SelectionChanged += new System.EventHandler(this.ddl_noiphat_SelectionChanged);
            this.ddl_noiphat.ValueChanged += new System.EventHandler(this.ddl_noiphat_ValueChanged);
            this.ddl_noiphat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ddl_noiphat_KeyDown);
            this.ddl_noiphat.Leave += new System.EventHandler(this.ddl_noiphat_Leave);
            // 
            // ret_ma_kh
            // 
            ret_ma_kh.Location = new System.Drawing.Point(0, 527);
            ret_ma_kh.Name = "ret_ma_kh";
            ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            ret_ma_kh.TabIndex = 391;
            ret_ma_kh.Visible = false;
            ret_ma_kh.TextChanged += new System.EventHandler(ret_ma_kh_TextChanged);
            // 
            // btnbosung
            // 
            btnbosung.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            btnbosung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnbosung.Location = new System.Drawing.Point(654, 557);
            btnbosung.Name = "btnbosung";
            btnbosung.Size = new System.Drawing.Size(135, 25);
            btnbosung.TabIndex = 51;
            btnbosung.Text = "Bổ sung thông tin";
            btnbosung.Visible = false;
            btnbosung.Click += new System.EventHandler(btnbosung_Click);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(175, 478);
            label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(48, 14);
            label19.TabIndex = 390;
            label19.Text = "Giảm giá";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(179, 183);
            label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(43, 14);
            label18.TabIndex = 387;
            label18.Text = "Loại BP";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(182, 101);
            label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(44, 14);
            label16.TabIndex = 386;
            label16.Text = "Nơi đến";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 56);
            label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(38, 14);
            label4.TabIndex = 385;
            label4.Text = "Mã KH";
            // 
            // dr_dichvu
            // 
            dr_dichvu.FormattingEnabled = true;
            dr_dichvu.kieu = null;
            dr_dichvu.Location = new System.Drawing.Point(440, 179);
            dr_dichvu.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dr_dichvu.Name = "dr_dichvu";
            dr_dichvu.Size = new System.Drawing.Size(135, 22);
            dr_dichvu.TabIndex = 15;
            dr_dichvu.ten = "";
            dr_dichvu.SelectedIndexChanged += new System.EventHandler(dr_dichvu_SelectedIndexChanged);
            dr_dichvu.Leave += new System.EventHandler(dr_dichvu_Leave);
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(375, 183);
            label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(43, 14);
            label17.TabIndex = 382;
            label17.Text = "Dịch vụ";
            // 
            // dc_nhan
            // 
            dc_nhan.Location = new System.Drawing.Point(638, 93);
            dc_nhan.Name = "dc_nhan";
            dc_nhan.Size = new System.Drawing.Size(222, 20);
            dc_nhan.TabIndex = 9;
            // 
            // dc_gui
            // 
            dc_gui.Location = new System.Drawing.Point(638, 55);
            dc_gui.Name = "dc_gui";
            dc_gui.Size = new System.Drawing.Size(222, 20);
            dc_gui.TabIndex = 5;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(575, 93);
            label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(51, 14);
            label15.TabIndex = 377;
            label15.Text = "Đ/c nhận";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(575, 55);
            label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(42, 14);
            label12.TabIndex = 376;
            label12.Text = "Đ/c gửi";
            // 
            // kh_nhan
            // 
            kh_nhan.Location = new System.Drawing.Point(442, 93);
            kh_nhan.Name = "kh_nhan";
            kh_nhan.Size = new System.Drawing.Size(133, 20);
            kh_nhan.TabIndex = 8;
            // 
            // kh_gui
            // 
            kh_gui.Location = new System.Drawing.Point(442, 55);
            kh_gui.Name = "kh_gui";
            kh_gui.Size = new System.Drawing.Size(133, 20);
            kh_gui.TabIndex = 4;
            // 
            // gr_lke
            // 
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn85.Header.VisiblePosition = 0;
            ultraGridColumn85.Hidden = true;
            ultraGridColumn85.Width = 93;
            ultraGridColumn86.Header.VisiblePosition = 1;
            ultraGridColumn86.Hidden = true;
            ultraGridColumn87.Header.Caption = "Số bill";
            ultraGridColumn87.Header.VisiblePosition = 2;
            ultraGridColumn87.Width = 87;
            ultraGridColumn88.Header.Caption = "Mã Kh";
            ultraGridColumn88.Header.VisiblePosition = 3;
            ultraGridColumn88.Hidden = true;
            ultraGridColumn89.Header.VisiblePosition = 4;
            ultraGridColumn89.Hidden = true;
            ultraGridColumn90.Header.VisiblePosition = 5;
            ultraGridColumn90.Hidden = true;
            ultraGridColumn91.Header.VisiblePosition = 6;
            ultraGridColumn91.Hidden = true;
            ultraGridColumn92.Header.VisiblePosition = 7;
            ultraGridColumn92.Hidden = true;
            ultraGridColumn93.Header.VisiblePosition = 8;
            ultraGridColumn93.Hidden = true;
            ultraGridColumn94.Header.VisiblePosition = 9;
            ultraGridColumn94.Hidden = true;
            ultraGridColumn95.Header.Caption = "Số kiện";
            ultraGridColumn95.Header.VisiblePosition = 10;
            ultraGridColumn95.Width = 72;
            ultraGridColumn96.Header.VisiblePosition = 11;
            ultraGridColumn96.Hidden = true;
            ultraGridColumn97.Header.Caption = "Tỉnh";
            ultraGridColumn97.Header.VisiblePosition = 12;
            ultraGridColumn97.Hidden = true;
            ultraGridColumn98.Header.Caption = "Nơi đến";
            ultraGridColumn98.Header.VisiblePosition = 13;
            ultraGridColumn98.Width = 95;
            ultraGridColumn99.Header.VisiblePosition = 14;
            ultraGridColumn99.Hidden = true;
            ultraGridColumn100.Header.VisiblePosition = 15;
            ultraGridColumn100.Hidden = true;
            ultraGridColumn101.Header.VisiblePosition = 16;
            ultraGridColumn101.Hidden = true;
            ultraGridColumn102.Header.VisiblePosition = 17;
            ultraGridColumn102.Hidden = true;
            ultraGridColumn103.Header.VisiblePosition = 18;
            ultraGridColumn103.Hidden = true;
            ultraGridColumn104.Header.VisiblePosition = 19;
            ultraGridColumn104.Hidden = true;
            ultraGridColumn105.Header.VisiblePosition = 20;
            ultraGridColumn105.Hidden = true;
            ultraGridColumn106.Header.VisiblePosition = 21;
            ultraGridColumn106.Hidden = true;
            ultraGridColumn107.Header.VisiblePosition = 22;
            ultraGridColumn107.Hidden = true;
            ultraGridColumn108.Header.VisiblePosition = 23;
            ultraGridColumn108.Hidden = true;
            ultraGridColumn109.Header.VisiblePosition = 24;
            ultraGridColumn109.Hidden = true;
            ultraGridColumn110.Header.VisiblePosition = 25;
            ultraGridColumn110.Hidden = true;
            ultraGridColumn111.Header.VisiblePosition = 26;
            ultraGridColumn111.Hidden = true;
            ultraGridColumn112.Header.VisiblePosition = 27;
            ultraGridColumn112.Hidden = true;
            ultraGridColumn113.Header.VisiblePosition = 28;
            ultraGridColumn113.Hidden = true;
            ultraGridColumn114.Header.VisiblePosition = 29;
            ultraGridColumn114.Hidden = true;
            ultraGridColumn115.Header.VisiblePosition = 30;
            ultraGridColumn115.Hidden = true;
            ultraGridColumn116.Header.VisiblePosition = 31;
            ultraGridColumn116.Hidden = true;
            ultraGridColumn117.Header.VisiblePosition = 32;
            ultraGridColumn117.Hidden = true;
            ultraGridColumn118.Header.VisiblePosition = 33;
            ultraGridColumn118.Hidden = true;
            ultraGridColumn119.Header.VisiblePosition = 34;
            ultraGridColumn119.Hidden = true;
            ultraGridColumn120.Header.VisiblePosition = 35;
            ultraGridColumn120.Hidden = true;
            ultraGridColumn121.Header.VisiblePosition = 36;
            ultraGridColumn121.Hidden = true;
            ultraGridColumn122.Header.VisiblePosition = 37;
            ultraGridColumn122.Hidden = true;
            ultraGridColumn123.Header.VisiblePosition = 38;
            ultraGridColumn123.Hidden = true;
            ultraGridColumn124.Header.VisiblePosition = 39;
            ultraGridColumn124.Hidden = true;
            ultraGridColumn125.Header.VisiblePosition = 40;
            ultraGridColumn125.Hidden = true;
            ultraGridColumn126.Header.Caption = "Tên KH";
            ultraGridColumn126.Header.VisiblePosition = 41;
            ultraGridColumn127.Header.VisiblePosition = 42;
            ultraGridColumn128.Header.VisiblePosition = 43;
            ultraGridColumn128.Hidden = true;
            ultraGridColumn129.Header.VisiblePosition = 44;
            ultraGridColumn130.Header.VisiblePosition = 45;
            ultraGridColumn131.Header.VisiblePosition = 46;
            ultraGridBand6.Columns.AddRange(new object[] { ultraGridColumn85, ultraGridColumn86, ultraGridColumn87, ultraGridColumn88, ultraGridColumn89, ultraGridColumn90, ultraGridColumn91, ultraGridColumn92, ultraGridColumn93, ultraGridColumn94, ultraGridColumn95, ultraGridColumn96, ultraGridColumn97, ultraGridColumn98, ultraGridColumn99, ultraGridColumn100, ultraGridColumn101, ultraGridColumn102, ultraGridColumn103, ultraGridColumn104, ultraGridColumn105, ultraGridColumn106, ultraGridColumn107, ultraGridColumn108, ultraGridColumn109, ultraGridColumn110, ultraGridColumn111, ultraGridColumn112, ultraGridColumn113, ultraGridColumn114, ultraGridColumn115, ultraGridColumn116, ultraGridColumn117, ultraGridColumn118, ultraGridColumn119, ultraGridColumn120, ultraGridColumn121, ultraGridColumn122, ultraGridColumn123, ultraGridColumn124, ultraGridColumn125, ultraGridColumn126, ultraGridColumn127, ultraGridColumn128, ultraGridColumn129, ultraGridColumn130, ultraGridColumn131 });
            gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance28.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            appearance28.ForeColor = System.Drawing.Color.Black;
            gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance28;
            gr_lke.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gr_lke.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gr_lke.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            gr_lke.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            gr_lke.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gr_lke.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.AppearancesOnly;
            gr_lke.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gr_lke.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gr_lke.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            gr_lke.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Automatic;
            gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gr_lke.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            gr_lke.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            gr_lke.Location = new System.Drawing.Point(865, 33);
            gr_lke.Name = "gr_lke";
            gr_lke.Size = new System.Drawing.Size(481, 561);
            gr_lke.TabIndex = 52;
            gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(gr_lke_ClickCell);
            gr_lke.Click += new System.EventHandler(gr_lke_Click);
            gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(gr_lke_KeyDown);
            gr_lke.KeyUp += new System.Windows.Forms.KeyEventHandler(gr_lke_KeyUp);
            // 
            // btn_in
            // 
            btn_in.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            btn_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_in.Location = new System.Drawing.Point(59, 556);
            btn_in.Name = "btn_in";
            btn_in.Size = new System.Drawing.Size(75, 25);
            btn_in.TabIndex = 45;
            btn_in.Text = "in";
            btn_in.Visible = false;
            btn_in.Click += new System.EventHandler(btn_in_Click);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label14.Location = new System.Drawing.Point(6, 33);
            label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(123, 15);
            label14.TabIndex = 37;
            label14.Text = "Thông tin khách hàng";
            // 
            // ngay_adung
            // 
            appearance29.TextHAlignAsString = "Center";
            ngay_adung.Appearance = appearance29;
            ngay_adung.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ngay_adung.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.FormatText;
            ngay_adung.f_sht_tkhao = "";
            ngay_adung.f_tkhao = "";
            ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
            ngay_adung.kieu_date = false;
            ngay_adung.ktra = false;
            ngay_adung.Location = new System.Drawing.Point(1236, 6);
            ngay_adung.Name = "ngay_adung";
            ngay_adung.PromptChar = ' ';
            ngay_adung.Size = new System.Drawing.Size(63, 20);
            ngay_adung.TabIndex = 1;
            ngay_adung.ten = "";
            ngay_adung.Text = "26/02/2024";
            ngay_adung.KeyDown += new System.Windows.Forms.KeyEventHandler(ngay_adung_KeyDown_1);
            ngay_adung.Leave += new System.EventHandler(ngay_adung_Leave);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label13.Location = new System.Drawing.Point(495, 6);
            label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(132, 16);
            label13.TabIndex = 34;
            label13.Text = "Thông tin đơn hàng";
            // 
            // btn_huy
            // 
            btn_huy.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            btn_huy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_huy.Location = new System.Drawing.Point(487, 557);
            btn_huy.Name = "btn_huy";
            btn_huy.Size = new System.Drawing.Size(75, 25);
            btn_huy.TabIndex = 50;
            btn_huy.Text = "Xóa";
            btn_huy.Click += new System.EventHandler(btn_huy_Click);
            // 
            // btn_moi
            // 
            btn_moi.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            btn_moi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_moi.Location = new System.Drawing.Point(238, 557);
            btn_moi.Name = "btn_moi";
            btn_moi.Size = new System.Drawing.Size(75, 25);
            btn_moi.TabIndex = 47;
            btn_moi.Text = "Mới";
            btn_moi.Click += new System.EventHandler(btn_moi_Click);
            // 
            // btn_luu
            // 
            btn_luu.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            btn_luu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_luu.Location = new System.Drawing.Point(162, 557);
            btn_luu.Name = "btn_luu";
            btn_luu.Size = new System.Drawing.Size(75, 25);
            btn_luu.TabIndex = 46;
            btn_luu.Text = "Nhập";
            btn_luu.Click += new System.EventHandler(btn_luu_Click);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(172, 362);
            label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(63, 14);
            label11.TabIndex = 37;
            label11.Text = "Cước chính";
            label11.Click += new System.EventHandler(cu);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label10.Location = new System.Drawing.Point(6, 382);
            label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(68, 15);
            label10.TabIndex = 41;
            label10.Text = "Thanh toán";
            // 
            // dt_nhan
            // 
            appearance30.ForeColor = System.Drawing.Color.MediumBlue;
            appearance30.TextHAlignAsString = "Center";
            dt_nhan.Appearance = appearance30;
            dt_nhan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            dt_nhan.f_sht_tkhao = "";
            dt_nhan.f_tkhao = "";
            dt_nhan.gchu = "";
            dt_nhan.kt_loc = "/:";
            dt_nhan.ktra = "";
            dt_nhan.lke = "";
            dt_nhan.Location = new System.Drawing.Point(66, 93);
            dt_nhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dt_nhan.Name = "dt_nhan";
            dt_nhan.Size = new System.Drawing.Size(110, 21);
            dt_nhan.TabIndex = 6;
            dt_nhan.ten = "";
            dt_nhan.BindingContextChanged += new System.EventHandler(dt_nhan_BindingContextChanged);
            dt_nhan.Leave += new System.EventHandler(dt_nhan_Leave);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(6, 96);
            label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(48, 14);
            label9.TabIndex = 33;
            label9.Text = "ĐT nhận";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(375, 93);
            label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(63, 14);
            label8.TabIndex = 31;
            label8.Text = "Người nhận";
            // 
            // dthoai_gui
            // 
            appearance31.ForeColor = System.Drawing.Color.MediumBlue;
            appearance31.TextHAlignAsString = "Center";
            dthoai_gui.Appearance = appearance31;
            dthoai_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            dthoai_gui.f_sht_tkhao = "";
            dthoai_gui.f_tkhao = "";
            dthoai_gui.gchu = "";
            dthoai_gui.kt_loc = "/:";
            dthoai_gui.ktra = "";
            dthoai_gui.lke = "";
            dthoai_gui.Location = new System.Drawing.Point(237, 57);
            dthoai_gui.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dthoai_gui.Name = "dthoai_gui";
            dthoai_gui.Size = new System.Drawing.Size(134, 21);
            dthoai_gui.TabIndex = 3;
            dthoai_gui.ten = "";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(375, 55);
            label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(54, 14);
            label6.TabIndex = 32;
            label6.Text = "Người gửi";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(183, 62);
            label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(41, 14);
            label7.TabIndex = 32;
            label7.Text = "Đ/thoại";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(574, 183);
            label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(56, 14);
            label5.TabIndex = 33;
            label5.Text = "Giao hàng";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(179, 216);
            label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(42, 14);
            label3.TabIndex = 40;
            label3.Text = "Số kiện";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 215);
            label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(42, 14);
            label2.TabIndex = 38;
            label2.Text = "KL (kg)";
            // 
            // dr_hang
            // 
            dr_hang.FormattingEnabled = true;
            dr_hang.kieu = null;
            dr_hang.Location = new System.Drawing.Point(238, 179);
            dr_hang.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dr_hang.Name = "dr_hang";
            dr_hang.Size = new System.Drawing.Size(132, 22);
            dr_hang.TabIndex = 14;
            dr_hang.ten = "";
            dr_hang.SelectedIndexChanged += new System.EventHandler(dr_hang_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(6, 159);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(110, 15);
            label1.TabIndex = 39;
            label1.Text = "Thông tin hàng hóa";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(936, 468);
            label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(45, 14);
            label33.TabIndex = 423;
            label33.Text = "Giờ bay";
            label33.Visible = false;
            // 
            // chk_vat
            // 
            chk_vat.AutoSize = true;
            chk_vat.Enabled = false;
            chk_vat.Location = new System.Drawing.Point(436, 503);
            chk_vat.Name = "chk_vat";
            chk_vat.Size = new System.Drawing.Size(42, 18);
            chk_vat.TabIndex = 424;
            chk_vat.Text = "Vat";
            chk_vat.UseVisualStyleBackColor = true;
            // 
            // m3
            // 
            appearance32.TextHAlignAsString = "Right";
            m3.Appearance = appearance32;
            m3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            m3.gchu = "";
            m3.Location = new System.Drawing.Point(65, 245);
            m3.MaskInput = "{LOC}n,nnn,nnn,nnn.nn";
            m3.Name = "m3";
            m3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            m3.PromptChar = ' ';
            m3.Size = new System.Drawing.Size(110, 25);
            m3.so_nguyen = 10;
            m3.so_tp = 2;
            m3.TabIndex = 24;
            // 
            // m3_t
            // 
            m3_t.AutoSize = true;
            m3_t.Location = new System.Drawing.Point(6, 251);
            m3_t.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            m3_t.Name = "m3_t";
            m3_t.Size = new System.Drawing.Size(21, 14);
            m3_t.TabIndex = 426;
            m3_t.Text = "M3";
            // 
            // don_gia
            // 
            appearance33.TextHAlignAsString = "Right";
            don_gia.Appearance = appearance33;
            don_gia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            don_gia.gchu = "";
            don_gia.Location = new System.Drawing.Point(238, 245);
            don_gia.MaskInput = "{LOC}n,nnn,nnn,nnn.n";
            don_gia.Name = "don_gia";
            don_gia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            don_gia.PromptChar = ' ';
            don_gia.Size = new System.Drawing.Size(48, 25);
            don_gia.so_nguyen = 10;
            don_gia.so_tp = 1;
            don_gia.TabIndex = 25;
            don_gia.ValueChanged += new System.EventHandler(don_gia_ValueChanged);
            don_gia.Leave += new System.EventHandler(don_gia_Leave);
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(181, 251);
            label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(45, 14);
            label34.TabIndex = 428;
            label34.Text = "Đơn giá";
            // 
            // dvi_tinh
            // 
            this.dvi_tinh.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.dvi_tinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            valueListItem6.DataValue = "0";
            valueListItem6.DisplayText = "Kg";
            valueListItem7.DataValue = "1";
            valueListItem7.DisplayText = "M3";
            valueListItem8.DataValue = "2";
            valueListItem8.DisplayText = "Kiện";
            this.dvi_tinh.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem6, valueListItem7, valueListItem8 });
            this.dvi_tinh.kieu = null;
            this.dvi_tinh.Location = new System.Drawing.Point(285, 245);
            this.dvi_tinh.Name = "dvi_tinh";
            this.dvi_tinh.Size = new System.Drawing.Size(86, 25);
            this.dvi_tinh.TabIndex = 26;
            this.dvi_tinh.ten = "";
            this.dvi_tinh.ValueChanged += new System.EventHandler(this.dvi_tinh_ValueChanged);
            this.dvi_tinh.Leave += new System.EventHandler(this.dvi_tinh_Leave);
            // 
            // tn_qt
            // 
            appearance34.TextHAlignAsString = "Center";
            tn_qt.Appearance = appearance34;
            tn_qt.lke = "TN;QT";
            tn_qt.Location = new System.Drawing.Point(238, 1);
            tn_qt.Margin = new System.Windows.Forms.Padding(4);
            tn_qt.Name = "tn_qt";
            tn_qt.Size = new System.Drawing.Size(47, 21);
            tn_qt.TabIndex = 429;
            tn_qt.Tag = 0;
            tn_qt.ten = "";
            tn_qt.Text = "TN";
            tn_qt.ValueChanged += new System.EventHandler(tn_qt_ValueChanged);
            // 
            // lbl_den
            // 
            lbl_den.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            lbl_den.Location = new System.Drawing.Point(196, 4);
            lbl_den.Margin = new System.Windows.Forms.Padding(4);
            lbl_den.Name = "lbl_den";
            lbl_den.Size = new System.Drawing.Size(43, 26);
            lbl_den.TabIndex = 430;
            lbl_den.Text = "Đến";
            // 
            // vat
            // 
            appearance35.TextHAlignAsString = "Right";
            vat.Appearance = appearance35;
            vat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            vat.gchu = "";
            vat.Location = new System.Drawing.Point(308, 399);
            vat.MaskInput = "{LOC}nn,nnn,nnn";
            vat.Name = "vat";
            vat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            vat.PromptChar = ' ';
            vat.Size = new System.Drawing.Size(62, 25);
            vat.so_nguyen = 8;
            vat.TabIndex = 39;
            vat.Leave += new System.EventHandler(vat_Leave);
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(286, 408);
            label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(22, 14);
            label35.TabIndex = 432;
            label35.Text = "vat";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(176, 407);
            label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(55, 14);
            label36.TabIndex = 433;
            label36.Text = "Thuế suất";
            // 
            // thue_suat
            // 
            appearance36.TextHAlignAsString = "Right";
            thue_suat.Appearance = appearance36;
            thue_suat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            thue_suat.gchu = "";
            thue_suat.Location = new System.Drawing.Point(240, 399);
            thue_suat.MaskInput = "{LOC}nnn";
            thue_suat.Name = "thue_suat";
            thue_suat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            thue_suat.PromptChar = ' ';
            thue_suat.Size = new System.Drawing.Size(34, 25);
            thue_suat.so_nguyen = 3;
            thue_suat.TabIndex = 38;
            thue_suat.Leave += new System.EventHandler(thue_suat_Leave);
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(271, 408);
            label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(17, 14);
            label37.TabIndex = 435;
            label37.Text = "%";
            // 
            // ddllai_xe_lay
            // 
            this.ddllai_xe_lay.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ddllai_xe_lay.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddllai_xe_lay.DisplayLayout.Appearance = appearance37;
            this.ddllai_xe_lay.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddllai_xe_lay.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.ddllai_xe_lay.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddllai_xe_lay.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.ddllai_xe_lay.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddllai_xe_lay.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.ddllai_xe_lay.DisplayLayout.MaxColScrollRegions = 1;
            this.ddllai_xe_lay.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddllai_xe_lay.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddllai_xe_lay.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.ddllai_xe_lay.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddllai_xe_lay.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.ddllai_xe_lay.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddllai_xe_lay.DisplayLayout.Override.CellAppearance = appearance44;
            this.ddllai_xe_lay.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ddllai_xe_lay.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.ddllai_xe_lay.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.ddllai_xe_lay.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.ddllai_xe_lay.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ddllai_xe_lay.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.ddllai_xe_lay.DisplayLayout.Override.RowAppearance = appearance47;
            this.ddllai_xe_lay.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddllai_xe_lay.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.ddllai_xe_lay.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddllai_xe_lay.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddllai_xe_lay.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddllai_xe_lay.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ddllai_xe_lay.kieu = null;
            this.ddllai_xe_lay.Location = new System.Drawing.Point(239, 320);
            this.ddllai_xe_lay.Name = "ddllai_xe_lay";
            this.ddllai_xe_lay.Size = new System.Drawing.Size(132, 22);
            this.ddllai_xe_lay.TabIndex = 30;
            this.ddllai_xe_lay.ten = "";
            // 
            // ddlbienxe_lay
            // 
            this.ddlbienxe_lay.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ddlbienxe_lay.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddlbienxe_lay.DisplayLayout.Appearance = appearance49;
            this.ddlbienxe_lay.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddlbienxe_lay.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.ddlbienxe_lay.DisplayLayout.GroupByBox.Appearance = appearance50;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddlbienxe_lay.DisplayLayout.GroupByBox.BandLabelAppearance = appearance51;
            this.ddlbienxe_lay.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance52.BackColor2 = System.Drawing.SystemColors.Control;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddlbienxe_lay.DisplayLayout.GroupByBox.PromptAppearance = appearance52;
            this.ddlbienxe_lay.DisplayLayout.MaxColScrollRegions = 1;
            this.ddlbienxe_lay.DisplayLayout.MaxRowScrollRegions = 1;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddlbienxe_lay.DisplayLayout.Override.ActiveCellAppearance = appearance53;
            appearance54.BackColor = System.Drawing.SystemColors.Highlight;
            appearance54.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddlbienxe_lay.DisplayLayout.Override.ActiveRowAppearance = appearance54;
            this.ddlbienxe_lay.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddlbienxe_lay.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            this.ddlbienxe_lay.DisplayLayout.Override.CardAreaAppearance = appearance55;
            appearance56.BorderColor = System.Drawing.Color.Silver;
            appearance56.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddlbienxe_lay.DisplayLayout.Override.CellAppearance = appearance56;
            this.ddlbienxe_lay.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ddlbienxe_lay.DisplayLayout.Override.CellPadding = 0;
            appearance57.BackColor = System.Drawing.SystemColors.Control;
            appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance57.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance57.BorderColor = System.Drawing.SystemColors.Window;
            this.ddlbienxe_lay.DisplayLayout.Override.GroupByRowAppearance = appearance57;
            appearance58.TextHAlignAsString = "Left";
            this.ddlbienxe_lay.DisplayLayout.Override.HeaderAppearance = appearance58;
            this.ddlbienxe_lay.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ddlbienxe_lay.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.Color.Silver;
            this.ddlbienxe_lay.DisplayLayout.Override.RowAppearance = appearance59;
            this.ddlbienxe_lay.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddlbienxe_lay.DisplayLayout.Override.TemplateAddRowAppearance = appearance60;
            this.ddlbienxe_lay.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddlbienxe_lay.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddlbienxe_lay.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddlbienxe_lay.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ddlbienxe_lay.kieu = null;
            this.ddlbienxe_lay.Location = new System.Drawing.Point(66, 320);
            this.ddlbienxe_lay.Name = "ddlbienxe_lay";
            this.ddlbienxe_lay.Size = new System.Drawing.Size(110, 22);
            this.ddlbienxe_lay.TabIndex = 29;
            this.ddlbienxe_lay.ten = "";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new System.Drawing.Point(178, 326);
            label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(36, 14);
            label38.TabIndex = 473;
            label38.Text = "Lái xe";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(6, 324);
            label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(37, 14);
            label39.TabIndex = 472;
            label39.Text = "Xe lấy";
            // 
            // ddlbienxe_phat
            // 
            this.ddlbienxe_phat.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ddlbienxe_phat.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddlbienxe_phat.DisplayLayout.Appearance = appearance61;
            this.ddlbienxe_phat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddlbienxe_phat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.ddlbienxe_phat.DisplayLayout.GroupByBox.Appearance = appearance62;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddlbienxe_phat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance63;
            this.ddlbienxe_phat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance64.BackColor2 = System.Drawing.SystemColors.Control;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddlbienxe_phat.DisplayLayout.GroupByBox.PromptAppearance = appearance64;
            this.ddlbienxe_phat.DisplayLayout.MaxColScrollRegions = 1;
            this.ddlbienxe_phat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddlbienxe_phat.DisplayLayout.Override.ActiveCellAppearance = appearance65;
            appearance66.BackColor = System.Drawing.SystemColors.Highlight;
            appearance66.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddlbienxe_phat.DisplayLayout.Override.ActiveRowAppearance = appearance66;
            this.ddlbienxe_phat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddlbienxe_phat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            this.ddlbienxe_phat.DisplayLayout.Override.CardAreaAppearance = appearance67;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            appearance68.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddlbienxe_phat.DisplayLayout.Override.CellAppearance = appearance68;
            this.ddlbienxe_phat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ddlbienxe_phat.DisplayLayout.Override.CellPadding = 0;
            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.ddlbienxe_phat.DisplayLayout.Override.GroupByRowAppearance = appearance69;
            appearance70.TextHAlignAsString = "Left";
            this.ddlbienxe_phat.DisplayLayout.Override.HeaderAppearance = appearance70;
            this.ddlbienxe_phat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ddlbienxe_phat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            this.ddlbienxe_phat.DisplayLayout.Override.RowAppearance = appearance71;
            this.ddlbienxe_phat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddlbienxe_phat.DisplayLayout.Override.TemplateAddRowAppearance = appearance72;
            this.ddlbienxe_phat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddlbienxe_phat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddlbienxe_phat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddlbienxe_phat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ddlbienxe_phat.kieu = null;
            this.ddlbienxe_phat.Location = new System.Drawing.Point(440, 321);
            this.ddlbienxe_phat.Name = "ddlbienxe_phat";
            this.ddlbienxe_phat.Size = new System.Drawing.Size(137, 22);
            this.ddlbienxe_phat.TabIndex = 31;
            this.ddlbienxe_phat.ten = "";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new System.Drawing.Point(380, 324);
            label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(44, 14);
            label40.TabIndex = 475;
            label40.Text = "Xe phát";
            // 
            // ddllai_xe_phat
            // 
            this.ddllai_xe_phat.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ddllai_xe_phat.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            appearance73.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddllai_xe_phat.DisplayLayout.Appearance = appearance73;
            this.ddllai_xe_phat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddllai_xe_phat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance74.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance74.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance74.BorderColor = System.Drawing.SystemColors.Window;
            this.ddllai_xe_phat.DisplayLayout.GroupByBox.Appearance = appearance74;
            appearance75.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddllai_xe_phat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance75;
            this.ddllai_xe_phat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance76.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance76.BackColor2 = System.Drawing.SystemColors.Control;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance76.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddllai_xe_phat.DisplayLayout.GroupByBox.PromptAppearance = appearance76;
            this.ddllai_xe_phat.DisplayLayout.MaxColScrollRegions = 1;
            this.ddllai_xe_phat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddllai_xe_phat.DisplayLayout.Override.ActiveCellAppearance = appearance77;
            appearance78.BackColor = System.Drawing.SystemColors.Highlight;
            appearance78.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddllai_xe_phat.DisplayLayout.Override.ActiveRowAppearance = appearance78;
            this.ddllai_xe_phat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddllai_xe_phat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            this.ddllai_xe_phat.DisplayLayout.Override.CardAreaAppearance = appearance79;
            appearance80.BorderColor = System.Drawing.Color.Silver;
            appearance80.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddllai_xe_phat.DisplayLayout.Override.CellAppearance = appearance80;
            this.ddllai_xe_phat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ddllai_xe_phat.DisplayLayout.Override.CellPadding = 0;
            appearance81.BackColor = System.Drawing.SystemColors.Control;
            appearance81.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance81.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance81.BorderColor = System.Drawing.SystemColors.Window;
            this.ddllai_xe_phat.DisplayLayout.Override.GroupByRowAppearance = appearance81;
            appearance82.TextHAlignAsString = "Left";
            this.ddllai_xe_phat.DisplayLayout.Override.HeaderAppearance = appearance82;
            this.ddllai_xe_phat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ddllai_xe_phat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            appearance83.BorderColor = System.Drawing.Color.Silver;
            this.ddllai_xe_phat.DisplayLayout.Override.RowAppearance = appearance83;
            this.ddllai_xe_phat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance84.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddllai_xe_phat.DisplayLayout.Override.TemplateAddRowAppearance = appearance84;
            this.ddllai_xe_phat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddllai_xe_phat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddllai_xe_phat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddllai_xe_phat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ddllai_xe_phat.kieu = null;
            this.ddllai_xe_phat.Location = new System.Drawing.Point(638, 316);
            this.ddllai_xe_phat.Name = "ddllai_xe_phat";
            this.ddllai_xe_phat.Size = new System.Drawing.Size(221, 22);
            this.ddllai_xe_phat.TabIndex = 32;
            this.ddllai_xe_phat.ten = "";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(577, 323);
            label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(36, 14);
            label41.TabIndex = 477;
            label41.Text = "Lái xe";
            // 
            // txtso_khoang
            // 
            txtso_khoang.Location = new System.Drawing.Point(440, 251);
            txtso_khoang.Name = "txtso_khoang";
            txtso_khoang.Size = new System.Drawing.Size(135, 20);
            txtso_khoang.TabIndex = 27;
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new System.Drawing.Point(375, 253);
            label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(58, 14);
            label42.TabIndex = 479;
            label42.Text = "Số khoang";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(380, 361);
            label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(43, 14);
            label43.TabIndex = 481;
            label43.Text = "Ngày đi";
            // 
            // ngay_di
            // 
            appearance85.TextHAlignAsString = "Center";
            ngay_di.Appearance = appearance85;
            ngay_di.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ngay_di.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.FormatText;
            ngay_di.f_sht_tkhao = "";
            ngay_di.f_tkhao = "";
            ngay_di.InputMask = "{LOC}dd/mm/yyyy";
            ngay_di.kieu_date = false;
            ngay_di.ktra = false;
            ngay_di.Location = new System.Drawing.Point(440, 359);
            ngay_di.Name = "ngay_di";
            ngay_di.PromptChar = ' ';
            ngay_di.Size = new System.Drawing.Size(134, 20);
            ngay_di.TabIndex = 35;
            ngay_di.ten = "";
            ngay_di.Text = "26/02/2024";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new System.Drawing.Point(380, 406);
            label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(29, 14);
            label44.TabIndex = 482;
            label44.Text = "COD";
            // 
            // txtcod
            // 
            appearance86.TextHAlignAsString = "Right";
            txtcod.Appearance = appearance86;
            txtcod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtcod.gchu = "";
            txtcod.Location = new System.Drawing.Point(441, 399);
            txtcod.MaskInput = "{LOC}nnn,nnn,nnn,nnn,nnn";
            txtcod.Name = "txtcod";
            txtcod.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            txtcod.PromptChar = ' ';
            txtcod.Size = new System.Drawing.Size(134, 25);
            txtcod.so_nguyen = 15;
            txtcod.TabIndex = 40;
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new System.Drawing.Point(6, 440);
            label45.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(48, 14);
            label45.TabIndex = 484;
            label45.Text = "KH nhận";
            label45.Visible = false;
            // 
            // dr_kh_nhan
            // 
            dr_kh_nhan.FormattingEnabled = true;
            dr_kh_nhan.kieu = null;
            dr_kh_nhan.Location = new System.Drawing.Point(66, 437);
            dr_kh_nhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dr_kh_nhan.Name = "dr_kh_nhan";
            dr_kh_nhan.Size = new System.Drawing.Size(110, 22);
            dr_kh_nhan.TabIndex = 41;
            dr_kh_nhan.ten = "";
            // 
            // ultraLabel1
            // 
            ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            ultraLabel1.Location = new System.Drawing.Point(295, 5);
            ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(43, 26);
            ultraLabel1.TabIndex = 487;
            ultraLabel1.Text = "Đến";
            // 
            // chi_nhanh
            // 
            this.chi_nhanh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.chi_nhanh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.chi_nhanh.DisplayLayout.Appearance = appearance87;
            this.chi_nhanh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.chi_nhanh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance88.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance88.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance88.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance88.BorderColor = System.Drawing.SystemColors.Window;
            this.chi_nhanh.DisplayLayout.GroupByBox.Appearance = appearance88;
            appearance89.ForeColor = System.Drawing.SystemColors.GrayText;
            this.chi_nhanh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance89;
            this.chi_nhanh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance90.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance90.BackColor2 = System.Drawing.SystemColors.Control;
            appearance90.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance90.ForeColor = System.Drawing.SystemColors.GrayText;
            this.chi_nhanh.DisplayLayout.GroupByBox.PromptAppearance = appearance90;
            this.chi_nhanh.DisplayLayout.MaxColScrollRegions = 1;
            this.chi_nhanh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance91.BackColor = System.Drawing.SystemColors.Window;
            appearance91.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chi_nhanh.DisplayLayout.Override.ActiveCellAppearance = appearance91;
            appearance92.BackColor = System.Drawing.SystemColors.Highlight;
            appearance92.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chi_nhanh.DisplayLayout.Override.ActiveRowAppearance = appearance92;
            this.chi_nhanh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.chi_nhanh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            this.chi_nhanh.DisplayLayout.Override.CardAreaAppearance = appearance93;
            appearance94.BorderColor = System.Drawing.Color.Silver;
            appearance94.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.chi_nhanh.DisplayLayout.Override.CellAppearance = appearance94;
            this.chi_nhanh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.chi_nhanh.DisplayLayout.Override.CellPadding = 0;
            appearance95.BackColor = System.Drawing.SystemColors.Control;
            appearance95.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance95.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance95.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance95.BorderColor = System.Drawing.SystemColors.Window;
            this.chi_nhanh.DisplayLayout.Override.GroupByRowAppearance = appearance95;
            appearance96.TextHAlignAsString = "Left";
            this.chi_nhanh.DisplayLayout.Override.HeaderAppearance = appearance96;
            this.chi_nhanh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.chi_nhanh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance97.BackColor = System.Drawing.SystemColors.Window;
            appearance97.BorderColor = System.Drawing.Color.Silver;
            this.chi_nhanh.DisplayLayout.Override.RowAppearance = appearance97;
            this.chi_nhanh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance98.BackColor = System.Drawing.SystemColors.ControlLight;
            this.chi_nhanh.DisplayLayout.Override.TemplateAddRowAppearance = appearance98;
            this.chi_nhanh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.chi_nhanh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.chi_nhanh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.chi_nhanh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.chi_nhanh.kieu = null;
            this.chi_nhanh.Location = new System.Drawing.Point(638, 355);
            this.chi_nhanh.Name = "chi_nhanh";
            this.chi_nhanh.Size = new System.Drawing.Size(221, 22);
            this.chi_nhanh.TabIndex = 36;
            this.chi_nhanh.ten = "";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(577, 362);
            label46.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(62, 14);
            label46.TabIndex = 489;
            label46.Text = "B.cục nhận";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Location = new System.Drawing.Point(182, 136);
            label47.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(53, 14);
            label47.TabIndex = 495;
            label47.Text = "Ngày cấp";
            // 
            // noi_cap_cccd
            // 
            noi_cap_cccd.Location = new System.Drawing.Point(442, 128);
            noi_cap_cccd.Name = "noi_cap_cccd";
            noi_cap_cccd.Size = new System.Drawing.Size(133, 20);
            noi_cap_cccd.TabIndex = 12;
            // 
            // cccd
            // 
            appearance99.ForeColor = System.Drawing.Color.MediumBlue;
            appearance99.TextHAlignAsString = "Center";
            cccd.Appearance = appearance99;
            cccd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            cccd.f_sht_tkhao = "";
            cccd.f_tkhao = "";
            cccd.gchu = "";
            cccd.kt_loc = "/:";
            cccd.ktra = "";
            cccd.lke = "";
            cccd.Location = new System.Drawing.Point(66, 128);
            cccd.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            cccd.Name = "cccd";
            cccd.Size = new System.Drawing.Size(110, 21);
            cccd.TabIndex = 10;
            cccd.ten = "";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new System.Drawing.Point(6, 133);
            label48.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(35, 14);
            label48.TabIndex = 494;
            label48.Text = "CCCD";
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = new System.Drawing.Point(378, 132);
            label49.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(44, 14);
            label49.TabIndex = 493;
            label49.Text = "Nơi cấp";
            // 
            // ngay_cccd
            // 
            appearance100.TextHAlignAsString = "Center";
            ngay_cccd.Appearance = appearance100;
            ngay_cccd.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ngay_cccd.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.FormatText;
            ngay_cccd.f_sht_tkhao = "";
            ngay_cccd.f_tkhao = "";
            ngay_cccd.InputMask = "{LOC}dd/mm/yyyy";
            ngay_cccd.kieu_date = false;
            ngay_cccd.ktra = false;
            ngay_cccd.Location = new System.Drawing.Point(237, 130);
            ngay_cccd.Name = "ngay_cccd";
            ngay_cccd.PromptChar = ' ';
            ngay_cccd.Size = new System.Drawing.Size(134, 20);
            ngay_cccd.TabIndex = 11;
            ngay_cccd.ten = "";
            ngay_cccd.Text = "26/02/2024";
            // 
            // hang_khong_welvaza
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1344, 606);
            Controls.Add(ngay_cccd);
            Controls.Add(label47);
            Controls.Add(noi_cap_cccd);
            Controls.Add(cccd);
            Controls.Add(label48);
            Controls.Add(label49);
            Controls.Add(chi_nhanh);
            Controls.Add(label46);
            Controls.Add(rong);
            Controls.Add(thue_suat);
            Controls.Add(gr_lke);
            Controls.Add(ultraLabel1);
            Controls.Add(dr_kh_nhan);
            Controls.Add(label45);
            Controls.Add(txtcod);
            Controls.Add(label44);
            Controls.Add(ngay_di);
            Controls.Add(label43);
            Controls.Add(txtso_khoang);
            Controls.Add(label42);
            Controls.Add(ddllai_xe_phat);
            Controls.Add(label41);
            Controls.Add(ddlbienxe_phat);
            Controls.Add(label40);
            Controls.Add(ddllai_xe_lay);
            Controls.Add(ddlbienxe_lay);
            Controls.Add(label38);
            Controls.Add(label39);
            Controls.Add(label37);
            Controls.Add(label36);
            Controls.Add(nv_gn);
            Controls.Add(sokien);
            Controls.Add(label28);
            Controls.Add(vat);
            Controls.Add(label35);
            Controls.Add(tn_qt);
            Controls.Add(lbl_den);
            Controls.Add(dvi_tinh);
            Controls.Add(don_gia);
            Controls.Add(label34);
            Controls.Add(m3);
            Controls.Add(m3_t);
            Controls.Add(chk_vat);
            Controls.Add(label33);
            Controls.Add(chon);
            Controls.Add(trang_thai);
            Controls.Add(label32);
            Controls.Add(xem_a5);
            Controls.Add(btn_in_a5);
            Controls.Add(dr_giaonhan);
            Controls.Add(tien_tt);
            Controls.Add(cuoc_chinh);
            Controls.Add(dthu);
            Controls.Add(label31);
            Controls.Add(dvu_db);
            Controls.Add(label30);
            Controls.Add(label29);
            Controls.Add(gio);
            Controls.Add(ma_kh);
            Controls.Add(giamgia);
            Controls.Add(pthuc);
            Controls.Add(kluong);
            Controls.Add(label27);
            Controls.Add(kluong_qd);
            Controls.Add(cao);
            Controls.Add(dai);
            Controls.Add(label26);
            Controls.Add(nd);
            Controls.Add(label25);
            Controls.Add(label24);
            Controls.Add(label23);
            Controls.Add(label22);
            Controls.Add(label21);
            Controls.Add(label20);
            Controls.Add(ddl_noiphat);
            Controls.Add(ret_ma_kh);
            Controls.Add(btnbosung);
            Controls.Add(label19);
            Controls.Add(pt_tt);
            Controls.Add(label18);
            Controls.Add(label16);
            Controls.Add(label4);
            Controls.Add(soid);
            Controls.Add(dr_dichvu);
            Controls.Add(label17);
            Controls.Add(dc_nhan);
            Controls.Add(dc_gui);
            Controls.Add(label15);
            Controls.Add(label12);
            Controls.Add(kh_nhan);
            Controls.Add(kh_gui);
            Controls.Add(so_hieu);
            Controls.Add(btn_in);
            Controls.Add(label14);
            Controls.Add(ngay_adung);
            Controls.Add(label13);
            Controls.Add(btn_huy);
            Controls.Add(btn_moi);
            Controls.Add(btn_luu);
            Controls.Add(label11);
            Controls.Add(label10);
            Controls.Add(dt_nhan);
            Controls.Add(label9);
            Controls.Add(label8);
            Controls.Add(dthoai_gui);
            Controls.Add(label6);
            Controls.Add(label7);
            Controls.Add(label5);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(dr_hang);
            Controls.Add(label1);
            DoubleBuffered = true;
            esc = true;
            Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            MaximizeBox = false;
            Name = "hang_khong_welvaza";
            Text = "Nhập liệu hàng hóa";
            Load += new System.EventHandler(hang_khong_Load);
            TextChanged += new System.EventHandler(hang_khong_TextChanged);
            ((System.ComponentModel.ISupportInitialize)(chon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(soid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(so_hieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nv_gn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tien_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_chinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dthu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvu_db)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(giamgia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kluong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sokien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kluong_qd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ddl_noiphat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dt_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dthoai_gui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(don_gia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvi_tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tn_qt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(thue_suat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ddllai_xe_lay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ddlbienxe_lay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ddlbienxe_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ddllai_xe_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtcod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chi_nhanh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cccd)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
