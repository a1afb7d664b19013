/*
 * Builds the maximized MDI main window: a menu wired to Click handlers, tabbed child windows, two
 * alerts and a timer.
 */
#define theodoituyenbuugui
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.OracleClient;
using Cthuvien;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;
namespace QuameFen
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Layout stays suspended until all properties are set; timer1 starts enabled and ticks
        /// every 300000 ms, five minutes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.HT_MC = new System.Windows.Forms.ToolStripMenuItem();
            this.MA_TINH = new System.Windows.Forms.ToolStripMenuItem();
            this.MC_HUYEN = new System.Windows.Forms.ToolStripMenuItem();
            this.xãMớiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.KVUC = new System.Windows.Forms.ToolStripMenuItem();
            this.mãNướcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.MA_BCUOC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MA_SP = new System.Windows.Forms.ToolStripMenuItem();
            this.MA_VUNG = new System.Windows.Forms.ToolStripMenuItem();
            this.MA_CUOC_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MA_DV = new System.Windows.Forms.ToolStripMenuItem();
            this.MC_COD = new System.Windows.Forms.ToolStripMenuItem();
            this.VUNG_DV = new System.Windows.Forms.ToolStripMenuItem();
            this.CUOC_DV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.VTAI_LOAI_XE = new System.Windows.Forms.ToolStripMenuItem();
            this.VTAI_TEN_XE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.MA_TG = new System.Windows.Forms.ToolStripMenuItem();
            this.HT_MR = new System.Windows.Forms.ToolStripMenuItem();
            this.MA_PHONG = new System.Windows.Forms.ToolStripMenuItem();
            this.MA_DVI = new System.Windows.Forms.ToolStripMenuItem();
            this.KIEU_QL = new System.Windows.Forms.ToolStripMenuItem();
            this.HT_NSD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.MA_PBKH = new System.Windows.Forms.ToolStripMenuItem();
            this.MA_KH = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.GD = new System.Windows.Forms.ToolStripMenuItem();
            this.nhan_gui_huyen = new System.Windows.Forms.ToolStripMenuItem();
            this.GD_N = new System.Windows.Forms.ToolStripMenuItem();
            this.HANG_KHONG = new System.Windows.Forms.ToolStripMenuItem();
            this.LO_TRINH = new System.Windows.Forms.ToolStripMenuItem();
            this.GD_P = new System.Windows.Forms.ToolStripMenuItem();
            this.DC_TGIA = new System.Windows.Forms.ToolStripMenuItem();
            this.DC_PHI = new System.Windows.Forms.ToolStripMenuItem();
            this.DB = new System.Windows.Forms.ToolStripMenuItem();
            this.đồngBộToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.KT = new System.Windows.Forms.ToolStripMenuItem();
            this.XND = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.XNDI = new System.Windows.Forms.ToolStripMenuItem();
            this.XN_HO = new System.Windows.Forms.ToolStripMenuItem();
            this.BILL_KH_TEMP = new System.Windows.Forms.ToolStripMenuItem();
            this.BILL_HT = new System.Windows.Forms.ToolStripMenuItem();
            this.BILL_HOAN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bổSungChuyếnThưToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bC28ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bC29ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bC29GửiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bC30ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.đồngBộSốLiệuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.truyềnSốLiệuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lấySốLiệuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.thToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.đốiSoátYCKHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BC = new System.Windows.Forms.ToolStripMenuItem();
            this.DT_CT_NGAY = new System.Windows.Forms.ToolStripMenuItem();
            this.DT_CT_KH = new System.Windows.Forms.ToolStripMenuItem();
            this.BC_DTPS_KH = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.DT_NVKD_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.CP_DTAC_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.tổngHợpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DT_NGAY_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.DT_KH_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.BC_DT_TINH = new System.Windows.Forms.ToolStripMenuItem();
            this.DT_NV_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.DT_NV_KD = new System.Windows.Forms.ToolStripMenuItem();
            this.TH_CD = new System.Windows.Forms.ToolStripMenuItem();
            this.BC_TANG_TRUONG = new System.Windows.Forms.ToolStripMenuItem();
            this.CKHAU_KH_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.tiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BPHAT_TINH_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.BPHAT_KH_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.BPHAT_DTAC_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.BPHAT_TINH_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.BPHAT_KH_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.BPHAT_DTAC_DT = new System.Windows.Forms.ToolStripMenuItem();
            this.BC_CONGNO = new System.Windows.Forms.ToolStripMenuItem();
            this.CN_KH_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.CN_KH_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.CN_NB_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.CN_PTTT_THANG = new System.Windows.Forms.ToolStripMenuItem();
            this.CN_PTTT = new System.Windows.Forms.ToolStripMenuItem();
            this.TT_CT_NGAY = new System.Windows.Forms.ToolStripMenuItem();
            this.CN_TH_BILL = new System.Windows.Forms.ToolStripMenuItem();
            this.hoaHồngChiếtKhấuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CK_KH_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.COD = new System.Windows.Forms.ToolStripMenuItem();
            this.CHI_PHI = new System.Windows.Forms.ToolStripMenuItem();
            this.CHI_PHI_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.CP_DTAC_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.KQKD = new System.Windows.Forms.ToolStripMenuItem();
            this.DT_CP_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.DT_CP_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêKhaiThácToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SL_KTHAC_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.KTHAC_DI_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.KTHAC_DI_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.KTHAC_DEN_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.KTHAC_DEN_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.DI_DEN_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.DEN_DI_CT_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.HOAN_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêTrạngTháiPhátToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BCAO_MAU = new System.Windows.Forms.ToolStripMenuItem();
            this.tổngHợpToànHệThốngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TCT_DT = new System.Windows.Forms.ToolStripMenuItem();
            this.TCT_DT_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.TCN_CN = new System.Windows.Forms.ToolStripMenuItem();
            this.khiếuNạiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TI = new System.Windows.Forms.ToolStripMenuItem();
            this.DINH_VI = new System.Windows.Forms.ToolStripMenuItem();
            this.TIM_KIEM = new System.Windows.Forms.ToolStripMenuItem();
            this.TRACKING_UPDATE = new System.Windows.Forms.ToolStripMenuItem();
            this.BK = new System.Windows.Forms.ToolStripMenuItem();
            this.BK_TINH = new System.Windows.Forms.ToolStripMenuItem();
            this.BK_KH = new System.Windows.Forms.ToolStripMenuItem();
            this.BK_DTAC = new System.Windows.Forms.ToolStripMenuItem();
            this.BK_GCHU = new System.Windows.Forms.ToolStripMenuItem();
            this.BK_CL = new System.Windows.Forms.ToolStripMenuItem();
            this.tổngHợpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BD3_TINH_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.THANH_TOAN = new System.Windows.Forms.ToolStripMenuItem();
            this.THANHTOAN = new System.Windows.Forms.ToolStripMenuItem();
            this.CN_NB = new System.Windows.Forms.ToolStripMenuItem();
            this.HD_IN = new System.Windows.Forms.ToolStripMenuItem();
            this.tổngHợpLạiCướcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CPHI = new System.Windows.Forms.ToolStripMenuItem();
            this.CP_NHOM = new System.Windows.Forms.ToolStripMenuItem();
            this.CP_PBO = new System.Windows.Forms.ToolStripMenuItem();
            this.CHI_KHAC = new System.Windows.Forms.ToolStripMenuItem();
            this.báoCáoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BKE_CP_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.CP_TH = new System.Windows.Forms.ToolStripMenuItem();
            this.KHIEU_NAI = new System.Windows.Forms.ToolStripMenuItem();
            this.teamviewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teamviewer30ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraviewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMẫuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HTO_NHAP_BILL = new System.Windows.Forms.ToolStripMenuItem();
            this.HTO_BILL_DTAC = new System.Windows.Forms.ToolStripMenuItem();
            this.HTO_BA_PHAT = new System.Windows.Forms.ToolStripMenuItem();
            this.billĐốiTácbillGốcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Bill_dtac_bill_goc = new System.Windows.Forms.ToolStripMenuItem();
            this.LOGIN = new System.Windows.Forms.ToolStripMenuItem();
            this.CAP_PHAT = new System.Windows.Forms.ToolStripMenuItem();
            this.CAP_PHAT_MA = new System.Windows.Forms.ToolStripMenuItem();
            this.CAP_PHAT_NH = new System.Windows.Forms.ToolStripMenuItem();
            this.CAP_PHAT_BC = new System.Windows.Forms.ToolStripMenuItem();
            this.HD_QT_CN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.NGAY_TON = new System.Windows.Forms.ToolStripMenuItem();
            this.NGAY_TON_CT = new System.Windows.Forms.ToolStripMenuItem();
            this.IN_BILL = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ultraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.alert1 = new Cthuvien.alert();
            this.alert2 = new Cthuvien.alert();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alert1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alert2)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HT_MC,
            this.HT_MR,
            this.GD,
            this.DB,
            this.KT,
            this.BC,
            this.TI,
            this.BK,
            this.THANH_TOAN,
            this.CPHI,
            this.KHIEU_NAI,
            this.teamviewerToolStripMenuItem,
            this.CAP_PHAT});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1022, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // HT_MC
            // 
            this.HT_MC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MA_TINH,
            this.MC_HUYEN,
            this.xãMớiToolStripMenuItem,
            this.KVUC,
            this.mãNướcToolStripMenuItem,
            this.toolStripSeparator7,
            this.MA_BCUOC,
            this.toolStripSeparator5,
            this.MA_SP,
            this.MA_VUNG,
            this.MA_CUOC_CT,
            this.toolStripSeparator6,
            this.MA_DV,
            this.VUNG_DV,
            this.CUOC_DV,
            this.toolStripSeparator11,
            this.VTAI_LOAI_XE,
            this.VTAI_TEN_XE,
            this.toolStripSeparator8,
            this.MA_TG});
            this.HT_MC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HT_MC.Name = "HT_MC";
            this.HT_MC.Size = new System.Drawing.Size(75, 20);
            this.HT_MC.Text = "1.Mã chung";
            this.HT_MC.Click += new System.EventHandler(this.HT_MC_Click);
            // 
            // MA_TINH
            // 
            this.MA_TINH.Name = "MA_TINH";
            this.MA_TINH.Size = new System.Drawing.Size(158, 22);
            this.MA_TINH.Text = "1.Tỉnh, thành";
            this.MA_TINH.Click += new System.EventHandler(this.MA_TINH_Click);
            // 
            // MC_HUYEN
            // 
            this.MC_HUYEN.Name = "MC_HUYEN";
            this.MC_HUYEN.Size = new System.Drawing.Size(158, 22);
            this.MC_HUYEN.Text = "2.Huyện";
            this.MC_HUYEN.Click += new System.EventHandler(this.MC_HUYEN_Click);
            // 
            // xãMớiToolStripMenuItem
            // 
            this.xãMớiToolStripMenuItem.Name = "xãMớiToolStripMenuItem";
            this.xãMớiToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.xãMớiToolStripMenuItem.Text = "3.Xã mới";
            this.xãMớiToolStripMenuItem.Click += new System.EventHandler(this.xãMớiToolStripMenuItem_Click);
            // 
            // KVUC
            // 
            this.KVUC.Name = "KVUC";
            this.KVUC.Size = new System.Drawing.Size(158, 22);
            this.KVUC.Text = "4.Khu vực";
            this.KVUC.Click += new System.EventHandler(this.KVUC_Click);
            // 
            // mãNướcToolStripMenuItem
            // 
            this.mãNướcToolStripMenuItem.Name = "mãNướcToolStripMenuItem";
            this.mãNướcToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.mãNướcToolStripMenuItem.Text = "5.Mã nước";
            this.mãNướcToolStripMenuItem.Click += new System.EventHandler(this.MA_NUOC);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(155, 6);
            // 
            // MA_BCUOC
            // 
            this.MA_BCUOC.Name = "MA_BCUOC";
            this.MA_BCUOC.Size = new System.Drawing.Size(158, 22);
            this.MA_BCUOC.Text = "6.Mã bảng cước";
            this.MA_BCUOC.Click += new System.EventHandler(this.MA_BCUOC_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(155, 6);
            // 
            // MA_SP
            // 
            this.MA_SP.Name = "MA_SP";
            this.MA_SP.Size = new System.Drawing.Size(158, 22);
            this.MA_SP.Text = "7.Mã sản phẩm";
            this.MA_SP.Click += new System.EventHandler(this.MA_SP_Click);
            // 
            // MA_VUNG
            // 
            this.MA_VUNG.Name = "MA_VUNG";
            this.MA_VUNG.Size = new System.Drawing.Size(158, 22);
            this.MA_VUNG.Text = "8.Vùng sản phẩm";
            this.MA_VUNG.Click += new System.EventHandler(this.MA_VUNG_Click);
            // 
            // MA_CUOC_CT
            // 
            this.MA_CUOC_CT.Name = "MA_CUOC_CT";
            this.MA_CUOC_CT.Size = new System.Drawing.Size(158, 22);
            this.MA_CUOC_CT.Text = "9.Cước sản phẩm";
            this.MA_CUOC_CT.Click += new System.EventHandler(this.MA_CUOC_CT_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(155, 6);
            // 
            // MA_DV
            // 
            this.MA_DV.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MC_COD});
            this.MA_DV.Name = "MA_DV";
            this.MA_DV.Size = new System.Drawing.Size(158, 22);
            this.MA_DV.Text = "10.Mã dịch vụ";
            this.MA_DV.Click += new System.EventHandler(this.MA_DV_Click);
            // 
            // MC_COD
            // 
            this.MC_COD.Name = "MC_COD";
            this.MC_COD.Size = new System.Drawing.Size(96, 22);
            this.MC_COD.Text = "COD";
            this.MC_COD.Click += new System.EventHandler(this.MC_COD_Click);
            // 
            // VUNG_DV
            // 
            this.VUNG_DV.Name = "VUNG_DV";
            this.VUNG_DV.Size = new System.Drawing.Size(158, 22);
            this.VUNG_DV.Text = "11.Vùng dịch vụ";
            this.VUNG_DV.Click += new System.EventHandler(this.VUNG_DV_Click);
            // 
            // CUOC_DV
            // 
            this.CUOC_DV.Name = "CUOC_DV";
            this.CUOC_DV.Size = new System.Drawing.Size(158, 22);
            this.CUOC_DV.Text = "12.Cước dịch vụ";
            this.CUOC_DV.Click += new System.EventHandler(this.CUOC_DV_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(155, 6);
            // 
            // VTAI_LOAI_XE
            // 
            this.VTAI_LOAI_XE.Name = "VTAI_LOAI_XE";
            this.VTAI_LOAI_XE.Size = new System.Drawing.Size(158, 22);
            this.VTAI_LOAI_XE.Text = "13.Loại trọng tải";
            this.VTAI_LOAI_XE.Click += new System.EventHandler(this.VTAI_LOAI_XE_Click);
            // 
            // VTAI_TEN_XE
            // 
            this.VTAI_TEN_XE.Name = "VTAI_TEN_XE";
            this.VTAI_TEN_XE.Size = new System.Drawing.Size(158, 22);
            this.VTAI_TEN_XE.Text = "14.Tên xe";
            this.VTAI_TEN_XE.Click += new System.EventHandler(this.VTAI_TEN_XE_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(155, 6);
            // 
            // MA_TG
            // 
            this.MA_TG.Name = "MA_TG";
            this.MA_TG.Size = new System.Drawing.Size(158, 22);
            this.MA_TG.Text = "15.Tỷ giá";
            this.MA_TG.Click += new System.EventHandler(this.MA_TG_Click);
            // 
            // HT_MR
            // 
            this.HT_MR.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MA_PHONG,
            this.MA_DVI,
            this.KIEU_QL,
            this.HT_NSD,
            this.toolStripSeparator10,
            this.toolStripSeparator9,
            this.MA_PBKH,
            this.MA_KH,
            this.toolStripSeparator1});
            this.HT_MR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HT_MR.Name = "HT_MR";
            this.HT_MR.Size = new System.Drawing.Size(70, 20);
            this.HT_MR.Text = "2.Mã riêng";
            // 
            // MA_PHONG
            // 
            this.MA_PHONG.Name = "MA_PHONG";
            this.MA_PHONG.Size = new System.Drawing.Size(193, 22);
            this.MA_PHONG.Text = "1.Phòng chức năng";
            this.MA_PHONG.Click += new System.EventHandler(this.MA_PHONG_Click);
            // 
            // MA_DVI
            // 
            this.MA_DVI.Name = "MA_DVI";
            this.MA_DVI.Size = new System.Drawing.Size(193, 22);
            this.MA_DVI.Text = "2.Đơn vị";
            this.MA_DVI.Click += new System.EventHandler(this.MA_DVI_Click);
            // 
            // KIEU_QL
            // 
            this.KIEU_QL.Enabled = false;
            this.KIEU_QL.Name = "KIEU_QL";
            this.KIEU_QL.Size = new System.Drawing.Size(193, 22);
            this.KIEU_QL.Text = "Kiểu quản lý";
            this.KIEU_QL.Visible = false;
            this.KIEU_QL.Click += new System.EventHandler(this.KIEU_QL_Click);
            // 
            // HT_NSD
            // 
            this.HT_NSD.Name = "HT_NSD";
            this.HT_NSD.Size = new System.Drawing.Size(193, 22);
            this.HT_NSD.Text = "3.NSD";
            this.HT_NSD.Click += new System.EventHandler(this.HT_NSD_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(190, 6);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(190, 6);
            // 
            // MA_PBKH
            // 
            this.MA_PBKH.Name = "MA_PBKH";
            this.MA_PBKH.Size = new System.Drawing.Size(193, 22);
            this.MA_PBKH.Text = "4.Phòng ban khách hàng";
            this.MA_PBKH.Click += new System.EventHandler(this.MA_PBKH_Click);
            // 
            // MA_KH
            // 
            this.MA_KH.Name = "MA_KH";
            this.MA_KH.Size = new System.Drawing.Size(193, 22);
            this.MA_KH.Text = "5.Khách hàng";
            this.MA_KH.Click += new System.EventHandler(this.MA_KH_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // GD
            // 
            this.GD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nhan_gui_huyen,
            this.GD_N,
            this.HANG_KHONG,
            this.LO_TRINH,
            this.GD_P,
            this.DC_TGIA,
            this.DC_PHI});
            this.GD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GD.Name = "GD";
            this.GD.Size = new System.Drawing.Size(72, 20);
            this.GD.Text = "3.Giao dịch";
            // 
            // nhan_gui_huyen
            // 
            this.nhan_gui_huyen.Name = "nhan_gui_huyen";
            this.nhan_gui_huyen.Size = new System.Drawing.Size(180, 22);
            this.nhan_gui_huyen.Text = "1.Nhận gửi huyện";
            this.nhan_gui_huyen.Click += new System.EventHandler(this.nhan_gui_huyen_Click);
            // 
            // GD_N
            // 
            this.GD_N.Name = "GD_N";
            this.GD_N.Size = new System.Drawing.Size(180, 22);
            this.GD_N.Text = "2.Nhận gửi ";
            this.GD_N.Click += new System.EventHandler(this.GD_N_Click);
            // 
            // HANG_KHONG
            // 
            this.HANG_KHONG.Name = "HANG_KHONG";
            this.HANG_KHONG.Size = new System.Drawing.Size(180, 22);
            this.HANG_KHONG.Text = "3.Hàng không";
            this.HANG_KHONG.Click += new System.EventHandler(this.HANG_KHONG_Click);
            // 
            // LO_TRINH
            // 
            this.LO_TRINH.Name = "LO_TRINH";
            this.LO_TRINH.Size = new System.Drawing.Size(180, 22);
            this.LO_TRINH.Text = "4.Lộ trình";
            this.LO_TRINH.Click += new System.EventHandler(this.LO_TRINH_Click);
            // 
            // GD_P
            // 
            this.GD_P.Name = "GD_P";
            this.GD_P.Size = new System.Drawing.Size(180, 22);
            this.GD_P.Text = "5.Báo phát";
            this.GD_P.Click += new System.EventHandler(this.GD_P_Click);
            // 
            // DC_TGIA
            // 
            this.DC_TGIA.Name = "DC_TGIA";
            this.DC_TGIA.Size = new System.Drawing.Size(180, 22);
            this.DC_TGIA.Text = "6.Điều chỉnh tỷ giá";
            this.DC_TGIA.Click += new System.EventHandler(this.DC_TGIA_Click);
            // 
            // DC_PHI
            // 
            this.DC_PHI.Name = "DC_PHI";
            this.DC_PHI.Size = new System.Drawing.Size(180, 22);
            this.DC_PHI.Text = "7.Điều chỉnh phí";
            this.DC_PHI.Click += new System.EventHandler(this.DC_PHI_Click);
            // 
            // DB
            // 
            this.DB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.đồngBộToolStripMenuItem});
            this.DB.Enabled = false;
            this.DB.Name = "DB";
            this.DB.Size = new System.Drawing.Size(54, 20);
            this.DB.Text = "Số liệu";
            this.DB.Visible = false;
            this.DB.Click += new System.EventHandler(this.DB_Click);
            // 
            // đồngBộToolStripMenuItem
            // 
            this.đồngBộToolStripMenuItem.Name = "đồngBộToolStripMenuItem";
            this.đồngBộToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.đồngBộToolStripMenuItem.Text = "Đồng bộ bộ mã";
            this.đồngBộToolStripMenuItem.Click += new System.EventHandler(this.đồngBộToolStripMenuItem_Click);
            // 
            // KT
            // 
            this.KT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.XND,
            this.toolStripMenuItem5,
            this.XNDI,
            this.XN_HO,
            this.BILL_KH_TEMP,
            this.BILL_HT,
            this.BILL_HOAN,
            this.toolStripMenuItem1,
            this.bổSungChuyếnThưToolStripMenuItem,
            this.toolStripSeparator2,
            this.bC28ToolStripMenuItem,
            this.bC29ToolStripMenuItem,
            this.bC29GửiToolStripMenuItem,
            this.bC30ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripSeparator3,
            this.đồngBộSốLiệuToolStripMenuItem,
            this.toolStripSeparator4,
            this.thToolStripMenuItem,
            this.đốiSoátYCKHToolStripMenuItem});
            this.KT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KT.Name = "KT";
            this.KT.Size = new System.Drawing.Size(73, 20);
            this.KT.Text = "4.Khai thác";
            this.KT.Click += new System.EventHandler(this.KT_Click);
            // 
            // XND
            // 
            this.XND.Name = "XND";
            this.XND.Size = new System.Drawing.Size(180, 22);
            this.XND.Text = "1.Nhận bảng kê đến";
            this.XND.Click += new System.EventHandler(this.SL_DI_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem5.Text = "2.Bưu tá nhập kho";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // XNDI
            // 
            this.XNDI.Name = "XNDI";
            this.XNDI.Size = new System.Drawing.Size(180, 22);
            this.XNDI.Text = "3.Đóng bảng kê đi";
            this.XNDI.Click += new System.EventHandler(this.SL_DEN_Click);
            // 
            // XN_HO
            // 
            this.XN_HO.Name = "XN_HO";
            this.XN_HO.Size = new System.Drawing.Size(180, 22);
            this.XN_HO.Text = "4.Xác nhận hộ";
            this.XN_HO.Click += new System.EventHandler(this.XN_HO_Click);
            // 
            // BILL_KH_TEMP
            // 
            this.BILL_KH_TEMP.Name = "BILL_KH_TEMP";
            this.BILL_KH_TEMP.Size = new System.Drawing.Size(180, 22);
            this.BILL_KH_TEMP.Text = "5.Bill chờ xử lý";
            this.BILL_KH_TEMP.Click += new System.EventHandler(this.BILL_KH_TEMP_Click);
            // 
            // BILL_HT
            // 
            this.BILL_HT.Name = "BILL_HT";
            this.BILL_HT.Size = new System.Drawing.Size(180, 22);
            this.BILL_HT.Text = "6.Trả hóa đơn";
            this.BILL_HT.Click += new System.EventHandler(this.BILL_HT_Click);
            // 
            // BILL_HOAN
            // 
            this.BILL_HOAN.Name = "BILL_HOAN";
            this.BILL_HOAN.Size = new System.Drawing.Size(180, 22);
            this.BILL_HOAN.Text = "7.Bill không phát được";
            this.BILL_HOAN.Click += new System.EventHandler(this.BILL_HOAN_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "Đối soát";
            this.toolStripMenuItem1.Visible = false;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // bổSungChuyếnThưToolStripMenuItem
            // 
            this.bổSungChuyếnThưToolStripMenuItem.Name = "bổSungChuyếnThưToolStripMenuItem";
            this.bổSungChuyếnThưToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bổSungChuyếnThưToolStripMenuItem.Text = "Lịch sử truyền số liệu";
            this.bổSungChuyếnThưToolStripMenuItem.Visible = false;
            this.bổSungChuyếnThưToolStripMenuItem.Click += new System.EventHandler(this.bổSungChuyếnThưToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // bC28ToolStripMenuItem
            // 
            this.bC28ToolStripMenuItem.Name = "bC28ToolStripMenuItem";
            this.bC28ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bC28ToolStripMenuItem.Text = "BC 28";
            this.bC28ToolStripMenuItem.Visible = false;
            this.bC28ToolStripMenuItem.Click += new System.EventHandler(this.bC28ToolStripMenuItem_Click);
            // 
            // bC29ToolStripMenuItem
            // 
            this.bC29ToolStripMenuItem.Name = "bC29ToolStripMenuItem";
            this.bC29ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bC29ToolStripMenuItem.Text = "BC 29";
            this.bC29ToolStripMenuItem.Visible = false;
            this.bC29ToolStripMenuItem.Click += new System.EventHandler(this.bC29ToolStripMenuItem_Click);
            // 
            // bC29GửiToolStripMenuItem
            // 
            this.bC29GửiToolStripMenuItem.Name = "bC29GửiToolStripMenuItem";
            this.bC29GửiToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bC29GửiToolStripMenuItem.Text = "BC 29 gửi";
            this.bC29GửiToolStripMenuItem.Visible = false;
            this.bC29GửiToolStripMenuItem.Click += new System.EventHandler(this.bC29GửiToolStripMenuItem_Click);
            // 
            // bC30ToolStripMenuItem
            // 
            this.bC30ToolStripMenuItem.Name = "bC30ToolStripMenuItem";
            this.bC30ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bC30ToolStripMenuItem.Text = "BC 30";
            this.bC30ToolStripMenuItem.Visible = false;
            this.bC30ToolStripMenuItem.Click += new System.EventHandler(this.bC30ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem2.Text = "BC 37";
            this.toolStripMenuItem2.Visible = false;
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // đồngBộSốLiệuToolStripMenuItem
            // 
            this.đồngBộSốLiệuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.truyềnSốLiệuToolStripMenuItem,
            this.lấySốLiệuToolStripMenuItem});
            this.đồngBộSốLiệuToolStripMenuItem.Name = "đồngBộSốLiệuToolStripMenuItem";
            this.đồngBộSốLiệuToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.đồngBộSốLiệuToolStripMenuItem.Text = "Đồng bộ số liệu";
            this.đồngBộSốLiệuToolStripMenuItem.Visible = false;
            // 
            // truyềnSốLiệuToolStripMenuItem
            // 
            this.truyềnSốLiệuToolStripMenuItem.Name = "truyềnSốLiệuToolStripMenuItem";
            this.truyềnSốLiệuToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.truyềnSốLiệuToolStripMenuItem.Text = "Truyền số liệu ";
            this.truyềnSốLiệuToolStripMenuItem.Click += new System.EventHandler(this.truyềnSốLiệuToolStripMenuItem_Click);
            // 
            // lấySốLiệuToolStripMenuItem
            // 
            this.lấySốLiệuToolStripMenuItem.Name = "lấySốLiệuToolStripMenuItem";
            this.lấySốLiệuToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.lấySốLiệuToolStripMenuItem.Text = "Lấy số liệu";
            this.lấySốLiệuToolStripMenuItem.Click += new System.EventHandler(this.lấySốLiệuToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            this.toolStripSeparator4.Visible = false;
            // 
            // thToolStripMenuItem
            // 
            this.thToolStripMenuItem.Name = "thToolStripMenuItem";
            this.thToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.thToolStripMenuItem.Text = "Thống kê";
            this.thToolStripMenuItem.Visible = false;
            this.thToolStripMenuItem.Click += new System.EventHandler(this.thToolStripMenuItem_Click);
            // 
            // đốiSoátYCKHToolStripMenuItem
            // 
            this.đốiSoátYCKHToolStripMenuItem.Name = "đốiSoátYCKHToolStripMenuItem";
            this.đốiSoátYCKHToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.đốiSoátYCKHToolStripMenuItem.Text = "8.Đối soát YC KH";
            this.đốiSoátYCKHToolStripMenuItem.Click += new System.EventHandler(this.đốiSoátYCKHToolStripMenuItem_Click);
            // 
            // BC
            // 
            this.BC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DT_CT_NGAY,
            this.DT_CT_KH,
            this.BC_DTPS_KH,
            this.toolStripMenuItem4,
            this.toolStripMenuItem6,
            this.DT_NVKD_CT,
            this.CP_DTAC_CT,
            this.tổngHợpToolStripMenuItem,
            this.tiToolStripMenuItem,
            this.BC_CONGNO,
            this.hoaHồngChiếtKhấuToolStripMenuItem,
            this.COD,
            this.CHI_PHI,
            this.KQKD,
            this.thốngKêKhaiThácToolStripMenuItem,
            this.BCAO_MAU,
            this.tổngHợpToànHệThốngToolStripMenuItem,
            this.khiếuNạiToolStripMenuItem});
            this.BC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BC.Name = "BC";
            this.BC.Size = new System.Drawing.Size(67, 20);
            this.BC.Text = "5.Báo cáo";
            this.BC.Click += new System.EventHandler(this.BC_Click);
            // 
            // DT_CT_NGAY
            // 
            this.DT_CT_NGAY.Name = "DT_CT_NGAY";
            this.DT_CT_NGAY.Size = new System.Drawing.Size(273, 22);
            this.DT_CT_NGAY.Text = "1. Doanh thu chi tiết theo ngày";
            this.DT_CT_NGAY.Click += new System.EventHandler(this.DT_CT_NGAY_Click);
            // 
            // DT_CT_KH
            // 
            this.DT_CT_KH.Name = "DT_CT_KH";
            this.DT_CT_KH.Size = new System.Drawing.Size(273, 22);
            this.DT_CT_KH.Text = "2. Doanh thu theo khách hàng";
            this.DT_CT_KH.Click += new System.EventHandler(this.DT_CT_KH_Click);
            // 
            // BC_DTPS_KH
            // 
            this.BC_DTPS_KH.Name = "BC_DTPS_KH";
            this.BC_DTPS_KH.Size = new System.Drawing.Size(273, 22);
            this.BC_DTPS_KH.Text = "2.1 Doanh thu phát sinh theo khách hàng";
            this.BC_DTPS_KH.Click += new System.EventHandler(this.BC_DTPS_KH_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(273, 22);
            this.toolStripMenuItem4.Text = "2.2. Doanh thu đang treo chi tiết";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click_1);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(273, 22);
            this.toolStripMenuItem6.Text = "3. Doanh thu theo NVGN";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // DT_NVKD_CT
            // 
            this.DT_NVKD_CT.Name = "DT_NVKD_CT";
            this.DT_NVKD_CT.Size = new System.Drawing.Size(273, 22);
            this.DT_NVKD_CT.Text = "3.1 Doanh thu chi tiết theo NVKD";
            this.DT_NVKD_CT.Click += new System.EventHandler(this.DT_NVKD_CT_Click);
            // 
            // CP_DTAC_CT
            // 
            this.CP_DTAC_CT.Name = "CP_DTAC_CT";
            this.CP_DTAC_CT.Size = new System.Drawing.Size(273, 22);
            this.CP_DTAC_CT.Text = "4. Chi phí theo đối tác";
            this.CP_DTAC_CT.Click += new System.EventHandler(this.CP_DTAC_CT_Click);
            // 
            // tổngHợpToolStripMenuItem
            // 
            this.tổngHợpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DT_NGAY_TH,
            this.DT_KH_TH,
            this.BC_DT_TINH,
            this.DT_NV_TH,
            this.DT_NV_KD,
            this.TH_CD,
            this.BC_TANG_TRUONG,
            this.CKHAU_KH_TH});
            this.tổngHợpToolStripMenuItem.Name = "tổngHợpToolStripMenuItem";
            this.tổngHợpToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.tổngHợpToolStripMenuItem.Text = "5. Tổng hợp doanh thu";
            // 
            // DT_NGAY_TH
            // 
            this.DT_NGAY_TH.Name = "DT_NGAY_TH";
            this.DT_NGAY_TH.Size = new System.Drawing.Size(234, 22);
            this.DT_NGAY_TH.Text = "5.1. Doanh thu theo ngày, tháng";
            this.DT_NGAY_TH.Click += new System.EventHandler(this.DT_NGAY_TH_Click);
            // 
            // DT_KH_TH
            // 
            this.DT_KH_TH.Name = "DT_KH_TH";
            this.DT_KH_TH.Size = new System.Drawing.Size(234, 22);
            this.DT_KH_TH.Text = "5.2.Doanh thu theo khách hàng";
            this.DT_KH_TH.Click += new System.EventHandler(this.DT_KH_TH_Click);
            // 
            // BC_DT_TINH
            // 
            this.BC_DT_TINH.Name = "BC_DT_TINH";
            this.BC_DT_TINH.Size = new System.Drawing.Size(234, 22);
            this.BC_DT_TINH.Text = "5.3 Doanh thu theo tỉnh";
            this.BC_DT_TINH.Click += new System.EventHandler(this.BC_DT_TINH_Click);
            // 
            // DT_NV_TH
            // 
            this.DT_NV_TH.Name = "DT_NV_TH";
            this.DT_NV_TH.Size = new System.Drawing.Size(234, 22);
            this.DT_NV_TH.Text = "5.4. Doanh thu theo nghiệp vụ";
            this.DT_NV_TH.Click += new System.EventHandler(this.DT_NV_TH_Click);
            // 
            // DT_NV_KD
            // 
            this.DT_NV_KD.Name = "DT_NV_KD";
            this.DT_NV_KD.Size = new System.Drawing.Size(234, 22);
            this.DT_NV_KD.Text = "5.5 Doanh thu theo NVKD";
            this.DT_NV_KD.Click += new System.EventHandler(this.DT_NV_KD_Click);
            // 
            // TH_CD
            // 
            this.TH_CD.Name = "TH_CD";
            this.TH_CD.Size = new System.Drawing.Size(234, 22);
            this.TH_CD.Text = "5.6 Tổng hợp từ cấp dưới";
            this.TH_CD.Click += new System.EventHandler(this.TH_CD_Click);
            // 
            // BC_TANG_TRUONG
            // 
            this.BC_TANG_TRUONG.Name = "BC_TANG_TRUONG";
            this.BC_TANG_TRUONG.Size = new System.Drawing.Size(234, 22);
            this.BC_TANG_TRUONG.Text = "5.7. Tăng trưởng doanh thu";
            this.BC_TANG_TRUONG.Click += new System.EventHandler(this.BC_TANG_TRUONG_Click);
            // 
            // CKHAU_KH_TH
            // 
            this.CKHAU_KH_TH.Name = "CKHAU_KH_TH";
            this.CKHAU_KH_TH.Size = new System.Drawing.Size(234, 22);
            this.CKHAU_KH_TH.Text = "5.8. Chiết khấu theo khách hàng";
            this.CKHAU_KH_TH.Click += new System.EventHandler(this.CKHAU_KH_TH_Click);
            // 
            // tiToolStripMenuItem
            // 
            this.tiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BPHAT_TINH_TH,
            this.BPHAT_KH_TH,
            this.BPHAT_DTAC_TH,
            this.BPHAT_TINH_CT,
            this.BPHAT_KH_CT,
            this.BPHAT_DTAC_DT});
            this.tiToolStripMenuItem.Name = "tiToolStripMenuItem";
            this.tiToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.tiToolStripMenuItem.Text = "6. Tiến độ nhập báo phát";
            this.tiToolStripMenuItem.Click += new System.EventHandler(this.tiToolStripMenuItem_Click);
            // 
            // BPHAT_TINH_TH
            // 
            this.BPHAT_TINH_TH.Name = "BPHAT_TINH_TH";
            this.BPHAT_TINH_TH.Size = new System.Drawing.Size(225, 22);
            this.BPHAT_TINH_TH.Text = "6.1 Tổng hợp theo tỉnh";
            this.BPHAT_TINH_TH.Click += new System.EventHandler(this.BPHAT_TINH_TH_Click);
            // 
            // BPHAT_KH_TH
            // 
            this.BPHAT_KH_TH.Name = "BPHAT_KH_TH";
            this.BPHAT_KH_TH.Size = new System.Drawing.Size(225, 22);
            this.BPHAT_KH_TH.Text = "6.2. Tổng hợp theo khách hàng";
            this.BPHAT_KH_TH.Click += new System.EventHandler(this.BPHAT_KH_TH_Click);
            // 
            // BPHAT_DTAC_TH
            // 
            this.BPHAT_DTAC_TH.Name = "BPHAT_DTAC_TH";
            this.BPHAT_DTAC_TH.Size = new System.Drawing.Size(225, 22);
            this.BPHAT_DTAC_TH.Text = "6.3 Tổng hợp theo đối tác";
            this.BPHAT_DTAC_TH.Click += new System.EventHandler(this.BPHAT_DTAC_TH_Click);
            // 
            // BPHAT_TINH_CT
            // 
            this.BPHAT_TINH_CT.Name = "BPHAT_TINH_CT";
            this.BPHAT_TINH_CT.Size = new System.Drawing.Size(225, 22);
            this.BPHAT_TINH_CT.Text = "6.4 Chi tiết theo tỉnh";
            this.BPHAT_TINH_CT.Click += new System.EventHandler(this.BPHAT_TINH_CT_Click);
            // 
            // BPHAT_KH_CT
            // 
            this.BPHAT_KH_CT.Name = "BPHAT_KH_CT";
            this.BPHAT_KH_CT.Size = new System.Drawing.Size(225, 22);
            this.BPHAT_KH_CT.Text = "6.5 Chi tiết theo khách hàng";
            this.BPHAT_KH_CT.Click += new System.EventHandler(this.BPHAT_KH_CT_Click);
            // 
            // BPHAT_DTAC_DT
            // 
            this.BPHAT_DTAC_DT.Name = "BPHAT_DTAC_DT";
            this.BPHAT_DTAC_DT.Size = new System.Drawing.Size(225, 22);
            this.BPHAT_DTAC_DT.Text = "6.6 Chi tiết theo đối tác";
            this.BPHAT_DTAC_DT.Click += new System.EventHandler(this.BPHAT_DTAC_DT_Click);
            // 
            // BC_CONGNO
            // 
            this.BC_CONGNO.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CN_KH_TH,
            this.CN_KH_CT,
            this.CN_NB_TH,
            this.CN_PTTT_THANG,
            this.CN_PTTT,
            this.TT_CT_NGAY,
            this.CN_TH_BILL});
            this.BC_CONGNO.Name = "BC_CONGNO";
            this.BC_CONGNO.Size = new System.Drawing.Size(273, 22);
            this.BC_CONGNO.Text = "7. Công nợ";
            // 
            // CN_KH_TH
            // 
            this.CN_KH_TH.Name = "CN_KH_TH";
            this.CN_KH_TH.Size = new System.Drawing.Size(254, 22);
            this.CN_KH_TH.Text = "7.1 Tổng hợp theo đối tượng";
            this.CN_KH_TH.Click += new System.EventHandler(this.CN_KH_TH_Click);
            // 
            // CN_KH_CT
            // 
            this.CN_KH_CT.Name = "CN_KH_CT";
            this.CN_KH_CT.Size = new System.Drawing.Size(254, 22);
            this.CN_KH_CT.Text = "7.2 Chi tiết theo đối tượng";
            this.CN_KH_CT.Click += new System.EventHandler(this.CN_KH_CT_Click);
            // 
            // CN_NB_TH
            // 
            this.CN_NB_TH.Name = "CN_NB_TH";
            this.CN_NB_TH.Size = new System.Drawing.Size(254, 22);
            this.CN_NB_TH.Text = "7.3 Tổng hợp nội bộ";
            this.CN_NB_TH.Visible = false;
            this.CN_NB_TH.Click += new System.EventHandler(this.CN_NB_TH_Click);
            // 
            // CN_PTTT_THANG
            // 
            this.CN_PTTT_THANG.Name = "CN_PTTT_THANG";
            this.CN_PTTT_THANG.Size = new System.Drawing.Size(254, 22);
            this.CN_PTTT_THANG.Text = "7.4. Tổng hợp thanh toán theo tháng";
            this.CN_PTTT_THANG.Click += new System.EventHandler(this.CN_PTTT_THANG_Click);
            // 
            // CN_PTTT
            // 
            this.CN_PTTT.Name = "CN_PTTT";
            this.CN_PTTT.Size = new System.Drawing.Size(254, 22);
            this.CN_PTTT.Text = "7.5 Tổng hợp thanh toán theo ngày";
            this.CN_PTTT.Click += new System.EventHandler(this.CN_PTTT_Click);
            // 
            // TT_CT_NGAY
            // 
            this.TT_CT_NGAY.Name = "TT_CT_NGAY";
            this.TT_CT_NGAY.Size = new System.Drawing.Size(254, 22);
            this.TT_CT_NGAY.Text = "7.6 Chi tiết thanh toán theo ngày";
            this.TT_CT_NGAY.Click += new System.EventHandler(this.TT_CT_NGAY_Click);
            // 
            // CN_TH_BILL
            // 
            this.CN_TH_BILL.Name = "CN_TH_BILL";
            this.CN_TH_BILL.Size = new System.Drawing.Size(254, 22);
            this.CN_TH_BILL.Text = "7.7 Tổng hợp theo ngày nhập";
            this.CN_TH_BILL.Click += new System.EventHandler(this.CN_TH_BILL_Click);
            // 
            // hoaHồngChiếtKhấuToolStripMenuItem
            // 
            this.hoaHồngChiếtKhấuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CK_KH_TH});
            this.hoaHồngChiếtKhấuToolStripMenuItem.Name = "hoaHồngChiếtKhấuToolStripMenuItem";
            this.hoaHồngChiếtKhấuToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.hoaHồngChiếtKhấuToolStripMenuItem.Text = "8. Hoa hồng chiết khấu";
            // 
            // CK_KH_TH
            // 
            this.CK_KH_TH.Name = "CK_KH_TH";
            this.CK_KH_TH.Size = new System.Drawing.Size(273, 22);
            this.CK_KH_TH.Text = "8.1 Tổng hợp chiết khấu theo khách hàng";
            this.CK_KH_TH.Click += new System.EventHandler(this.CK_KH_TH_Click);
            // 
            // COD
            // 
            this.COD.Name = "COD";
            this.COD.Size = new System.Drawing.Size(273, 22);
            this.COD.Text = "9. COD";
            this.COD.Click += new System.EventHandler(this.COD_Click);
            // 
            // CHI_PHI
            // 
            this.CHI_PHI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CHI_PHI_TH,
            this.CP_DTAC_TH});
            this.CHI_PHI.Name = "CHI_PHI";
            this.CHI_PHI.Size = new System.Drawing.Size(273, 22);
            this.CHI_PHI.Text = "10. Tổng hợp chi phí";
            // 
            // CHI_PHI_TH
            // 
            this.CHI_PHI_TH.Name = "CHI_PHI_TH";
            this.CHI_PHI_TH.Size = new System.Drawing.Size(231, 22);
            this.CHI_PHI_TH.Text = "10.1 Bảng kê chi phí chi tiết";
            this.CHI_PHI_TH.Click += new System.EventHandler(this.CHI_PHI_TH_Click);
            // 
            // CP_DTAC_TH
            // 
            this.CP_DTAC_TH.Name = "CP_DTAC_TH";
            this.CP_DTAC_TH.Size = new System.Drawing.Size(231, 22);
            this.CP_DTAC_TH.Text = "10.2 Tổng hợp chi phí theo nhóm";
            this.CP_DTAC_TH.Click += new System.EventHandler(this.CP_DTAC_TH_Click);
            // 
            // KQKD
            // 
            this.KQKD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DT_CP_CT,
            this.DT_CP_TH});
            this.KQKD.Name = "KQKD";
            this.KQKD.Size = new System.Drawing.Size(273, 22);
            this.KQKD.Text = "11. Kết quả kinh doanh";
            this.KQKD.Click += new System.EventHandler(this.KQKD_Click);
            // 
            // DT_CP_CT
            // 
            this.DT_CP_CT.Name = "DT_CP_CT";
            this.DT_CP_CT.Size = new System.Drawing.Size(236, 22);
            this.DT_CP_CT.Text = "11.1 Chi tiết doanh thu - chi phí";
            this.DT_CP_CT.Click += new System.EventHandler(this.DT_CP_CT_Click);
            // 
            // DT_CP_TH
            // 
            this.DT_CP_TH.Name = "DT_CP_TH";
            this.DT_CP_TH.Size = new System.Drawing.Size(236, 22);
            this.DT_CP_TH.Text = "11.2 Tổng hợp doanh thu - chi phí";
            this.DT_CP_TH.Click += new System.EventHandler(this.DT_CP_TH_Click);
            // 
            // thốngKêKhaiThácToolStripMenuItem
            // 
            this.thốngKêKhaiThácToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SL_KTHAC_TH,
            this.KTHAC_DI_TH,
            this.KTHAC_DI_CT,
            this.KTHAC_DEN_TH,
            this.KTHAC_DEN_CT,
            this.DI_DEN_CT,
            this.DEN_DI_CT_2,
            this.HOAN_CT,
            this.thốngKêTrạngTháiPhátToolStripMenuItem});
            this.thốngKêKhaiThácToolStripMenuItem.Name = "thốngKêKhaiThácToolStripMenuItem";
            this.thốngKêKhaiThácToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.thốngKêKhaiThácToolStripMenuItem.Text = "12. Thống kê khai thác";
            // 
            // SL_KTHAC_TH
            // 
            this.SL_KTHAC_TH.Name = "SL_KTHAC_TH";
            this.SL_KTHAC_TH.Size = new System.Drawing.Size(263, 22);
            this.SL_KTHAC_TH.Text = "12.1 Sản lượng khai thác tổng hợp";
            this.SL_KTHAC_TH.Click += new System.EventHandler(this.SL_KTHAC_TH_Click);
            // 
            // KTHAC_DI_TH
            // 
            this.KTHAC_DI_TH.Name = "KTHAC_DI_TH";
            this.KTHAC_DI_TH.Size = new System.Drawing.Size(263, 22);
            this.KTHAC_DI_TH.Text = "12.2 Sản lượng khai thác đi tổng hợp";
            this.KTHAC_DI_TH.Click += new System.EventHandler(this.KTHAC_DI_TH_Click);
            // 
            // KTHAC_DI_CT
            // 
            this.KTHAC_DI_CT.Name = "KTHAC_DI_CT";
            this.KTHAC_DI_CT.Size = new System.Drawing.Size(263, 22);
            this.KTHAC_DI_CT.Text = "12.3.Sản lượng khai thác đi chi tiết";
            this.KTHAC_DI_CT.Click += new System.EventHandler(this.KTHAC_DI_CT_Click);
            // 
            // KTHAC_DEN_TH
            // 
            this.KTHAC_DEN_TH.Name = "KTHAC_DEN_TH";
            this.KTHAC_DEN_TH.Size = new System.Drawing.Size(263, 22);
            this.KTHAC_DEN_TH.Text = "12.4 Sản lượng khai thác đến tổng hợp";
            this.KTHAC_DEN_TH.Click += new System.EventHandler(this.KTHAC_DEN_TH_Click);
            // 
            // KTHAC_DEN_CT
            // 
            this.KTHAC_DEN_CT.Name = "KTHAC_DEN_CT";
            this.KTHAC_DEN_CT.Size = new System.Drawing.Size(263, 22);
            this.KTHAC_DEN_CT.Text = "12.5 Sản lượng khai thác đến chi tiết";
            this.KTHAC_DEN_CT.Click += new System.EventHandler(this.KTHAC_DEN_CT_Click);
            // 
            // DI_DEN_CT
            // 
            this.DI_DEN_CT.Name = "DI_DEN_CT";
            this.DI_DEN_CT.Size = new System.Drawing.Size(263, 22);
            this.DI_DEN_CT.Text = "12.6 Sản lượng đến-đi chi tiết";
            this.DI_DEN_CT.Click += new System.EventHandler(this.DI_DEN_CT_Click);
            // 
            // DEN_DI_CT_2
            // 
            this.DEN_DI_CT_2.Name = "DEN_DI_CT_2";
            this.DEN_DI_CT_2.Size = new System.Drawing.Size(263, 22);
            this.DEN_DI_CT_2.Text = "12.7 Sản lượng đến-xác nhận-đi chi tiết";
            this.DEN_DI_CT_2.Click += new System.EventHandler(this.DEN_DI_CT_2_Click);
            // 
            // HOAN_CT
            // 
            this.HOAN_CT.Name = "HOAN_CT";
            this.HOAN_CT.Size = new System.Drawing.Size(263, 22);
            this.HOAN_CT.Text = "12.8 Sản lượng hoàn";
            this.HOAN_CT.Click += new System.EventHandler(this.HOAN_CT_Click);
            // 
            // thốngKêTrạngTháiPhátToolStripMenuItem
            // 
            this.thốngKêTrạngTháiPhátToolStripMenuItem.Name = "thốngKêTrạngTháiPhátToolStripMenuItem";
            this.thốngKêTrạngTháiPhátToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.thốngKêTrạngTháiPhátToolStripMenuItem.Text = "12.9 Thống kê trạng thái phát";
            this.thốngKêTrạngTháiPhátToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTrạngTháiPhátToolStripMenuItem_Click);
            // 
            // BCAO_MAU
            // 
            this.BCAO_MAU.Name = "BCAO_MAU";
            this.BCAO_MAU.Size = new System.Drawing.Size(273, 22);
            this.BCAO_MAU.Text = "13. File mẫu báo cáo";
            this.BCAO_MAU.Click += new System.EventHandler(this.BCAO_MAU_Click);
            // 
            // tổngHợpToànHệThốngToolStripMenuItem
            // 
            this.tổngHợpToànHệThốngToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TCT_DT,
            this.TCT_DT_CT,
            this.TCN_CN});
            this.tổngHợpToànHệThốngToolStripMenuItem.Name = "tổngHợpToànHệThốngToolStripMenuItem";
            this.tổngHợpToànHệThốngToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.tổngHợpToànHệThốngToolStripMenuItem.Text = "14. Tập hợp toàn hệ thống";
            // 
            // TCT_DT
            // 
            this.TCT_DT.Name = "TCT_DT";
            this.TCT_DT.Size = new System.Drawing.Size(203, 22);
            this.TCT_DT.Text = "14.1. Doanh thu tổng hợp";
            this.TCT_DT.Click += new System.EventHandler(this.TCT_DT_Click);
            // 
            // TCT_DT_CT
            // 
            this.TCT_DT_CT.Name = "TCT_DT_CT";
            this.TCT_DT_CT.Size = new System.Drawing.Size(203, 22);
            this.TCT_DT_CT.Text = "   14.1.1 Doanh thu chi tiết";
            this.TCT_DT_CT.Click += new System.EventHandler(this.TCT_DT_CT_Click);
            // 
            // TCN_CN
            // 
            this.TCN_CN.Name = "TCN_CN";
            this.TCN_CN.Size = new System.Drawing.Size(203, 22);
            this.TCN_CN.Text = "14.2. Công nợ tổng hợp";
            this.TCN_CN.Click += new System.EventHandler(this.TCN_CN_Click);
            // 
            // khiếuNạiToolStripMenuItem
            // 
            this.khiếuNạiToolStripMenuItem.Name = "khiếuNạiToolStripMenuItem";
            this.khiếuNạiToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.khiếuNạiToolStripMenuItem.Text = "15. Khiếu nại";
            this.khiếuNạiToolStripMenuItem.Click += new System.EventHandler(this.khiếuNạiToolStripMenuItem_Click);
            // 
            // TI
            // 
            this.TI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DINH_VI,
            this.TIM_KIEM,
            this.TRACKING_UPDATE});
            this.TI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TI.Name = "TI";
            this.TI.Size = new System.Drawing.Size(65, 20);
            this.TI.Text = "6.Tiện ích";
            // 
            // DINH_VI
            // 
            this.DINH_VI.Name = "DINH_VI";
            this.DINH_VI.Size = new System.Drawing.Size(149, 22);
            this.DINH_VI.Text = "Định vị";
            this.DINH_VI.Click += new System.EventHandler(this.DINH_VI_Click);
            // 
            // TIM_KIEM
            // 
            this.TIM_KIEM.Name = "TIM_KIEM";
            this.TIM_KIEM.Size = new System.Drawing.Size(149, 22);
            this.TIM_KIEM.Text = "Tìm kiếm";
            this.TIM_KIEM.Click += new System.EventHandler(this.TIM_KIEM_Click);
            // 
            // TRACKING_UPDATE
            // 
            this.TRACKING_UPDATE.Name = "TRACKING_UPDATE";
            this.TRACKING_UPDATE.Size = new System.Drawing.Size(149, 22);
            this.TRACKING_UPDATE.Text = "Đồng bộ định vị";
            this.TRACKING_UPDATE.Click += new System.EventHandler(this.TRACKING_UPDATE_Click);
            // 
            // BK
            // 
            this.BK.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BK_TINH,
            this.BK_KH,
            this.BK_DTAC,
            this.BK_GCHU,
            this.BK_CL,
            this.tổngHợpToolStripMenuItem1});
            this.BK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BK.Name = "BK";
            this.BK.Size = new System.Drawing.Size(61, 20);
            this.BK.Text = "7.Bản kê";
            this.BK.Click += new System.EventHandler(this.BK_Click);
            // 
            // BK_TINH
            // 
            this.BK_TINH.Name = "BK_TINH";
            this.BK_TINH.Size = new System.Drawing.Size(177, 22);
            this.BK_TINH.Text = "1. Bản kê tỉnh";
            this.BK_TINH.Click += new System.EventHandler(this.BK_TINH_Click);
            // 
            // BK_KH
            // 
            this.BK_KH.Name = "BK_KH";
            this.BK_KH.Size = new System.Drawing.Size(177, 22);
            this.BK_KH.Text = "2. Bản kê khách hàng";
            this.BK_KH.Click += new System.EventHandler(this.BK_KH_Click);
            // 
            // BK_DTAC
            // 
            this.BK_DTAC.Name = "BK_DTAC";
            this.BK_DTAC.Size = new System.Drawing.Size(177, 22);
            this.BK_DTAC.Text = "3. Bản kê đối tác";
            this.BK_DTAC.Click += new System.EventHandler(this.BK_DTAC_Click);
            // 
            // BK_GCHU
            // 
            this.BK_GCHU.Name = "BK_GCHU";
            this.BK_GCHU.Size = new System.Drawing.Size(177, 22);
            this.BK_GCHU.Text = "4. Bản kê có ghi chú";
            this.BK_GCHU.Click += new System.EventHandler(this.BK_GCHU_Click);
            // 
            // BK_CL
            // 
            this.BK_CL.Name = "BK_CL";
            this.BK_CL.Size = new System.Drawing.Size(177, 22);
            this.BK_CL.Text = "5. Bản kê cắt lại";
            this.BK_CL.Click += new System.EventHandler(this.BK_CL_Click);
            // 
            // tổngHợpToolStripMenuItem1
            // 
            this.tổngHợpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BD3_TINH_TH});
            this.tổngHợpToolStripMenuItem1.Name = "tổngHợpToolStripMenuItem1";
            this.tổngHợpToolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
            this.tổngHợpToolStripMenuItem1.Text = "6. Tổng hợp";
            // 
            // BD3_TINH_TH
            // 
            this.BD3_TINH_TH.Name = "BD3_TINH_TH";
            this.BD3_TINH_TH.Size = new System.Drawing.Size(208, 22);
            this.BD3_TINH_TH.Text = "6.1 Sản lượng tổng hợp tỉnh";
            this.BD3_TINH_TH.Click += new System.EventHandler(this.BD3_TINH_TH_Click);
            // 
            // THANH_TOAN
            // 
            this.THANH_TOAN.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.THANHTOAN,
            this.CN_NB,
            this.HD_IN,
            this.tổngHợpLạiCướcToolStripMenuItem});
            this.THANH_TOAN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.THANH_TOAN.Name = "THANH_TOAN";
            this.THANH_TOAN.Size = new System.Drawing.Size(69, 20);
            this.THANH_TOAN.Text = "8.Công nợ";
            this.THANH_TOAN.Click += new System.EventHandler(this.THANH_TOAN_Click);
            // 
            // THANHTOAN
            // 
            this.THANHTOAN.Name = "THANHTOAN";
            this.THANHTOAN.Size = new System.Drawing.Size(165, 22);
            this.THANHTOAN.Text = "Thanh toán ";
            this.THANHTOAN.Click += new System.EventHandler(this.THANHTOAN_Click);
            // 
            // CN_NB
            // 
            this.CN_NB.Name = "CN_NB";
            this.CN_NB.Size = new System.Drawing.Size(165, 22);
            this.CN_NB.Text = "Nội bộ";
            this.CN_NB.Click += new System.EventHandler(this.CN_NB_Click);
            // 
            // HD_IN
            // 
            this.HD_IN.Name = "HD_IN";
            this.HD_IN.Size = new System.Drawing.Size(165, 22);
            this.HD_IN.Text = "Phát hành hóa đơn";
            this.HD_IN.Click += new System.EventHandler(this.HD_IN_Click);
            // 
            // tổngHợpLạiCướcToolStripMenuItem
            // 
            this.tổngHợpLạiCướcToolStripMenuItem.Name = "tổngHợpLạiCướcToolStripMenuItem";
            this.tổngHợpLạiCướcToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.tổngHợpLạiCướcToolStripMenuItem.Text = "Tổng hợp lại cước";
            this.tổngHợpLạiCướcToolStripMenuItem.Click += new System.EventHandler(this.tổngHợpLạiCướcToolStripMenuItem_Click);
            // 
            // CPHI
            // 
            this.CPHI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CP_NHOM,
            this.CP_PBO,
            this.CHI_KHAC,
            this.báoCáoToolStripMenuItem});
            this.CPHI.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.CPHI.Name = "CPHI";
            this.CPHI.Size = new System.Drawing.Size(64, 20);
            this.CPHI.Text = "9.Chi phí";
            // 
            // CP_NHOM
            // 
            this.CP_NHOM.Name = "CP_NHOM";
            this.CP_NHOM.Size = new System.Drawing.Size(147, 22);
            this.CP_NHOM.Text = "Nhóm chi phí";
            this.CP_NHOM.Visible = false;
            this.CP_NHOM.Click += new System.EventHandler(this.CP_NHOM_Click);
            // 
            // CP_PBO
            // 
            this.CP_PBO.Name = "CP_PBO";
            this.CP_PBO.Size = new System.Drawing.Size(147, 22);
            this.CP_PBO.Text = "Phân bổ";
            this.CP_PBO.Click += new System.EventHandler(this.CP_PBO_Click);
            // 
            // CHI_KHAC
            // 
            this.CHI_KHAC.Name = "CHI_KHAC";
            this.CHI_KHAC.Size = new System.Drawing.Size(147, 22);
            this.CHI_KHAC.Text = "Nhập chứng từ";
            this.CHI_KHAC.Click += new System.EventHandler(this.CHI_KHAC_Click);
            // 
            // báoCáoToolStripMenuItem
            // 
            this.báoCáoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BKE_CP_CT,
            this.CP_TH});
            this.báoCáoToolStripMenuItem.Name = "báoCáoToolStripMenuItem";
            this.báoCáoToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.báoCáoToolStripMenuItem.Text = "Báo cáo";
            // 
            // BKE_CP_CT
            // 
            this.BKE_CP_CT.Name = "BKE_CP_CT";
            this.BKE_CP_CT.Size = new System.Drawing.Size(211, 22);
            this.BKE_CP_CT.Text = "Bảng kê chi phí chi tiết";
            this.BKE_CP_CT.Click += new System.EventHandler(this.BKE_CP_CT_Click);
            // 
            // CP_TH
            // 
            this.CP_TH.Name = "CP_TH";
            this.CP_TH.Size = new System.Drawing.Size(211, 22);
            this.CP_TH.Text = "Tổng hợp chi phí theo nhóm";
            this.CP_TH.Click += new System.EventHandler(this.CP_TH_Click);
            // 
            // KHIEU_NAI
            // 
            this.KHIEU_NAI.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KHIEU_NAI.Name = "KHIEU_NAI";
            this.KHIEU_NAI.Size = new System.Drawing.Size(80, 20);
            this.KHIEU_NAI.Text = "10.Khiếu nại";
            this.KHIEU_NAI.Click += new System.EventHandler(this.KHIEU_NAI_Click);
            // 
            // teamviewerToolStripMenuItem
            // 
            this.teamviewerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.teamviewer30ToolStripMenuItem,
            this.ultraviewerToolStripMenuItem,
            this.fileMẫuToolStripMenuItem,
            this.Bill_dtac_bill_goc,
            this.LOGIN});
            this.teamviewerToolStripMenuItem.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.teamviewerToolStripMenuItem.Name = "teamviewerToolStripMenuItem";
            this.teamviewerToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.teamviewerToolStripMenuItem.Text = "11.Hỗ trợ";
            this.teamviewerToolStripMenuItem.Click += new System.EventHandler(this.teamviewerToolStripMenuItem_Click);
            // 
            // teamviewer30ToolStripMenuItem
            // 
            this.teamviewer30ToolStripMenuItem.Name = "teamviewer30ToolStripMenuItem";
            this.teamviewer30ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.teamviewer30ToolStripMenuItem.Text = "1.Teamviewer 3.0";
            this.teamviewer30ToolStripMenuItem.Click += new System.EventHandler(this.teamviewer30ToolStripMenuItem_Click);
            // 
            // ultraviewerToolStripMenuItem
            // 
            this.ultraviewerToolStripMenuItem.Name = "ultraviewerToolStripMenuItem";
            this.ultraviewerToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ultraviewerToolStripMenuItem.Text = "2.Ultraviewer";
            this.ultraviewerToolStripMenuItem.Click += new System.EventHandler(this.ultraviewerToolStripMenuItem_Click);
            // 
            // fileMẫuToolStripMenuItem
            // 
            this.fileMẫuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HTO_NHAP_BILL,
            this.HTO_BILL_DTAC,
            this.HTO_BA_PHAT,
            this.billĐốiTácbillGốcToolStripMenuItem});
            this.fileMẫuToolStripMenuItem.Name = "fileMẫuToolStripMenuItem";
            this.fileMẫuToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.fileMẫuToolStripMenuItem.Text = "3.File mẫu";
            // 
            // HTO_NHAP_BILL
            // 
            this.HTO_NHAP_BILL.Name = "HTO_NHAP_BILL";
            this.HTO_NHAP_BILL.Size = new System.Drawing.Size(185, 22);
            this.HTO_NHAP_BILL.Text = "3.1 Nhập bill";
            this.HTO_NHAP_BILL.Click += new System.EventHandler(this.HTO_NHAP_BILL_Click);
            // 
            // HTO_BILL_DTAC
            // 
            this.HTO_BILL_DTAC.Name = "HTO_BILL_DTAC";
            this.HTO_BILL_DTAC.Size = new System.Drawing.Size(185, 22);
            this.HTO_BILL_DTAC.Text = "3.2 Bổ sung bill đối tác";
            this.HTO_BILL_DTAC.Click += new System.EventHandler(this.HTO_BILL_DTAC_Click);
            // 
            // HTO_BA_PHAT
            // 
            this.HTO_BA_PHAT.Name = "HTO_BA_PHAT";
            this.HTO_BA_PHAT.Size = new System.Drawing.Size(185, 22);
            this.HTO_BA_PHAT.Text = "3.3 Báo phát ";
            this.HTO_BA_PHAT.Click += new System.EventHandler(this.HTO_BA_PHAT_Click);
            // 
            // billĐốiTácbillGốcToolStripMenuItem
            // 
            this.billĐốiTácbillGốcToolStripMenuItem.Name = "billĐốiTácbillGốcToolStripMenuItem";
            this.billĐốiTácbillGốcToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.billĐốiTácbillGốcToolStripMenuItem.Text = "3.4 Bill đối tác -bill gốc";
            this.billĐốiTácbillGốcToolStripMenuItem.Click += new System.EventHandler(this.billĐốiTácbillGốcToolStripMenuItem_Click);
            // 
            // Bill_dtac_bill_goc
            // 
            this.Bill_dtac_bill_goc.Name = "Bill_dtac_bill_goc";
            this.Bill_dtac_bill_goc.Size = new System.Drawing.Size(225, 22);
            this.Bill_dtac_bill_goc.Text = "4. Phân tích bill đối tác -bill gốc";
            this.Bill_dtac_bill_goc.Click += new System.EventHandler(this.Bill_dtac_bill_goc_Click);
            // 
            // LOGIN
            // 
            this.LOGIN.Name = "LOGIN";
            this.LOGIN.Size = new System.Drawing.Size(225, 22);
            this.LOGIN.Text = "5. Đăng nhập lại";
            this.LOGIN.Click += new System.EventHandler(this.LOGIN_Click);
            // 
            // CAP_PHAT
            // 
            this.CAP_PHAT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CAP_PHAT_MA,
            this.CAP_PHAT_NH,
            this.CAP_PHAT_BC,
            this.IN_BILL});
            this.CAP_PHAT.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.CAP_PHAT.Name = "CAP_PHAT";
            this.CAP_PHAT.Size = new System.Drawing.Size(97, 20);
            this.CAP_PHAT.Text = "12.Cấp phát bill";
            // 
            // CAP_PHAT_MA
            // 
            this.CAP_PHAT_MA.Name = "CAP_PHAT_MA";
            this.CAP_PHAT_MA.Size = new System.Drawing.Size(147, 22);
            this.CAP_PHAT_MA.Text = "Mã bill";
            this.CAP_PHAT_MA.Click += new System.EventHandler(this.CAP_PHAT_MA_Click);
            // 
            // CAP_PHAT_NH
            // 
            this.CAP_PHAT_NH.Name = "CAP_PHAT_NH";
            this.CAP_PHAT_NH.Size = new System.Drawing.Size(147, 22);
            this.CAP_PHAT_NH.Text = "Nhập chứng từ";
            this.CAP_PHAT_NH.Click += new System.EventHandler(this.CAP_PHAT_NH_Click);
            // 
            // CAP_PHAT_BC
            // 
            this.CAP_PHAT_BC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HD_QT_CN,
            this.toolStripMenuItem3,
            this.NGAY_TON,
            this.NGAY_TON_CT});
            this.CAP_PHAT_BC.Name = "CAP_PHAT_BC";
            this.CAP_PHAT_BC.Size = new System.Drawing.Size(147, 22);
            this.CAP_PHAT_BC.Text = "Báo cáo";
            // 
            // HD_QT_CN
            // 
            this.HD_QT_CN.Name = "HD_QT_CN";
            this.HD_QT_CN.Size = new System.Drawing.Size(242, 22);
            this.HD_QT_CN.Text = "Tình hình sử dụng";
            this.HD_QT_CN.Click += new System.EventHandler(this.HD_QT_CN_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(242, 22);
            this.toolStripMenuItem3.Text = "Tình hình sử dụng theo khách hàng";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click_1);
            // 
            // NGAY_TON
            // 
            this.NGAY_TON.Name = "NGAY_TON";
            this.NGAY_TON.Size = new System.Drawing.Size(242, 22);
            this.NGAY_TON.Text = "Tồn bill theo số ngày ";
            this.NGAY_TON.Click += new System.EventHandler(this.NGAY_TON_Click);
            // 
            // NGAY_TON_CT
            // 
            this.NGAY_TON_CT.Name = "NGAY_TON_CT";
            this.NGAY_TON_CT.Size = new System.Drawing.Size(242, 22);
            this.NGAY_TON_CT.Text = "Tồn bill theo số ngày chi tiết";
            this.NGAY_TON_CT.Click += new System.EventHandler(this.NGAY_TON_CT_Click);
            // 
            // IN_BILL
            // 
            this.IN_BILL.Name = "IN_BILL";
            this.IN_BILL.Size = new System.Drawing.Size(147, 22);
            this.IN_BILL.Text = "In bill";
            this.IN_BILL.Click += new System.EventHandler(this.IN_BILL_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 300000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ultraTabbedMdiManager1
            // 
            this.ultraTabbedMdiManager1.MdiParent = this;
            // 
            // alert1
            // 
            this.alert1.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Tiled;
            // 
            // alert2
            // 
            this.alert2.AutoClose = Infragistics.Win.DefaultableBoolean.False;
            this.alert2.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Tiled;
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 566);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "fMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fMain_FormClosed);
            this.Load += new System.EventHandler(this.fMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alert1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alert2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
