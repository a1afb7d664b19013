/*
 * Lays out the outgoing-manifest form. A header row holds the date, time, route type, partner,
 * name, code, expected-arrival and weight fields. Parcels go in the gr_lke grid, whose band
 * columns are filled from ultraDataSource1. Saved manifests are listed in gr_ctu_xn, and a panel
 * holds the buttons. InitializeComponent sets every property between BeginInit/SuspendLayout and
 * EndInit/ResumeLayout, so each control applies its settings once, after all of them are set.
 * Grid, button and field events are wired to handlers in this partial class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using Infragistics.Win.UltraWinDataSource;

namespace transporter.Forms.KT
{
    public partial class bke_di_260 : Cthuvien.fnhap
    {
        /// <summary>
        /// Grid column keys must match the data-source column names, because each band binds its
        /// columns by key. Renaming only one side leaves that column unbound.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dv_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ppnl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nnhan");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dv_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn56 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn57 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn59 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn61 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn62 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn63 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nnhan");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sluong", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn64 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn65 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn66 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn67 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_dk_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_bke");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn68 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn69 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn70 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn71 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn72 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn73 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn74 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_dk_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn75 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_bke");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bke_di_260));
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn76 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn77 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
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
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            this.dr_kh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_xn = new Infragistics.Win.Misc.UltraButton();
            this.lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            this.btn_moi = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tui_so = new Cthuvien.so();
            this.gr_ctu_xn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ngay_ht = new Cthuvien.ngay();
            this.btnchon = new Cthuvien.nut();
            this.btn_bo = new Cthuvien.nut();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ten_ctu = new Cthuvien.nd();
            this.btn_ton = new Infragistics.Win.Misc.UltraButton();
            this.chk_lactuyen = new System.Windows.Forms.CheckBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.gio = new Cthuvien.nd();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.so_id_ctu = new Cthuvien.ma();
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            this.ngay_dk_den = new Cthuvien.ngay();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.dr_mau = new Cthuvien.DR_nhapE();
            this.lbl_mau = new Infragistics.Win.Misc.UltraLabel();
            this.chk_tn = new System.Windows.Forms.CheckBox();
            this.dr_den = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.ultraDataSource4 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btn_nh_excel = new Infragistics.Win.Misc.UltraButton();
            this.ma_dtac = new Cthuvien.DR_nhapW();
            this.kluong_bke = new Cthuvien.so();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.kluong_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.huyen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ghi_chu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cuoc_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dv_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cuoc_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.loai_bp_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ten_huyen = new Infragistics.Win.Misc.UltraLabel();
            this.bill_dtac = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ma_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dR_nhapW1 = new Cthuvien.DR_nhapW();
            this.tong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.knoi = new System.Windows.Forms.ComboBox();
            this.lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
            this.phi_kn = new Cthuvien.so();
            this.lbl_phi_kn = new Infragistics.Win.Misc.UltraLabel();
            this.chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.loai_tp = new Cthuvien.DR_nhapE();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_id_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_bke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dv_bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dR_nhapW1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phi_kn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loai_tp)).BeginInit();
            this.SuspendLayout();
            // 
            // dr_kh
            // 
            this.dr_kh.DropDownListWidth = 300;
            this.dr_kh.Location = new System.Drawing.Point(887, 702);
            this.dr_kh.Name = "dr_kh";
            this.dr_kh.Size = new System.Drawing.Size(91, 24);
            this.dr_kh.TabIndex = 205;
            this.dr_kh.Visible = false;
            // 
            // dr_dchi_ct
            // 
            this.dr_dchi_ct.DropDownListWidth = 300;
            this.dr_dchi_ct.Location = new System.Drawing.Point(3, 614);
            this.dr_dchi_ct.Name = "dr_dchi_ct";
            this.dr_dchi_ct.Size = new System.Drawing.Size(91, 24);
            this.dr_dchi_ct.TabIndex = 223;
            this.dr_dchi_ct.Visible = false;
            // 
            // gr_lke
            // 
            this.gr_lke.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance9;
            appearance10.TextHAlignAsString = "Center";
            ultraGridColumn19.CellAppearance = appearance10;
            appearance11.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance11.TextHAlignAsString = "Center";
            ultraGridColumn19.Header.Appearance = appearance11;
            ultraGridColumn19.Header.VisiblePosition = 0;
            ultraGridColumn19.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn19.Width = 30;
            ultraGridColumn20.Header.Caption = "Đơn vị";
            ultraGridColumn20.Header.VisiblePosition = 1;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn21.Header.VisiblePosition = 12;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance12.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance12.ForeColor = System.Drawing.Color.Black;
            ultraGridColumn22.Header.Appearance = appearance12;
            ultraGridColumn22.Header.Caption = "Ngày đến";
            ultraGridColumn22.Header.VisiblePosition = 2;
            ultraGridColumn22.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn22.Width = 60;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance13.TextHAlignAsString = "Center";
            ultraGridColumn23.CellAppearance = appearance13;
            appearance14.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance14.TextHAlignAsString = "Center";
            ultraGridColumn23.Header.Appearance = appearance14;
            ultraGridColumn23.Header.Caption = "Số bill";
            ultraGridColumn23.Header.VisiblePosition = 3;
            ultraGridColumn23.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn23.Width = 70;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance15.TextHAlignAsString = "Center";
            ultraGridColumn24.CellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance16.TextHAlignAsString = "Center";
            ultraGridColumn24.Header.Appearance = appearance16;
            ultraGridColumn24.Header.Caption = "BP";
            ultraGridColumn24.Header.VisiblePosition = 5;
            ultraGridColumn24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn24.Width = 35;
            ultraGridColumn25.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn25.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            ultraGridColumn25.EditorComponent = this.dr_kh;
            ultraGridColumn25.Header.Caption = "Mã KH";
            ultraGridColumn25.Header.VisiblePosition = 8;
            ultraGridColumn25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn25.Width = 62;
            ultraGridColumn26.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn26.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance17.TextHAlignAsString = "Left";
            ultraGridColumn26.CellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.PaleTurquoise;
            ultraGridColumn26.Header.Appearance = appearance18;
            ultraGridColumn26.Header.Caption = "Mã KH";
            ultraGridColumn26.Header.VisiblePosition = 4;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn26.Width = 60;
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance19.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance19.TextHAlignAsString = "Center";
            ultraGridColumn27.Header.Appearance = appearance19;
            ultraGridColumn27.Header.Caption = "KL";
            ultraGridColumn27.Header.VisiblePosition = 7;
            ultraGridColumn27.MaskInput = "";
            ultraGridColumn27.PromptChar = ' ';
            ultraGridColumn27.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn27.Width = 30;
            ultraGridColumn28.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.TextHAlignAsString = "Center";
            ultraGridColumn28.Header.Appearance = appearance20;
            ultraGridColumn28.Header.Caption = "Đến";
            ultraGridColumn28.Header.VisiblePosition = 9;
            ultraGridColumn28.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn28.Width = 40;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.TextHAlignAsString = "Center";
            ultraGridColumn29.Header.Appearance = appearance21;
            ultraGridColumn29.Header.Caption = "H/X";
            ultraGridColumn29.Header.VisiblePosition = 10;
            ultraGridColumn29.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn29.Width = 35;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance22.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance22.TextHAlignAsString = "Center";
            ultraGridColumn30.Header.Appearance = appearance22;
            ultraGridColumn30.Header.Caption = "DV";
            ultraGridColumn30.Header.VisiblePosition = 6;
            ultraGridColumn30.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn30.Width = 30;
            appearance23.BackColor = System.Drawing.Color.White;
            ultraGridColumn31.Header.Appearance = appearance23;
            ultraGridColumn31.Header.Caption = "COD";
            ultraGridColumn31.Header.VisiblePosition = 11;
            ultraGridColumn31.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn31.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn31.PromptChar = ' ';
            ultraGridColumn31.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn31.Width = 50;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn32.Header.Caption = "K.L";
            ultraGridColumn32.Header.VisiblePosition = 13;
            ultraGridColumn32.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn32.Width = 32;
            ultraGridColumn33.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn33.DefaultCellValue = "False";
            ultraGridColumn33.Header.Caption = "Chọn";
            ultraGridColumn33.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn33.Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.RowsCollection;
            ultraGridColumn33.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn33.Header.VisiblePosition = 26;
            ultraGridColumn33.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn33.Width = 40;
            ultraGridColumn34.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn34.Header.Caption = "B.P";
            ultraGridColumn34.Header.VisiblePosition = 14;
            ultraGridColumn34.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn34.Width = 35;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn35.Header.Caption = "D.V ";
            ultraGridColumn35.Header.VisiblePosition = 15;
            ultraGridColumn35.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn35.Width = 35;
            ultraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn36.Header.Caption = "N.tệ";
            ultraGridColumn36.Header.VisiblePosition = 16;
            ultraGridColumn36.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn36.Width = 40;
            ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn37.Header.Caption = "Cước";
            ultraGridColumn37.Header.VisiblePosition = 17;
            ultraGridColumn37.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn37.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn37.PromptChar = ' ';
            ultraGridColumn37.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn37.Width = 55;
            ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn38.Header.Caption = "Cước dv";
            ultraGridColumn38.Header.VisiblePosition = 18;
            ultraGridColumn38.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn38.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn38.PromptChar = ' ';
            ultraGridColumn38.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn38.Width = 58;
            ultraGridColumn39.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn39.Header.Caption = "PPNL";
            ultraGridColumn39.Header.VisiblePosition = 19;
            ultraGridColumn39.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn39.Width = 48;
            ultraGridColumn40.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn40.Header.Caption = "VAT";
            ultraGridColumn40.Header.VisiblePosition = 20;
            ultraGridColumn40.Width = 40;
            ultraGridColumn41.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn41.Header.Caption = "Tổng chi";
            ultraGridColumn41.Header.VisiblePosition = 21;
            ultraGridColumn41.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn41.Width = 61;
            ultraGridColumn42.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn42.Header.Caption = "Bill Đ.tác";
            ultraGridColumn42.Header.VisiblePosition = 22;
            ultraGridColumn42.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn42.Width = 72;
            ultraGridColumn43.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn43.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn43.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn43.EditorComponent = this.dr_dchi_ct;
            ultraGridColumn43.Header.Caption = "Địa chỉ";
            ultraGridColumn43.Header.VisiblePosition = 23;
            ultraGridColumn43.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn43.Width = 90;
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.TextHAlignAsString = "Center";
            ultraGridColumn44.Header.Appearance = appearance24;
            ultraGridColumn44.Header.Caption = "Ghi chú";
            ultraGridColumn44.Header.VisiblePosition = 24;
            ultraGridColumn44.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn44.Width = 80;
            ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance25.BackColor = System.Drawing.Color.White;
            ultraGridColumn45.CellAppearance = appearance25;
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ultraGridColumn45.Header.Appearance = appearance26;
            ultraGridColumn45.Header.Caption = "Tên nhận";
            ultraGridColumn45.Header.VisiblePosition = 25;
            ultraGridColumn45.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn45.Width = 80;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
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
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance33;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance36;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(-1, 84);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.RowUpdateCancelAction = Infragistics.Win.UltraWinGrid.RowUpdateCancelAction.RetainDataAndActivation;
            this.gr_lke.Size = new System.Drawing.Size(1234, 448);
            this.gr_lke.TabIndex = 16;
            this.gr_lke.AfterCellActivate += new System.EventHandler(this.gr_lke_AfterCellActivate);
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
            this.gr_lke.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.gr_lke_BeforeCellActivate);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.Click += new System.EventHandler(this.gr_lke_Click);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn37,
            ultraDataColumn38,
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
            ultraDataColumn63});
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = this.ultraDataSource2;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance38;
            ultraGridColumn46.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance39.TextHAlignAsString = "Center";
            ultraGridColumn46.Header.Appearance = appearance39;
            ultraGridColumn46.Header.Caption = "Bản kê đến";
            ultraGridColumn46.Header.VisiblePosition = 0;
            ultraGridColumn46.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn46.Width = 114;
            ultraGridColumn47.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn47.Header.Caption = "SL";
            ultraGridColumn47.Header.VisiblePosition = 2;
            ultraGridColumn47.Width = 50;
            ultraGridColumn48.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn48.Header.Caption = "XN";
            ultraGridColumn48.Header.VisiblePosition = 3;
            ultraGridColumn48.Width = 50;
            ultraGridColumn49.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn49.Header.VisiblePosition = 1;
            ultraGridColumn49.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49});
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance40.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance40;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance41;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance42.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance42.BackColor2 = System.Drawing.SystemColors.Control;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance42;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance43;
            appearance44.BackColor = System.Drawing.SystemColors.Highlight;
            appearance44.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance44;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance45;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance46;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance47.BackColor = System.Drawing.SystemColors.Control;
            appearance47.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance47.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance47.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance47;
            appearance48.TextHAlignAsString = "Left";
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance48;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance49;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance50;
            this.gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_ctu.Location = new System.Drawing.Point(822, 100);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(246, 195);
            this.gr_ctu.TabIndex = 132;
            this.gr_ctu.Text = "gr_bp";
            this.gr_ctu.Visible = false;
            this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn64,
            ultraDataColumn65,
            ultraDataColumn66,
            ultraDataColumn67});
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(55, 25);
            this.ultraLabel1.TabIndex = 138;
            this.ultraLabel1.Text = "Ngày đi";
            // 
            // btn_xn
            // 
            this.btn_xn.Location = new System.Drawing.Point(257, 24);
            this.btn_xn.Name = "btn_xn";
            this.btn_xn.Size = new System.Drawing.Size(58, 25);
            this.btn_xn.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_xn.TabIndex = 12;
            this.btn_xn.Text = "Lưu";
            this.btn_xn.Click += new System.EventHandler(this.btn_xn_Click);
            // 
            // lbl_ct
            // 
            this.lbl_ct.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_ct.Location = new System.Drawing.Point(545, 8);
            this.lbl_ct.Name = "lbl_ct";
            this.lbl_ct.Size = new System.Drawing.Size(94, 25);
            this.lbl_ct.TabIndex = 157;
            this.lbl_ct.Text = "Tên BKE";
            // 
            // btn_moi
            // 
            this.btn_moi.Location = new System.Drawing.Point(327, 24);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(58, 25);
            this.btn_moi.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_moi.TabIndex = 13;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(709, 24);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(112, 25);
            this.ultraButton3.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.ultraButton3.TabIndex = 16;
            this.ultraButton3.Text = "Xóa bảng kê đi";
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(1190, 554);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(69, 25);
            this.ultraLabel5.TabIndex = 161;
            this.ultraLabel5.Text = "Chuyến thư";
            this.ultraLabel5.Visible = false;
            // 
            // tui_so
            // 
            appearance51.TextHAlignAsString = "Right";
            this.tui_so.Appearance = appearance51;
            this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tui_so.gchu = "";
            this.tui_so.Location = new System.Drawing.Point(1255, 550);
            this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tui_so.Name = "tui_so";
            this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.tui_so.PromptChar = ' ';
            this.tui_so.Size = new System.Drawing.Size(33, 29);
            this.tui_so.so_nguyen = 13;
            this.tui_so.TabIndex = 8;
            this.tui_so.Visible = false;
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.DataSource = this.ultraDataSource3;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu_xn.DisplayLayout.Appearance = appearance52;
            ultraGridColumn50.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn50.Header.VisiblePosition = 1;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn51.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn51.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance53.TextHAlignAsString = "Center";
            ultraGridColumn51.Header.Appearance = appearance53;
            ultraGridColumn51.Header.Caption = "Tên bảng kê";
            ultraGridColumn51.Header.VisiblePosition = 0;
            ultraGridColumn51.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn51.Width = 86;
            ultraGridColumn52.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn52.Header.Caption = "Ngày KT";
            ultraGridColumn52.Header.VisiblePosition = 2;
            ultraGridColumn52.Hidden = true;
            ultraGridColumn52.Width = 80;
            ultraGridColumn53.Header.VisiblePosition = 3;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn54.Header.VisiblePosition = 4;
            ultraGridColumn54.Hidden = true;
            ultraGridColumn55.Header.VisiblePosition = 5;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn56.Header.VisiblePosition = 6;
            ultraGridColumn56.Hidden = true;
            ultraGridColumn57.Header.VisiblePosition = 7;
            ultraGridColumn57.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57});
            this.gr_ctu_xn.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.gr_ctu_xn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu_xn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance54.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance54.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance54.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.Appearance = appearance54;
            appearance55.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance55;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance56.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance56.BackColor2 = System.Drawing.SystemColors.Control;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance56.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.PromptAppearance = appearance56;
            this.gr_ctu_xn.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu_xn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveCellAppearance = appearance57;
            appearance58.BackColor = System.Drawing.SystemColors.Highlight;
            appearance58.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveRowAppearance = appearance58;
            this.gr_ctu_xn.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.CardAreaAppearance = appearance59;
            appearance60.BorderColor = System.Drawing.Color.Silver;
            appearance60.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu_xn.DisplayLayout.Override.CellAppearance = appearance60;
            this.gr_ctu_xn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu_xn.DisplayLayout.Override.CellPadding = 0;
            appearance61.BackColor = System.Drawing.SystemColors.Control;
            appearance61.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance61.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance61.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.GroupByRowAppearance = appearance61;
            appearance62.TextHAlignAsString = "Left";
            this.gr_ctu_xn.DisplayLayout.Override.HeaderAppearance = appearance62;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu_xn.DisplayLayout.Override.RowAppearance = appearance63;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu_xn.DisplayLayout.Override.TemplateAddRowAppearance = appearance64;
            this.gr_ctu_xn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu_xn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu_xn.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu_xn.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_ctu_xn.Location = new System.Drawing.Point(1233, 84);
            this.gr_ctu_xn.Name = "gr_ctu_xn";
            this.gr_ctu_xn.Size = new System.Drawing.Size(108, 448);
            this.gr_ctu_xn.TabIndex = 14;
            this.gr_ctu_xn.Text = "gr_bp";
            this.gr_ctu_xn.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_xn_ClickCell);
            // 
            // ultraDataSource3
            // 
            this.ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn68,
            ultraDataColumn69,
            ultraDataColumn70,
            ultraDataColumn71,
            ultraDataColumn72,
            ultraDataColumn73,
            ultraDataColumn74,
            ultraDataColumn75});
            // 
            // ngay_ht
            // 
            appearance65.TextHAlignAsString = "Center";
            this.ngay_ht.Appearance = appearance65;
            this.ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ngay_ht.f_sht_tkhao = "";
            this.ngay_ht.f_tkhao = "";
            this.ngay_ht.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_ht.kieu_date = false;
            this.ngay_ht.ktra = false;
            this.ngay_ht.Location = new System.Drawing.Point(62, 5);
            this.ngay_ht.Name = "ngay_ht";
            this.ngay_ht.PromptChar = ' ';
            this.ngay_ht.Size = new System.Drawing.Size(89, 23);
            this.ngay_ht.TabIndex = 1;
            this.ngay_ht.ten = "";
            this.ngay_ht.Text = "07/04/2022";
            this.ngay_ht.TextChanged += new System.EventHandler(this.ngay_ht_TextChanged);
            this.ngay_ht.Leave += new System.EventHandler(this.ngay_ht_Leave);
            // 
            // btnchon
            // 
            appearance66.Image = ((object)(resources.GetObject("appearance24.Image")));
            this.btnchon.Appearance = appearance66;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance67.Image = ((object)(resources.GetObject("appearance25.Image")));
            this.btnchon.HotTrackAppearance = appearance67;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.Location = new System.Drawing.Point(1067, 0);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(20, 25);
            this.btnchon.TabIndex = 18;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // btn_bo
            // 
            appearance68.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance68.Image = ((object)(resources.GetObject("appearance23.Image")));
            this.btn_bo.Appearance = appearance68;
            this.btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance69.Image = ((object)(resources.GetObject("appearance22.Image")));
            this.btn_bo.HotTrackAppearance = appearance69;
            this.btn_bo.ImageSize = new System.Drawing.Size(14, 12);
            this.btn_bo.Location = new System.Drawing.Point(1090, 0);
            this.btn_bo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btn_bo.Name = "btn_bo";
            this.btn_bo.ShowOutline = false;
            this.btn_bo.Size = new System.Drawing.Size(20, 25);
            this.btn_bo.TabIndex = 19;
            this.btn_bo.Click += new System.EventHandler(this.btn_bo_Click);
            // 
            // so_hieu
            // 
            this.so_hieu.Location = new System.Drawing.Point(258, 37);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(107, 23);
            this.so_hieu.TabIndex = 11;
            this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(373, 8);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(62, 25);
            this.ultraLabel3.TabIndex = 189;
            this.ultraLabel3.Text = "Tuyến phát";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(215, 41);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(59, 25);
            this.ultraLabel7.TabIndex = 190;
            this.ultraLabel7.Text = "Bill tồn";
            // 
            // ten_ctu
            // 
            this.ten_ctu.f_sht_tkhao = "";
            this.ten_ctu.f_tkhao = "";
            this.ten_ctu.ktc = "C";
            this.ten_ctu.Location = new System.Drawing.Point(599, 5);
            this.ten_ctu.Name = "ten_ctu";
            this.ten_ctu.Size = new System.Drawing.Size(100, 24);
            this.ten_ctu.TabIndex = 4;
            this.ten_ctu.Leave += new System.EventHandler(this.ten_ctu_Leave);
            // 
            // btn_ton
            // 
            this.btn_ton.Location = new System.Drawing.Point(1255, 562);
            this.btn_ton.Name = "btn_ton";
            this.btn_ton.Size = new System.Drawing.Size(75, 25);
            this.btn_ton.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_ton.TabIndex = 191;
            this.btn_ton.Text = "Lấy bill tồn";
            this.btn_ton.Visible = false;
            this.btn_ton.Click += new System.EventHandler(this.btn_ton_Click);
            // 
            // chk_lactuyen
            // 
            this.chk_lactuyen.AutoSize = true;
            this.chk_lactuyen.Location = new System.Drawing.Point(13, 34);
            this.chk_lactuyen.Name = "chk_lactuyen";
            this.chk_lactuyen.Size = new System.Drawing.Size(109, 20);
            this.chk_lactuyen.TabIndex = 192;
            this.chk_lactuyen.Text = "Tìm lạc tuyến";
            this.chk_lactuyen.UseVisualStyleBackColor = true;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(156, 6);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(29, 25);
            this.ultraLabel2.TabIndex = 193;
            this.ultraLabel2.Text = "Giờ";
            // 
            // gio
            // 
            this.gio.f_sht_tkhao = "";
            this.gio.f_tkhao = "";
            this.gio.ktc = "C";
            this.gio.Location = new System.Drawing.Point(179, 4);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(48, 24);
            this.gio.TabIndex = 2;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(702, 8);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(99, 25);
            this.ultraLabel4.TabIndex = 195;
            this.ultraLabel4.Text = "Mã BKE";
            // 
            // so_id_ctu
            // 
            appearance70.ForeColor = System.Drawing.Color.MediumBlue;
            appearance70.TextHAlignAsString = "Center";
            this.so_id_ctu.Appearance = appearance70;
            this.so_id_ctu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_id_ctu.f_sht_tkhao = "";
            this.so_id_ctu.f_tkhao = "";
            this.so_id_ctu.gchu = "";
            this.so_id_ctu.kt_loc = "/:";
            this.so_id_ctu.ktra = "";
            this.so_id_ctu.lke = "";
            this.so_id_ctu.Location = new System.Drawing.Point(750, 6);
            this.so_id_ctu.Name = "so_id_ctu";
            this.so_id_ctu.ReadOnly = true;
            this.so_id_ctu.Size = new System.Drawing.Size(69, 24);
            this.so_id_ctu.TabIndex = 5;
            this.so_id_ctu.ten = "";
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(488, 24);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(79, 25);
            this.btn_excel.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_excel.TabIndex = 14;
            this.btn_excel.Text = "Excel";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // ngay_dk_den
            // 
            appearance71.TextHAlignAsString = "Center";
            this.ngay_dk_den.Appearance = appearance71;
            this.ngay_dk_den.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_dk_den.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ngay_dk_den.f_sht_tkhao = "";
            this.ngay_dk_den.f_tkhao = "";
            this.ngay_dk_den.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_dk_den.kieu_date = false;
            this.ngay_dk_den.ktra = false;
            this.ngay_dk_den.Location = new System.Drawing.Point(886, 7);
            this.ngay_dk_den.Name = "ngay_dk_den";
            this.ngay_dk_den.PromptChar = ' ';
            this.ngay_dk_den.Size = new System.Drawing.Size(68, 23);
            this.ngay_dk_den.TabIndex = 6;
            this.ngay_dk_den.ten = "";
            this.ngay_dk_den.Text = "07/04/2022";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(821, 8);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(68, 25);
            this.ultraLabel6.TabIndex = 199;
            this.ultraLabel6.Text = "Dự kiến đến";
            // 
            // dr_mau
            // 
            this.dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dr_mau.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem24.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem24.DataValue = "";
            valueListItem24.DisplayText = "Bản kê";
            valueListItem25.DataValue = "1";
            valueListItem25.DisplayText = "Bản kê người nhận, COD";
            valueListItem26.DataValue = "2";
            valueListItem26.DisplayText = "Bản kê quận/huyện";
            this.dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem24,
            valueListItem25,
            valueListItem26});
            this.dr_mau.kieu = null;
            this.dr_mau.Location = new System.Drawing.Point(12, 24);
            this.dr_mau.Name = "dr_mau";
            this.dr_mau.Size = new System.Drawing.Size(233, 29);
            this.dr_mau.TabIndex = 200;
            this.dr_mau.ten = "";
            this.dr_mau.Visible = false;
            // 
            // lbl_mau
            // 
            this.lbl_mau.Location = new System.Drawing.Point(33, 601);
            this.lbl_mau.Name = "lbl_mau";
            this.lbl_mau.Size = new System.Drawing.Size(43, 23);
            this.lbl_mau.TabIndex = 201;
            this.lbl_mau.Text = "Mẫu";
            this.lbl_mau.Visible = false;
            // 
            // chk_tn
            // 
            this.chk_tn.AutoSize = true;
            this.chk_tn.Checked = true;
            this.chk_tn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_tn.Location = new System.Drawing.Point(107, 34);
            this.chk_tn.Name = "chk_tn";
            this.chk_tn.Size = new System.Drawing.Size(70, 20);
            this.chk_tn.TabIndex = 203;
            this.chk_tn.Text = "Nội địa";
            this.chk_tn.UseVisualStyleBackColor = true;
            this.chk_tn.Visible = false;
            this.chk_tn.CheckedChanged += new System.EventHandler(this.chk_tn_CheckedChanged);
            // 
            // dr_den
            // 
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            appearance72.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_den.DisplayLayout.Appearance = appearance72;
            this.dr_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance73.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance73.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance73.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance73.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.GroupByBox.Appearance = appearance73;
            appearance74.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance74;
            this.dr_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance75.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance75.BackColor2 = System.Drawing.SystemColors.Control;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance75.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance75;
            this.dr_den.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance76.BackColor = System.Drawing.SystemColors.Window;
            appearance76.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance76;
            appearance77.BackColor = System.Drawing.SystemColors.Highlight;
            appearance77.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance77;
            this.dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.CardAreaAppearance = appearance78;
            appearance79.BorderColor = System.Drawing.Color.Silver;
            appearance79.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_den.DisplayLayout.Override.CellAppearance = appearance79;
            this.dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_den.DisplayLayout.Override.CellPadding = 0;
            appearance80.BackColor = System.Drawing.SystemColors.Control;
            appearance80.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance80.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance80.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance80.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance80;
            appearance81.TextHAlignAsString = "Left";
            this.dr_den.DisplayLayout.Override.HeaderAppearance = appearance81;
            this.dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            appearance82.BorderColor = System.Drawing.Color.Silver;
            this.dr_den.DisplayLayout.Override.RowAppearance = appearance82;
            this.dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance83.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance83;
            this.dr_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_den.DisplayMember = "ma";
            this.dr_den.Location = new System.Drawing.Point(854, 692);
            this.dr_den.Name = "dr_den";
            this.dr_den.Size = new System.Drawing.Size(16, 32);
            this.dr_den.TabIndex = 204;
            this.dr_den.ValueMember = "ma";
            this.dr_den.Visible = false;
            // 
            // ultraDataSource4
            // 
            this.ultraDataSource4.Band.Columns.AddRange(new object[] {
            ultraDataColumn76,
            ultraDataColumn77});
            // 
            // btn_nh_excel
            // 
            this.btn_nh_excel.Location = new System.Drawing.Point(579, 24);
            this.btn_nh_excel.Name = "btn_nh_excel";
            this.btn_nh_excel.Size = new System.Drawing.Size(118, 25);
            this.btn_nh_excel.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_nh_excel.TabIndex = 15;
            this.btn_nh_excel.Text = "Nhập từ Excel";
            this.btn_nh_excel.Click += new System.EventHandler(this.btn_nh_excel_Click);
            // 
            // ma_dtac
            // 
            this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            appearance84.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance84;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance85.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance85.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance85.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance85.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance85;
            appearance86.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance86;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance87.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance87.BackColor2 = System.Drawing.SystemColors.Control;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance87.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance87;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance88.BackColor = System.Drawing.SystemColors.Window;
            appearance88.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance88;
            appearance89.BackColor = System.Drawing.SystemColors.Highlight;
            appearance89.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance89;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance90;
            appearance91.BorderColor = System.Drawing.Color.Silver;
            appearance91.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance91;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance92.BackColor = System.Drawing.SystemColors.Control;
            appearance92.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance92.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance92.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance92.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance92;
            appearance93.TextHAlignAsString = "Left";
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance93;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance94.BackColor = System.Drawing.SystemColors.Window;
            appearance94.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance94;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance95.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance95;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(435, 5);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(107, 25);
            this.ma_dtac.TabIndex = 3;
            this.ma_dtac.ten = "";
            this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
            // 
            // kluong_bke
            // 
            appearance96.TextHAlignAsString = "Right";
            this.kluong_bke.Appearance = appearance96;
            this.kluong_bke.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kluong_bke.gchu = "";
            this.kluong_bke.Location = new System.Drawing.Point(1069, 5);
            this.kluong_bke.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.kluong_bke.MaskInput = "{LOC}nnn,nnn,nnn";
            this.kluong_bke.Name = "kluong_bke";
            this.kluong_bke.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.kluong_bke.PromptChar = ' ';
            this.kluong_bke.Size = new System.Drawing.Size(53, 29);
            this.kluong_bke.so_nguyen = 9;
            this.kluong_bke.TabIndex = 7;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(1020, 9);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(78, 25);
            this.ultraLabel8.TabIndex = 207;
            this.ultraLabel8.Text = "K.L BK";
            this.ultraLabel8.Click += new System.EventHandler(this.ultraLabel8_Click);
            // 
            // kluong_phat
            // 
            appearance97.FontData.UnderlineAsString = "True";
            this.kluong_phat.Appearance = appearance97;
            this.kluong_phat.Location = new System.Drawing.Point(443, 65);
            this.kluong_phat.Name = "kluong_phat";
            this.kluong_phat.Size = new System.Drawing.Size(35, 19);
            this.kluong_phat.TabIndex = 208;
            this.kluong_phat.Text = "4";
            this.kluong_phat.CheckedChanged += new System.EventHandler(this.kluong_phat_CheckedChanged);
            // 
            // tinh
            // 
            appearance98.FontData.UnderlineAsString = "True";
            this.tinh.Appearance = appearance98;
            this.tinh.Location = new System.Drawing.Point(317, 65);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(35, 19);
            this.tinh.TabIndex = 209;
            this.tinh.Text = "1";
            this.tinh.CheckedChanged += new System.EventHandler(this.tinh_CheckedChanged);
            // 
            // huyen
            // 
            appearance99.FontData.UnderlineAsString = "True";
            this.huyen.Appearance = appearance99;
            this.huyen.Location = new System.Drawing.Point(358, 65);
            this.huyen.Name = "huyen";
            this.huyen.Size = new System.Drawing.Size(35, 19);
            this.huyen.TabIndex = 210;
            this.huyen.Text = "2";
            this.huyen.CheckedChanged += new System.EventHandler(this.huyen_CheckedChanged);
            // 
            // cod
            // 
            appearance100.FontData.UnderlineAsString = "True";
            this.cod.Appearance = appearance100;
            this.cod.Location = new System.Drawing.Point(394, 65);
            this.cod.Name = "cod";
            this.cod.Size = new System.Drawing.Size(35, 19);
            this.cod.TabIndex = 211;
            this.cod.Text = "3";
            this.cod.CheckedChanged += new System.EventHandler(this.cod_CheckedChanged);
            // 
            // ghi_chu
            // 
            appearance101.FontData.UnderlineAsString = "True";
            this.ghi_chu.Appearance = appearance101;
            this.ghi_chu.Location = new System.Drawing.Point(1008, 65);
            this.ghi_chu.Name = "ghi_chu";
            this.ghi_chu.Size = new System.Drawing.Size(35, 19);
            this.ghi_chu.TabIndex = 212;
            this.ghi_chu.Text = "12";
            this.ghi_chu.CheckedChanged += new System.EventHandler(this.ghi_chu_CheckedChanged);
            // 
            // cuoc_phat
            // 
            appearance102.FontData.UnderlineAsString = "True";
            this.cuoc_phat.Appearance = appearance102;
            this.cuoc_phat.Location = new System.Drawing.Point(584, 65);
            this.cuoc_phat.Name = "cuoc_phat";
            this.cuoc_phat.Size = new System.Drawing.Size(35, 19);
            this.cuoc_phat.TabIndex = 213;
            this.cuoc_phat.Text = "7";
            this.cuoc_phat.CheckedChanged += new System.EventHandler(this.cuoc_phat_CheckedChanged);
            // 
            // dv_bs
            // 
            appearance103.FontData.UnderlineAsString = "True";
            this.dv_bs.Appearance = appearance103;
            this.dv_bs.Location = new System.Drawing.Point(509, 65);
            this.dv_bs.Name = "dv_bs";
            this.dv_bs.Size = new System.Drawing.Size(35, 19);
            this.dv_bs.TabIndex = 214;
            this.dv_bs.Text = "6";
            this.dv_bs.CheckedChanged += new System.EventHandler(this.dv_bs_CheckedChanged);
            // 
            // cuoc_bs
            // 
            appearance104.FontData.UnderlineAsString = "True";
            this.cuoc_bs.Appearance = appearance104;
            this.cuoc_bs.Location = new System.Drawing.Point(638, 65);
            this.cuoc_bs.Name = "cuoc_bs";
            this.cuoc_bs.Size = new System.Drawing.Size(35, 19);
            this.cuoc_bs.TabIndex = 215;
            this.cuoc_bs.TabStop = false;
            this.cuoc_bs.Text = "8";
            this.cuoc_bs.CheckedChanged += new System.EventHandler(this.cuoc_bs_CheckedChanged);
            // 
            // loai_bp_phat
            // 
            appearance105.FontData.UnderlineAsString = "True";
            this.loai_bp_phat.Appearance = appearance105;
            this.loai_bp_phat.Location = new System.Drawing.Point(475, 65);
            this.loai_bp_phat.Name = "loai_bp_phat";
            this.loai_bp_phat.Size = new System.Drawing.Size(35, 19);
            this.loai_bp_phat.TabIndex = 216;
            this.loai_bp_phat.Text = "5";
            this.loai_bp_phat.CheckedChanged += new System.EventHandler(this.loai_bp_phat_CheckedChanged);
            // 
            // ten_huyen
            // 
            this.ten_huyen.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ten_huyen.Location = new System.Drawing.Point(375, 31);
            this.ten_huyen.Name = "ten_huyen";
            this.ten_huyen.Size = new System.Drawing.Size(948, 35);
            this.ten_huyen.TabIndex = 217;
            this.ten_huyen.Text = "bưu phẩm:";
            this.ten_huyen.Click += new System.EventHandler(this.ten_huyen_Click);
            // 
            // bill_dtac
            // 
            appearance106.FontData.UnderlineAsString = "True";
            this.bill_dtac.Appearance = appearance106;
            this.bill_dtac.Location = new System.Drawing.Point(846, 65);
            this.bill_dtac.Name = "bill_dtac";
            this.bill_dtac.Size = new System.Drawing.Size(35, 19);
            this.bill_dtac.TabIndex = 218;
            this.bill_dtac.Text = "10";
            this.bill_dtac.CheckedChanged += new System.EventHandler(this.bill_dtac_CheckedChanged);
            // 
            // dchi
            // 
            appearance107.FontData.UnderlineAsString = "True";
            this.dchi.Appearance = appearance107;
            this.dchi.Location = new System.Drawing.Point(919, 65);
            this.dchi.Name = "dchi";
            this.dchi.Size = new System.Drawing.Size(35, 19);
            this.dchi.TabIndex = 219;
            this.dchi.Text = "11";
            this.dchi.CheckedChanged += new System.EventHandler(this.dchi_CheckedChanged);
            // 
            // ma_kh
            // 
            appearance108.FontData.UnderlineAsString = "True";
            this.ma_kh.Appearance = appearance108;
            this.ma_kh.Location = new System.Drawing.Point(258, 65);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(35, 19);
            this.ma_kh.TabIndex = 220;
            this.ma_kh.Text = "0";
            this.ma_kh.CheckedChanged += new System.EventHandler(this.ma_kh_CheckedChanged);
            // 
            // dR_nhapW1
            // 
            this.dR_nhapW1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dR_nhapW1.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance109.BackColor = System.Drawing.SystemColors.Window;
            appearance109.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dR_nhapW1.DisplayLayout.Appearance = appearance109;
            this.dR_nhapW1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dR_nhapW1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance110.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance110.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance110.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance110.BorderColor = System.Drawing.SystemColors.Window;
            this.dR_nhapW1.DisplayLayout.GroupByBox.Appearance = appearance110;
            appearance111.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dR_nhapW1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance111;
            this.dR_nhapW1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance112.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance112.BackColor2 = System.Drawing.SystemColors.Control;
            appearance112.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance112.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dR_nhapW1.DisplayLayout.GroupByBox.PromptAppearance = appearance112;
            this.dR_nhapW1.DisplayLayout.MaxColScrollRegions = 1;
            this.dR_nhapW1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance113.BackColor = System.Drawing.SystemColors.Window;
            appearance113.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dR_nhapW1.DisplayLayout.Override.ActiveCellAppearance = appearance113;
            appearance114.BackColor = System.Drawing.SystemColors.Highlight;
            appearance114.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dR_nhapW1.DisplayLayout.Override.ActiveRowAppearance = appearance114;
            this.dR_nhapW1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dR_nhapW1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance115.BackColor = System.Drawing.SystemColors.Window;
            this.dR_nhapW1.DisplayLayout.Override.CardAreaAppearance = appearance115;
            appearance116.BorderColor = System.Drawing.Color.Silver;
            appearance116.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dR_nhapW1.DisplayLayout.Override.CellAppearance = appearance116;
            this.dR_nhapW1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dR_nhapW1.DisplayLayout.Override.CellPadding = 0;
            appearance117.BackColor = System.Drawing.SystemColors.Control;
            appearance117.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance117.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance117.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance117.BorderColor = System.Drawing.SystemColors.Window;
            this.dR_nhapW1.DisplayLayout.Override.GroupByRowAppearance = appearance117;
            appearance118.TextHAlignAsString = "Left";
            this.dR_nhapW1.DisplayLayout.Override.HeaderAppearance = appearance118;
            this.dR_nhapW1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dR_nhapW1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance119.BackColor = System.Drawing.SystemColors.Window;
            appearance119.BorderColor = System.Drawing.Color.Silver;
            this.dR_nhapW1.DisplayLayout.Override.RowAppearance = appearance119;
            this.dR_nhapW1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance120.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dR_nhapW1.DisplayLayout.Override.TemplateAddRowAppearance = appearance120;
            this.dR_nhapW1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dR_nhapW1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dR_nhapW1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dR_nhapW1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dR_nhapW1.kieu = null;
            this.dR_nhapW1.Location = new System.Drawing.Point(833, 24);
            this.dR_nhapW1.Name = "dR_nhapW1";
            this.dR_nhapW1.Size = new System.Drawing.Size(105, 25);
            this.dR_nhapW1.TabIndex = 17;
            this.dR_nhapW1.ten = "";
            this.dR_nhapW1.Visible = false;
            // 
            // tong
            // 
            appearance121.FontData.UnderlineAsString = "True";
            this.tong.Appearance = appearance121;
            this.tong.Location = new System.Drawing.Point(785, 65);
            this.tong.Name = "tong";
            this.tong.Size = new System.Drawing.Size(35, 19);
            this.tong.TabIndex = 222;
            this.tong.TabStop = false;
            this.tong.Text = "9";
            this.tong.CheckedChanged += new System.EventHandler(this.tong_CheckedChanged);
            // 
            // knoi
            // 
            this.knoi.DisplayMember = "ten";
            this.knoi.FormattingEnabled = true;
            this.knoi.Location = new System.Drawing.Point(1173, 6);
            this.knoi.Name = "knoi";
            this.knoi.Size = new System.Drawing.Size(79, 24);
            this.knoi.TabIndex = 9;
            this.knoi.ValueMember = "ma";
            this.knoi.Visible = false;
            // 
            // lbl_knoi
            // 
            this.lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_knoi.Location = new System.Drawing.Point(1123, 9);
            this.lbl_knoi.Name = "lbl_knoi";
            this.lbl_knoi.Size = new System.Drawing.Size(59, 21);
            this.lbl_knoi.TabIndex = 225;
            this.lbl_knoi.Text = "Kết nối";
            this.lbl_knoi.Visible = false;
            // 
            // phi_kn
            // 
            appearance122.TextHAlignAsString = "Right";
            this.phi_kn.Appearance = appearance122;
            this.phi_kn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phi_kn.gchu = "";
            this.phi_kn.Location = new System.Drawing.Point(1293, 3);
            this.phi_kn.MaskInput = "{LOC}nnn,nnn,nnn";
            this.phi_kn.Name = "phi_kn";
            this.phi_kn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.phi_kn.PromptChar = ' ';
            this.phi_kn.Size = new System.Drawing.Size(47, 29);
            this.phi_kn.so_nguyen = 9;
            this.phi_kn.TabIndex = 10;
            this.phi_kn.Visible = false;
            // 
            // lbl_phi_kn
            // 
            this.lbl_phi_kn.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_phi_kn.Location = new System.Drawing.Point(1252, 7);
            this.lbl_phi_kn.Name = "lbl_phi_kn";
            this.lbl_phi_kn.Size = new System.Drawing.Size(50, 25);
            this.lbl_phi_kn.TabIndex = 227;
            this.lbl_phi_kn.Text = "Phí KN";
            this.lbl_phi_kn.Visible = false;
            // 
            // chk_vat
            // 
            appearance123.FontData.UnderlineAsString = "True";
            this.chk_vat.Appearance = appearance123;
            this.chk_vat.Checked = true;
            this.chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_vat.Location = new System.Drawing.Point(965, 8);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(53, 19);
            this.chk_vat.TabIndex = 228;
            this.chk_vat.Text = "VAT";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(397, 24);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(79, 25);
            this.ultraButton1.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.ultraButton1.TabIndex = 230;
            this.ultraButton1.Text = "In";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click_1);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_nh_excel);
            this.panel1.Controls.Add(this.ultraButton1);
            this.panel1.Controls.Add(this.btn_xn);
            this.panel1.Controls.Add(this.btn_moi);
            this.panel1.Controls.Add(this.ultraButton3);
            this.panel1.Controls.Add(this.btnchon);
            this.panel1.Controls.Add(this.btn_bo);
            this.panel1.Controls.Add(this.btn_excel);
            this.panel1.Controls.Add(this.dr_mau);
            this.panel1.Controls.Add(this.dR_nhapW1);
            this.panel1.Location = new System.Drawing.Point(43, 533);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1122, 51);
            this.panel1.TabIndex = 231;
            // 
            // loai_tp
            // 
            this.loai_tp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai_tp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem27.DataValue = "3";
            valueListItem27.DisplayText = "Chọn tất";
            valueListItem28.DataValue = "0";
            valueListItem28.DisplayText = "Bưu tá";
            valueListItem29.DataValue = "1";
            valueListItem29.DisplayText = "CPN";
            valueListItem30.DataValue = "2";
            valueListItem30.DisplayText = "Bưu cục";
            this.loai_tp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem27,
            valueListItem28,
            valueListItem29,
            valueListItem30});
            this.loai_tp.kieu = null;
            this.loai_tp.Location = new System.Drawing.Point(258, 4);
            this.loai_tp.Name = "loai_tp";
            this.loai_tp.Size = new System.Drawing.Size(108, 29);
            this.loai_tp.TabIndex = 232;
            this.loai_tp.ten = "";
            this.loai_tp.ValueChanged += new System.EventHandler(this.loai_tp_ValueChanged);
            // 
            // bke_di_260
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1342, 599);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.loai_tp);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chk_vat);
            this.Controls.Add(this.phi_kn);
            this.Controls.Add(this.knoi);
            this.Controls.Add(this.ten_huyen);
            this.Controls.Add(this.lbl_knoi);
            this.Controls.Add(this.dr_dchi_ct);
            this.Controls.Add(this.tong);
            this.Controls.Add(this.dv_bs);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.dchi);
            this.Controls.Add(this.bill_dtac);
            this.Controls.Add(this.loai_bp_phat);
            this.Controls.Add(this.cuoc_bs);
            this.Controls.Add(this.cuoc_phat);
            this.Controls.Add(this.ghi_chu);
            this.Controls.Add(this.cod);
            this.Controls.Add(this.huyen);
            this.Controls.Add(this.tinh);
            this.Controls.Add(this.kluong_phat);
            this.Controls.Add(this.kluong_bke);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.dr_kh);
            this.Controls.Add(this.dr_den);
            this.Controls.Add(this.chk_tn);
            this.Controls.Add(this.lbl_mau);
            this.Controls.Add(this.ngay_dk_den);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.so_id_ctu);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.gio);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.chk_lactuyen);
            this.Controls.Add(this.btn_ton);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ngay_ht);
            this.Controls.Add(this.ten_ctu);
            this.Controls.Add(this.gr_ctu_xn);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.lbl_ct);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.lbl_phi_kn);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "bke_di_260";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Lập bảng kê đi";
            this.Load += new System.EventHandler(this.nhan_bke_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_id_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_bke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.huyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dv_bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dR_nhapW1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phi_kn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loai_tp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
