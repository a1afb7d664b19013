/*
 * Creates and places every control of the report form, fills list choices and grid columns, and
 * wires events to handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Net.Mail;
using System.Net.Mime;
using System.Net.Security;
using System.Management;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("K-Khách hàng;C-Cán bộ;D-Đơn vị", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.ValueListItem valueListItem39 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem40 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem41 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.ValueListItem valueListItem42 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem43 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem44 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem45 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem46 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem47 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dv");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dien_thoai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pttt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand63 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dv");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ppnl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pttt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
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
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand64 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("khoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bxe_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bta_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bxe_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bta_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dt_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nhan");
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_kien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("khoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bxe_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bta_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bxe_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bta_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dt_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
            Infragistics.Win.ValueListItem valueListItem48 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem49 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem50 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem51 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bcuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phu_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("l_sp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn56 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn57 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nvn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn59 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn61 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn62 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn63 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn64 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand65 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bcuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phu_phi");
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong");
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("l_sp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ppnl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nvn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            this.lbl7 = new Infragistics.Win.Misc.UltraLabel();
            this.chk_tg = new System.Windows.Forms.CheckBox();
            this.chk_tt = new System.Windows.Forms.CheckBox();
            this.lbl_mau = new Infragistics.Win.Misc.UltraLabel();
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            this.ret_tinh = new System.Windows.Forms.TextBox();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.tt_ct = new Infragistics.Win.Misc.UltraButton();
            this.gr_bc37 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbl5 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl4 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_c = new System.Windows.Forms.MaskedTextBox();
            this.ngay_d = new System.Windows.Forms.MaskedTextBox();
            this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.gio = new Cthuvien.DR_nhapE();
            this.kvuc = new Cthuvien.DR_nhapE();
            this.dr_mau = new Cthuvien.DR_nhapE();
            this.tui_so = new Cthuvien.ma();
            this.lbl8 = new Infragistics.Win.Misc.UltraLabel();
            this.dich_vu = new Cthuvien.DR_nhapE();
            this.lbl9 = new Infragistics.Win.Misc.UltraLabel();
            this.loai_bp = new Cthuvien.DR_nhapE();
            this.lbl10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.tinh = new Cthuvien.ma();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.loai_dt = new Cthuvien.kieu();
            this.giao_hang = new Cthuvien.DR_nhapE();
            this.ma_kh = new Cthuvien.DR_nhapW();
            this.ma_dtac = new Cthuvien.DR_nhapW();
            this.lbl11 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_dt = new Cthuvien.DR_nhapW();
            this.lbl13 = new System.Windows.Forms.Label();
            this.lbl15 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_cbo = new Cthuvien.DR_nhapW();
            this.lbl16 = new Infragistics.Win.Misc.UltraLabel();
            this.noi_den = new Cthuvien.ma();
            this.lbl17 = new Infragistics.Win.Misc.UltraLabel();
            this.so_bke = new Cthuvien.ma();
            this.ma_nv = new Cthuvien.ma();
            this.lbl18 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl19 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl20 = new Infragistics.Win.Misc.UltraLabel();
            this.dvu = new Cthuvien.ma();
            this.chk_khtong = new System.Windows.Forms.CheckBox();
            this.lbl21 = new Infragistics.Win.Misc.UltraLabel();
            this.trang_thai = new Cthuvien.DR_nhapE();
            this.lbl22 = new Infragistics.Win.Misc.UltraLabel();
            this.l_bc = new Cthuvien.DR_nhapE();
            this.chk_kh_moi = new System.Windows.Forms.CheckBox();
            this.chk_tct = new System.Windows.Forms.CheckBox();
            this.tinh_den = new Cthuvien.DR_nhapW();
            this.ma_kh_moi = new Cthuvien.DR_nhapW();
            this.lbl23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ds_cn = new Cthuvien.DR_nhapW();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_xem = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_xem_375 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.pt_tt = new Cthuvien.DR_nhapE();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ud_dthu = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_dthu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dich_vu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.giao_hang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_cbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_bke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_bc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh_moi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds_cn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_xem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_xem_375)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dthu)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl7
            // 
            this.lbl7.Location = new System.Drawing.Point(8, 32);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(83, 23);
            this.lbl7.TabIndex = 152;
            this.lbl7.Text = "Giờ bay";
            this.lbl7.Visible = false;
            // 
            // chk_tg
            // 
            this.chk_tg.AutoSize = true;
            this.chk_tg.Location = new System.Drawing.Point(273, 309);
            this.chk_tg.Name = "chk_tg";
            this.chk_tg.Size = new System.Drawing.Size(92, 17);
            this.chk_tg.TabIndex = 11;
            this.chk_tg.Text = "Tỷ giá hiện tại";
            this.chk_tg.UseVisualStyleBackColor = true;
            this.chk_tg.Visible = false;
            // 
            // chk_tt
            // 
            this.chk_tt.AutoSize = true;
            this.chk_tt.Location = new System.Drawing.Point(626, 73);
            this.chk_tt.Name = "chk_tt";
            this.chk_tt.Size = new System.Drawing.Size(120, 17);
            this.chk_tt.TabIndex = 10;
            this.chk_tt.Text = "Bill chưa thanh toán";
            this.chk_tt.UseVisualStyleBackColor = true;
            this.chk_tt.Visible = false;
            this.chk_tt.CheckedChanged += new System.EventHandler(this.chk_tt_CheckedChanged);
            // 
            // lbl_mau
            // 
            this.lbl_mau.Location = new System.Drawing.Point(374, 45);
            this.lbl_mau.Name = "lbl_mau";
            this.lbl_mau.Size = new System.Drawing.Size(60, 23);
            this.lbl_mau.TabIndex = 150;
            this.lbl_mau.Text = "Mẫu";
            this.lbl_mau.Visible = false;
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(607, 103);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(70, 28);
            this.btn_excel.TabIndex = 13;
            this.btn_excel.Text = "Excel";
            this.btn_excel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.btn_excel.Visible = false;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // ret_tinh
            // 
            this.ret_tinh.Location = new System.Drawing.Point(246, 172);
            this.ret_tinh.Name = "ret_tinh";
            this.ret_tinh.Size = new System.Drawing.Size(100, 20);
            this.ret_tinh.TabIndex = 147;
            this.ret_tinh.Visible = false;
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(429, 294);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 146;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(12, 350);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(64, 23);
            this.ultraButton2.TabIndex = 78;
            this.ultraButton2.Text = "Lưu";
            this.ultraButton2.Visible = false;
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // tt_ct
            // 
            this.tt_ct.Location = new System.Drawing.Point(81, 350);
            this.tt_ct.Name = "tt_ct";
            this.tt_ct.Size = new System.Drawing.Size(48, 23);
            this.tt_ct.TabIndex = 77;
            this.tt_ct.Text = "Thông tin";
            this.tt_ct.Visible = false;
            this.tt_ct.Click += new System.EventHandler(this.tt_ct_Click);
            // 
            // gr_bc37
            // 
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_bc37.DisplayLayout.Appearance = appearance15;
            this.gr_bc37.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_bc37.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bc37.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.gr_bc37.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bc37.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_bc37.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_bc37.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.gr_bc37.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_bc37.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_bc37.DisplayLayout.Override.CellAppearance = appearance22;
            this.gr_bc37.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.gr_bc37.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.gr_bc37.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.gr_bc37.DisplayLayout.Override.RowAppearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_bc37.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.gr_bc37.Location = new System.Drawing.Point(12, 353);
            this.gr_bc37.Name = "gr_bc37";
            this.gr_bc37.Size = new System.Drawing.Size(207, 83);
            this.gr_bc37.TabIndex = 76;
            this.gr_bc37.Visible = false;
            // 
            // lbl5
            // 
            this.lbl5.Location = new System.Drawing.Point(4, 238);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(83, 23);
            this.lbl5.TabIndex = 74;
            this.lbl5.Text = "Chuyến thư";
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(9, 78);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(83, 23);
            this.lbl4.TabIndex = 72;
            this.lbl4.Text = "Mã KH";
            // 
            // ngay_c
            // 
            this.ngay_c.Location = new System.Drawing.Point(239, 46);
            this.ngay_c.Mask = "00/00/0000";
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.Size = new System.Drawing.Size(125, 20);
            this.ngay_c.TabIndex = 2;
            this.ngay_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_c.ValidatingType = typeof(System.DateTime);
            // 
            // ngay_d
            // 
            this.ngay_d.Location = new System.Drawing.Point(56, 46);
            this.ngay_d.Mask = "00/00/0000";
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.Size = new System.Drawing.Size(107, 20);
            this.ngay_d.TabIndex = 1;
            this.ngay_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_d.ValidatingType = typeof(System.DateTime);
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(182, 46);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(72, 23);
            this.lbl3.TabIndex = 67;
            this.lbl3.Text = "Đến ngày";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(9, 46);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(89, 23);
            this.lbl2.TabIndex = 65;
            this.lbl2.Text = "Từ ngày";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(531, 103);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(70, 28);
            this.ultraButton1.TabIndex = 12;
            this.ultraButton1.Text = "Xem ";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // lbl1
            // 
            appearance27.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance27;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(429, 12);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(354, 23);
            this.lbl1.TabIndex = 53;
            this.lbl1.Text = "Xem báo cáo";
            this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
            // 
            // gio
            // 
            this.gio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.gio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem25.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem25.DataValue = "";
            valueListItem25.DisplayText = "Toàn bộ";
            valueListItem26.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem26.DataValue = "1";
            valueListItem26.DisplayText = "16h";
            valueListItem27.DataValue = "2";
            valueListItem27.DisplayText = "18h";
            valueListItem28.DataValue = "3";
            valueListItem28.DisplayText = "21h";
            this.gio.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28});
            this.gio.kieu = null;
            this.gio.Location = new System.Drawing.Point(58, 31);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(107, 25);
            this.gio.TabIndex = 3;
            this.gio.ten = "";
            this.gio.Visible = false;
            // 
            // kvuc
            // 
            this.kvuc.DisplayMember = "";
            this.kvuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.kvuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem29.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem29.DataValue = "1";
            valueListItem29.DisplayText = "Toàn bộ";
            valueListItem30.DataValue = "2";
            valueListItem30.DisplayText = "Trong nước";
            valueListItem31.DataValue = "3";
            valueListItem31.DisplayText = "Quốc tế";
            this.kvuc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem29,
            valueListItem30,
            valueListItem31});
            this.kvuc.kieu = null;
            this.kvuc.Location = new System.Drawing.Point(62, 260);
            this.kvuc.Name = "kvuc";
            this.kvuc.Size = new System.Drawing.Size(100, 25);
            this.kvuc.TabIndex = 4;
            this.kvuc.ten = "";
            // 
            // dr_mau
            // 
            this.dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dr_mau.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem32.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem32.DataValue = "";
            valueListItem32.DisplayText = "Bản kê";
            valueListItem33.DataValue = "1";
            valueListItem33.DisplayText = "Bản kê người nhận, COD";
            valueListItem34.DataValue = "2";
            valueListItem34.DisplayText = "Bản kê quận/huyện";
            this.dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem32,
            valueListItem33,
            valueListItem34});
            this.dr_mau.kieu = null;
            this.dr_mau.Location = new System.Drawing.Point(459, 41);
            this.dr_mau.Name = "dr_mau";
            this.dr_mau.Size = new System.Drawing.Size(272, 25);
            this.dr_mau.TabIndex = 9;
            this.dr_mau.ten = "";
            this.dr_mau.Visible = false;
            // 
            // tui_so
            // 
            appearance28.ForeColor = System.Drawing.Color.MediumBlue;
            appearance28.TextHAlignAsString = "Center";
            this.tui_so.Appearance = appearance28;
            this.tui_so.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tui_so.f_sht_tkhao = "";
            this.tui_so.f_tkhao = "";
            this.tui_so.gchu = "";
            this.tui_so.kt_loc = "/:";
            this.tui_so.ktra = "";
            this.tui_so.lke = "";
            this.tui_so.Location = new System.Drawing.Point(65, 237);
            this.tui_so.Name = "tui_so";
            this.tui_so.Size = new System.Drawing.Size(98, 21);
            this.tui_so.TabIndex = 4;
            this.tui_so.ten = "";
            // 
            // lbl8
            // 
            this.lbl8.Location = new System.Drawing.Point(9, 7);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(83, 23);
            this.lbl8.TabIndex = 154;
            this.lbl8.Text = "Nơi đến";
            this.lbl8.Visible = false;
            // 
            // dich_vu
            // 
            this.dich_vu.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dich_vu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem35.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem35.DataValue = "";
            valueListItem35.DisplayText = "Toàn bộ";
            valueListItem36.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem36.DataValue = "1";
            valueListItem36.DisplayText = "Bay nhanh";
            valueListItem37.DataValue = "2";
            valueListItem37.DisplayText = "Bay đảm bảo";
            valueListItem38.DataValue = "3";
            valueListItem38.DisplayText = "Bay thường";
            this.dich_vu.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem35,
            valueListItem36,
            valueListItem37,
            valueListItem38});
            this.dich_vu.kieu = null;
            this.dich_vu.Location = new System.Drawing.Point(267, 2);
            this.dich_vu.Name = "dich_vu";
            this.dich_vu.Size = new System.Drawing.Size(100, 25);
            this.dich_vu.TabIndex = 2;
            this.dich_vu.ten = "";
            this.dich_vu.Visible = false;
            // 
            // lbl9
            // 
            this.lbl9.Location = new System.Drawing.Point(207, 9);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(83, 23);
            this.lbl9.TabIndex = 156;
            this.lbl9.Text = "Dịch vụ";
            this.lbl9.Visible = false;
            // 
            // loai_bp
            // 
            this.loai_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai_bp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loai_bp.kieu = null;
            this.loai_bp.Location = new System.Drawing.Point(267, 32);
            this.loai_bp.Name = "loai_bp";
            this.loai_bp.Size = new System.Drawing.Size(98, 25);
            this.loai_bp.TabIndex = 4;
            this.loai_bp.ten = "";
            this.loai_bp.Visible = false;
            // 
            // lbl10
            // 
            this.lbl10.Location = new System.Drawing.Point(207, 32);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(83, 23);
            this.lbl10.TabIndex = 158;
            this.lbl10.Text = "Sản phẩm";
            this.lbl10.Visible = false;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.tinh);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl8);
            this.ultraPanel1.ClientArea.Controls.Add(this.gio);
            this.ultraPanel1.ClientArea.Controls.Add(this.dich_vu);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl9);
            this.ultraPanel1.ClientArea.Controls.Add(this.loai_bp);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl10);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl7);
            this.ultraPanel1.Location = new System.Drawing.Point(977, 282);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(367, 59);
            this.ultraPanel1.TabIndex = 8;
            // 
            // tinh
            // 
            appearance29.ForeColor = System.Drawing.Color.MediumBlue;
            appearance29.TextHAlignAsString = "Center";
            this.tinh.Appearance = appearance29;
            this.tinh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tinh.f_sht_tkhao = "";
            this.tinh.f_tkhao = "";
            this.tinh.gchu = "";
            this.tinh.kt_loc = "/:";
            this.tinh.ktra = "";
            this.tinh.lke = "";
            this.tinh.Location = new System.Drawing.Point(58, 5);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(106, 21);
            this.tinh.TabIndex = 1;
            this.tinh.ten = "";
            this.tinh.Visible = false;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // loai_dt
            // 
            appearance30.TextHAlignAsString = "Center";
            this.loai_dt.Appearance = appearance30;
            this.loai_dt.lke = "K;C;D";
            this.loai_dt.Location = new System.Drawing.Point(639, 195);
            this.loai_dt.Name = "loai_dt";
            this.loai_dt.Size = new System.Drawing.Size(22, 21);
            this.loai_dt.TabIndex = 5;
            this.loai_dt.Tag = 0;
            this.loai_dt.ten = "";
            this.loai_dt.Text = "K";
            ultraToolTipInfo5.ToolTipText = "K-Khách hàng;C-Cán bộ;D-Đơn vị";
            this.ultraToolTipManager1.SetUltraToolTip(this.loai_dt, ultraToolTipInfo5);
            this.loai_dt.ValueChanged += new System.EventHandler(this.loai_dt_ValueChanged);
            // 
            // giao_hang
            // 
            this.giao_hang.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.giao_hang.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem39.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem39.DataValue = "1";
            valueListItem39.DisplayText = "Văn phòng";
            valueListItem40.DataValue = "2";
            valueListItem40.DisplayText = "Sân bay";
            valueListItem41.DataValue = "3";
            valueListItem41.DisplayText = "Địa chỉ kh";
            this.giao_hang.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem39,
            valueListItem40,
            valueListItem41});
            this.giao_hang.kieu = null;
            this.giao_hang.Location = new System.Drawing.Point(429, 275);
            this.giao_hang.Name = "giao_hang";
            this.giao_hang.Size = new System.Drawing.Size(100, 25);
            this.giao_hang.TabIndex = 7;
            this.giao_hang.ten = "";
            this.giao_hang.Visible = false;
            // 
            // ma_kh
            // 
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance31;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance32;
            appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance33;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance34.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance34.BackColor2 = System.Drawing.SystemColors.Control;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance34;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.Highlight;
            appearance36.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance36;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance37;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            appearance38.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance38;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance39;
            appearance40.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance40;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance41;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance42.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance42;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(57, 68);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(106, 22);
            this.ma_kh.TabIndex = 3;
            this.ma_kh.ten = "";
            this.ma_kh.Leave += new System.EventHandler(this.ma_kh_Leave);
            // 
            // ma_dtac
            // 
            this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance43;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance44.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance44;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance45;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance46.BackColor2 = System.Drawing.SystemColors.Control;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance46;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance47;
            appearance48.BackColor = System.Drawing.SystemColors.Highlight;
            appearance48.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance48;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance49;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            appearance50.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance50;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance51.BackColor = System.Drawing.SystemColors.Control;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance51;
            appearance52.TextHAlignAsString = "Left";
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance53;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance54;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(804, 40);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(160, 22);
            this.ma_dtac.TabIndex = 5;
            this.ma_dtac.ten = "";
            this.ma_dtac.Visible = false;
            this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
            // 
            // lbl11
            // 
            this.lbl11.Location = new System.Drawing.Point(755, 45);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(43, 19);
            this.lbl11.TabIndex = 152;
            this.lbl11.Text = "Mã đt";
            this.lbl11.Visible = false;
            // 
            // ma_dt
            // 
            this.ma_dt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_dt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dt.DisplayLayout.Appearance = appearance55;
            this.ma_dt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance56.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.GroupByBox.Appearance = appearance56;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance57;
            this.ma_dt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance58.BackColor2 = System.Drawing.SystemColors.Control;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dt.DisplayLayout.GroupByBox.PromptAppearance = appearance58;
            this.ma_dt.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dt.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.Highlight;
            appearance60.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dt.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.ma_dt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dt.DisplayLayout.Override.CellAppearance = appearance62;
            this.ma_dt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.ma_dt.DisplayLayout.Override.CellPadding = 0;
            appearance63.BackColor = System.Drawing.SystemColors.Control;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.Override.GroupByRowAppearance = appearance63;
            appearance64.TextHAlignAsString = "Left";
            this.ma_dt.DisplayLayout.Override.HeaderAppearance = appearance64;
            this.ma_dt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ma_dt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            this.ma_dt.DisplayLayout.Override.RowAppearance = appearance65;
            this.ma_dt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dt.DisplayLayout.Override.TemplateAddRowAppearance = appearance66;
            this.ma_dt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dt.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_dt.kieu = null;
            this.ma_dt.Location = new System.Drawing.Point(662, 195);
            this.ma_dt.Name = "ma_dt";
            this.ma_dt.Size = new System.Drawing.Size(84, 22);
            this.ma_dt.TabIndex = 6;
            this.ma_dt.ten = "";
            this.ma_dt.Visible = false;
            this.ma_dt.Leave += new System.EventHandler(this.ma_dt_Leave);
            // 
            // lbl13
            // 
            this.lbl13.AutoSize = true;
            this.lbl13.Location = new System.Drawing.Point(57, 91);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(0, 13);
            this.lbl13.TabIndex = 156;
            // 
            // lbl15
            // 
            this.lbl15.Location = new System.Drawing.Point(565, 282);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(43, 19);
            this.lbl15.TabIndex = 158;
            this.lbl15.Text = "Mã CN";
            this.lbl15.Visible = false;
            // 
            // ma_cbo
            // 
            this.ma_cbo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_cbo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_cbo.DisplayLayout.Appearance = appearance67;
            this.ma_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance68.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance68.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance68.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.GroupByBox.Appearance = appearance68;
            appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance69;
            this.ma_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance70.BackColor2 = System.Drawing.SystemColors.Control;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance70;
            this.ma_cbo.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_cbo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance71;
            appearance72.BackColor = System.Drawing.SystemColors.Highlight;
            appearance72.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance72;
            this.ma_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.Override.CardAreaAppearance = appearance73;
            appearance74.BorderColor = System.Drawing.Color.Silver;
            appearance74.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_cbo.DisplayLayout.Override.CellAppearance = appearance74;
            this.ma_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.ma_cbo.DisplayLayout.Override.CellPadding = 0;
            appearance75.BackColor = System.Drawing.SystemColors.Control;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance75;
            appearance76.TextHAlignAsString = "Left";
            this.ma_cbo.DisplayLayout.Override.HeaderAppearance = appearance76;
            this.ma_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ma_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.BorderColor = System.Drawing.Color.Silver;
            this.ma_cbo.DisplayLayout.Override.RowAppearance = appearance77;
            this.ma_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance78.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance78;
            this.ma_cbo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_cbo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_cbo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_cbo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_cbo.kieu = null;
            this.ma_cbo.Location = new System.Drawing.Point(459, 41);
            this.ma_cbo.Name = "ma_cbo";
            this.ma_cbo.Size = new System.Drawing.Size(134, 22);
            this.ma_cbo.TabIndex = 159;
            this.ma_cbo.ten = "";
            this.ma_cbo.Visible = false;
            this.ma_cbo.Leave += new System.EventHandler(this.ma_cbo_Leave);
            // 
            // lbl16
            // 
            this.lbl16.Location = new System.Drawing.Point(316, 217);
            this.lbl16.Name = "lbl16";
            this.lbl16.Size = new System.Drawing.Size(47, 20);
            this.lbl16.TabIndex = 160;
            this.lbl16.Text = "Mã CBO";
            this.lbl16.Visible = false;
            this.lbl16.Click += new System.EventHandler(this.lbl16_Click);
            // 
            // noi_den
            // 
            appearance79.ForeColor = System.Drawing.Color.MediumBlue;
            appearance79.TextHAlignAsString = "Center";
            this.noi_den.Appearance = appearance79;
            this.noi_den.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.noi_den.f_sht_tkhao = "";
            this.noi_den.f_tkhao = "";
            this.noi_den.gchu = "";
            this.noi_den.kt_loc = "/:";
            this.noi_den.ktra = "";
            this.noi_den.lke = "";
            this.noi_den.Location = new System.Drawing.Point(608, 279);
            this.noi_den.Name = "noi_den";
            this.noi_den.Size = new System.Drawing.Size(106, 21);
            this.noi_den.TabIndex = 161;
            this.noi_den.ten = "";
            this.noi_den.Visible = false;
            // 
            // lbl17
            // 
            this.lbl17.Location = new System.Drawing.Point(771, 315);
            this.lbl17.Name = "lbl17";
            this.lbl17.Size = new System.Drawing.Size(47, 20);
            this.lbl17.TabIndex = 162;
            this.lbl17.Text = "Số BKE";
            this.lbl17.Visible = false;
            // 
            // so_bke
            // 
            appearance80.ForeColor = System.Drawing.Color.MediumBlue;
            appearance80.TextHAlignAsString = "Center";
            this.so_bke.Appearance = appearance80;
            this.so_bke.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_bke.f_sht_tkhao = "";
            this.so_bke.f_tkhao = "";
            this.so_bke.gchu = "";
            this.so_bke.kt_loc = "/:";
            this.so_bke.ktra = "";
            this.so_bke.lke = "";
            this.so_bke.Location = new System.Drawing.Point(824, 311);
            this.so_bke.Name = "so_bke";
            this.so_bke.Size = new System.Drawing.Size(158, 21);
            this.so_bke.TabIndex = 163;
            this.so_bke.ten = "";
            this.so_bke.Visible = false;
            // 
            // ma_nv
            // 
            appearance81.ForeColor = System.Drawing.Color.MediumBlue;
            appearance81.TextHAlignAsString = "Center";
            this.ma_nv.Appearance = appearance81;
            this.ma_nv.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_nv.f_sht_tkhao = "";
            this.ma_nv.f_tkhao = "";
            this.ma_nv.gchu = "";
            this.ma_nv.kt_loc = "/:";
            this.ma_nv.ktra = "";
            this.ma_nv.lke = "";
            this.ma_nv.Location = new System.Drawing.Point(999, 240);
            this.ma_nv.Name = "ma_nv";
            this.ma_nv.Size = new System.Drawing.Size(106, 21);
            this.ma_nv.TabIndex = 164;
            this.ma_nv.ten = "";
            this.ma_nv.Visible = false;
            // 
            // lbl18
            // 
            this.lbl18.AccessibleDescription = "";
            this.lbl18.Location = new System.Drawing.Point(951, 244);
            this.lbl18.Name = "lbl18";
            this.lbl18.Size = new System.Drawing.Size(47, 20);
            this.lbl18.TabIndex = 165;
            this.lbl18.Text = "N.viên";
            this.lbl18.Visible = false;
            // 
            // lbl19
            // 
            this.lbl19.AccessibleDescription = "";
            this.lbl19.Location = new System.Drawing.Point(7, 262);
            this.lbl19.Name = "lbl19";
            this.lbl19.Size = new System.Drawing.Size(47, 20);
            this.lbl19.TabIndex = 166;
            this.lbl19.Text = "Khu vực";
            // 
            // lbl20
            // 
            this.lbl20.AccessibleDescription = "";
            this.lbl20.Location = new System.Drawing.Point(-9, 274);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new System.Drawing.Size(47, 20);
            this.lbl20.TabIndex = 168;
            this.lbl20.Text = "D.Vụ";
            this.lbl20.Visible = false;
            // 
            // dvu
            // 
            appearance82.ForeColor = System.Drawing.Color.MediumBlue;
            appearance82.TextHAlignAsString = "Center";
            this.dvu.Appearance = appearance82;
            this.dvu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dvu.f_sht_tkhao = "";
            this.dvu.f_tkhao = "";
            this.dvu.gchu = "";
            this.dvu.kt_loc = "/:";
            this.dvu.ktra = "";
            this.dvu.lke = "";
            this.dvu.Location = new System.Drawing.Point(39, 270);
            this.dvu.Name = "dvu";
            this.dvu.Size = new System.Drawing.Size(41, 21);
            this.dvu.TabIndex = 167;
            this.dvu.ten = "";
            this.dvu.Visible = false;
            // 
            // chk_khtong
            // 
            this.chk_khtong.AutoSize = true;
            this.chk_khtong.Location = new System.Drawing.Point(1147, 67);
            this.chk_khtong.Name = "chk_khtong";
            this.chk_khtong.Size = new System.Drawing.Size(134, 17);
            this.chk_khtong.TabIndex = 169;
            this.chk_khtong.Text = "Tổng hợp KH cấp dưới";
            this.chk_khtong.UseVisualStyleBackColor = true;
            this.chk_khtong.Visible = false;
            // 
            // lbl21
            // 
            this.lbl21.AccessibleDescription = "";
            this.lbl21.Location = new System.Drawing.Point(193, 270);
            this.lbl21.Name = "lbl21";
            this.lbl21.Size = new System.Drawing.Size(61, 20);
            this.lbl21.TabIndex = 171;
            this.lbl21.Text = "Trạng thái";
            // 
            // trang_thai
            // 
            this.trang_thai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.trang_thai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem42.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem42.DataValue = "0";
            valueListItem42.DisplayText = "Toàn bộ";
            valueListItem43.DataValue = "2";
            valueListItem43.DisplayText = "Đang đi phát";
            valueListItem44.DataValue = "3";
            valueListItem44.DisplayText = "Phát thành công";
            valueListItem45.DataValue = "4";
            valueListItem45.DisplayText = "Chuyển hoàn";
            this.trang_thai.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem42,
            valueListItem43,
            valueListItem44,
            valueListItem45});
            this.trang_thai.kieu = null;
            this.trang_thai.Location = new System.Drawing.Point(845, 233);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.Size = new System.Drawing.Size(100, 25);
            this.trang_thai.TabIndex = 170;
            this.trang_thai.ten = "";
            // 
            // lbl22
            // 
            this.lbl22.AccessibleDescription = "";
            this.lbl22.Location = new System.Drawing.Point(641, 237);
            this.lbl22.Name = "lbl22";
            this.lbl22.Size = new System.Drawing.Size(47, 20);
            this.lbl22.TabIndex = 172;
            this.lbl22.Text = "Nhóm";
            this.lbl22.Visible = false;
            // 
            // l_bc
            // 
            this.l_bc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.l_bc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem46.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem46.DataValue = "0";
            valueListItem46.DisplayText = "Theo ngày";
            valueListItem47.DataValue = "1";
            valueListItem47.DisplayText = "Theo tháng";
            this.l_bc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem46,
            valueListItem47});
            this.l_bc.kieu = null;
            this.l_bc.Location = new System.Drawing.Point(689, 236);
            this.l_bc.Name = "l_bc";
            this.l_bc.Size = new System.Drawing.Size(105, 25);
            this.l_bc.TabIndex = 173;
            this.l_bc.ten = "";
            // 
            // chk_kh_moi
            // 
            this.chk_kh_moi.AutoSize = true;
            this.chk_kh_moi.Location = new System.Drawing.Point(809, 198);
            this.chk_kh_moi.Name = "chk_kh_moi";
            this.chk_kh_moi.Size = new System.Drawing.Size(155, 17);
            this.chk_kh_moi.TabIndex = 174;
            this.chk_kh_moi.Text = "Doanh thu khách hàng mới";
            this.chk_kh_moi.UseVisualStyleBackColor = true;
            this.chk_kh_moi.Visible = false;
            // 
            // chk_tct
            // 
            this.chk_tct.AutoSize = true;
            this.chk_tct.Location = new System.Drawing.Point(1147, 45);
            this.chk_tct.Name = "chk_tct";
            this.chk_tct.Size = new System.Drawing.Size(116, 17);
            this.chk_tct.TabIndex = 175;
            this.chk_tct.Text = "Xem toàn hệ thống";
            this.chk_tct.UseVisualStyleBackColor = true;
            this.chk_tct.Visible = false;
            // 
            // tinh_den
            // 
            this.tinh_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.tinh_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            appearance83.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.tinh_den.DisplayLayout.Appearance = appearance83;
            this.tinh_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tinh_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance84.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance84.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance84.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance84.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.GroupByBox.Appearance = appearance84;
            appearance85.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance85;
            this.tinh_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance86.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance86.BackColor2 = System.Drawing.SystemColors.Control;
            appearance86.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance86.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_den.DisplayLayout.GroupByBox.PromptAppearance = appearance86;
            this.tinh_den.DisplayLayout.MaxColScrollRegions = 1;
            this.tinh_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tinh_den.DisplayLayout.Override.ActiveCellAppearance = appearance87;
            appearance88.BackColor = System.Drawing.SystemColors.Highlight;
            appearance88.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tinh_den.DisplayLayout.Override.ActiveRowAppearance = appearance88;
            this.tinh_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tinh_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.Override.CardAreaAppearance = appearance89;
            appearance90.BorderColor = System.Drawing.Color.Silver;
            appearance90.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.tinh_den.DisplayLayout.Override.CellAppearance = appearance90;
            this.tinh_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.tinh_den.DisplayLayout.Override.CellPadding = 0;
            appearance91.BackColor = System.Drawing.SystemColors.Control;
            appearance91.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance91.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance91.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.Override.GroupByRowAppearance = appearance91;
            appearance92.TextHAlignAsString = "Left";
            this.tinh_den.DisplayLayout.Override.HeaderAppearance = appearance92;
            this.tinh_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.tinh_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            appearance93.BorderColor = System.Drawing.Color.Silver;
            this.tinh_den.DisplayLayout.Override.RowAppearance = appearance93;
            this.tinh_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance94.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tinh_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance94;
            this.tinh_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.tinh_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.tinh_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.tinh_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tinh_den.kieu = null;
            this.tinh_den.Location = new System.Drawing.Point(392, 218);
            this.tinh_den.Name = "tinh_den";
            this.tinh_den.Size = new System.Drawing.Size(107, 22);
            this.tinh_den.TabIndex = 176;
            this.tinh_den.ten = "";
            this.tinh_den.Visible = false;
            // 
            // ma_kh_moi
            // 
            this.ma_kh_moi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_kh_moi.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            appearance95.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh_moi.DisplayLayout.Appearance = appearance95;
            this.ma_kh_moi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh_moi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance96.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance96.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance96.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance96.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.GroupByBox.Appearance = appearance96;
            appearance97.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh_moi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance97;
            this.ma_kh_moi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance98.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance98.BackColor2 = System.Drawing.SystemColors.Control;
            appearance98.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance98.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh_moi.DisplayLayout.GroupByBox.PromptAppearance = appearance98;
            this.ma_kh_moi.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh_moi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance99.BackColor = System.Drawing.SystemColors.Window;
            appearance99.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh_moi.DisplayLayout.Override.ActiveCellAppearance = appearance99;
            appearance100.BackColor = System.Drawing.SystemColors.Highlight;
            appearance100.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh_moi.DisplayLayout.Override.ActiveRowAppearance = appearance100;
            this.ma_kh_moi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh_moi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance101.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.Override.CardAreaAppearance = appearance101;
            appearance102.BorderColor = System.Drawing.Color.Silver;
            appearance102.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh_moi.DisplayLayout.Override.CellAppearance = appearance102;
            this.ma_kh_moi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.ma_kh_moi.DisplayLayout.Override.CellPadding = 0;
            appearance103.BackColor = System.Drawing.SystemColors.Control;
            appearance103.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance103.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance103.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance103.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.Override.GroupByRowAppearance = appearance103;
            appearance104.TextHAlignAsString = "Left";
            this.ma_kh_moi.DisplayLayout.Override.HeaderAppearance = appearance104;
            this.ma_kh_moi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ma_kh_moi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance105.BackColor = System.Drawing.SystemColors.Window;
            appearance105.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh_moi.DisplayLayout.Override.RowAppearance = appearance105;
            this.ma_kh_moi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance106.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh_moi.DisplayLayout.Override.TemplateAddRowAppearance = appearance106;
            this.ma_kh_moi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh_moi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh_moi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh_moi.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_kh_moi.kieu = null;
            this.ma_kh_moi.Location = new System.Drawing.Point(743, 267);
            this.ma_kh_moi.Name = "ma_kh_moi";
            this.ma_kh_moi.Size = new System.Drawing.Size(101, 22);
            this.ma_kh_moi.TabIndex = 177;
            this.ma_kh_moi.ten = "";
            this.ma_kh_moi.Leave += new System.EventHandler(this.ma_kh_moi_Leave);
            // 
            // lbl23
            // 
            this.lbl23.AccessibleDescription = "";
            this.lbl23.Location = new System.Drawing.Point(1171, 198);
            this.lbl23.Name = "lbl23";
            this.lbl23.Size = new System.Drawing.Size(61, 20);
            this.lbl23.TabIndex = 178;
            this.lbl23.Text = "Ma KH";
            this.lbl23.Visible = false;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AccessibleDescription = "";
            this.ultraLabel1.Location = new System.Drawing.Point(374, 76);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(66, 20);
            this.ultraLabel1.TabIndex = 180;
            this.ultraLabel1.Text = "Chi nhánh";
            // 
            // ds_cn
            // 
            this.ds_cn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ds_cn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance107.BackColor = System.Drawing.SystemColors.Window;
            appearance107.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ds_cn.DisplayLayout.Appearance = appearance107;
            this.ds_cn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ds_cn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance108.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance108.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance108.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance108.BorderColor = System.Drawing.SystemColors.Window;
            this.ds_cn.DisplayLayout.GroupByBox.Appearance = appearance108;
            appearance109.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ds_cn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance109;
            this.ds_cn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance110.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance110.BackColor2 = System.Drawing.SystemColors.Control;
            appearance110.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance110.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ds_cn.DisplayLayout.GroupByBox.PromptAppearance = appearance110;
            this.ds_cn.DisplayLayout.MaxColScrollRegions = 1;
            this.ds_cn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance111.BackColor = System.Drawing.SystemColors.Window;
            appearance111.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ds_cn.DisplayLayout.Override.ActiveCellAppearance = appearance111;
            appearance112.BackColor = System.Drawing.SystemColors.Highlight;
            appearance112.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ds_cn.DisplayLayout.Override.ActiveRowAppearance = appearance112;
            this.ds_cn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ds_cn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance113.BackColor = System.Drawing.SystemColors.Window;
            this.ds_cn.DisplayLayout.Override.CardAreaAppearance = appearance113;
            appearance114.BorderColor = System.Drawing.Color.Silver;
            appearance114.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ds_cn.DisplayLayout.Override.CellAppearance = appearance114;
            this.ds_cn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.ds_cn.DisplayLayout.Override.CellPadding = 0;
            appearance115.BackColor = System.Drawing.SystemColors.Control;
            appearance115.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance115.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance115.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance115.BorderColor = System.Drawing.SystemColors.Window;
            this.ds_cn.DisplayLayout.Override.GroupByRowAppearance = appearance115;
            appearance116.TextHAlignAsString = "Left";
            this.ds_cn.DisplayLayout.Override.HeaderAppearance = appearance116;
            this.ds_cn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ds_cn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance117.BackColor = System.Drawing.SystemColors.Window;
            appearance117.BorderColor = System.Drawing.Color.Silver;
            this.ds_cn.DisplayLayout.Override.RowAppearance = appearance117;
            this.ds_cn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance118.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ds_cn.DisplayLayout.Override.TemplateAddRowAppearance = appearance118;
            this.ds_cn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ds_cn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ds_cn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ds_cn.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ds_cn.kieu = null;
            this.ds_cn.Location = new System.Drawing.Point(459, 68);
            this.ds_cn.Name = "ds_cn";
            this.ds_cn.Size = new System.Drawing.Size(134, 22);
            this.ds_cn.TabIndex = 181;
            this.ds_cn.ten = "";
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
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
            ultraDataColumn21});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // gr_xem
            // 
            this.gr_xem.DataSource = this.ultraDataSource1;
            appearance119.BackColor = System.Drawing.SystemColors.Window;
            appearance119.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_xem.DisplayLayout.Appearance = appearance119;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 41;
            ultraGridColumn2.Header.Caption = "Ngày";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn2.Width = 72;
            ultraGridColumn3.Header.Caption = "Số bill";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Width = 93;
            ultraGridColumn4.Header.Caption = "Mã KH";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 63;
            ultraGridColumn5.Header.Caption = "Phòng";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn5.Width = 50;
            ultraGridColumn6.Header.Caption = "Loại";
            ultraGridColumn6.Header.VisiblePosition = 11;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 46;
            ultraGridColumn7.Header.Caption = "K.L";
            ultraGridColumn7.Header.VisiblePosition = 10;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 41;
            ultraGridColumn8.Header.Caption = "DV";
            ultraGridColumn8.Header.VisiblePosition = 12;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 32;
            ultraGridColumn9.Header.VisiblePosition = 13;
            ultraGridColumn9.Width = 53;
            ultraGridColumn10.Header.Caption = "Tên nhận";
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 61;
            ultraGridColumn11.Header.Caption = "Điện thoại";
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 73;
            ultraGridColumn12.Header.Caption = "Tỉnh";
            ultraGridColumn12.Header.VisiblePosition = 7;
            ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn12.Width = 72;
            ultraGridColumn13.Header.Caption = "H/X";
            ultraGridColumn13.Header.VisiblePosition = 8;
            ultraGridColumn13.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn13.Width = 34;
            ultraGridColumn14.Header.Caption = "Địa chỉ";
            ultraGridColumn14.Header.VisiblePosition = 9;
            ultraGridColumn14.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn14.Width = 103;
            ultraGridColumn15.Header.Caption = "Cước chính";
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn15.Width = 77;
            ultraGridColumn16.Header.Caption = "Cước bổ sung";
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn16.Width = 84;
            ultraGridColumn17.Header.Caption = "PPNL";
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn17.Width = 59;
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Width = 57;
            ultraGridColumn19.Header.Caption = "Tổng thu";
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn19.Width = 72;
            ultraGridColumn20.Header.Caption = "PTTT";
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn20.Width = 41;
            ultraGridColumn21.Header.Caption = "Ghi chú";
            ultraGridColumn21.Header.VisiblePosition = 20;
            ultraGridColumn21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn21.Width = 73;
            ultraGridBand63.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21});
            this.gr_xem.DisplayLayout.BandsSerializer.Add(ultraGridBand63);
            this.gr_xem.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_xem.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_xem.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance120.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance120.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance120.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance120.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_xem.DisplayLayout.GroupByBox.Appearance = appearance120;
            appearance121.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_xem.DisplayLayout.GroupByBox.BandLabelAppearance = appearance121;
            this.gr_xem.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance122.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance122.BackColor2 = System.Drawing.SystemColors.Control;
            appearance122.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance122.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_xem.DisplayLayout.GroupByBox.PromptAppearance = appearance122;
            appearance123.BackColor = System.Drawing.SystemColors.Window;
            appearance123.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_xem.DisplayLayout.Override.ActiveCellAppearance = appearance123;
            appearance124.BackColor = System.Drawing.SystemColors.Highlight;
            appearance124.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_xem.DisplayLayout.Override.ActiveRowAppearance = appearance124;
            this.gr_xem.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_xem.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance125.BackColor = System.Drawing.SystemColors.Window;
            this.gr_xem.DisplayLayout.Override.CardAreaAppearance = appearance125;
            appearance126.BorderColor = System.Drawing.Color.Silver;
            appearance126.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_xem.DisplayLayout.Override.CellAppearance = appearance126;
            this.gr_xem.DisplayLayout.Override.CellPadding = 0;
            appearance127.BackColor = System.Drawing.SystemColors.Control;
            appearance127.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance127.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance127.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance127.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_xem.DisplayLayout.Override.GroupByRowAppearance = appearance127;
            appearance128.TextHAlignAsString = "Left";
            this.gr_xem.DisplayLayout.Override.HeaderAppearance = appearance128;
            this.gr_xem.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance129.BackColor = System.Drawing.SystemColors.Window;
            appearance129.BorderColor = System.Drawing.Color.Silver;
            this.gr_xem.DisplayLayout.Override.RowAppearance = appearance129;
            appearance130.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_xem.DisplayLayout.Override.TemplateAddRowAppearance = appearance130;
            this.gr_xem.Location = new System.Drawing.Point(4, 139);
            this.gr_xem.Name = "gr_xem";
            this.gr_xem.Size = new System.Drawing.Size(1334, 504);
            this.gr_xem.TabIndex = 182;
            this.gr_xem.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_xem.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // gr_xem_375
            // 
            this.gr_xem_375.DataSource = this.ultraDataSource2;
            appearance131.BackColor = System.Drawing.SystemColors.Window;
            appearance131.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_xem_375.DisplayLayout.Appearance = appearance131;
            ultraGridColumn22.Header.VisiblePosition = 0;
            ultraGridColumn22.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn22.Width = 41;
            ultraGridColumn23.Header.Caption = "Ngày xếp";
            ultraGridColumn23.Header.VisiblePosition = 4;
            ultraGridColumn23.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn23.Width = 72;
            ultraGridColumn24.Header.Caption = "Chủ hàng";
            ultraGridColumn24.Header.VisiblePosition = 5;
            ultraGridColumn25.Header.Caption = "Số bill";
            ultraGridColumn25.Header.VisiblePosition = 3;
            ultraGridColumn26.Header.Caption = "Địa chỉ";
            ultraGridColumn26.Header.VisiblePosition = 15;
            ultraGridColumn26.Width = 250;
            ultraGridColumn27.Header.Caption = "Kg";
            ultraGridColumn27.Header.VisiblePosition = 9;
            ultraGridColumn28.Header.Caption = "Tổng thanh toán";
            ultraGridColumn28.Header.VisiblePosition = 10;
            ultraGridColumn29.Header.Caption = "Ghi chú";
            ultraGridColumn29.Header.VisiblePosition = 16;
            ultraGridColumn30.Header.Caption = "Mặt hàng";
            ultraGridColumn30.Header.VisiblePosition = 6;
            ultraGridColumn31.Header.Caption = "Số kiện";
            ultraGridColumn31.Header.VisiblePosition = 7;
            ultraGridColumn32.Header.Caption = "Khối";
            ultraGridColumn32.Header.VisiblePosition = 8;
            ultraGridColumn33.Header.Caption = "Bxe nhận";
            ultraGridColumn33.Header.VisiblePosition = 1;
            ultraGridColumn34.Header.Caption = "Btá nhận";
            ultraGridColumn34.Header.VisiblePosition = 2;
            ultraGridColumn35.Header.Caption = "Bxe phát";
            ultraGridColumn35.Header.VisiblePosition = 11;
            ultraGridColumn36.Header.Caption = "Btá phát";
            ultraGridColumn36.Header.VisiblePosition = 12;
            ultraGridColumn37.Header.Caption = "Đ.thoại nhận";
            ultraGridColumn37.Header.VisiblePosition = 13;
            ultraGridColumn37.Width = 150;
            ultraGridColumn38.Header.Caption = "Người nhận";
            ultraGridColumn38.Header.VisiblePosition = 14;
            ultraGridColumn38.Width = 200;
            ultraGridBand64.Columns.AddRange(new object[] {
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38});
            this.gr_xem_375.DisplayLayout.BandsSerializer.Add(ultraGridBand64);
            this.gr_xem_375.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_xem_375.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_xem_375.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance132.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance132.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance132.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance132.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_xem_375.DisplayLayout.GroupByBox.Appearance = appearance132;
            appearance133.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_xem_375.DisplayLayout.GroupByBox.BandLabelAppearance = appearance133;
            this.gr_xem_375.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance134.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance134.BackColor2 = System.Drawing.SystemColors.Control;
            appearance134.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance134.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_xem_375.DisplayLayout.GroupByBox.PromptAppearance = appearance134;
            appearance135.BackColor = System.Drawing.SystemColors.Window;
            appearance135.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_xem_375.DisplayLayout.Override.ActiveCellAppearance = appearance135;
            appearance136.BackColor = System.Drawing.SystemColors.Highlight;
            appearance136.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_xem_375.DisplayLayout.Override.ActiveRowAppearance = appearance136;
            this.gr_xem_375.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_xem_375.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance137.BackColor = System.Drawing.SystemColors.Window;
            this.gr_xem_375.DisplayLayout.Override.CardAreaAppearance = appearance137;
            appearance138.BorderColor = System.Drawing.Color.Silver;
            appearance138.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_xem_375.DisplayLayout.Override.CellAppearance = appearance138;
            this.gr_xem_375.DisplayLayout.Override.CellPadding = 0;
            appearance139.BackColor = System.Drawing.SystemColors.Control;
            appearance139.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance139.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance139.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance139.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_xem_375.DisplayLayout.Override.GroupByRowAppearance = appearance139;
            appearance140.TextHAlignAsString = "Left";
            this.gr_xem_375.DisplayLayout.Override.HeaderAppearance = appearance140;
            this.gr_xem_375.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance141.BackColor = System.Drawing.SystemColors.Window;
            appearance141.BorderColor = System.Drawing.Color.Silver;
            this.gr_xem_375.DisplayLayout.Override.RowAppearance = appearance141;
            appearance142.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_xem_375.DisplayLayout.Override.TemplateAddRowAppearance = appearance142;
            this.gr_xem_375.Location = new System.Drawing.Point(4, 139);
            this.gr_xem_375.Name = "gr_xem_375";
            this.gr_xem_375.Size = new System.Drawing.Size(1334, 504);
            this.gr_xem_375.TabIndex = 183;
            this.gr_xem_375.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_xem_375.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_xem_375.Visible = false;
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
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
            ultraDataColumn38});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(682, 103);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(70, 28);
            this.ultraButton3.TabIndex = 191;
            this.ultraButton3.Text = "Gửi mail";
            this.ultraButton3.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // pt_tt
            // 
            this.pt_tt.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.pt_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem48.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem48.DataValue = "0";
            valueListItem48.DisplayText = "Chọn tất";
            valueListItem49.DataValue = "T";
            valueListItem49.DisplayText = "Tiền mặt";
            valueListItem50.DataValue = "C";
            valueListItem50.DisplayText = "Công nợ";
            valueListItem51.DataValue = "P";
            valueListItem51.DisplayText = "Đầu nhận thanh toán";
            this.pt_tt.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem48,
            valueListItem49,
            valueListItem50,
            valueListItem51});
            this.pt_tt.kieu = null;
            this.pt_tt.Location = new System.Drawing.Point(238, 71);
            this.pt_tt.Name = "pt_tt";
            this.pt_tt.Size = new System.Drawing.Size(125, 25);
            this.pt_tt.TabIndex = 281;
            this.pt_tt.ten = "";
            this.pt_tt.Visible = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(182, 76);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(50, 23);
            this.ultraLabel2.TabIndex = 280;
            this.ultraLabel2.Text = "PTTT";
            this.ultraLabel2.Visible = false;
            // 
            // ud_dthu
            // 
            ultraDataColumn39.DataType = typeof(short);
            ultraDataColumn40.DataType = typeof(System.DateTime);
            this.ud_dthu.Band.Columns.AddRange(new object[] {
            ultraDataColumn39,
            ultraDataColumn40,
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
            ultraDataColumn64});
            this.ud_dthu.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // gr_dthu
            // 
            this.gr_dthu.DataSource = this.ud_dthu;
            appearance143.BackColor = System.Drawing.SystemColors.Window;
            appearance143.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_dthu.DisplayLayout.Appearance = appearance143;
            ultraGridColumn39.Header.VisiblePosition = 0;
            ultraGridColumn39.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn39.Width = 28;
            ultraGridColumn40.Header.Caption = "Ngày gửi";
            ultraGridColumn40.Header.VisiblePosition = 1;
            ultraGridColumn40.Width = 68;
            ultraGridColumn41.Header.Caption = "Mã KH";
            ultraGridColumn41.Header.VisiblePosition = 4;
            ultraGridColumn41.Width = 64;
            ultraGridColumn42.Header.Caption = "Số bill";
            ultraGridColumn42.Header.VisiblePosition = 2;
            ultraGridColumn42.Width = 76;
            ultraGridColumn43.Header.Caption = "Tuyến phát";
            ultraGridColumn43.Header.VisiblePosition = 5;
            ultraGridColumn43.Width = 77;
            ultraGridColumn44.Header.Caption = "KL";
            ultraGridColumn44.Header.VisiblePosition = 12;
            ultraGridColumn44.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn44.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn44.PromptChar = ' ';
            ultraGridColumn44.Width = 37;
            ultraGridColumn45.Header.Caption = "Tỉnh";
            ultraGridColumn45.Header.VisiblePosition = 9;
            ultraGridColumn45.Width = 72;
            appearance144.TextHAlignAsString = "Right";
            ultraGridColumn46.CellAppearance = appearance144;
            ultraGridColumn46.Header.Caption = "Cước chính";
            ultraGridColumn46.Header.VisiblePosition = 17;
            ultraGridColumn46.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn46.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn46.PromptChar = ' ';
            ultraGridColumn46.Width = 72;
            appearance145.TextHAlignAsString = "Right";
            ultraGridColumn47.CellAppearance = appearance145;
            ultraGridColumn47.Header.Caption = "Phụ phí";
            ultraGridColumn47.Header.VisiblePosition = 15;
            ultraGridColumn47.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn47.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn47.PromptChar = ' ';
            ultraGridColumn47.Width = 57;
            appearance146.TextHAlignAsString = "Right";
            ultraGridColumn48.CellAppearance = appearance146;
            ultraGridColumn48.Header.Caption = "Doanh thu";
            ultraGridColumn48.Header.VisiblePosition = 20;
            ultraGridColumn48.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn48.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn48.PromptChar = ' ';
            ultraGridColumn48.Width = 66;
            ultraGridColumn49.Header.Caption = "Bill Đtác";
            ultraGridColumn49.Header.VisiblePosition = 3;
            ultraGridColumn49.Width = 71;
            ultraGridColumn50.Header.Caption = "Ghi chú";
            ultraGridColumn50.Header.VisiblePosition = 23;
            ultraGridColumn50.Width = 113;
            ultraGridColumn51.Header.Caption = "Loại ";
            ultraGridColumn51.Header.VisiblePosition = 6;
            ultraGridColumn51.Width = 49;
            ultraGridColumn52.Header.Caption = "Phòng";
            ultraGridColumn52.Header.VisiblePosition = 7;
            ultraGridColumn52.Width = 50;
            ultraGridColumn53.Header.Caption = "PTTT";
            ultraGridColumn53.Header.VisiblePosition = 22;
            ultraGridColumn54.Header.Caption = "COD";
            ultraGridColumn54.Header.VisiblePosition = 14;
            ultraGridColumn54.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn54.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn54.PromptChar = ' ';
            ultraGridColumn54.Width = 47;
            ultraGridColumn55.Header.Caption = "PPNL";
            ultraGridColumn55.Header.VisiblePosition = 16;
            ultraGridColumn55.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn55.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn55.PromptChar = ' ';
            ultraGridColumn55.Width = 58;
            ultraGridColumn56.Header.Caption = "VAT";
            ultraGridColumn56.Header.VisiblePosition = 19;
            ultraGridColumn56.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn56.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn56.PromptChar = ' ';
            ultraGridColumn56.Width = 48;
            ultraGridColumn57.Header.Caption = "NV nhận";
            ultraGridColumn57.Header.VisiblePosition = 24;
            ultraGridColumn58.Header.Caption = "Địa chỉ";
            ultraGridColumn58.Header.VisiblePosition = 11;
            ultraGridColumn58.Width = 74;
            ultraGridColumn59.Header.Caption = "tên nhận";
            ultraGridColumn59.Header.VisiblePosition = 8;
            ultraGridColumn59.Width = 74;
            ultraGridColumn60.Header.Caption = "Mã NT";
            ultraGridColumn60.Header.VisiblePosition = 21;
            ultraGridColumn61.Header.Caption = "DV";
            ultraGridColumn61.Header.VisiblePosition = 13;
            ultraGridColumn61.Width = 40;
            ultraGridColumn62.Header.Caption = "H/X";
            ultraGridColumn62.Header.VisiblePosition = 10;
            ultraGridColumn62.Width = 39;
            ultraGridColumn63.Header.Caption = "KLQD";
            ultraGridColumn63.Header.VisiblePosition = 25;
            ultraGridColumn63.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn63.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn63.PromptChar = ' ';
            appearance147.TextHAlignAsString = "Right";
            ultraGridColumn64.CellAppearance = appearance147;
            ultraGridColumn64.Header.Caption = "Tổng";
            ultraGridColumn64.Header.VisiblePosition = 18;
            ultraGridColumn64.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn64.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn64.PromptChar = ' ';
            ultraGridColumn64.Width = 69;
            ultraGridBand65.Columns.AddRange(new object[] {
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64});
            this.gr_dthu.DisplayLayout.BandsSerializer.Add(ultraGridBand65);
            this.gr_dthu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_dthu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dthu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance148.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance148.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance148.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance148.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dthu.DisplayLayout.GroupByBox.Appearance = appearance148;
            appearance149.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dthu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance149;
            this.gr_dthu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance150.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance150.BackColor2 = System.Drawing.SystemColors.Control;
            appearance150.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance150.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dthu.DisplayLayout.GroupByBox.PromptAppearance = appearance150;
            appearance151.BackColor = System.Drawing.SystemColors.Window;
            appearance151.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_dthu.DisplayLayout.Override.ActiveCellAppearance = appearance151;
            appearance152.BackColor = System.Drawing.SystemColors.Highlight;
            appearance152.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_dthu.DisplayLayout.Override.ActiveRowAppearance = appearance152;
            this.gr_dthu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_dthu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance153.BackColor = System.Drawing.SystemColors.Window;
            this.gr_dthu.DisplayLayout.Override.CardAreaAppearance = appearance153;
            appearance154.BorderColor = System.Drawing.Color.Silver;
            appearance154.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_dthu.DisplayLayout.Override.CellAppearance = appearance154;
            this.gr_dthu.DisplayLayout.Override.CellPadding = 0;
            appearance155.BackColor = System.Drawing.SystemColors.Control;
            appearance155.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance155.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance155.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance155.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dthu.DisplayLayout.Override.GroupByRowAppearance = appearance155;
            appearance156.TextHAlignAsString = "Left";
            this.gr_dthu.DisplayLayout.Override.HeaderAppearance = appearance156;
            this.gr_dthu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance157.BackColor = System.Drawing.SystemColors.Window;
            appearance157.BorderColor = System.Drawing.Color.Silver;
            this.gr_dthu.DisplayLayout.Override.RowAppearance = appearance157;
            appearance158.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_dthu.DisplayLayout.Override.TemplateAddRowAppearance = appearance158;
            this.gr_dthu.Location = new System.Drawing.Point(4, 139);
            this.gr_dthu.Name = "gr_dthu";
            this.gr_dthu.Size = new System.Drawing.Size(1347, 444);
            this.gr_dthu.TabIndex = 282;
            this.gr_dthu.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_dthu.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dthu.Visible = false;
            // 
            // xem_bao_cao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 609);
            this.Controls.Add(this.gr_dthu);
            this.Controls.Add(this.pt_tt);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.gr_xem_375);
            this.Controls.Add(this.gr_xem);
            this.Controls.Add(this.ds_cn);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.lbl23);
            this.Controls.Add(this.ma_kh_moi);
            this.Controls.Add(this.tinh_den);
            this.Controls.Add(this.chk_tct);
            this.Controls.Add(this.chk_kh_moi);
            this.Controls.Add(this.l_bc);
            this.Controls.Add(this.lbl22);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.lbl21);
            this.Controls.Add(this.chk_khtong);
            this.Controls.Add(this.lbl20);
            this.Controls.Add(this.dvu);
            this.Controls.Add(this.lbl19);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.lbl18);
            this.Controls.Add(this.ma_nv);
            this.Controls.Add(this.so_bke);
            this.Controls.Add(this.lbl17);
            this.Controls.Add(this.noi_den);
            this.Controls.Add(this.lbl16);
            this.Controls.Add(this.loai_dt);
            this.Controls.Add(this.ma_dt);
            this.Controls.Add(this.ma_cbo);
            this.Controls.Add(this.lbl15);
            this.Controls.Add(this.lbl13);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.giao_hang);
            this.Controls.Add(this.dr_mau);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ngay_d);
            this.Controls.Add(this.kvuc);
            this.Controls.Add(this.chk_tg);
            this.Controls.Add(this.chk_tt);
            this.Controls.Add(this.lbl_mau);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.ret_tinh);
            this.Controls.Add(this.ret_ma_kh);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.tt_ct);
            this.Controls.Add(this.gr_bc37);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.ngay_c);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.lbl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "xem_bao_cao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xem_bao_cao";
            this.Load += new System.EventHandler(this.xem_bao_cao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dich_vu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.giao_hang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_cbo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_bke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_bc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh_moi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds_cn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_xem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_xem_375)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_dthu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dthu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
