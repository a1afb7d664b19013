/*
 * Lays out the railway bill entry form: its input controls, the grid gr_lke bound to
 * ultraDataSource1's 41 columns, most of them hidden, and each control's event handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using System.Management;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
namespace QuameFen.Forms.GD
{
    public partial class duong_sat : fnhap
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kh_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dt_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nnhan_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthoai_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_kien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("met_khoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("noi_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn56 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("giao_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn57 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn59 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("giamgia");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn61 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn62 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn63 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("rong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn64 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cao");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn65 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn66 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_t");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn67 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn68 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nv_gn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn69 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu_db");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn70 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn71 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_met_khoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn72 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn73 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_adung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn74 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_toa");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn75 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vi_tri");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn76 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn77 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xe_thu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn78 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phi_thu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn79 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xe_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn80 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phi_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn81 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_hang");
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn151 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn152 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn153 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn154 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn155 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kh_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn156 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn157 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dt_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn158 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nnhan_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn159 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn160 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthoai_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn161 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn163 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("met_khoi", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn165 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("noi_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn166 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("giao_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn167 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn168 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn169 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("giamgia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn170 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn171 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn172 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn173 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn174 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cao");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn175 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn176 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_t");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn177 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn178 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nv_gn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn179 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu_db");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn180 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn181 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_met_khoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn182 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn183 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_adung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn184 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_toa");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn185 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vi_tri");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn186 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn187 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xe_thu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn188 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_thu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn189 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xe_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn190 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn191 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_hang");
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            this.tip_tt = new System.Windows.Forms.ToolTip(this.components);
            this.chon = new Cthuvien.nhom();
            this.trang_thai = new Cthuvien.kieu();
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
            this.label26 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.so_toa = new System.Windows.Forms.TextBox();
            this.vi_tri = new System.Windows.Forms.TextBox();
            this.tien_cod = new Cthuvien.so();
            this.label35 = new System.Windows.Forms.Label();
            this.met_khoi = new Cthuvien.so();
            this.label36 = new System.Windows.Forms.Label();
            this.cuoc_met_khoi = new Cthuvien.so();
            this.label37 = new System.Windows.Forms.Label();
            this.phi_thu = new Cthuvien.so();
            this.label38 = new System.Windows.Forms.Label();
            this.xe_thu = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.xe_phat = new System.Windows.Forms.TextBox();
            this.phi_phat = new Cthuvien.so();
            this.label41 = new System.Windows.Forms.Label();
            this.ma_hang = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.chon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.trang_thai).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.tien_cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.met_khoi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_met_khoi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phi_thu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phi_phat)).BeginInit();
            this.SuspendLayout();
            // 
            // chon
            // 
            appearance1.TextHAlignAsString = "Center";
            this.chon.Appearance = appearance1;
            this.chon.cthich = "T-Toàn bộ; N-NSD";
            this.chon.gchu = "";
            this.chon.lke = "T;N";
            this.chon.Location = new System.Drawing.Point(1216, 25);
            this.chon.Name = "chon";
            this.chon.Size = new System.Drawing.Size(27, 21);
            this.chon.TabIndex = 422;
            this.chon.Tag = ((object)(0));
            this.chon.ten = "";
            this.chon.Text = "T";
            this.tip_tt.SetToolTip(this.chon, "T-Toàn bộ; N:NSD");
            this.chon.Leave += new System.EventHandler(this.chon_Leave);
            // 
            // trang_thai
            // 
            appearance2.TextHAlignAsString = "Center";
            this.trang_thai.Appearance = appearance2;
            this.trang_thai.lke = "Gốc;Cắt lại";
            this.trang_thai.Location = new System.Drawing.Point(65, 1);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.ReadOnly = true;
            this.trang_thai.Size = new System.Drawing.Size(111, 21);
            this.trang_thai.TabIndex = 46;
            this.trang_thai.Tag = ((object)(0));
            this.trang_thai.ten = "";
            this.trang_thai.Text = "Gốc";
            this.tip_tt.SetToolTip(this.trang_thai, "Gốc; Cắt lại");
            // 
            // pt_tt
            // 
            this.pt_tt.AutoSize = true;
            this.pt_tt.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pt_tt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pt_tt.Location = new System.Drawing.Point(624, 632);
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
            appearance3.ForeColor = System.Drawing.Color.MediumBlue;
            appearance3.TextHAlignAsString = "Center";
            this.soid.Appearance = appearance3;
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
            appearance4.ForeColor = System.Drawing.Color.MediumBlue;
            appearance4.TextHAlignAsString = "Center";
            this.so_hieu.Appearance = appearance4;
            this.so_hieu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_hieu.f_sht_tkhao = "";
            this.so_hieu.f_tkhao = "";
            this.so_hieu.gchu = "";
            this.so_hieu.kt_loc = "/:";
            this.so_hieu.ktra = "";
            this.so_hieu.lke = "";
            this.so_hieu.Location = new System.Drawing.Point(75, 208);
            this.so_hieu.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(101, 21);
            this.so_hieu.TabIndex = 10;
            this.so_hieu.ten = "";
            this.tip_tt.SetToolTip(this.so_hieu, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn41,
            ultraDataColumn42,
            ultraDataColumn43,
            ultraDataColumn44,
            ultraDataColumn45,
            ultraDataColumn46,
            ultraDataColumn47,
            ultraDataColumn48,
            ultraDataColumn49,
            ultraDataColumn50,
            ultraDataColumn51,
            ultraDataColumn52,
            ultraDataColumn53,
            ultraDataColumn54,
            ultraDataColumn55,
            ultraDataColumn56,
            ultraDataColumn57,
            ultraDataColumn58,
            ultraDataColumn59,
            ultraDataColumn60,
            ultraDataColumn61,
            ultraDataColumn62,
            ultraDataColumn63,
            ultraDataColumn64,
            ultraDataColumn65,
            ultraDataColumn66,
            ultraDataColumn67,
            ultraDataColumn68,
            ultraDataColumn69,
            ultraDataColumn70,
            ultraDataColumn71,
            ultraDataColumn72,
            ultraDataColumn73,
            ultraDataColumn74,
            ultraDataColumn75,
            ultraDataColumn76,
            ultraDataColumn77,
            ultraDataColumn78,
            ultraDataColumn79,
            ultraDataColumn80,
            ultraDataColumn81});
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
            appearance107.ForeColor = System.Drawing.Color.MediumBlue;
            appearance107.TextHAlignAsString = "Center";
            this.nv_gn.Appearance = appearance107;
            this.nv_gn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.nv_gn.f_sht_tkhao = "";
            this.nv_gn.f_tkhao = "";
            this.nv_gn.gchu = "";
            this.nv_gn.kt_loc = "/:";
            this.nv_gn.ktra = "";
            this.nv_gn.lke = "";
            this.nv_gn.Location = new System.Drawing.Point(428, 282);
            this.nv_gn.Name = "nv_gn";
            this.nv_gn.Size = new System.Drawing.Size(101, 21);
            this.nv_gn.TabIndex = 20;
            this.nv_gn.ten = "";
            this.nv_gn.TextChanged += new System.EventHandler(this.nv_gn_TextChanged);
            this.nv_gn.Leave += new System.EventHandler(this.nv_gn_Leave);
            // 
            // xem_a5
            // 
            this.xem_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            this.xem_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xem_a5.Location = new System.Drawing.Point(308, 624);
            this.xem_a5.Name = "xem_a5";
            this.xem_a5.Size = new System.Drawing.Size(75, 25);
            this.xem_a5.TabIndex = 37;
            this.xem_a5.Text = "Xem A5";
            this.xem_a5.Click += new System.EventHandler(this.xem_a5_Click);
            // 
            // btn_in_a5
            // 
            this.btn_in_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            this.btn_in_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_in_a5.Location = new System.Drawing.Point(393, 624);
            this.btn_in_a5.Name = "btn_in_a5";
            this.btn_in_a5.Size = new System.Drawing.Size(75, 25);
            this.btn_in_a5.TabIndex = 38;
            this.btn_in_a5.Text = "in A5";
            this.btn_in_a5.Click += new System.EventHandler(this.btn_in_a5_Click);
            // 
            // dr_giaonhan
            // 
            this.dr_giaonhan.FormattingEnabled = true;
            this.dr_giaonhan.kieu = null;
            this.dr_giaonhan.Location = new System.Drawing.Point(658, 245);
            this.dr_giaonhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_giaonhan.Name = "dr_giaonhan";
            this.dr_giaonhan.Size = new System.Drawing.Size(101, 22);
            this.dr_giaonhan.TabIndex = 17;
            this.dr_giaonhan.ten = "";
            this.dr_giaonhan.Leave += new System.EventHandler(this.dr_giaonhan_Leave);
            // 
            // tien_tt
            // 
            appearance108.TextHAlignAsString = "Right";
            this.tien_tt.Appearance = appearance108;
            this.tien_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tien_tt.gchu = "";
            this.tien_tt.Location = new System.Drawing.Point(255, 523);
            this.tien_tt.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tien_tt.Name = "tien_tt";
            this.tien_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tien_tt.PromptChar = ' ';
            this.tien_tt.Size = new System.Drawing.Size(101, 25);
            this.tien_tt.so_nguyen = 13;
            this.tien_tt.TabIndex = 33;
            this.tien_tt.Leave += new System.EventHandler(this.tien_tt_Leave);
            // 
            // cuoc_chinh
            // 
            appearance109.TextHAlignAsString = "Right";
            this.cuoc_chinh.Appearance = appearance109;
            this.cuoc_chinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_chinh.gchu = "";
            this.cuoc_chinh.Location = new System.Drawing.Point(255, 383);
            this.cuoc_chinh.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_chinh.Name = "cuoc_chinh";
            this.cuoc_chinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_chinh.PromptChar = ' ';
            this.cuoc_chinh.ReadOnly = true;
            this.cuoc_chinh.Size = new System.Drawing.Size(101, 25);
            this.cuoc_chinh.so_nguyen = 13;
            this.cuoc_chinh.TabIndex = 23;
            // 
            // dthu
            // 
            appearance110.TextHAlignAsString = "Right";
            this.dthu.Appearance = appearance110;
            this.dthu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dthu.gchu = "";
            this.dthu.Location = new System.Drawing.Point(255, 462);
            this.dthu.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.dthu.Name = "dthu";
            this.dthu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dthu.PromptChar = ' ';
            this.dthu.Size = new System.Drawing.Size(101, 25);
            this.dthu.so_nguyen = 13;
            this.dthu.TabIndex = 31;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(181, 470);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 14);
            this.label31.TabIndex = 417;
            this.label31.Text = "Tổng cước";
            // 
            // dvu_db
            // 
            appearance111.TextHAlignAsString = "Right";
            this.dvu_db.Appearance = appearance111;
            this.dvu_db.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dvu_db.gchu = "";
            this.dvu_db.Location = new System.Drawing.Point(75, 383);
            this.dvu_db.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.dvu_db.Name = "dvu_db";
            this.dvu_db.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dvu_db.PromptChar = ' ';
            this.dvu_db.Size = new System.Drawing.Size(101, 25);
            this.dvu_db.so_nguyen = 13;
            this.dvu_db.TabIndex = 22;
            this.dvu_db.Leave += new System.EventHandler(this.dvu_db_Leave);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(11, 386);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(36, 14);
            this.label30.TabIndex = 415;
            this.label30.Text = "DVDB";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(11, 471);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(37, 14);
            this.label29.TabIndex = 413;
            this.label29.Text = "P.thức";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(355, 286);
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
            valueListItem31.DataValue = "1";
            valueListItem31.DisplayText = "16h";
            valueListItem32.DataValue = "2";
            valueListItem32.DisplayText = "18h";
            valueListItem33.DataValue = "3";
            valueListItem33.DisplayText = "23h";
            this.gio.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem31,
            valueListItem32,
            valueListItem33});
            this.gio.kieu = null;
            this.gio.Location = new System.Drawing.Point(658, 278);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(101, 25);
            this.gio.TabIndex = 21;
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
            appearance112.BackColor = System.Drawing.SystemColors.Window;
            appearance112.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance112;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance113.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance113.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance113.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance113.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance113;
            appearance114.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance114;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance115.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance115.BackColor2 = System.Drawing.SystemColors.Control;
            appearance115.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance115.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance115;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance116.BackColor = System.Drawing.SystemColors.Window;
            appearance116.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance116;
            appearance117.BackColor = System.Drawing.SystemColors.Highlight;
            appearance117.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance117;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance118.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance118;
            appearance119.BorderColor = System.Drawing.Color.Silver;
            appearance119.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance119;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance120.BackColor = System.Drawing.SystemColors.Control;
            appearance120.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance120.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance120.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance120.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance120;
            appearance121.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance121;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance122.BackColor = System.Drawing.SystemColors.Window;
            appearance122.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance122;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance123.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance123;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(65, 69);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(111, 22);
            this.ma_kh.TabIndex = 2;
            this.ma_kh.ten = "";
            this.ma_kh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_kh_KeyDown_1);
            this.ma_kh.Leave += new System.EventHandler(this.dr_kh1_Leave);
            // 
            // giamgia
            // 
            appearance124.TextHAlignAsString = "Right";
            this.giamgia.Appearance = appearance124;
            this.giamgia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.giamgia.gchu = "";
            this.giamgia.Location = new System.Drawing.Point(255, 494);
            this.giamgia.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.giamgia.Name = "giamgia";
            this.giamgia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.giamgia.PromptChar = ' ';
            this.giamgia.Size = new System.Drawing.Size(101, 25);
            this.giamgia.so_nguyen = 13;
            this.giamgia.TabIndex = 32;
            this.giamgia.ValueChanged += new System.EventHandler(this.giamgia_ValueChanged);
            this.giamgia.Leave += new System.EventHandler(this.giamgia_Leave);
            // 
            // pthuc
            // 
            this.pthuc.FormattingEnabled = true;
            this.pthuc.kieu = null;
            this.pthuc.Location = new System.Drawing.Point(75, 469);
            this.pthuc.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pthuc.Name = "pthuc";
            this.pthuc.Size = new System.Drawing.Size(101, 22);
            this.pthuc.TabIndex = 30;
            this.pthuc.ten = "";
            this.pthuc.SelectedIndexChanged += new System.EventHandler(this.pthuc_SelectedIndexChanged);
            this.pthuc.Leave += new System.EventHandler(this.pthuc_Leave);
            // 
            // kluong
            // 
            appearance125.TextHAlignAsString = "Right";
            this.kluong.Appearance = appearance125;
            this.kluong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kluong.gchu = "";
            this.kluong.Location = new System.Drawing.Point(75, 246);
            this.kluong.MaskInput = "{LOC}n,nnn,nnn,nnn.n";
            this.kluong.Name = "kluong";
            this.kluong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong.PromptChar = ' ';
            this.kluong.Size = new System.Drawing.Size(101, 25);
            this.kluong.so_nguyen = 10;
            this.kluong.so_tp = 1;
            this.kluong.TabIndex = 14;
            this.kluong.Leave += new System.EventHandler(this.kluong_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(181, 530);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(61, 14);
            this.label27.TabIndex = 408;
            this.label27.Text = "Thanh toán";
            // 
            // sokien
            // 
            appearance126.TextHAlignAsString = "Right";
            this.sokien.Appearance = appearance126;
            this.sokien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sokien.gchu = "";
            this.sokien.Location = new System.Drawing.Point(428, 246);
            this.sokien.MaskInput = "{LOC}nnn";
            this.sokien.Name = "sokien";
            this.sokien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.sokien.PromptChar = ' ';
            this.sokien.Size = new System.Drawing.Size(101, 25);
            this.sokien.so_nguyen = 3;
            this.sokien.TabIndex = 16;
            this.sokien.ValueChanged += new System.EventHandler(this.sokien_ValueChanged);
            this.sokien.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sokien_KeyDown);
            this.sokien.Leave += new System.EventHandler(this.sokien_Leave);
            // 
            // kluong_qd
            // 
            appearance127.TextHAlignAsString = "Right";
            this.kluong_qd.Appearance = appearance127;
            this.kluong_qd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kluong_qd.gchu = "";
            this.kluong_qd.Location = new System.Drawing.Point(261, 668);
            this.kluong_qd.MaskInput = "{LOC}n,nnn.n";
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_qd.PromptChar = ' ';
            this.kluong_qd.Size = new System.Drawing.Size(110, 25);
            this.kluong_qd.so_nguyen = 4;
            this.kluong_qd.so_tp = 1;
            this.kluong_qd.TabIndex = 41;
            this.kluong_qd.Visible = false;
            this.kluong_qd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kluong_qd_KeyDown);
            this.kluong_qd.Leave += new System.EventHandler(this.kluong_qd_Leave);
            // 
            // rong
            // 
            appearance128.TextHAlignAsString = "Right";
            this.rong.Appearance = appearance128;
            this.rong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rong.gchu = "";
            this.rong.Location = new System.Drawing.Point(561, 671);
            this.rong.MaskInput = "{LOC}nnn";
            this.rong.Name = "rong";
            this.rong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.rong.PromptChar = ' ';
            this.rong.Size = new System.Drawing.Size(38, 25);
            this.rong.so_nguyen = 3;
            this.rong.TabIndex = 43;
            this.rong.Visible = false;
            this.rong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rong_KeyDown);
            // 
            // cao
            // 
            appearance129.TextHAlignAsString = "Right";
            this.cao.Appearance = appearance129;
            this.cao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cao.gchu = "";
            this.cao.Location = new System.Drawing.Point(625, 671);
            this.cao.MaskInput = "{LOC}nnn";
            this.cao.Name = "cao";
            this.cao.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cao.PromptChar = ' ';
            this.cao.Size = new System.Drawing.Size(83, 25);
            this.cao.so_nguyen = 3;
            this.cao.TabIndex = 44;
            this.cao.Visible = false;
            this.cao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cao_KeyDown);
            // 
            // dai
            // 
            appearance140.TextHAlignAsString = "Right";
            this.dai.Appearance = appearance140;
            this.dai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dai.gchu = "";
            this.dai.Location = new System.Drawing.Point(471, 671);
            this.dai.MaskInput = "{LOC}nnn";
            this.dai.Name = "dai";
            this.dai.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dai.PromptChar = ' ';
            this.dai.Size = new System.Drawing.Size(68, 25);
            this.dai.so_nguyen = 3;
            this.dai.TabIndex = 42;
            this.dai.Visible = false;
            this.dai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dai_KeyDown);
            // 
            // nd
            // 
            this.nd.Location = new System.Drawing.Point(75, 317);
            this.nd.Multiline = true;
            this.nd.Name = "nd";
            this.nd.Size = new System.Drawing.Size(684, 55);
            this.nd.TabIndex = 21;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(11, 349);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 14);
            this.label25.TabIndex = 402;
            this.label25.Text = "N.dung";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(207, 681);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(39, 14);
            this.label24.TabIndex = 399;
            this.label24.Text = "KL QĐ";
            this.label24.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(608, 679);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(14, 14);
            this.label23.TabIndex = 397;
            this.label23.Text = "C";
            this.label23.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(545, 679);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(14, 14);
            this.label22.TabIndex = 395;
            this.label22.Text = "R";
            this.label22.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(447, 679);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(14, 14);
            this.label21.TabIndex = 393;
            this.label21.Text = "D";
            this.label21.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 212);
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
            valueListItem34.DataValue = "700000";
            valueListItem34.DisplayText = "Hồ chí minh";
            valueListItem35.DataValue = "550000";
            valueListItem35.DisplayText = "Đà nẵng";
            this.ddl_noiphat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem34,
            valueListItem35});
            this.ddl_noiphat.kieu = null;
            this.ddl_noiphat.Location = new System.Drawing.Point(65, 107);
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
            this.ret_ma_kh.Location = new System.Drawing.Point(727, 636);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 391;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // btnbosung
            // 
            this.btnbosung.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            this.btnbosung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnbosung.Location = new System.Drawing.Point(658, 636);
            this.btnbosung.Name = "btnbosung";
            this.btnbosung.Size = new System.Drawing.Size(135, 25);
            this.btnbosung.TabIndex = 40;
            this.btnbosung.Text = "Bổ sung thông tin";
            this.btnbosung.Visible = false;
            this.btnbosung.Click += new System.EventHandler(this.btnbosung_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(181, 501);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 14);
            this.label19.TabIndex = 390;
            this.label19.Text = "Giảm giá";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(358, 214);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(43, 14);
            this.label18.TabIndex = 387;
            this.label18.Text = "Loại BP";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 115);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 14);
            this.label16.TabIndex = 386;
            this.label16.Text = "Nơi đến";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 69);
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
            this.dr_dichvu.Location = new System.Drawing.Point(658, 209);
            this.dr_dichvu.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_dichvu.Name = "dr_dichvu";
            this.dr_dichvu.Size = new System.Drawing.Size(101, 22);
            this.dr_dichvu.TabIndex = 13;
            this.dr_dichvu.ten = "";
            this.dr_dichvu.Leave += new System.EventHandler(this.dr_dichvu_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(604, 215);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(43, 14);
            this.label17.TabIndex = 382;
            this.label17.Text = "Dịch vụ";
            // 
            // dc_nhan
            // 
            this.dc_nhan.Location = new System.Drawing.Point(428, 111);
            this.dc_nhan.Name = "dc_nhan";
            this.dc_nhan.Size = new System.Drawing.Size(171, 20);
            this.dc_nhan.TabIndex = 8;
            // 
            // dc_gui
            // 
            this.dc_gui.Location = new System.Drawing.Point(428, 69);
            this.dc_gui.Name = "dc_gui";
            this.dc_gui.Size = new System.Drawing.Size(171, 20);
            this.dc_gui.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(355, 111);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 14);
            this.label15.TabIndex = 377;
            this.label15.Text = "Đ/c nhận";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(355, 69);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 14);
            this.label12.TabIndex = 376;
            this.label12.Text = "Đ/c gửi";
            // 
            // kh_nhan
            // 
            this.kh_nhan.Location = new System.Drawing.Point(240, 111);
            this.kh_nhan.Name = "kh_nhan";
            this.kh_nhan.Size = new System.Drawing.Size(110, 20);
            this.kh_nhan.TabIndex = 7;
            // 
            // kh_gui
            // 
            this.kh_gui.Location = new System.Drawing.Point(240, 69);
            this.kh_gui.Name = "kh_gui";
            this.kh_gui.Size = new System.Drawing.Size(111, 20);
            this.kh_gui.TabIndex = 3;
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            this.gr_lke.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn151.Header.VisiblePosition = 0;
            ultraGridColumn151.Hidden = true;
            ultraGridColumn151.Width = 93;
            ultraGridColumn152.Header.VisiblePosition = 1;
            ultraGridColumn152.Hidden = true;
            ultraGridColumn153.Header.Caption = "Số bill";
            ultraGridColumn153.Header.VisiblePosition = 2;
            ultraGridColumn153.Width = 80;
            ultraGridColumn154.Header.Caption = "Mã Kh";
            ultraGridColumn154.Header.VisiblePosition = 3;
            ultraGridColumn154.Width = 80;
            ultraGridColumn155.Header.VisiblePosition = 4;
            ultraGridColumn155.Hidden = true;
            ultraGridColumn156.Header.VisiblePosition = 5;
            ultraGridColumn156.Hidden = true;
            ultraGridColumn157.Header.VisiblePosition = 6;
            ultraGridColumn157.Hidden = true;
            ultraGridColumn158.Header.VisiblePosition = 7;
            ultraGridColumn158.Hidden = true;
            ultraGridColumn159.Header.VisiblePosition = 8;
            ultraGridColumn159.Hidden = true;
            ultraGridColumn160.Header.VisiblePosition = 9;
            ultraGridColumn160.Hidden = true;
            ultraGridColumn161.Header.Caption = "Số kiện";
            ultraGridColumn161.Header.VisiblePosition = 10;
            ultraGridColumn161.Width = 70;
            ultraGridColumn162.Header.Caption = "Khối lượng";
            ultraGridColumn162.Header.VisiblePosition = 11;
            ultraGridColumn162.Width = 80;
            ultraGridColumn163.Header.Caption = "M3";
            ultraGridColumn163.Header.VisiblePosition = 34;
            ultraGridColumn164.Header.VisiblePosition = 12;
            ultraGridColumn164.Hidden = true;
            ultraGridColumn165.Header.VisiblePosition = 13;
            ultraGridColumn165.Hidden = true;
            ultraGridColumn166.Header.VisiblePosition = 14;
            ultraGridColumn166.Hidden = true;
            ultraGridColumn167.Header.VisiblePosition = 15;
            ultraGridColumn167.Hidden = true;
            ultraGridColumn168.Header.VisiblePosition = 16;
            ultraGridColumn168.Hidden = true;
            ultraGridColumn169.Header.VisiblePosition = 17;
            ultraGridColumn169.Hidden = true;
            ultraGridColumn170.Header.VisiblePosition = 18;
            ultraGridColumn170.Hidden = true;
            ultraGridColumn171.Header.VisiblePosition = 19;
            ultraGridColumn171.Hidden = true;
            ultraGridColumn172.Header.VisiblePosition = 20;
            ultraGridColumn172.Hidden = true;
            ultraGridColumn173.Header.VisiblePosition = 21;
            ultraGridColumn173.Hidden = true;
            ultraGridColumn174.Header.VisiblePosition = 22;
            ultraGridColumn174.Hidden = true;
            ultraGridColumn175.Header.VisiblePosition = 23;
            ultraGridColumn175.Hidden = true;
            ultraGridColumn176.Header.VisiblePosition = 24;
            ultraGridColumn176.Hidden = true;
            ultraGridColumn177.Header.VisiblePosition = 25;
            ultraGridColumn177.Hidden = true;
            ultraGridColumn178.Header.VisiblePosition = 26;
            ultraGridColumn178.Hidden = true;
            ultraGridColumn179.Header.Caption = "Bổ sung";
            ultraGridColumn179.Header.VisiblePosition = 27;
            ultraGridColumn179.Width = 70;
            ultraGridColumn180.Header.VisiblePosition = 28;
            ultraGridColumn180.Hidden = true;
            ultraGridColumn181.Header.VisiblePosition = 35;
            ultraGridColumn182.Header.VisiblePosition = 29;
            ultraGridColumn182.Hidden = true;
            ultraGridColumn183.Header.VisiblePosition = 30;
            ultraGridColumn183.Hidden = true;
            ultraGridColumn184.Header.VisiblePosition = 31;
            ultraGridColumn184.Hidden = true;
            ultraGridColumn185.Header.VisiblePosition = 32;
            ultraGridColumn185.Hidden = true;
            ultraGridColumn186.Header.Caption = "COD";
            ultraGridColumn186.Header.VisiblePosition = 33;
            ultraGridColumn186.Width = 69;
            ultraGridColumn187.Header.VisiblePosition = 36;
            ultraGridColumn187.Hidden = true;
            ultraGridColumn188.Header.VisiblePosition = 37;
            ultraGridColumn188.Hidden = true;
            ultraGridColumn189.Header.VisiblePosition = 38;
            ultraGridColumn189.Hidden = true;
            ultraGridColumn190.Header.VisiblePosition = 39;
            ultraGridColumn190.Hidden = true;
            ultraGridColumn191.Header.VisiblePosition = 40;
            ultraGridColumn191.Hidden = true;
            ultraGridBand12.Columns.AddRange(new object[] {
            ultraGridColumn151,
            ultraGridColumn152,
            ultraGridColumn153,
            ultraGridColumn154,
            ultraGridColumn155,
            ultraGridColumn156,
            ultraGridColumn157,
            ultraGridColumn158,
            ultraGridColumn159,
            ultraGridColumn160,
            ultraGridColumn161,
            ultraGridColumn162,
            ultraGridColumn163,
            ultraGridColumn164,
            ultraGridColumn165,
            ultraGridColumn166,
            ultraGridColumn167,
            ultraGridColumn168,
            ultraGridColumn169,
            ultraGridColumn170,
            ultraGridColumn171,
            ultraGridColumn172,
            ultraGridColumn173,
            ultraGridColumn174,
            ultraGridColumn175,
            ultraGridColumn176,
            ultraGridColumn177,
            ultraGridColumn178,
            ultraGridColumn179,
            ultraGridColumn180,
            ultraGridColumn181,
            ultraGridColumn182,
            ultraGridColumn183,
            ultraGridColumn184,
            ultraGridColumn185,
            ultraGridColumn186,
            ultraGridColumn187,
            ultraGridColumn188,
            ultraGridColumn189,
            ultraGridColumn190,
            ultraGridColumn191});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance131.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance131.ForeColor = System.Drawing.Color.Black;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance131;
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
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.gr_lke.Location = new System.Drawing.Point(773, 52);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(559, 597);
            this.gr_lke.TabIndex = 45;
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.Click += new System.EventHandler(this.gr_lke_Click);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            this.gr_lke.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyUp);
            // 
            // btn_in
            // 
            this.btn_in.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            this.btn_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_in.Location = new System.Drawing.Point(53, 624);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(75, 25);
            this.btn_in.TabIndex = 34;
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
            this.label14.TabIndex = 40;
            this.label14.Text = "Thông tin khách hàng";
            // 
            // ngay_adung
            // 
            appearance132.TextHAlignAsString = "Center";
            this.ngay_adung.Appearance = appearance132;
            this.ngay_adung.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_adung.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ngay_adung.f_sht_tkhao = "";
            this.ngay_adung.f_tkhao = "";
            this.ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_adung.kieu_date = false;
            this.ngay_adung.ktra = false;
            this.ngay_adung.Location = new System.Drawing.Point(1146, 26);
            this.ngay_adung.Name = "ngay_adung";
            this.ngay_adung.PromptChar = ' ';
            this.ngay_adung.Size = new System.Drawing.Size(63, 20);
            this.ngay_adung.TabIndex = 1;
            this.ngay_adung.ten = "";
            this.ngay_adung.Text = "26/09/2020";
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
            this.label13.TabIndex = 42;
            this.label13.Text = "Thông tin đơn hàng";
            // 
            // btn_huy
            // 
            this.btn_huy.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            this.btn_huy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_huy.Location = new System.Drawing.Point(478, 624);
            this.btn_huy.Name = "btn_huy";
            this.btn_huy.Size = new System.Drawing.Size(75, 25);
            this.btn_huy.TabIndex = 39;
            this.btn_huy.Text = "Xóa";
            this.btn_huy.Click += new System.EventHandler(this.btn_huy_Click);
            // 
            // btn_moi
            // 
            this.btn_moi.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            this.btn_moi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_moi.Location = new System.Drawing.Point(223, 624);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(75, 25);
            this.btn_moi.TabIndex = 36;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // btn_luu
            // 
            this.btn_luu.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            this.btn_luu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_luu.Location = new System.Drawing.Point(138, 624);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(75, 25);
            this.btn_luu.TabIndex = 35;
            this.btn_luu.Text = "Lưu";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(178, 390);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 14);
            this.label11.TabIndex = 49;
            this.label11.Text = "Cước KL";
            this.label11.Click += new System.EventHandler(this.cu);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(11, 441);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 15);
            this.label10.TabIndex = 50;
            this.label10.Text = "Thanh toán";
            // 
            // dt_nhan
            // 
            appearance133.ForeColor = System.Drawing.Color.MediumBlue;
            appearance133.TextHAlignAsString = "Center";
            this.dt_nhan.Appearance = appearance133;
            this.dt_nhan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dt_nhan.f_sht_tkhao = "";
            this.dt_nhan.f_tkhao = "";
            this.dt_nhan.gchu = "";
            this.dt_nhan.kt_loc = "/:";
            this.dt_nhan.ktra = "";
            this.dt_nhan.lke = "";
            this.dt_nhan.Location = new System.Drawing.Point(658, 107);
            this.dt_nhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dt_nhan.Name = "dt_nhan";
            this.dt_nhan.Size = new System.Drawing.Size(110, 21);
            this.dt_nhan.TabIndex = 9;
            this.dt_nhan.ten = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(604, 111);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 14);
            this.label9.TabIndex = 33;
            this.label9.Text = "Đ/thoại";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(181, 111);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 44;
            this.label8.Text = "Người nhận";
            // 
            // dthoai_gui
            // 
            appearance134.ForeColor = System.Drawing.Color.MediumBlue;
            appearance134.TextHAlignAsString = "Center";
            this.dthoai_gui.Appearance = appearance134;
            this.dthoai_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dthoai_gui.f_sht_tkhao = "";
            this.dthoai_gui.f_tkhao = "";
            this.dthoai_gui.gchu = "";
            this.dthoai_gui.kt_loc = "/:";
            this.dthoai_gui.ktra = "";
            this.dthoai_gui.lke = "";
            this.dthoai_gui.Location = new System.Drawing.Point(658, 65);
            this.dthoai_gui.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dthoai_gui.Name = "dthoai_gui";
            this.dthoai_gui.Size = new System.Drawing.Size(111, 21);
            this.dthoai_gui.TabIndex = 5;
            this.dthoai_gui.ten = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(181, 69);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 43;
            this.label6.Text = "Người gửi";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(604, 69);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 14);
            this.label7.TabIndex = 32;
            this.label7.Text = "Đ/thoại";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(602, 251);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 14);
            this.label5.TabIndex = 48;
            this.label5.Text = "Giao hàng";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(354, 256);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 47;
            this.label3.Text = "Số kiện";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 252);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 14);
            this.label2.TabIndex = 46;
            this.label2.Text = "KL(kg)";
            // 
            // dr_hang
            // 
            this.dr_hang.FormattingEnabled = true;
            this.dr_hang.kieu = null;
            this.dr_hang.Location = new System.Drawing.Point(428, 209);
            this.dr_hang.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_hang.Name = "dr_hang";
            this.dr_hang.Size = new System.Drawing.Size(101, 22);
            this.dr_hang.TabIndex = 12;
            this.dr_hang.ten = "";
            this.dr_hang.Leave += new System.EventHandler(this.dr_hang_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 181);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.TabIndex = 45;
            this.label1.Text = "Thông tin hàng hóa";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(605, 282);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(51, 14);
            this.label33.TabIndex = 423;
            this.label33.Text = "Giờ chạy";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(11, 286);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(38, 14);
            this.label26.TabIndex = 425;
            this.label26.Text = "Số toa";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(181, 289);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(29, 14);
            this.label34.TabIndex = 427;
            this.label34.Text = "Vị trí";
            // 
            // so_toa
            // 
            this.so_toa.Location = new System.Drawing.Point(75, 286);
            this.so_toa.Name = "so_toa";
            this.so_toa.Size = new System.Drawing.Size(101, 20);
            this.so_toa.TabIndex = 18;
            // 
            // vi_tri
            // 
            this.vi_tri.Location = new System.Drawing.Point(251, 286);
            this.vi_tri.Name = "vi_tri";
            this.vi_tri.Size = new System.Drawing.Size(101, 20);
            this.vi_tri.TabIndex = 19;
            // 
            // tien_cod
            // 
            appearance135.TextHAlignAsString = "Right";
            this.tien_cod.Appearance = appearance135;
            this.tien_cod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tien_cod.gchu = "";
            this.tien_cod.Location = new System.Drawing.Point(658, 385);
            this.tien_cod.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tien_cod.Name = "tien_cod";
            this.tien_cod.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tien_cod.PromptChar = ' ';
            this.tien_cod.Size = new System.Drawing.Size(101, 25);
            this.tien_cod.so_nguyen = 13;
            this.tien_cod.TabIndex = 25;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(606, 391);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(29, 14);
            this.label35.TabIndex = 431;
            this.label35.Text = "COD";
            // 
            // met_khoi
            // 
            appearance136.TextHAlignAsString = "Right";
            this.met_khoi.Appearance = appearance136;
            this.met_khoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.met_khoi.gchu = "";
            this.met_khoi.Location = new System.Drawing.Point(251, 241);
            this.met_khoi.MaskInput = "{LOC}n,nnn,nnn,nnn.nnn";
            this.met_khoi.Name = "met_khoi";
            this.met_khoi.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.met_khoi.PromptChar = ' ';
            this.met_khoi.Size = new System.Drawing.Size(101, 25);
            this.met_khoi.so_nguyen = 10;
            this.met_khoi.so_tp = 3;
            this.met_khoi.TabIndex = 15;
            this.met_khoi.ValueChanged += new System.EventHandler(this.met_khoi_ValueChanged);
            this.met_khoi.Leave += new System.EventHandler(this.met_khoi_Leave);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(184, 254);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(21, 14);
            this.label36.TabIndex = 433;
            this.label36.Text = "M3";
            // 
            // cuoc_met_khoi
            // 
            appearance137.TextHAlignAsString = "Right";
            this.cuoc_met_khoi.Appearance = appearance137;
            this.cuoc_met_khoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_met_khoi.gchu = "";
            this.cuoc_met_khoi.Location = new System.Drawing.Point(428, 384);
            this.cuoc_met_khoi.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_met_khoi.Name = "cuoc_met_khoi";
            this.cuoc_met_khoi.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_met_khoi.PromptChar = ' ';
            this.cuoc_met_khoi.ReadOnly = true;
            this.cuoc_met_khoi.Size = new System.Drawing.Size(101, 25);
            this.cuoc_met_khoi.so_nguyen = 13;
            this.cuoc_met_khoi.TabIndex = 24;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(356, 390);
            this.label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(51, 14);
            this.label37.TabIndex = 434;
            this.label37.Text = "Cước m3";
            // 
            // phi_thu
            // 
            appearance138.TextHAlignAsString = "Right";
            this.phi_thu.Appearance = appearance138;
            this.phi_thu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phi_thu.gchu = "";
            this.phi_thu.Location = new System.Drawing.Point(255, 414);
            this.phi_thu.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.phi_thu.Name = "phi_thu";
            this.phi_thu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.phi_thu.PromptChar = ' ';
            this.phi_thu.Size = new System.Drawing.Size(101, 25);
            this.phi_thu.so_nguyen = 13;
            this.phi_thu.TabIndex = 27;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(179, 421);
            this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(39, 14);
            this.label38.TabIndex = 436;
            this.label38.Text = "Phí thu";
            // 
            // xe_thu
            // 
            this.xe_thu.Location = new System.Drawing.Point(75, 414);
            this.xe_thu.Name = "xe_thu";
            this.xe_thu.Size = new System.Drawing.Size(101, 20);
            this.xe_thu.TabIndex = 26;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(11, 418);
            this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(38, 14);
            this.label39.TabIndex = 438;
            this.label39.Text = "Xe thu";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(356, 423);
            this.label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(47, 14);
            this.label40.TabIndex = 442;
            this.label40.Text = "Xe phát ";
            // 
            // xe_phat
            // 
            this.xe_phat.Location = new System.Drawing.Point(428, 419);
            this.xe_phat.Name = "xe_phat";
            this.xe_phat.Size = new System.Drawing.Size(101, 20);
            this.xe_phat.TabIndex = 28;
            // 
            // phi_phat
            // 
            appearance139.TextHAlignAsString = "Right";
            this.phi_phat.Appearance = appearance139;
            this.phi_phat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phi_phat.gchu = "";
            this.phi_phat.Location = new System.Drawing.Point(658, 416);
            this.phi_phat.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.phi_phat.Name = "phi_phat";
            this.phi_phat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.phi_phat.PromptChar = ' ';
            this.phi_phat.Size = new System.Drawing.Size(101, 25);
            this.phi_phat.so_nguyen = 13;
            this.phi_phat.TabIndex = 29;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(604, 421);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(45, 14);
            this.label41.TabIndex = 440;
            this.label41.Text = "Phí phát";
            // 
            // ma_hang
            // 
            this.ma_hang.Location = new System.Drawing.Point(251, 206);
            this.ma_hang.Name = "ma_hang";
            this.ma_hang.Size = new System.Drawing.Size(101, 20);
            this.ma_hang.TabIndex = 11;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(181, 209);
            this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(48, 14);
            this.label42.TabIndex = 444;
            this.label42.Text = "Mã hàng";
            // 
            // duong_sat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1344, 708);
            this.Controls.Add(this.ma_hang);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.xe_phat);
            this.Controls.Add(this.phi_phat);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.xe_thu);
            this.Controls.Add(this.phi_thu);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.cuoc_met_khoi);
            this.Controls.Add(this.cuoc_chinh);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.met_khoi);
            this.Controls.Add(this.sokien);
            this.Controls.Add(this.tien_cod);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.vi_tri);
            this.Controls.Add(this.so_toa);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.chon);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.nv_gn);
            this.Controls.Add(this.xem_a5);
            this.Controls.Add(this.btn_in_a5);
            this.Controls.Add(this.dr_giaonhan);
            this.Controls.Add(this.tien_tt);
            this.Controls.Add(this.dthu);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.dvu_db);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label28);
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
            this.esc = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.Name = "duong_sat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nhập liệu đường sắt";
            this.Load += new System.EventHandler(this.hang_khong_Load);
            this.TextChanged += new System.EventHandler(this.hang_khong_TextChanged);
            ((System.ComponentModel.ISupportInitialize)(this.chon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.tien_cod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.met_khoi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_met_khoi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phi_thu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phi_phat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
