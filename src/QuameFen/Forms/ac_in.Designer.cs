namespace QuameFen.Forms
{
    partial class ac_in
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("mau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nhom");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("do_dai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_lien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_to");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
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
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_nhap = new Cthuvien.nut();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.tu_so = new Cthuvien.so();
            this.den_so = new Cthuvien.so();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.so_luong = new Cthuvien.so();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ma = new Cthuvien.DR_nhapW();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ten_nv = new Cthuvien.nd();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.dchi = new Cthuvien.nd();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.seri = new Cthuvien.ma();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.dchi_kh = new Cthuvien.nd();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ten_kh = new Cthuvien.nd();
            this.dien_thoai = new Cthuvien.nd();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_tem = new Cthuvien.nut();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_c = new Cthuvien.ma();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tu_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.den_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_luong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_nv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dien_thoai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_c)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(6, 12);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel4.TabIndex = 103;
            this.ultraLabel4.Text = "Mã KH";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(217, 79);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(64, 24);
            this.ultraLabel9.TabIndex = 107;
            this.ultraLabel9.Text = "Từ số";
            // 
            // btn_nhap
            // 
            this.btn_nhap.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_nhap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_nhap.Location = new System.Drawing.Point(277, 252);
            this.btn_nhap.Name = "btn_nhap";
            this.btn_nhap.Size = new System.Drawing.Size(75, 25);
            this.btn_nhap.TabIndex = 7;
            this.btn_nhap.Text = "In";
            this.btn_nhap.Click += new System.EventHandler(this.btn_nhap_Click_1);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // tu_so
            // 
            this.tu_so.AlwaysInEditMode = true;
            appearance1.TextHAlignAsString = "Right";
            this.tu_so.Appearance = appearance1;
            this.tu_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tu_so.gchu = "";
            this.tu_so.Location = new System.Drawing.Point(77, 99);
            this.tu_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tu_so.Name = "tu_so";
            this.tu_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tu_so.PromptChar = ' ';
            this.tu_so.Size = new System.Drawing.Size(75, 25);
            this.tu_so.so_nguyen = 13;
            this.tu_so.TabIndex = 8;
            // 
            // den_so
            // 
            this.den_so.AlwaysInEditMode = true;
            appearance2.TextHAlignAsString = "Right";
            this.den_so.Appearance = appearance2;
            this.den_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.den_so.gchu = "";
            this.den_so.Location = new System.Drawing.Point(197, 100);
            this.den_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.den_so.Name = "den_so";
            this.den_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.den_so.PromptChar = ' ';
            this.den_so.Size = new System.Drawing.Size(62, 25);
            this.den_so.so_nguyen = 13;
            this.den_so.TabIndex = 9;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(158, 102);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(40, 24);
            this.ultraLabel1.TabIndex = 112;
            this.ultraLabel1.Text = "Đến số";
            // 
            // so_luong
            // 
            appearance3.TextHAlignAsString = "Right";
            this.so_luong.Appearance = appearance3;
            this.so_luong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_luong.gchu = "";
            this.so_luong.Location = new System.Drawing.Point(77, 137);
            this.so_luong.MaskInput = "{LOC}nn,nnn";
            this.so_luong.Name = "so_luong";
            this.so_luong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.so_luong.PromptChar = ' ';
            this.so_luong.Size = new System.Drawing.Size(75, 25);
            this.so_luong.so_nguyen = 5;
            this.so_luong.TabIndex = 4;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(12, 138);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(64, 24);
            this.ultraLabel2.TabIndex = 115;
            this.ultraLabel2.Text = "Số lượng in";
            // 
            // ma
            // 
            this.ma.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma.DisplayLayout.Appearance = appearance4;
            this.ma.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.ma.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.ma.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.ma.DisplayLayout.MaxColScrollRegions = 1;
            this.ma.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.ma.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.ma.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma.DisplayLayout.Override.CellAppearance = appearance11;
            this.ma.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.ma.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.ma.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.ma.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.ma.DisplayLayout.Override.RowAppearance = appearance14;
            this.ma.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.ma.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma.kieu = null;
            this.ma.Location = new System.Drawing.Point(77, 12);
            this.ma.Name = "ma";
            this.ma.Size = new System.Drawing.Size(181, 22);
            this.ma.TabIndex = 0;
            this.ma.ten = "";
            this.ma.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ma_InitializeLayout);
            this.ma.Leave += new System.EventHandler(this.ma_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(6, 173);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(64, 33);
            this.ultraLabel3.TabIndex = 118;
            this.ultraLabel3.Text = "Nhân viên giao nhận";
            // 
            // ten_nv
            // 
            this.ten_nv.f_sht_tkhao = "";
            this.ten_nv.f_tkhao = "";
            this.ten_nv.ktc = "C";
            this.ten_nv.Location = new System.Drawing.Point(77, 173);
            this.ten_nv.Name = "ten_nv";
            this.ten_nv.Size = new System.Drawing.Size(617, 21);
            this.ten_nv.TabIndex = 5;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // dchi
            // 
            this.dchi.f_sht_tkhao = "";
            this.dchi.f_tkhao = "";
            this.dchi.ktc = "C";
            this.dchi.Location = new System.Drawing.Point(77, 208);
            this.dchi.Name = "dchi";
            this.dchi.Size = new System.Drawing.Size(617, 21);
            this.dchi.TabIndex = 6;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(6, 212);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(64, 33);
            this.ultraLabel5.TabIndex = 120;
            this.ultraLabel5.Text = "Địa chỉ nhận";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(277, 105);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(40, 24);
            this.ultraLabel6.TabIndex = 122;
            this.ultraLabel6.Text = "Mã đầu";
            // 
            // seri
            // 
            appearance16.ForeColor = System.Drawing.Color.MediumBlue;
            appearance16.TextHAlignAsString = "Center";
            this.seri.Appearance = appearance16;
            this.seri.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.seri.f_sht_tkhao = "";
            this.seri.f_tkhao = "";
            this.seri.gchu = "";
            this.seri.kt_loc = "/:";
            this.seri.ktra = "";
            this.seri.lke = "";
            this.seri.Location = new System.Drawing.Point(323, 101);
            this.seri.Name = "seri";
            this.seri.Size = new System.Drawing.Size(73, 21);
            this.seri.TabIndex = 10;
            this.seri.ten = "";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(7, 44);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(64, 33);
            this.ultraLabel7.TabIndex = 123;
            this.ultraLabel7.Text = "Địa chỉ ";
            // 
            // dchi_kh
            // 
            this.dchi_kh.f_sht_tkhao = "";
            this.dchi_kh.f_tkhao = "";
            this.dchi_kh.ktc = "C";
            this.dchi_kh.Location = new System.Drawing.Point(77, 40);
            this.dchi_kh.Name = "dchi_kh";
            this.dchi_kh.Size = new System.Drawing.Size(617, 21);
            this.dchi_kh.TabIndex = 2;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(264, 12);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(64, 33);
            this.ultraLabel8.TabIndex = 125;
            this.ultraLabel8.Text = "Tên kh";
            // 
            // ten_kh
            // 
            this.ten_kh.f_sht_tkhao = "";
            this.ten_kh.f_tkhao = "";
            this.ten_kh.ktc = "C";
            this.ten_kh.Location = new System.Drawing.Point(310, 8);
            this.ten_kh.Name = "ten_kh";
            this.ten_kh.Size = new System.Drawing.Size(384, 21);
            this.ten_kh.TabIndex = 1;
            // 
            // dien_thoai
            // 
            this.dien_thoai.f_sht_tkhao = "";
            this.dien_thoai.f_tkhao = "";
            this.dien_thoai.ktc = "C";
            this.dien_thoai.Location = new System.Drawing.Point(77, 75);
            this.dien_thoai.Name = "dien_thoai";
            this.dien_thoai.Size = new System.Drawing.Size(181, 21);
            this.dien_thoai.TabIndex = 3;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(7, 74);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(64, 33);
            this.ultraLabel10.TabIndex = 128;
            this.ultraLabel10.Text = "Điện thoại";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(7, 99);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(64, 33);
            this.ultraLabel11.TabIndex = 129;
            this.ultraLabel11.Text = "Từ số";
            // 
            // btn_tem
            // 
            this.btn_tem.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_tem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_tem.Location = new System.Drawing.Point(382, 252);
            this.btn_tem.Name = "btn_tem";
            this.btn_tem.Size = new System.Drawing.Size(75, 25);
            this.btn_tem.TabIndex = 130;
            this.btn_tem.Text = "In Tem";
            this.btn_tem.Click += new System.EventHandler(this.btn_tem_Click);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(452, 108);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(77, 24);
            this.ultraLabel12.TabIndex = 132;
            this.ultraLabel12.Text = "Mã cuối";
            // 
            // ma_c
            // 
            appearance17.ForeColor = System.Drawing.Color.MediumBlue;
            appearance17.TextHAlignAsString = "Center";
            this.ma_c.Appearance = appearance17;
            this.ma_c.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_c.f_sht_tkhao = "";
            this.ma_c.f_tkhao = "";
            this.ma_c.gchu = "";
            this.ma_c.kt_loc = "/:";
            this.ma_c.ktra = "";
            this.ma_c.lke = "";
            this.ma_c.Location = new System.Drawing.Point(500, 102);
            this.ma_c.Name = "ma_c";
            this.ma_c.Size = new System.Drawing.Size(89, 21);
            this.ma_c.TabIndex = 131;
            this.ma_c.ten = "";
            // 
            // ac_in
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 317);
            this.Controls.Add(this.ma_c);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel12);
            this.Controls.Add(this.btn_tem);
            this.Controls.Add(this.tu_so);
            this.Controls.Add(this.ultraLabel11);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.dien_thoai);
            this.Controls.Add(this.so_luong);
            this.Controls.Add(this.ten_kh);
            this.Controls.Add(this.dchi_kh);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.seri);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.dchi);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ten_nv);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ma);
            this.Controls.Add(this.den_so);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.btn_nhap);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.ultraLabel4);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ac_in";
            this.Text = "In bill hàng loạt";
            this.Load += new System.EventHandler(this.ac_in_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tu_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.den_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_luong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_nv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dien_thoai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_c)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Cthuvien.nut btn_nhap;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Cthuvien.so tu_so;
        private Cthuvien.so den_so;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Cthuvien.so so_luong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Cthuvien.DR_nhapW ma;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Cthuvien.nd ten_nv;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Cthuvien.nd dchi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Cthuvien.ma seri;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Cthuvien.nd dchi_kh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Cthuvien.nd ten_kh;
        private Cthuvien.nd dien_thoai;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Cthuvien.nut btn_tem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Cthuvien.ma ma_c;
    }
}
