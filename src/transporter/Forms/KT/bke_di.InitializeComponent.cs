/*
 * Builds the manifest screen: bill grids bound to data sources, header fields, column-toggle
 * checkboxes, and wiring from buttons to handlers.
 */
using Cthuvien;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace transporter.Forms.KT
{
    public partial class bke_di : fnhap
    {
        /// <summary>
        /// Set new control properties between the BeginInit/SuspendLayout calls and the closing
        /// EndInit/ResumeLayout calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn204 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn205 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn206 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn207 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn208 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn209 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn210 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn211 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn212 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn213 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn214 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn215 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn216 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn217 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn218 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn219 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dv_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn220 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn221 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn222 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn223 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ppnl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn224 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn225 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn226 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn227 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn228 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn229 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nnhan");
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dv_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nnhan");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn280 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn281 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sluong", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn282 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn283 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.Appearance appearance274 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance275 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance276 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance277 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance278 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance279 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance280 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance281 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance282 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance283 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance284 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn284 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn285 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn286 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn287 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn288 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn289 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn290 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_dk_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn291 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_bke");
            Infragistics.Win.Appearance appearance292 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17_3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance285 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance293 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance294 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance295 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance296 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance297 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance298 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance299 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance300 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_dk_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_bke");
            Infragistics.Win.Appearance appearance301 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance302 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bke_di));
            Infragistics.Win.Appearance appearance303 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance304 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance305 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance306 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance307 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance312 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance313 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance314 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance315 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance316 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance317 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance318 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance319 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance320 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance321 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance322 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance323 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.Appearance appearance324 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance325 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance326 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance327 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance328 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance329 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance330 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance331 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance332 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance333 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance334 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance335 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance336 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance337 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance338 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance339 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance340 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance341 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance342 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance343 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance344 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance345 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance346 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance347 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance348 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance349 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance350 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance351 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance352 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance353 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance354 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance355 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance356 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance357 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance358 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance359 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance360 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance361 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance362 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance363 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();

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
            this.dr_kh.Size = new System.Drawing.Size(91, 21);
            this.dr_kh.TabIndex = 205;
            this.dr_kh.Visible = false;
            // 
            // dr_dchi_ct
            // 
            this.dr_dchi_ct.DropDownListWidth = 300;
            this.dr_dchi_ct.Location = new System.Drawing.Point(3, 614);
            this.dr_dchi_ct.Name = "dr_dchi_ct";
            this.dr_dchi_ct.Size = new System.Drawing.Size(91, 21);
            this.dr_dchi_ct.TabIndex = 223;
            this.dr_dchi_ct.Visible = false;
            // 
            // gr_lke
            // 
            this.gr_lke.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance1;
            appearance62.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn3.CellAppearance = appearance62;
            appearance63.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance63.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn3.Header.Appearance = appearance63;
            gridColumn3.Header.VisiblePosition = 0;
            gridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn3.Width = 30;
            gridColumn204.Header.Caption = "Đơn vị";
            gridColumn204.Header.VisiblePosition = 1;
            gridColumn204.Hidden = true;
            gridColumn204.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn205.Header.VisiblePosition = 12;
            gridColumn205.Hidden = true;
            gridColumn205.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn206.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance64.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance64.ForeColor = System.Drawing.Color.Black;
            gridColumn206.Header.Appearance = appearance64;
            gridColumn206.Header.Caption = "Ngày đến";
            gridColumn206.Header.VisiblePosition = 2;
            gridColumn206.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn206.Width = 60;
            gridColumn207.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance65.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn207.CellAppearance = appearance65;
            appearance193.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance193.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn207.Header.Appearance = appearance193;
            gridColumn207.Header.Caption = "Số bill";
            gridColumn207.Header.VisiblePosition = 3;
            gridColumn207.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn207.Width = 70;
            gridColumn208.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance66.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn208.CellAppearance = appearance66;
            appearance194.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance194.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn208.Header.Appearance = appearance194;
            gridColumn208.Header.Caption = "BP";
            gridColumn208.Header.VisiblePosition = 5;
            gridColumn208.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn208.Width = 35;
            gridColumn209.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            gridColumn209.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            gridColumn209.EditorComponent = this.dr_kh;
            gridColumn209.Header.Caption = "Mã KH";
            gridColumn209.Header.VisiblePosition = 8;
            gridColumn209.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn209.Width = 62;
            gridColumn210.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gridColumn210.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance67.TextHAlign = Infragistics.Win.HAlign.Left;
            gridColumn210.CellAppearance = appearance67;
            appearance68.BackColor = System.Drawing.Color.PaleTurquoise;
            gridColumn210.Header.Appearance = appearance68;
            gridColumn210.Header.Caption = "Mã KH";
            gridColumn210.Header.VisiblePosition = 4;
            gridColumn210.Hidden = true;
            gridColumn210.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn210.Width = 60;
            gridColumn211.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance139.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance139.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn211.Header.Appearance = appearance139;
            gridColumn211.Header.Caption = "KL";
            gridColumn211.Header.VisiblePosition = 7;
            gridColumn211.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gridColumn211.MaskInput = "{LOC}nn,nnn,nnn";
            gridColumn211.PromptChar = ' ';
            gridColumn211.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn211.Width = 30;
            gridColumn212.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance195.BackColor = System.Drawing.Color.White;
            appearance195.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn212.Header.Appearance = appearance195;
            gridColumn212.Header.Caption = "Đến";
            gridColumn212.Header.VisiblePosition = 9;
            gridColumn212.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn212.Width = 40;
            gridColumn213.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance196.BackColor = System.Drawing.Color.White;
            appearance196.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn213.Header.Appearance = appearance196;
            gridColumn213.Header.Caption = "H/X";
            gridColumn213.Header.VisiblePosition = 10;
            gridColumn213.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn213.Width = 35;
            gridColumn214.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance197.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance197.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn214.Header.Appearance = appearance197;
            gridColumn214.Header.Caption = "DV";
            gridColumn214.Header.VisiblePosition = 6;
            gridColumn214.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn214.Width = 30;
            appearance198.BackColor = System.Drawing.Color.White;
            gridColumn215.Header.Appearance = appearance198;
            gridColumn215.Header.Caption = "COD";
            gridColumn215.Header.VisiblePosition = 11;
            gridColumn215.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gridColumn215.MaskInput = "{LOC}nn,nnn,nnn";
            gridColumn215.PromptChar = ' ';
            gridColumn215.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn215.Width = 50;
            gridColumn216.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn216.Header.Caption = "K.L";
            gridColumn216.Header.VisiblePosition = 13;
            gridColumn216.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn216.Width = 32;
            gridColumn217.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn217.DefaultCellValue = "False";
            gridColumn217.Header.Caption = "Chọn";
            gridColumn217.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            gridColumn217.Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.None;
            gridColumn217.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Never;
            gridColumn217.Header.VisiblePosition = 26;
            gridColumn217.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn217.Width = 40;
            gridColumn218.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn218.Header.Caption = "B.P";
            gridColumn218.Header.VisiblePosition = 14;
            gridColumn218.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn218.Width = 35;
            gridColumn219.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn219.Header.Caption = "D.V ";
            gridColumn219.Header.VisiblePosition = 15;
            gridColumn219.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn219.Width = 35;
            gridColumn220.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn220.Header.Caption = "N.tệ";
            gridColumn220.Header.VisiblePosition = 16;
            gridColumn220.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn220.Width = 40;
            gridColumn221.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn221.Header.Caption = "Cước";
            gridColumn221.Header.VisiblePosition = 17;
            gridColumn221.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gridColumn221.MaskInput = "{LOC}nn,nnn,nnn";
            gridColumn221.PromptChar = ' ';
            gridColumn221.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn221.Width = 55;
            gridColumn222.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn222.Header.Caption = "Cước dv";
            gridColumn222.Header.VisiblePosition = 18;
            gridColumn222.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gridColumn222.MaskInput = "{LOC}nn,nnn,nnn";
            gridColumn222.PromptChar = ' ';
            gridColumn222.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn222.Width = 58;
            gridColumn223.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn223.Header.Caption = "PPNL";
            gridColumn223.Header.VisiblePosition = 19;
            gridColumn223.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn223.Width = 48;
            gridColumn224.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn224.Header.Caption = "VAT";
            gridColumn224.Header.VisiblePosition = 20;
            gridColumn224.Width = 40;
            gridColumn225.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn225.Header.Caption = "Tổng chi";
            gridColumn225.Header.VisiblePosition = 21;
            gridColumn225.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn225.Width = 61;
            gridColumn226.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn226.Header.Caption = "Bill Đ.tác";
            gridColumn226.Header.VisiblePosition = 22;
            gridColumn226.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn226.Width = 72;
            gridColumn227.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gridColumn227.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            gridColumn227.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn227.EditorComponent = this.dr_dchi_ct;
            gridColumn227.Header.Caption = "Địa chỉ";
            gridColumn227.Header.VisiblePosition = 23;
            gridColumn227.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn227.Width = 90;
            appearance140.BackColor = System.Drawing.Color.White;
            appearance140.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn228.Header.Appearance = appearance140;
            gridColumn228.Header.Caption = "Ghi chú";
            gridColumn228.Header.VisiblePosition = 24;
            gridColumn228.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn228.Width = 80;
            gridColumn229.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance141.BackColor = System.Drawing.Color.White;
            gridColumn229.CellAppearance = appearance141;
            appearance142.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            gridColumn229.Header.Appearance = appearance142;
            gridColumn229.Header.Caption = "Tên nhận";
            gridColumn229.Header.VisiblePosition = 25;
            gridColumn229.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn229.Width = 80;
            ultraGridBand2.Columns.AddRange(new object[] {
            gridColumn3,
            gridColumn204,
            gridColumn205,
            gridColumn206,
            gridColumn207,
            gridColumn208,
            gridColumn209,
            gridColumn210,
            gridColumn211,
            gridColumn212,
            gridColumn213,
            gridColumn214,
            gridColumn215,
            gridColumn216,
            gridColumn217,
            gridColumn218,
            gridColumn219,
            gridColumn220,
            gridColumn221,
            gridColumn222,
            gridColumn223,
            gridColumn224,
            gridColumn225,
            gridColumn226,
            gridColumn227,
            gridColumn228,
            gridColumn229});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance143.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance143.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance143.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance143.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance143;
            appearance144.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance144;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance145.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance145.BackColor2 = System.Drawing.SystemColors.Control;
            appearance145.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance145.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance145;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance146.BackColor = System.Drawing.SystemColors.Window;
            appearance146.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance146;
            appearance147.BackColor = System.Drawing.SystemColors.Highlight;
            appearance147.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance147;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance148.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance148;
            appearance149.BorderColor = System.Drawing.Color.Silver;
            appearance149.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance149;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance150.BackColor = System.Drawing.SystemColors.Control;
            appearance150.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance150.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance150.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance150.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance150;
            appearance151.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance151;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance152.BackColor = System.Drawing.SystemColors.Window;
            appearance152.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance152;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance153.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance153;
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
            ultraDataColumn33});
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = this.ultraDataSource2;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance20;
            gridColumn280.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance17.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn280.Header.Appearance = appearance17;
            gridColumn280.Header.Caption = "Bản kê đến";
            gridColumn280.Header.VisiblePosition = 0;
            gridColumn280.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn280.Width = 114;
            gridColumn281.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn281.Header.Caption = "SL";
            gridColumn281.Header.VisiblePosition = 2;
            gridColumn281.Width = 50;
            gridColumn282.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn282.Header.Caption = "XN";
            gridColumn282.Header.VisiblePosition = 3;
            gridColumn282.Width = 50;
            gridColumn283.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn283.Header.VisiblePosition = 1;
            gridColumn283.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            gridColumn280,
            gridColumn281,
            gridColumn282,
            gridColumn283});
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance274.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance274.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance274.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance274.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance274;
            appearance275.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance275;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance276.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance276.BackColor2 = System.Drawing.SystemColors.Control;
            appearance276.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance276.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance276;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance277.BackColor = System.Drawing.SystemColors.Window;
            appearance277.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance277;
            appearance278.BackColor = System.Drawing.SystemColors.Highlight;
            appearance278.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance278;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance279.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance279;
            appearance280.BorderColor = System.Drawing.Color.Silver;
            appearance280.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance280;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance281.BackColor = System.Drawing.SystemColors.Control;
            appearance281.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance281.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance281.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance281.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance281;
            appearance282.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance282;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance283.BackColor = System.Drawing.SystemColors.Window;
            appearance283.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance283;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance284.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance284;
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
            ultraDataColumn34,
            ultraDataColumn35,
            ultraDataColumn36,
            ultraDataColumn37});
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
            appearance156.TextHAlign = Infragistics.Win.HAlign.Right;
            this.tui_so.Appearance = appearance156;
            this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tui_so.gchu = "";
            this.tui_so.Location = new System.Drawing.Point(1255, 550);
            this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tui_so.Name = "tui_so";
            this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tui_so.PromptChar = ' ';
            this.tui_so.Size = new System.Drawing.Size(33, 25);
            this.tui_so.so_nguyen = 13;
            this.tui_so.TabIndex = 8;
            this.tui_so.Visible = false;
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.DataSource = this.ultraDataSource3;
            appearance157.BackColor = System.Drawing.SystemColors.Window;
            appearance157.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu_xn.DisplayLayout.Appearance = appearance157;
            gridColumn284.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn284.Header.VisiblePosition = 1;
            gridColumn284.Hidden = true;
            gridColumn285.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gridColumn285.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance18.TextHAlign = Infragistics.Win.HAlign.Center;
            gridColumn285.Header.Appearance = appearance18;
            gridColumn285.Header.Caption = "Tên bảng kê";
            gridColumn285.Header.VisiblePosition = 0;
            gridColumn285.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gridColumn285.Width = 86;
            gridColumn286.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gridColumn286.Header.Caption = "Ngày KT";
            gridColumn286.Header.VisiblePosition = 2;
            gridColumn286.Hidden = true;
            gridColumn286.Width = 80;
            gridColumn287.Header.VisiblePosition = 3;
            gridColumn287.Hidden = true;
            gridColumn288.Header.VisiblePosition = 4;
            gridColumn288.Hidden = true;
            gridColumn289.Header.VisiblePosition = 5;
            gridColumn289.Hidden = true;
            gridColumn290.Header.VisiblePosition = 6;
            gridColumn290.Hidden = true;
            gridColumn291.Header.VisiblePosition = 7;
            gridColumn291.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] {
            gridColumn284,
            gridColumn285,
            gridColumn286,
            gridColumn287,
            gridColumn288,
            gridColumn289,
            gridColumn290,
            gridColumn291});
            this.gr_ctu_xn.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.gr_ctu_xn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu_xn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance292.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance292.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance292.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance292.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.Appearance = appearance292;
            appearance17_3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17_3;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance285.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance285.BackColor2 = System.Drawing.SystemColors.Control;
            appearance285.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance285.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.PromptAppearance = appearance285;
            this.gr_ctu_xn.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu_xn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance293.BackColor = System.Drawing.SystemColors.Window;
            appearance293.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveCellAppearance = appearance293;
            appearance294.BackColor = System.Drawing.SystemColors.Highlight;
            appearance294.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveRowAppearance = appearance294;
            this.gr_ctu_xn.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance295.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.CardAreaAppearance = appearance295;
            appearance296.BorderColor = System.Drawing.Color.Silver;
            appearance296.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu_xn.DisplayLayout.Override.CellAppearance = appearance296;
            this.gr_ctu_xn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu_xn.DisplayLayout.Override.CellPadding = 0;
            appearance297.BackColor = System.Drawing.SystemColors.Control;
            appearance297.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance297.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance297.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance297.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.GroupByRowAppearance = appearance297;
            appearance298.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderAppearance = appearance298;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance299.BackColor = System.Drawing.SystemColors.Window;
            appearance299.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu_xn.DisplayLayout.Override.RowAppearance = appearance299;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance300.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu_xn.DisplayLayout.Override.TemplateAddRowAppearance = appearance300;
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
            ultraDataColumn38,
            ultraDataColumn39,
            ultraDataColumn40,
            ultraDataColumn41,
            ultraDataColumn42,
            ultraDataColumn43,
            ultraDataColumn44,
            ultraDataColumn45});
            // 
            // ngay_ht
            // 
            appearance301.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ngay_ht.Appearance = appearance301;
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
            this.ngay_ht.Size = new System.Drawing.Size(89, 20);
            this.ngay_ht.TabIndex = 1;
            this.ngay_ht.ten = "";
            this.ngay_ht.Text = "07/08/2025";
            this.ngay_ht.TextChanged += new System.EventHandler(this.ngay_ht_TextChanged);
            this.ngay_ht.Leave += new System.EventHandler(this.ngay_ht_Leave);
            // 
            // btnchon
            // 
            appearance302.Image = ((object)(resources.GetObject("appearance24.Image")));
            this.btnchon.Appearance = appearance302;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance303.Image = ((object)(resources.GetObject("appearance25.Image")));
            this.btnchon.HotTrackAppearance = appearance303;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.Location = new System.Drawing.Point(1067, 0);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(20, 25);
            this.btnchon.TabIndex = 18;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // btn_bo
            // 
            appearance304.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance304.Image = ((object)(resources.GetObject("appearance23.Image")));
            this.btn_bo.Appearance = appearance304;
            this.btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance305.Image = ((object)(resources.GetObject("appearance22.Image")));
            this.btn_bo.HotTrackAppearance = appearance305;
            this.btn_bo.ImageSize = new System.Drawing.Size(14, 12);
            this.btn_bo.Location = new System.Drawing.Point(1090, 0);
            this.btn_bo.Margin = new System.Windows.Forms.Padding(0);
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
            this.so_hieu.Size = new System.Drawing.Size(107, 20);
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
            this.ten_ctu.Size = new System.Drawing.Size(100, 21);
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
            this.chk_lactuyen.Size = new System.Drawing.Size(91, 18);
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
            this.gio.Size = new System.Drawing.Size(48, 21);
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
            appearance306.ForeColor = System.Drawing.Color.MediumBlue;
            appearance306.TextHAlign = Infragistics.Win.HAlign.Center;
            this.so_id_ctu.Appearance = appearance306;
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
            this.so_id_ctu.Size = new System.Drawing.Size(69, 21);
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
            appearance307.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ngay_dk_den.Appearance = appearance307;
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
            this.ngay_dk_den.Size = new System.Drawing.Size(68, 20);
            this.ngay_dk_den.TabIndex = 6;
            this.ngay_dk_den.ten = "";
            this.ngay_dk_den.Text = "07/08/2025";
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
            this.dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.dr_mau.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem9.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem9.DataValue = "";
            valueListItem9.DisplayText = "Bản kê";
            valueListItem10.DataValue = "1";
            valueListItem10.DisplayText = "Bản kê người nhận, COD";
            valueListItem11.DataValue = "2";
            valueListItem11.DisplayText = "Bản kê quận/huyện";
            this.dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem11});
            this.dr_mau.kieu = null;
            this.dr_mau.Location = new System.Drawing.Point(12, 24);
            this.dr_mau.Name = "dr_mau";
            this.dr_mau.Size = new System.Drawing.Size(233, 25);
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
            this.chk_tn.Size = new System.Drawing.Size(59, 18);
            this.chk_tn.TabIndex = 203;
            this.chk_tn.Text = "Nội địa";
            this.chk_tn.UseVisualStyleBackColor = true;
            this.chk_tn.Visible = false;
            this.chk_tn.CheckedChanged += new System.EventHandler(this.chk_tn_CheckedChanged);
            // 
            // dr_den
            // 
            appearance312.BackColor = System.Drawing.SystemColors.Window;
            appearance312.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_den.DisplayLayout.Appearance = appearance312;
            this.dr_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance313.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance313.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance313.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance313.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.GroupByBox.Appearance = appearance313;
            appearance314.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance314;
            this.dr_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance315.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance315.BackColor2 = System.Drawing.SystemColors.Control;
            appearance315.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance315.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance315;
            this.dr_den.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance316.BackColor = System.Drawing.SystemColors.Window;
            appearance316.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance316;
            appearance317.BackColor = System.Drawing.SystemColors.Highlight;
            appearance317.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance317;
            this.dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance318.BackColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.CardAreaAppearance = appearance318;
            appearance319.BorderColor = System.Drawing.Color.Silver;
            appearance319.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_den.DisplayLayout.Override.CellAppearance = appearance319;
            this.dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_den.DisplayLayout.Override.CellPadding = 0;
            appearance320.BackColor = System.Drawing.SystemColors.Control;
            appearance320.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance320.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance320.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance320.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance320;
            appearance321.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dr_den.DisplayLayout.Override.HeaderAppearance = appearance321;
            this.dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance322.BackColor = System.Drawing.SystemColors.Window;
            appearance322.BorderColor = System.Drawing.Color.Silver;
            this.dr_den.DisplayLayout.Override.RowAppearance = appearance322;
            this.dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance323.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance323;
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
            ultraDataColumn4,
            ultraDataColumn3});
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
            appearance324.BackColor = System.Drawing.SystemColors.Window;
            appearance324.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance324;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance325.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance325.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance325.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance325.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance325;
            appearance326.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance326;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance327.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance327.BackColor2 = System.Drawing.SystemColors.Control;
            appearance327.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance327.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance327;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance328.BackColor = System.Drawing.SystemColors.Window;
            appearance328.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance328;
            appearance329.BackColor = System.Drawing.SystemColors.Highlight;
            appearance329.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance329;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance330.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance330;
            appearance331.BorderColor = System.Drawing.Color.Silver;
            appearance331.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance331;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance332.BackColor = System.Drawing.SystemColors.Control;
            appearance332.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance332.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance332.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance332.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance332;
            appearance333.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance333;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance334.BackColor = System.Drawing.SystemColors.Window;
            appearance334.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance334;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance335.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance335;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(435, 5);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(107, 22);
            this.ma_dtac.TabIndex = 3;
            this.ma_dtac.ten = "";
            this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
            // 
            // kluong_bke
            // 
            appearance336.TextHAlign = Infragistics.Win.HAlign.Right;
            this.kluong_bke.Appearance = appearance336;
            this.kluong_bke.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kluong_bke.gchu = "";
            this.kluong_bke.Location = new System.Drawing.Point(1069, 5);
            this.kluong_bke.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.kluong_bke.MaskInput = "{LOC}nnn,nnn,nnn";
            this.kluong_bke.Name = "kluong_bke";
            this.kluong_bke.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_bke.PromptChar = ' ';
            this.kluong_bke.Size = new System.Drawing.Size(53, 25);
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
            appearance337.FontData.UnderlineAsString = "True";
            this.kluong_phat.Appearance = appearance337;
            this.kluong_phat.Location = new System.Drawing.Point(443, 65);
            this.kluong_phat.Name = "kluong_phat";
            this.kluong_phat.Size = new System.Drawing.Size(35, 19);
            this.kluong_phat.TabIndex = 208;
            this.kluong_phat.Text = "4";
            this.kluong_phat.CheckedChanged += new System.EventHandler(this.kluong_phat_CheckedChanged);
            // 
            // tinh
            // 
            appearance338.FontData.UnderlineAsString = "True";
            this.tinh.Appearance = appearance338;
            this.tinh.Location = new System.Drawing.Point(317, 65);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(35, 19);
            this.tinh.TabIndex = 209;
            this.tinh.Text = "1";
            this.tinh.CheckedChanged += new System.EventHandler(this.tinh_CheckedChanged);
            // 
            // huyen
            // 
            appearance339.FontData.UnderlineAsString = "True";
            this.huyen.Appearance = appearance339;
            this.huyen.Location = new System.Drawing.Point(358, 65);
            this.huyen.Name = "huyen";
            this.huyen.Size = new System.Drawing.Size(35, 19);
            this.huyen.TabIndex = 210;
            this.huyen.Text = "2";
            this.huyen.CheckedChanged += new System.EventHandler(this.huyen_CheckedChanged);
            // 
            // cod
            // 
            appearance340.FontData.UnderlineAsString = "True";
            this.cod.Appearance = appearance340;
            this.cod.Location = new System.Drawing.Point(394, 65);
            this.cod.Name = "cod";
            this.cod.Size = new System.Drawing.Size(35, 19);
            this.cod.TabIndex = 211;
            this.cod.Text = "3";
            this.cod.CheckedChanged += new System.EventHandler(this.cod_CheckedChanged);
            // 
            // ghi_chu
            // 
            appearance341.FontData.UnderlineAsString = "True";
            this.ghi_chu.Appearance = appearance341;
            this.ghi_chu.Location = new System.Drawing.Point(1008, 65);
            this.ghi_chu.Name = "ghi_chu";
            this.ghi_chu.Size = new System.Drawing.Size(35, 19);
            this.ghi_chu.TabIndex = 212;
            this.ghi_chu.Text = "12";
            this.ghi_chu.CheckedChanged += new System.EventHandler(this.ghi_chu_CheckedChanged);
            // 
            // cuoc_phat
            // 
            appearance342.FontData.UnderlineAsString = "True";
            this.cuoc_phat.Appearance = appearance342;
            this.cuoc_phat.Location = new System.Drawing.Point(584, 65);
            this.cuoc_phat.Name = "cuoc_phat";
            this.cuoc_phat.Size = new System.Drawing.Size(35, 19);
            this.cuoc_phat.TabIndex = 213;
            this.cuoc_phat.Text = "7";
            this.cuoc_phat.CheckedChanged += new System.EventHandler(this.cuoc_phat_CheckedChanged);
            // 
            // dv_bs
            // 
            appearance343.FontData.UnderlineAsString = "True";
            this.dv_bs.Appearance = appearance343;
            this.dv_bs.Location = new System.Drawing.Point(509, 65);
            this.dv_bs.Name = "dv_bs";
            this.dv_bs.Size = new System.Drawing.Size(35, 19);
            this.dv_bs.TabIndex = 214;
            this.dv_bs.Text = "6";
            this.dv_bs.CheckedChanged += new System.EventHandler(this.dv_bs_CheckedChanged);
            // 
            // cuoc_bs
            // 
            appearance344.FontData.UnderlineAsString = "True";
            this.cuoc_bs.Appearance = appearance344;
            this.cuoc_bs.Location = new System.Drawing.Point(638, 65);
            this.cuoc_bs.Name = "cuoc_bs";
            this.cuoc_bs.TabStop = false;
            this.cuoc_bs.Size = new System.Drawing.Size(35, 19);
            this.cuoc_bs.TabIndex = 215;
            this.cuoc_bs.Text = "8";
            this.cuoc_bs.CheckedChanged += new System.EventHandler(this.cuoc_bs_CheckedChanged);
            // 
            // loai_bp_phat
            // 
            appearance345.FontData.UnderlineAsString = "True";
            this.loai_bp_phat.Appearance = appearance345;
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
            appearance346.FontData.UnderlineAsString = "True";
            this.bill_dtac.Appearance = appearance346;
            this.bill_dtac.Location = new System.Drawing.Point(846, 65);
            this.bill_dtac.Name = "bill_dtac";
            this.bill_dtac.Size = new System.Drawing.Size(35, 19);
            this.bill_dtac.TabIndex = 218;
            this.bill_dtac.Text = "10";
            this.bill_dtac.CheckedChanged += new System.EventHandler(this.bill_dtac_CheckedChanged);
            // 
            // dchi
            // 
            appearance347.FontData.UnderlineAsString = "True";
            this.dchi.Appearance = appearance347;
            this.dchi.Location = new System.Drawing.Point(919, 65);
            this.dchi.Name = "dchi";
            this.dchi.Size = new System.Drawing.Size(35, 19);
            this.dchi.TabIndex = 219;
            this.dchi.Text = "11";
            this.dchi.CheckedChanged += new System.EventHandler(this.dchi_CheckedChanged);
            // 
            // ma_kh
            // 
            appearance348.FontData.UnderlineAsString = "True";
            this.ma_kh.Appearance = appearance348;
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
            appearance349.BackColor = System.Drawing.SystemColors.Window;
            appearance349.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dR_nhapW1.DisplayLayout.Appearance = appearance349;
            this.dR_nhapW1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dR_nhapW1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance350.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance350.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance350.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance350.BorderColor = System.Drawing.SystemColors.Window;
            this.dR_nhapW1.DisplayLayout.GroupByBox.Appearance = appearance350;
            appearance351.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dR_nhapW1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance351;
            this.dR_nhapW1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance352.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance352.BackColor2 = System.Drawing.SystemColors.Control;
            appearance352.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance352.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dR_nhapW1.DisplayLayout.GroupByBox.PromptAppearance = appearance352;
            this.dR_nhapW1.DisplayLayout.MaxColScrollRegions = 1;
            this.dR_nhapW1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance353.BackColor = System.Drawing.SystemColors.Window;
            appearance353.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dR_nhapW1.DisplayLayout.Override.ActiveCellAppearance = appearance353;
            appearance354.BackColor = System.Drawing.SystemColors.Highlight;
            appearance354.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dR_nhapW1.DisplayLayout.Override.ActiveRowAppearance = appearance354;
            this.dR_nhapW1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dR_nhapW1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance355.BackColor = System.Drawing.SystemColors.Window;
            this.dR_nhapW1.DisplayLayout.Override.CardAreaAppearance = appearance355;
            appearance356.BorderColor = System.Drawing.Color.Silver;
            appearance356.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dR_nhapW1.DisplayLayout.Override.CellAppearance = appearance356;
            this.dR_nhapW1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dR_nhapW1.DisplayLayout.Override.CellPadding = 0;
            appearance357.BackColor = System.Drawing.SystemColors.Control;
            appearance357.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance357.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance357.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance357.BorderColor = System.Drawing.SystemColors.Window;
            this.dR_nhapW1.DisplayLayout.Override.GroupByRowAppearance = appearance357;
            appearance358.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dR_nhapW1.DisplayLayout.Override.HeaderAppearance = appearance358;
            this.dR_nhapW1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dR_nhapW1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance359.BackColor = System.Drawing.SystemColors.Window;
            appearance359.BorderColor = System.Drawing.Color.Silver;
            this.dR_nhapW1.DisplayLayout.Override.RowAppearance = appearance359;
            this.dR_nhapW1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance360.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dR_nhapW1.DisplayLayout.Override.TemplateAddRowAppearance = appearance360;
            this.dR_nhapW1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dR_nhapW1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dR_nhapW1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dR_nhapW1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dR_nhapW1.kieu = null;
            this.dR_nhapW1.Location = new System.Drawing.Point(833, 24);
            this.dR_nhapW1.Name = "dR_nhapW1";
            this.dR_nhapW1.Size = new System.Drawing.Size(105, 22);
            this.dR_nhapW1.TabIndex = 17;
            this.dR_nhapW1.ten = "";
            this.dR_nhapW1.Visible = false;
            // 
            // tong
            // 
            appearance361.FontData.UnderlineAsString = "True";
            this.tong.Appearance = appearance361;
            this.tong.Location = new System.Drawing.Point(785, 65);
            this.tong.Name = "tong";
            this.tong.TabStop = false;
            this.tong.Size = new System.Drawing.Size(35, 19);
            this.tong.TabIndex = 222;
            this.tong.Text = "9";
            this.tong.CheckedChanged += new System.EventHandler(this.tong_CheckedChanged);
            // 
            // knoi
            // 
            this.knoi.DisplayMember = "ten";
            this.knoi.FormattingEnabled = true;
            this.knoi.Location = new System.Drawing.Point(1173, 6);
            this.knoi.Name = "knoi";
            this.knoi.Size = new System.Drawing.Size(79, 22);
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
            appearance362.TextHAlign = Infragistics.Win.HAlign.Right;
            this.phi_kn.Appearance = appearance362;
            this.phi_kn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phi_kn.gchu = "";
            this.phi_kn.Location = new System.Drawing.Point(1293, 3);
            this.phi_kn.MaskInput = "{LOC}nnn,nnn,nnn";
            this.phi_kn.Name = "phi_kn";
            this.phi_kn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.phi_kn.PromptChar = ' ';
            this.phi_kn.Size = new System.Drawing.Size(47, 25);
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
            appearance363.FontData.UnderlineAsString = "True";
            this.chk_vat.Appearance = appearance363;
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
            this.loai_tp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.loai_tp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem12.DataValue = "3";
            valueListItem12.DisplayText = "Chọn tất";
            valueListItem13.DataValue = "0";
            valueListItem13.DisplayText = "Bưu tá";
            valueListItem14.DataValue = "1";
            valueListItem14.DisplayText = "CPN";
            valueListItem15.DataValue = "2";
            valueListItem15.DisplayText = "Bưu cục";
            this.loai_tp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15});
            this.loai_tp.kieu = null;
            this.loai_tp.Location = new System.Drawing.Point(258, 4);
            this.loai_tp.Name = "loai_tp";
            this.loai_tp.Size = new System.Drawing.Size(108, 25);
            this.loai_tp.TabIndex = 232;
            this.loai_tp.ten = "";
            this.loai_tp.ValueChanged += new System.EventHandler(this.loai_tp_ValueChanged);
            // 
            // bke_di
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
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
            this.Name = "bke_di";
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
