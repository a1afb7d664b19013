/*
 * Builds the bill-entry form: creates its controls, sets their layout and input masks, and wires
 * their key, value and click events to the form's handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OracleClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using InsertCommand = System.Data.OracleClient.OracleCommand;
using SelectCommand = System.Data.OracleClient.OracleCommand;
using UpdateCommand = System.Data.OracleClient.OracleCommand;
using DataTable = System.Data.DataTable;

namespace QuameFen
{
    public partial class frm_bill_le : fnhap
    {
        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout defer validation and layout until every
        /// property is set; gr_lke's band columns match ultraDataSource1's four column names, with
        /// so_id and ma_tke hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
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
            this.chon = new Cthuvien.nhom();
            this.label32 = new System.Windows.Forms.Label();
            this.nv_gn = new Cthuvien.ma();
            this.xem_a5 = new Cthuvien.nut();
            this.btn_in_a5 = new Cthuvien.nut();
            this.dthu = new Cthuvien.so();
            this.cuoc_chinh = new Cthuvien.so();
            this.tong_cuoc = new Cthuvien.so();
            this.label31 = new System.Windows.Forms.Label();
            this.cod = new Cthuvien.so();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.ma_kh = new Cthuvien.DR_nhapW();
            this.vat = new Cthuvien.so();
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
            this.label20 = new System.Windows.Forms.Label();
            this.ddl_noiphat = new Cthuvien.DR_nhapE();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.soid = new Cthuvien.ma();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.kh_nhan = new System.Windows.Forms.TextBox();
            this.so_hieu = new Cthuvien.ma();
            this.label14 = new System.Windows.Forms.Label();
            this.ngay_adung = new Cthuvien.ngay();
            this.btn_huy = new Cthuvien.nut();
            this.btn_moi = new Cthuvien.nut();
            this.btn_luu = new Cthuvien.nut();
            this.label11 = new System.Windows.Forms.Label();
            this.dt_nhan = new Cthuvien.ma();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dthoai_gui = new Cthuvien.ma();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dr_hang = new Cthuvien.DR_nhap();
            this.label1 = new System.Windows.Forms.Label();
            this.pt_tt = new System.Windows.Forms.Label();
            this.tip_tt = new System.Windows.Forms.ToolTip(this.components);
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.drhuyenxa = new Cthuvien.DR_nhapE();
            this.dr_phongban = new Cthuvien.DR_nhapE();
            this.label33 = new System.Windows.Forms.Label();
            this.cuoc_dvu = new Cthuvien.so();
            this.label34 = new System.Windows.Forms.Label();
            this.ppnl = new Cthuvien.so();
            this.label35 = new System.Windows.Forms.Label();
            this.ma_nt = new Cthuvien.kieu();
            this.lbl_nte = new Infragistics.Win.Misc.UltraLabel();
            this.tn_qt = new Cthuvien.kieu();
            this.lbl_den = new Infragistics.Win.Misc.UltraLabel();
            this.cuoc_hx = new Cthuvien.so();
            this.cuoc_phat = new Cthuvien.so();
            this.chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnbosung = new Cthuvien.nut();
            this.gio_nhan = new System.Windows.Forms.MaskedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.kh_gui = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.dc_gui = new System.Windows.Forms.TextBox();
            this.dc_nhan = new System.Windows.Forms.TextBox();
            this.txtfileupload = new System.Windows.Forms.TextBox();
            this.btnchonanh = new Cthuvien.nut();
            this.label37 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.trang_thai = new Cthuvien.kieu();
            this.label38 = new System.Windows.Forms.Label();
            this.dr_dichvu = new Cthuvien.DR_nhapW();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ma_dtac = new Cthuvien.DR_nhapW();
            this.dvu = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.bill_dtac = new Cthuvien.ma();
            this.lbltong = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.dr_trangthai = new Cthuvien.DR_nhapW();
            this.nut1 = new Cthuvien.nut();
            this.nut2 = new Cthuvien.nut();
            this.ptbimage = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.chon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nv_gn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tong_cuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sokien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddl_noiphat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthoai_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drhuyenxa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_phongban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_dvu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppnl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_hx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dichvu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_trangthai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbimage)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chon
            // 
            appearance1.TextHAlignAsString = "Center";
            this.chon.Appearance = appearance1;
            this.chon.cthich = "T-Toàn bộ; N-NSD";
            this.chon.gchu = "";
            this.chon.lke = "T;N";
            this.chon.Location = new System.Drawing.Point(1759, 850);
            this.chon.Margin = new System.Windows.Forms.Padding(4);
            this.chon.Name = "chon";
            this.chon.Size = new System.Drawing.Size(36, 24);
            this.chon.TabIndex = 496;
            this.chon.Tag = 0;
            this.chon.ten = "";
            this.chon.Text = "T";
            this.chon.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(-3, 10);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(73, 17);
            this.label32.TabIndex = 495;
            this.label32.Text = "Trạng thái";
            // 
            // nv_gn
            // 
            appearance2.ForeColor = System.Drawing.Color.MediumBlue;
            appearance2.TextHAlignAsString = "Center";
            this.nv_gn.Appearance = appearance2;
            this.nv_gn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.nv_gn.f_sht_tkhao = "";
            this.nv_gn.f_tkhao = "";
            this.nv_gn.gchu = "";
            this.nv_gn.kt_loc = "/:";
            this.nv_gn.ktra = "";
            this.nv_gn.lke = "";
            this.nv_gn.Location = new System.Drawing.Point(1268, 777);
            this.nv_gn.Margin = new System.Windows.Forms.Padding(4);
            this.nv_gn.Name = "nv_gn";
            this.nv_gn.Size = new System.Drawing.Size(53, 24);
            this.nv_gn.TabIndex = 17;
            this.nv_gn.ten = "";
            this.nv_gn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nv_gn_KeyDown);
            this.nv_gn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nv_gn_KeyPress);
            // 
            // xem_a5
            // 
            this.xem_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.xem_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xem_a5.Location = new System.Drawing.Point(567, 676);
            this.xem_a5.Margin = new System.Windows.Forms.Padding(4);
            this.xem_a5.Name = "xem_a5";
            this.xem_a5.Size = new System.Drawing.Size(100, 25);
            this.xem_a5.TabIndex = 26;
            this.xem_a5.Text = "Xem A5";
            this.xem_a5.Click += new System.EventHandler(this.xem_a5_Click);
            // 
            // btn_in_a5
            // 
            this.btn_in_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_in_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_in_a5.Location = new System.Drawing.Point(676, 676);
            this.btn_in_a5.Margin = new System.Windows.Forms.Padding(4);
            this.btn_in_a5.Name = "btn_in_a5";
            this.btn_in_a5.Size = new System.Drawing.Size(100, 25);
            this.btn_in_a5.TabIndex = 27;
            this.btn_in_a5.Text = "in A5";
            this.btn_in_a5.Click += new System.EventHandler(this.btn_in_a5_Click);
            // 
            // dthu
            // 
            appearance3.TextHAlignAsString = "Right";
            this.dthu.Appearance = appearance3;
            this.dthu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dthu.gchu = "";
            this.dthu.Location = new System.Drawing.Point(1255, 673);
            this.dthu.Margin = new System.Windows.Forms.Padding(4);
            this.dthu.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.dthu.Name = "dthu";
            this.dthu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dthu.PromptChar = ' ';
            this.dthu.Size = new System.Drawing.Size(217, 29);
            this.dthu.so_nguyen = 13;
            this.dthu.so_tp = 2;
            this.dthu.TabIndex = 23;
            // 
            // cuoc_chinh
            // 
            appearance4.TextHAlignAsString = "Right";
            this.cuoc_chinh.Appearance = appearance4;
            this.cuoc_chinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_chinh.gchu = "";
            this.cuoc_chinh.Location = new System.Drawing.Point(1255, 369);
            this.cuoc_chinh.Margin = new System.Windows.Forms.Padding(4);
            this.cuoc_chinh.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_chinh.Name = "cuoc_chinh";
            this.cuoc_chinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_chinh.PromptChar = ' ';
            this.cuoc_chinh.ReadOnly = true;
            this.cuoc_chinh.Size = new System.Drawing.Size(213, 29);
            this.cuoc_chinh.so_nguyen = 13;
            this.cuoc_chinh.so_tp = 2;
            this.cuoc_chinh.TabIndex = 221;
            // 
            // tong_cuoc
            // 
            appearance5.TextHAlignAsString = "Right";
            this.tong_cuoc.Appearance = appearance5;
            this.tong_cuoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tong_cuoc.gchu = "";
            this.tong_cuoc.Location = new System.Drawing.Point(1253, 594);
            this.tong_cuoc.Margin = new System.Windows.Forms.Padding(4);
            this.tong_cuoc.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tong_cuoc.Name = "tong_cuoc";
            this.tong_cuoc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tong_cuoc.PromptChar = ' ';
            this.tong_cuoc.ReadOnly = true;
            this.tong_cuoc.Size = new System.Drawing.Size(217, 29);
            this.tong_cuoc.so_nguyen = 13;
            this.tong_cuoc.so_tp = 2;
            this.tong_cuoc.TabIndex = 444;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(1164, 602);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(75, 17);
            this.label31.TabIndex = 491;
            this.label31.Text = "Tổng cước";
            // 
            // cod
            // 
            appearance6.TextHAlignAsString = "Right";
            this.cod.Appearance = appearance6;
            this.cod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cod.gchu = "";
            this.cod.Location = new System.Drawing.Point(1255, 191);
            this.cod.Margin = new System.Windows.Forms.Padding(4);
            this.cod.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cod.Name = "cod";
            this.cod.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cod.PromptChar = ' ';
            this.cod.Size = new System.Drawing.Size(85, 29);
            this.cod.so_nguyen = 13;
            this.cod.TabIndex = 16;
            this.cod.ValueChanged += new System.EventHandler(this.dvu_db_ValueChanged);
            this.cod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dvu_db_KeyDown);
            this.cod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dvu_db_KeyPress);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(1161, 192);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(38, 17);
            this.label30.TabIndex = 490;
            this.label30.Text = "COD";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(1164, 562);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(48, 17);
            this.label29.TabIndex = 489;
            this.label29.Text = "P.thức";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(1204, 782);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(48, 17);
            this.label28.TabIndex = 488;
            this.label28.Text = "NVGN";
            // 
            // ma_kh
            // 
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance7;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance14;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance17;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(92, 92);
            this.ma_kh.Margin = new System.Windows.Forms.Padding(4);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(224, 25);
            this.ma_kh.TabIndex = 2;
            this.ma_kh.ten = "";
            this.ma_kh.ValueChanged += new System.EventHandler(this.ma_kh_ValueChanged);
            this.ma_kh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_kh_KeyDown);
            this.ma_kh.Leave += new System.EventHandler(this.ma_kh_Leave);
            // 
            // vat
            // 
            appearance19.TextHAlignAsString = "Right";
            this.vat.Appearance = appearance19;
            this.vat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vat.gchu = "";
            this.vat.Location = new System.Drawing.Point(1255, 636);
            this.vat.Margin = new System.Windows.Forms.Padding(4);
            this.vat.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.vat.Name = "vat";
            this.vat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.vat.PromptChar = ' ';
            this.vat.ReadOnly = true;
            this.vat.Size = new System.Drawing.Size(137, 29);
            this.vat.so_nguyen = 13;
            this.vat.so_tp = 2;
            this.vat.TabIndex = 445;
            // 
            // pthuc
            // 
            this.pthuc.FormattingEnabled = true;
            this.pthuc.kieu = null;
            this.pthuc.Location = new System.Drawing.Point(1253, 559);
            this.pthuc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pthuc.Name = "pthuc";
            this.pthuc.Size = new System.Drawing.Size(136, 24);
            this.pthuc.TabIndex = 22;
            this.pthuc.ten = "";
            this.pthuc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pthuc_KeyDown);
            this.pthuc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pthuc_KeyPress);
            // 
            // kluong
            // 
            appearance20.TextHAlignAsString = "Right";
            this.kluong.Appearance = appearance20;
            this.kluong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kluong.gchu = "";
            this.kluong.Location = new System.Drawing.Point(1255, 153);
            this.kluong.Margin = new System.Windows.Forms.Padding(4);
            this.kluong.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.kluong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.kluong.MaskInput = "{LOC}n,nnn,nnn,nnn";
            this.kluong.Name = "kluong";
            this.kluong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong.PromptChar = ' ';
            this.kluong.Size = new System.Drawing.Size(85, 29);
            this.kluong.so_nguyen = 10;
            this.kluong.TabIndex = 14;
            this.kluong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kluong_KeyDown);
            this.kluong.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.kluong_KeyPress);
            this.kluong.Leave += new System.EventHandler(this.kluong_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(1164, 684);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(74, 17);
            this.label27.TabIndex = 487;
            this.label27.Text = "Doanh thu";
            // 
            // sokien
            // 
            appearance21.TextHAlignAsString = "Right";
            this.sokien.Appearance = appearance21;
            this.sokien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sokien.gchu = "";
            this.sokien.Location = new System.Drawing.Point(1431, 153);
            this.sokien.Margin = new System.Windows.Forms.Padding(4);
            this.sokien.MaskInput = "{LOC}nnn";
            this.sokien.Name = "sokien";
            this.sokien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.sokien.PromptChar = ' ';
            this.sokien.Size = new System.Drawing.Size(41, 29);
            this.sokien.so_nguyen = 3;
            this.sokien.TabIndex = 15;
            this.sokien.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sokien_KeyDown);
            this.sokien.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sokien_KeyPress);
            // 
            // kluong_qd
            // 
            appearance22.TextHAlignAsString = "Right";
            this.kluong_qd.Appearance = appearance22;
            this.kluong_qd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kluong_qd.gchu = "";
            this.kluong_qd.Location = new System.Drawing.Point(1255, 266);
            this.kluong_qd.Margin = new System.Windows.Forms.Padding(4);
            this.kluong_qd.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.kluong_qd.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.kluong_qd.MaskInput = "{LOC}n,nnn,nnn,nnn";
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_qd.PromptChar = ' ';
            this.kluong_qd.Size = new System.Drawing.Size(85, 29);
            this.kluong_qd.so_nguyen = 10;
            this.kluong_qd.TabIndex = 20;
            this.kluong_qd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kluong_qd_KeyDown);
            this.kluong_qd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.kluong_qd_KeyPress);
            // 
            // rong
            // 
            appearance23.TextHAlignAsString = "Right";
            this.rong.Appearance = appearance23;
            this.rong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rong.gchu = "";
            this.rong.Location = new System.Drawing.Point(1352, 228);
            this.rong.Margin = new System.Windows.Forms.Padding(4);
            this.rong.MaskInput = "{LOC}nnn";
            this.rong.Name = "rong";
            this.rong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.rong.PromptChar = ' ';
            this.rong.Size = new System.Drawing.Size(40, 29);
            this.rong.so_nguyen = 3;
            this.rong.TabIndex = 18;
            this.rong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rong_KeyDown);
            this.rong.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rong_KeyPress);
            // 
            // cao
            // 
            appearance24.TextHAlignAsString = "Right";
            this.cao.Appearance = appearance24;
            this.cao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cao.gchu = "";
            this.cao.Location = new System.Drawing.Point(1431, 225);
            this.cao.Margin = new System.Windows.Forms.Padding(4);
            this.cao.MaskInput = "{LOC}nnn";
            this.cao.Name = "cao";
            this.cao.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cao.PromptChar = ' ';
            this.cao.Size = new System.Drawing.Size(41, 29);
            this.cao.so_nguyen = 3;
            this.cao.TabIndex = 19;
            this.cao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cao_KeyDown);
            this.cao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cao_KeyPress);
            // 
            // dai
            // 
            appearance25.TextHAlignAsString = "Right";
            this.dai.Appearance = appearance25;
            this.dai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dai.gchu = "";
            this.dai.Location = new System.Drawing.Point(1255, 228);
            this.dai.Margin = new System.Windows.Forms.Padding(4);
            this.dai.MaskInput = "{LOC}nnn";
            this.dai.Name = "dai";
            this.dai.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dai.PromptChar = ' ';
            this.dai.Size = new System.Drawing.Size(40, 29);
            this.dai.so_nguyen = 3;
            this.dai.TabIndex = 17;
            this.dai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dai_KeyDown);
            this.dai.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dai_KeyPress);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(1164, 236);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 17);
            this.label26.TabIndex = 486;
            this.label26.Text = "Dài";
            // 
            // nd
            // 
            this.nd.Location = new System.Drawing.Point(1255, 311);
            this.nd.Margin = new System.Windows.Forms.Padding(4);
            this.nd.Name = "nd";
            this.nd.Size = new System.Drawing.Size(216, 22);
            this.nd.TabIndex = 21;
            this.nd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nd_KeyDown);
            this.nd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nd_KeyPress);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(1161, 315);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(54, 17);
            this.label25.TabIndex = 485;
            this.label25.Text = "N.dung";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(1161, 274);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(50, 17);
            this.label24.TabIndex = 484;
            this.label24.Text = "KL QĐ";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(1396, 234);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(33, 17);
            this.label23.TabIndex = 483;
            this.label23.Text = "Cao";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(1308, 236);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(42, 17);
            this.label22.TabIndex = 482;
            this.label22.Text = "Rộng";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(428, 58);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(67, 17);
            this.label20.TabIndex = 480;
            this.label20.Text = "SỐ BILL";
            // 
            // ddl_noiphat
            // 
            this.ddl_noiphat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ddl_noiphat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddl_noiphat.kieu = null;
            this.ddl_noiphat.Location = new System.Drawing.Point(92, 486);
            this.ddl_noiphat.Margin = new System.Windows.Forms.Padding(4);
            this.ddl_noiphat.Name = "ddl_noiphat";
            this.ddl_noiphat.Size = new System.Drawing.Size(221, 29);
            this.ddl_noiphat.TabIndex = 8;
            this.ddl_noiphat.ten = "";
            this.ddl_noiphat.ValueChanged += new System.EventHandler(this.ddl_noiphat_ValueChanged);
            this.ddl_noiphat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ddl_noiphat_KeyDown);
            this.ddl_noiphat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ddl_noiphat_KeyPress);
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(68, 848);
            this.ret_ma_kh.Margin = new System.Windows.Forms.Padding(4);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(132, 22);
            this.ret_ma_kh.TabIndex = 479;
            this.ret_ma_kh.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(1164, 644);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 17);
            this.label19.TabIndex = 478;
            this.label19.Text = "VAT";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(1161, 85);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(57, 17);
            this.label18.TabIndex = 476;
            this.label18.Text = "Loại BP";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(-1, 492);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 17);
            this.label16.TabIndex = 475;
            this.label16.Text = "Nơi đến";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(-3, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 17);
            this.label4.TabIndex = 474;
            this.label4.Text = "Mã KH";
            // 
            // soid
            // 
            appearance26.ForeColor = System.Drawing.Color.MediumBlue;
            appearance26.TextHAlignAsString = "Center";
            this.soid.Appearance = appearance26;
            this.soid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.soid.f_sht_tkhao = "";
            this.soid.f_tkhao = "";
            this.soid.gchu = "";
            this.soid.kt_loc = "/:";
            this.soid.ktra = "";
            this.soid.lke = "";
            this.soid.Location = new System.Drawing.Point(1676, 847);
            this.soid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.soid.Name = "soid";
            this.soid.Size = new System.Drawing.Size(43, 24);
            this.soid.TabIndex = 473;
            this.soid.ten = "";
            this.soid.Text = "0";
            this.soid.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(1161, 121);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(55, 17);
            this.label17.TabIndex = 472;
            this.label17.Text = "Dịch vụ";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 617);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 17);
            this.label15.TabIndex = 471;
            this.label15.Text = "Đ/c nhận";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(-3, 215);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(52, 17);
            this.label12.TabIndex = 470;
            this.label12.Text = "Đ/c gửi";
            // 
            // kh_nhan
            // 
            this.kh_nhan.Location = new System.Drawing.Point(89, 444);
            this.kh_nhan.Margin = new System.Windows.Forms.Padding(4);
            this.kh_nhan.Name = "kh_nhan";
            this.kh_nhan.Size = new System.Drawing.Size(223, 22);
            this.kh_nhan.TabIndex = 10;
            this.kh_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kh_nhan_KeyDown);
            this.kh_nhan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.kh_nhan_KeyPress);
            // 
            // so_hieu
            // 
            appearance27.ForeColor = System.Drawing.Color.MediumBlue;
            appearance27.TextHAlignAsString = "Center";
            this.so_hieu.Appearance = appearance27;
            this.so_hieu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_hieu.f_sht_tkhao = "";
            this.so_hieu.f_tkhao = "";
            this.so_hieu.gchu = "";
            this.so_hieu.kt_loc = "/:";
            this.so_hieu.ktra = "";
            this.so_hieu.lke = "";
            this.so_hieu.Location = new System.Drawing.Point(499, 53);
            this.so_hieu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(180, 24);
            this.so_hieu.TabIndex = 0;
            this.so_hieu.ten = "";
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.so_hieu_KeyPress);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(-3, 52);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(165, 17);
            this.label14.TabIndex = 467;
            this.label14.Text = "1. Thông tin khách hàng";
            // 
            // ngay_adung
            // 
            appearance28.TextHAlignAsString = "Center";
            this.ngay_adung.Appearance = appearance28;
            this.ngay_adung.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_adung.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_adung.f_sht_tkhao = "";
            this.ngay_adung.f_tkhao = "";
            this.ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_adung.kieu_date = false;
            this.ngay_adung.ktra = false;
            this.ngay_adung.Location = new System.Drawing.Point(1568, 7);
            this.ngay_adung.Margin = new System.Windows.Forms.Padding(4);
            this.ngay_adung.Name = "ngay_adung";
            this.ngay_adung.PromptChar = ' ';
            this.ngay_adung.Size = new System.Drawing.Size(84, 22);
            this.ngay_adung.TabIndex = 424;
            this.ngay_adung.ten = "";
            this.ngay_adung.Text = "09/08/2021";
            this.ngay_adung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_adung_KeyDown);
            this.ngay_adung.Leave += new System.EventHandler(this.ngay_adung_Leave);
            // 
            // btn_huy
            // 
            this.btn_huy.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_huy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_huy.Location = new System.Drawing.Point(785, 676);
            this.btn_huy.Margin = new System.Windows.Forms.Padding(4);
            this.btn_huy.Name = "btn_huy";
            this.btn_huy.Size = new System.Drawing.Size(100, 25);
            this.btn_huy.TabIndex = 28;
            this.btn_huy.Text = "Xóa";
            this.btn_huy.Click += new System.EventHandler(this.btn_huy_Click);
            // 
            // btn_moi
            // 
            this.btn_moi.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_moi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_moi.Location = new System.Drawing.Point(453, 676);
            this.btn_moi.Margin = new System.Windows.Forms.Padding(4);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(100, 25);
            this.btn_moi.TabIndex = 25;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // btn_luu
            // 
            this.btn_luu.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_luu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_luu.Location = new System.Drawing.Point(352, 676);
            this.btn_luu.Margin = new System.Windows.Forms.Padding(4);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(100, 25);
            this.btn_luu.TabIndex = 24;
            this.btn_luu.Text = "Nhập";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1164, 377);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 17);
            this.label11.TabIndex = 469;
            this.label11.Text = "Cước chính";
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // dt_nhan
            // 
            appearance29.ForeColor = System.Drawing.Color.MediumBlue;
            appearance29.TextHAlignAsString = "Center";
            this.dt_nhan.Appearance = appearance29;
            this.dt_nhan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dt_nhan.f_sht_tkhao = "";
            this.dt_nhan.f_tkhao = "";
            this.dt_nhan.gchu = "";
            this.dt_nhan.kt_loc = "/:";
            this.dt_nhan.ktra = "";
            this.dt_nhan.lke = "";
            this.dt_nhan.Location = new System.Drawing.Point(92, 405);
            this.dt_nhan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dt_nhan.Name = "dt_nhan";
            this.dt_nhan.Size = new System.Drawing.Size(221, 24);
            this.dt_nhan.TabIndex = 7;
            this.dt_nhan.ten = "";
            this.dt_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dt_nhan_KeyDown);
            this.dt_nhan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dt_nhan_KeyPress);
            this.dt_nhan.Leave += new System.EventHandler(this.dt_nhan_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(0, 409);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 17);
            this.label9.TabIndex = 461;
            this.label9.Text = "Đ/thoại nhận";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(-3, 449);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 17);
            this.label8.TabIndex = 456;
            this.label8.Text = "Người nhận";
            // 
            // dthoai_gui
            // 
            appearance30.ForeColor = System.Drawing.Color.MediumBlue;
            appearance30.TextHAlignAsString = "Center";
            this.dthoai_gui.Appearance = appearance30;
            this.dthoai_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dthoai_gui.f_sht_tkhao = "";
            this.dthoai_gui.f_tkhao = "";
            this.dthoai_gui.gchu = "";
            this.dthoai_gui.kt_loc = "/:";
            this.dthoai_gui.ktra = "";
            this.dthoai_gui.lke = "";
            this.dthoai_gui.Location = new System.Drawing.Point(92, 309);
            this.dthoai_gui.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dthoai_gui.Name = "dthoai_gui";
            this.dthoai_gui.Size = new System.Drawing.Size(221, 24);
            this.dthoai_gui.TabIndex = 6;
            this.dthoai_gui.ten = "";
            this.dthoai_gui.ValueChanged += new System.EventHandler(this.dthoai_gui_ValueChanged);
            this.dthoai_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dthoai_gui_KeyDown);
            this.dthoai_gui.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dthoai_gui_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(-3, 176);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 17);
            this.label6.TabIndex = 459;
            this.label6.Text = "Người gửi";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 314);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 17);
            this.label7.TabIndex = 460;
            this.label7.Text = "Đ/thoại";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1355, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 17);
            this.label3.TabIndex = 466;
            this.label3.Text = "Số kiện";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1161, 153);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 17);
            this.label2.TabIndex = 464;
            this.label2.Text = "K.Lượng";
            // 
            // dr_hang
            // 
            this.dr_hang.FormattingEnabled = true;
            this.dr_hang.kieu = null;
            this.dr_hang.Location = new System.Drawing.Point(1255, 75);
            this.dr_hang.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dr_hang.Name = "dr_hang";
            this.dr_hang.Size = new System.Drawing.Size(212, 24);
            this.dr_hang.TabIndex = 12;
            this.dr_hang.ten = "";
            this.dr_hang.SelectedIndexChanged += new System.EventHandler(this.dr_hang_SelectedIndexChanged);
            this.dr_hang.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dr_hang_KeyDown);
            this.dr_hang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dr_hang_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1161, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 17);
            this.label1.TabIndex = 458;
            this.label1.Text = "3. Thông tin hàng hóa";
            // 
            // pt_tt
            // 
            this.pt_tt.AutoSize = true;
            this.pt_tt.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pt_tt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pt_tt.Location = new System.Drawing.Point(1088, 686);
            this.pt_tt.Name = "pt_tt";
            this.pt_tt.Size = new System.Drawing.Size(16, 16);
            this.pt_tt.TabIndex = 477;
            this.pt_tt.Text = "T";
            this.pt_tt.Visible = false;
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(-1, 534);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 17);
            this.label5.TabIndex = 497;
            this.label5.Text = "Huyện/Xã";
            // 
            // drhuyenxa
            // 
            this.drhuyenxa.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.drhuyenxa.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drhuyenxa.kieu = null;
            this.drhuyenxa.Location = new System.Drawing.Point(92, 527);
            this.drhuyenxa.Margin = new System.Windows.Forms.Padding(4);
            this.drhuyenxa.Name = "drhuyenxa";
            this.drhuyenxa.Size = new System.Drawing.Size(221, 29);
            this.drhuyenxa.TabIndex = 9;
            this.drhuyenxa.ten = "";
            this.drhuyenxa.ValueChanged += new System.EventHandler(this.drhuyenxa_ValueChanged);
            this.drhuyenxa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.drhuyenxa_KeyDown);
            this.drhuyenxa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.drhuyenxa_KeyPress);
            // 
            // dr_phongban
            // 
            this.dr_phongban.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.dr_phongban.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dr_phongban.kieu = null;
            this.dr_phongban.Location = new System.Drawing.Point(92, 129);
            this.dr_phongban.Margin = new System.Windows.Forms.Padding(4);
            this.dr_phongban.Name = "dr_phongban";
            this.dr_phongban.Size = new System.Drawing.Size(224, 29);
            this.dr_phongban.TabIndex = 3;
            this.dr_phongban.ten = "";
            this.dr_phongban.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dr_phongban_KeyDown);
            this.dr_phongban.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dr_phongban_KeyPress);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(-3, 135);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 17);
            this.label33.TabIndex = 499;
            this.label33.Text = "Phòng ban";
            // 
            // cuoc_dvu
            // 
            appearance31.TextHAlignAsString = "Right";
            this.cuoc_dvu.Appearance = appearance31;
            this.cuoc_dvu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_dvu.gchu = "";
            this.cuoc_dvu.Location = new System.Drawing.Point(1255, 407);
            this.cuoc_dvu.Margin = new System.Windows.Forms.Padding(4);
            this.cuoc_dvu.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_dvu.Name = "cuoc_dvu";
            this.cuoc_dvu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_dvu.PromptChar = ' ';
            this.cuoc_dvu.ReadOnly = true;
            this.cuoc_dvu.Size = new System.Drawing.Size(213, 29);
            this.cuoc_dvu.so_nguyen = 13;
            this.cuoc_dvu.so_tp = 2;
            this.cuoc_dvu.TabIndex = 231;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(1164, 414);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(89, 17);
            this.label34.TabIndex = 502;
            this.label34.Text = "Cước dịch vụ";
            // 
            // ppnl
            // 
            appearance32.TextHAlignAsString = "Right";
            this.ppnl.Appearance = appearance32;
            this.ppnl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ppnl.gchu = "";
            this.ppnl.Location = new System.Drawing.Point(1255, 444);
            this.ppnl.Margin = new System.Windows.Forms.Padding(4);
            this.ppnl.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.ppnl.Name = "ppnl";
            this.ppnl.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ppnl.PromptChar = ' ';
            this.ppnl.ReadOnly = true;
            this.ppnl.Size = new System.Drawing.Size(213, 29);
            this.ppnl.so_nguyen = 13;
            this.ppnl.so_tp = 2;
            this.ppnl.TabIndex = 241;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(1168, 449);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(44, 17);
            this.label35.TabIndex = 504;
            this.label35.Text = "PPNL";
            // 
            // ma_nt
            // 
            appearance33.TextHAlignAsString = "Center";
            this.ma_nt.Appearance = appearance33;
            this.ma_nt.lke = "VND;USD";
            this.ma_nt.Location = new System.Drawing.Point(1255, 519);
            this.ma_nt.Margin = new System.Windows.Forms.Padding(4);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.Size = new System.Drawing.Size(47, 24);
            this.ma_nt.TabIndex = 507;
            this.ma_nt.Tag = 0;
            this.ma_nt.ten = "";
            this.ma_nt.Text = "VND";
            this.ma_nt.ValueChanged += new System.EventHandler(this.ma_nt_ValueChanged);
            // 
            // lbl_nte
            // 
            this.lbl_nte.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_nte.Location = new System.Drawing.Point(1164, 526);
            this.lbl_nte.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_nte.Name = "lbl_nte";
            this.lbl_nte.Size = new System.Drawing.Size(96, 26);
            this.lbl_nte.TabIndex = 508;
            this.lbl_nte.Text = "Nguyên tệ";
            // 
            // tn_qt
            // 
            appearance34.TextHAlignAsString = "Center";
            this.tn_qt.Appearance = appearance34;
            this.tn_qt.lke = "TN;QT";
            this.tn_qt.Location = new System.Drawing.Point(1320, 850);
            this.tn_qt.Margin = new System.Windows.Forms.Padding(4);
            this.tn_qt.Name = "tn_qt";
            this.tn_qt.Size = new System.Drawing.Size(47, 24);
            this.tn_qt.TabIndex = 509;
            this.tn_qt.Tag = 0;
            this.tn_qt.ten = "";
            this.tn_qt.Text = "TN";
            this.tn_qt.Visible = false;
            // 
            // lbl_den
            // 
            this.lbl_den.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_den.Location = new System.Drawing.Point(1504, 816);
            this.lbl_den.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_den.Name = "lbl_den";
            this.lbl_den.Size = new System.Drawing.Size(53, 26);
            this.lbl_den.TabIndex = 510;
            this.lbl_den.Text = "Đến";
            this.lbl_den.Visible = false;
            // 
            // cuoc_hx
            // 
            appearance35.TextHAlignAsString = "Right";
            this.cuoc_hx.Appearance = appearance35;
            this.cuoc_hx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_hx.gchu = "";
            this.cuoc_hx.Location = new System.Drawing.Point(1593, 810);
            this.cuoc_hx.Margin = new System.Windows.Forms.Padding(4);
            this.cuoc_hx.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_hx.Name = "cuoc_hx";
            this.cuoc_hx.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_hx.PromptChar = ' ';
            this.cuoc_hx.ReadOnly = true;
            this.cuoc_hx.Size = new System.Drawing.Size(183, 29);
            this.cuoc_hx.so_nguyen = 13;
            this.cuoc_hx.TabIndex = 511;
            this.cuoc_hx.Visible = false;
            // 
            // cuoc_phat
            // 
            appearance36.TextHAlignAsString = "Right";
            this.cuoc_phat.Appearance = appearance36;
            this.cuoc_phat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_phat.gchu = "";
            this.cuoc_phat.Location = new System.Drawing.Point(1493, 846);
            this.cuoc_phat.Margin = new System.Windows.Forms.Padding(4);
            this.cuoc_phat.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_phat.Name = "cuoc_phat";
            this.cuoc_phat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_phat.PromptChar = ' ';
            this.cuoc_phat.ReadOnly = true;
            this.cuoc_phat.Size = new System.Drawing.Size(183, 29);
            this.cuoc_phat.so_nguyen = 13;
            this.cuoc_phat.TabIndex = 512;
            this.cuoc_phat.Visible = false;
            // 
            // chk_vat
            // 
            appearance37.FontData.UnderlineAsString = "True";
            this.chk_vat.Appearance = appearance37;
            this.chk_vat.Checked = true;
            this.chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_vat.Location = new System.Drawing.Point(1339, 519);
            this.chk_vat.Margin = new System.Windows.Forms.Padding(4);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(71, 23);
            this.chk_vat.TabIndex = 513;
            this.chk_vat.Text = "VAT";
            // 
            // btnbosung
            // 
            this.btnbosung.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnbosung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnbosung.Location = new System.Drawing.Point(901, 676);
            this.btnbosung.Margin = new System.Windows.Forms.Padding(4);
            this.btnbosung.Name = "btnbosung";
            this.btnbosung.Size = new System.Drawing.Size(180, 25);
            this.btnbosung.TabIndex = 29;
            this.btnbosung.Text = "Bổ sung thông tin";
            this.btnbosung.Visible = false;
            // 
            // gio_nhan
            // 
            this.gio_nhan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gio_nhan.Location = new System.Drawing.Point(1720, 6);
            this.gio_nhan.Margin = new System.Windows.Forms.Padding(4);
            this.gio_nhan.Mask = "90:00";
            this.gio_nhan.Name = "gio_nhan";
            this.gio_nhan.Size = new System.Drawing.Size(69, 22);
            this.gio_nhan.TabIndex = 14;
            this.gio_nhan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.gio_nhan.ValidatingType = typeof(System.DateTime);
            this.gio_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_nhan_KeyDown);
            this.gio_nhan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gio_nhan_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(1656, 10);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 19);
            this.label13.TabIndex = 515;
            this.label13.Text = "Giờ gửi";
            // 
            // kh_gui
            // 
            this.kh_gui.Location = new System.Drawing.Point(92, 174);
            this.kh_gui.Margin = new System.Windows.Forms.Padding(4);
            this.kh_gui.Name = "kh_gui";
            this.kh_gui.Size = new System.Drawing.Size(223, 22);
            this.kh_gui.TabIndex = 4;
            this.kh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kh_gui_KeyDown);
            this.kh_gui.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.kh_gui_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(-3, 369);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(163, 17);
            this.label21.TabIndex = 518;
            this.label21.Text = "2. Thông tin người nhận";
            // 
            // dc_gui
            // 
            this.dc_gui.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dc_gui.Location = new System.Drawing.Point(92, 210);
            this.dc_gui.Margin = new System.Windows.Forms.Padding(4);
            this.dc_gui.Multiline = true;
            this.dc_gui.Name = "dc_gui";
            this.dc_gui.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dc_gui.Size = new System.Drawing.Size(223, 82);
            this.dc_gui.TabIndex = 5;
            this.dc_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dc_gui_KeyDown);
            this.dc_gui.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dc_gui_KeyPress);
            // 
            // dc_nhan
            // 
            this.dc_nhan.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dc_nhan.Location = new System.Drawing.Point(92, 575);
            this.dc_nhan.Margin = new System.Windows.Forms.Padding(4);
            this.dc_nhan.Multiline = true;
            this.dc_nhan.Name = "dc_nhan";
            this.dc_nhan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dc_nhan.Size = new System.Drawing.Size(224, 116);
            this.dc_nhan.TabIndex = 11;
            this.dc_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dc_nhan_KeyDown);
            this.dc_nhan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dc_nhan_KeyPress);
            // 
            // txtfileupload
            // 
            this.txtfileupload.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfileupload.Location = new System.Drawing.Point(453, 636);
            this.txtfileupload.Margin = new System.Windows.Forms.Padding(4);
            this.txtfileupload.Name = "txtfileupload";
            this.txtfileupload.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtfileupload.Size = new System.Drawing.Size(397, 26);
            this.txtfileupload.TabIndex = 522;
            // 
            // btnchonanh
            // 
            this.btnchonanh.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnchonanh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnchonanh.Location = new System.Drawing.Point(333, 635);
            this.btnchonanh.Margin = new System.Windows.Forms.Padding(4);
            this.btnchonanh.Name = "btnchonanh";
            this.btnchonanh.Size = new System.Drawing.Size(109, 25);
            this.btnchonanh.TabIndex = 521;
            this.btnchonanh.Text = "Chọn ảnh";
            this.btnchonanh.Click += new System.EventHandler(this.btnchonanh_Click);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(1161, 492);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(159, 17);
            this.label37.TabIndex = 524;
            this.label37.Text = "5. Thông tin thanh toán";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1500, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 17);
            this.label10.TabIndex = 525;
            this.label10.Text = "Ngày gửi";
            // 
            // trang_thai
            // 
            appearance38.TextHAlignAsString = "Center";
            this.trang_thai.Appearance = appearance38;
            this.trang_thai.lke = "Hoàn thành;Treo";
            this.trang_thai.Location = new System.Drawing.Point(77, 9);
            this.trang_thai.Margin = new System.Windows.Forms.Padding(4);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.ReadOnly = true;
            this.trang_thai.Size = new System.Drawing.Size(93, 24);
            this.trang_thai.TabIndex = 527;
            this.trang_thai.Tag = 0;
            this.trang_thai.ten = "";
            this.trang_thai.Text = "Hoàn thành";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(1477, 54);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(74, 17);
            this.label38.TabIndex = 529;
            this.label38.Text = "Giao nhận";
            this.label38.Click += new System.EventHandler(this.label38_Click);
            // 
            // dr_dichvu
            // 
            this.dr_dichvu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.dr_dichvu.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_dichvu.DisplayLayout.Appearance = appearance39;
            this.dr_dichvu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_dichvu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dichvu.DisplayLayout.GroupByBox.Appearance = appearance40;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dichvu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance41;
            this.dr_dichvu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance42.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance42.BackColor2 = System.Drawing.SystemColors.Control;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dichvu.DisplayLayout.GroupByBox.PromptAppearance = appearance42;
            this.dr_dichvu.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_dichvu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_dichvu.DisplayLayout.Override.ActiveCellAppearance = appearance43;
            appearance44.BackColor = System.Drawing.SystemColors.Highlight;
            appearance44.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_dichvu.DisplayLayout.Override.ActiveRowAppearance = appearance44;
            this.dr_dichvu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_dichvu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            this.dr_dichvu.DisplayLayout.Override.CardAreaAppearance = appearance45;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_dichvu.DisplayLayout.Override.CellAppearance = appearance46;
            this.dr_dichvu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_dichvu.DisplayLayout.Override.CellPadding = 0;
            appearance47.BackColor = System.Drawing.SystemColors.Control;
            appearance47.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance47.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance47.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dichvu.DisplayLayout.Override.GroupByRowAppearance = appearance47;
            appearance48.TextHAlignAsString = "Left";
            this.dr_dichvu.DisplayLayout.Override.HeaderAppearance = appearance48;
            this.dr_dichvu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_dichvu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            this.dr_dichvu.DisplayLayout.Override.RowAppearance = appearance49;
            this.dr_dichvu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_dichvu.DisplayLayout.Override.TemplateAddRowAppearance = appearance50;
            this.dr_dichvu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_dichvu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_dichvu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_dichvu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_dichvu.kieu = null;
            this.dr_dichvu.Location = new System.Drawing.Point(1212, 814);
            this.dr_dichvu.Margin = new System.Windows.Forms.Padding(4);
            this.dr_dichvu.Name = "dr_dichvu";
            this.dr_dichvu.Size = new System.Drawing.Size(240, 25);
            this.dr_dichvu.TabIndex = 13;
            this.dr_dichvu.ten = "";
            this.dr_dichvu.ValueChanged += new System.EventHandler(this.dr_dichvu_ValueChanged);
            this.dr_dichvu.Leave += new System.EventHandler(this.dr_dichvu_Leave);
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            this.gr_lke.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Số bill";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 101;
            ultraGridColumn3.Header.Caption = "Mã Kh";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance51.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            appearance51.ForeColor = System.Drawing.Color.Black;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance51;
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
            this.gr_lke.Location = new System.Drawing.Point(1480, 87);
            this.gr_lke.Margin = new System.Windows.Forms.Padding(4);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(315, 620);
            this.gr_lke.TabIndex = 526;
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            // 
            // ma_dtac
            // 
            this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance52;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance53.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance53;
            appearance54.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance54;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance55.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance55.BackColor2 = System.Drawing.SystemColors.Control;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance55;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            appearance56.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance56;
            appearance57.BackColor = System.Drawing.SystemColors.Highlight;
            appearance57.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance57;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance58;
            appearance59.BorderColor = System.Drawing.Color.Silver;
            appearance59.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance59;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance60.BackColor = System.Drawing.SystemColors.Control;
            appearance60.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance60.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance60.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance60;
            appearance61.TextHAlignAsString = "Left";
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance61;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance62;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance63.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance63;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(1552, 50);
            this.ma_dtac.Margin = new System.Windows.Forms.Padding(4);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(243, 25);
            this.ma_dtac.TabIndex = 530;
            this.ma_dtac.ten = "";
            this.ma_dtac.ValueChanged += new System.EventHandler(this.ma_dtac_ValueChanged);
            this.ma_dtac.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_dtac_KeyDown);
            this.ma_dtac.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ma_dtac_KeyPress);
            // 
            // dvu
            // 
            this.dvu.Location = new System.Drawing.Point(1255, 117);
            this.dvu.Margin = new System.Windows.Forms.Padding(4);
            this.dvu.Name = "dvu";
            this.dvu.Size = new System.Drawing.Size(216, 22);
            this.dvu.TabIndex = 13;
            this.dvu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dvu_KeyDown);
            this.dvu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dvu_KeyPress);
            this.dvu.Leave += new System.EventHandler(this.dvu_Leave);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(1164, 342);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(122, 17);
            this.label36.TabIndex = 532;
            this.label36.Text = "4. Thông tin cước";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(704, 59);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(107, 17);
            this.label39.TabIndex = 534;
            this.label39.Text = "BILL ĐỐI TÁC";
            // 
            // bill_dtac
            // 
            appearance64.ForeColor = System.Drawing.Color.MediumBlue;
            appearance64.TextHAlignAsString = "Center";
            this.bill_dtac.Appearance = appearance64;
            this.bill_dtac.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.bill_dtac.f_sht_tkhao = "";
            this.bill_dtac.f_tkhao = "";
            this.bill_dtac.gchu = "";
            this.bill_dtac.kt_loc = "/:";
            this.bill_dtac.ktra = "";
            this.bill_dtac.lke = "";
            this.bill_dtac.Location = new System.Drawing.Point(825, 54);
            this.bill_dtac.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bill_dtac.Name = "bill_dtac";
            this.bill_dtac.Size = new System.Drawing.Size(180, 24);
            this.bill_dtac.TabIndex = 1;
            this.bill_dtac.ten = "";
            // 
            // lbltong
            // 
            this.lbltong.AutoSize = true;
            this.lbltong.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltong.ForeColor = System.Drawing.Color.Red;
            this.lbltong.Location = new System.Drawing.Point(367, 14);
            this.lbltong.Name = "lbltong";
            this.lbltong.Size = new System.Drawing.Size(67, 17);
            this.lbltong.TabIndex = 535;
            this.lbltong.Text = "Tổng số";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(1277, 11);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(73, 17);
            this.label40.TabIndex = 536;
            this.label40.Text = "Trạng thái";
            // 
            // dr_trangthai
            // 
            this.dr_trangthai.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.dr_trangthai.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_trangthai.DisplayLayout.Appearance = appearance65;
            this.dr_trangthai.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_trangthai.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance66.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance66.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance66.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_trangthai.DisplayLayout.GroupByBox.Appearance = appearance66;
            appearance67.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_trangthai.DisplayLayout.GroupByBox.BandLabelAppearance = appearance67;
            this.dr_trangthai.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance68.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance68.BackColor2 = System.Drawing.SystemColors.Control;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance68.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_trangthai.DisplayLayout.GroupByBox.PromptAppearance = appearance68;
            this.dr_trangthai.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_trangthai.DisplayLayout.MaxRowScrollRegions = 1;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_trangthai.DisplayLayout.Override.ActiveCellAppearance = appearance69;
            appearance70.BackColor = System.Drawing.SystemColors.Highlight;
            appearance70.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_trangthai.DisplayLayout.Override.ActiveRowAppearance = appearance70;
            this.dr_trangthai.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_trangthai.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            this.dr_trangthai.DisplayLayout.Override.CardAreaAppearance = appearance71;
            appearance72.BorderColor = System.Drawing.Color.Silver;
            appearance72.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_trangthai.DisplayLayout.Override.CellAppearance = appearance72;
            this.dr_trangthai.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_trangthai.DisplayLayout.Override.CellPadding = 0;
            appearance73.BackColor = System.Drawing.SystemColors.Control;
            appearance73.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance73.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance73.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance73.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_trangthai.DisplayLayout.Override.GroupByRowAppearance = appearance73;
            appearance74.TextHAlignAsString = "Left";
            this.dr_trangthai.DisplayLayout.Override.HeaderAppearance = appearance74;
            this.dr_trangthai.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_trangthai.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.BorderColor = System.Drawing.Color.Silver;
            this.dr_trangthai.DisplayLayout.Override.RowAppearance = appearance75;
            this.dr_trangthai.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance76.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_trangthai.DisplayLayout.Override.TemplateAddRowAppearance = appearance76;
            this.dr_trangthai.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_trangthai.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_trangthai.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_trangthai.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_trangthai.kieu = null;
            this.dr_trangthai.Location = new System.Drawing.Point(1357, 6);
            this.dr_trangthai.Margin = new System.Windows.Forms.Padding(4);
            this.dr_trangthai.Name = "dr_trangthai";
            this.dr_trangthai.Size = new System.Drawing.Size(136, 25);
            this.dr_trangthai.TabIndex = 537;
            this.dr_trangthai.ten = "";
            this.dr_trangthai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dr_trangthai_KeyDown);
            this.dr_trangthai.Leave += new System.EventHandler(this.dr_trangthai_Leave);
            // 
            // nut1
            // 
            this.nut1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.nut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nut1.Location = new System.Drawing.Point(900, 639);
            this.nut1.Margin = new System.Windows.Forms.Padding(4);
            this.nut1.Name = "nut1";
            this.nut1.Size = new System.Drawing.Size(100, 25);
            this.nut1.TabIndex = 538;
            this.nut1.Text = "Xoay trái ";
            this.nut1.Click += new System.EventHandler(this.nut1_Click);
            // 
            // nut2
            // 
            this.nut2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.nut2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nut2.Location = new System.Drawing.Point(1013, 639);
            this.nut2.Margin = new System.Windows.Forms.Padding(4);
            this.nut2.Name = "nut2";
            this.nut2.Size = new System.Drawing.Size(109, 25);
            this.nut2.TabIndex = 539;
            this.nut2.Text = "Xoay phải";
            this.nut2.Click += new System.EventHandler(this.nut2_Click);
            // 
            // ptbimage
            // 
            this.ptbimage.Location = new System.Drawing.Point(12, 11);
            this.ptbimage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ptbimage.Name = "ptbimage";
            this.ptbimage.Size = new System.Drawing.Size(788, 521);
            this.ptbimage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbimage.TabIndex = 483;
            this.ptbimage.TabStop = false;
            this.ptbimage.Click += new System.EventHandler(this.ptbimage_Click);
            this.ptbimage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ptbimage_MouseDown);
            this.ptbimage.MouseHover += new System.EventHandler(this.ptbimage_MouseHover);
            this.ptbimage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ptbimage_MouseMove);
            this.ptbimage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ptbimage_MouseUp);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ptbimage);
            this.panel1.Location = new System.Drawing.Point(323, 85);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(814, 545);
            this.panel1.TabIndex = 517;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // frm_bill_le
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1792, 710);
            this.Controls.Add(this.nut2);
            this.Controls.Add(this.nut1);
            this.Controls.Add(this.dr_trangthai);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.lbltong);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.bill_dtac);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.dvu);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.dr_dichvu);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.txtfileupload);
            this.Controls.Add(this.btnchonanh);
            this.Controls.Add(this.dc_nhan);
            this.Controls.Add(this.dc_gui);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.kh_gui);
            this.Controls.Add(this.gio_nhan);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.chk_vat);
            this.Controls.Add(this.cuoc_phat);
            this.Controls.Add(this.cuoc_hx);
            this.Controls.Add(this.tn_qt);
            this.Controls.Add(this.lbl_den);
            this.Controls.Add(this.ma_nt);
            this.Controls.Add(this.lbl_nte);
            this.Controls.Add(this.ppnl);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.cuoc_dvu);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.dr_phongban);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.drhuyenxa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chon);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.nv_gn);
            this.Controls.Add(this.xem_a5);
            this.Controls.Add(this.btn_in_a5);
            this.Controls.Add(this.dthu);
            this.Controls.Add(this.cuoc_chinh);
            this.Controls.Add(this.tong_cuoc);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.cod);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.vat);
            this.Controls.Add(this.pthuc);
            this.Controls.Add(this.kluong);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.sokien);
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
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.kh_nhan);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.ngay_adung);
            this.Controls.Add(this.btn_huy);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.btn_luu);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dt_nhan);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dthoai_gui);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dr_hang);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "frm_bill_le";
            this.Text = "Nhập bill lẻ";
            this.Load += new System.EventHandler(this.frm_bill_le_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nv_gn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tong_cuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sokien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddl_noiphat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.soid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthoai_gui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drhuyenxa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_phongban)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_dvu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppnl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_hx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dichvu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_trangthai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbimage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
