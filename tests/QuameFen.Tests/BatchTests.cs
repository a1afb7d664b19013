/*
 * Drives the bill-batch, route-step and bill-printing screens through their controls as a user
 * would. It then checks what the grids show, what ends up in the shared database and what receipt
 * files are written under the output folder. A static constructor seeds one customer with its own
 * price list in unit 100, and Lo_hai_bill_kieu_560 copies the same rows into other units when a
 * test needs them. Helpers find controls by name, type into grid cells and fire key presses
 * through non-public WinForms methods; Nhap_lo fills and saves a batch that most tests build on.
 * Every bill number starts with L, so runs sharing the database stay apart, and most print tests
 * delete old receipt files before counting new ones.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using QuameFen.Forms.GD;
using Xunit;

namespace QuameFen.Tests
{
    /// <summary>The bill batches (3.Giao dịch > 2.Nhận gửi) and the route steps (4.Lộ trình) of unit 100.</summary>
    public class BatchTests
    {
        // Bill numbers of this run: other runs may use the shared database at the same time.
        private static readonly string L = "GD" + DateTime.Now.ToString("HHmmssfff");

        // A customer with its own price list: parcel type BATSP to the zone of province BATT, 20 000 up to 5 kg, 5 000 each kg more.
        static BatchTests()
        {
            // Runs once, before the class is first used. The where not exists and on conflict do
            // nothing clauses leave rows from earlier runs in place instead of failing or adding
            // copies. The price row is skipped whenever any row of price list BATBC exists, in any
            // unit.
            Phien.Sql(@"insert into bp_cuoc_ct (ma_dvi, bang_cuoc, dvu, vung, kl_tu, kl_den, cuoc, buoc, cuoc_buoc)
                    select '100', 'BATBC', 'BATSP', 'BATV', 0, 5, 20000, 1, 5000 where not exists (select 1 from bp_cuoc_ct where bang_cuoc = 'BATBC');
                insert into bp_vung_tinh (ma_dvi, tinh, vung) values ('100', 'BATT', 'BATV') on conflict do nothing;
                insert into bp_ma_kh (ma_dvi, ma, ten, bang_cuoc) values ('100', 'BATKH', 'Khách lô BAT', 'BATBC') on conflict do nothing;");
        }

        /// <summary>
        /// Searches every descendant of the form, not only its direct children. Single throws when
        /// no control or more than one has the name, and the cast throws when the control is not a
        /// T, so a renamed or retyped control fails the test at once.
        /// </summary>
        private static T Tim<T>(Form f, string ten) where T : Control { return (T)f.Controls.Find(ten, true).Single(); }

        /// <summary>Types a value into a cell of the row and leaves the cell, as the user does with Enter.</summary>
        private static void Go(UltraGrid gr, int dong, string cot, object gt)
        {
            // Activating first makes this the grid's current cell, so the value goes into it and
            // NextCell then moves away from this very cell.
            gr.Rows[dong].Cells[cot].Activate();
            gr.Rows[dong].Cells[cot].Value = gt;
            gr.PerformAction(UltraGridAction.NextCell);
        }

        /// <summary>Opens the batch screen from the menu and saves a batch of three bills typed into its grid.</summary>
        private static Form Lo_ba_bill(string dau)
        {
            // Logs in as the default user and opens menu entry GD_N from the main form; the first
            // test checks that this gives a giao_dich_dha.
            return Nhap_lo(Phien.Mo(Phien.Dang_nhap(), "GD_N"), dau, 3);
        }

        /// <summary>Starts a new batch on the screen, types bills of 3, 5, 7... kg into its grid, each row after the first
        /// taken by Down on the last one, and saves them.</summary>
        private static Form Nhap_lo(Form f, string dau, int so_bill)
        {
            // As the first test shows, this leaves the grid with a single empty row: row 0, which
            // the loop fills without pressing Down.
            Tim<Button>(f, "btn_moi").PerformClick();
            UltraGrid gr = Tim<UltraGrid>(f, "gr_lke");
            Tim<Control>(f, "ten_ctu").Text = "Lô " + dau;
            for (int i = 0; i < so_bill; i++)
            {
                // ProcessDataGridViewKey is not public, so reflection calls it on the grid's
                // DataGridView base with Down; the Go calls below then address the new row as row
                // i.
                if (i > 0) typeof(DataGridView).GetMethod("ProcessDataGridViewKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(gr, new object[] { new KeyEventArgs(Keys.Down) });
                Go(gr, i, "so_hieu", dau + i);
                Go(gr, i, "ma_kh", "BATKH");
                Go(gr, i, "loai_bp", "BATSP");
                Go(gr, i, "tinh", "BATT");
                Go(gr, i, "quan_huyen", "Huyện " + i);
                // Row i weighs 3 + 2i kg, typed as text, so three bills weigh 3, 5 and 7 kg.
                Go(gr, i, "kluong", (3 + 2 * i).ToString());
            }
            // The batch is saved only by this click, and every database check in the tests comes
            // after it.
            Tim<Button>(f, "btn_bstt").PerformClick();
            return f;
        }

        [Fact]
        public void Lo_ba_bill_duoc_tinh_cuoc_luu_va_liet_ke()
        {
            Form f = Lo_ba_bill(L + "A");
            Assert.IsType<giao_dich_dha>(f);

            UltraGrid gr = Tim<UltraGrid>(f, "gr_lke");
            Assert.Equal(3, gr.Rows.Count);
            Assert.Equal(new[] { L + "A0", L + "A1", L + "A2" }, gr.Rows.Select(r => r.Cells["so_hieu"].Text));
            // 3 and 5 kg fall in the 0 to 5 kg band and cost the flat 20 000; 7 kg is 2 kg over,
            // so 20 000 + 2 × 5 000 = 30 000.
            Assert.Equal(new[] { 20000m, 20000m, 30000m }, gr.Rows.Select(r => Convert.ToDecimal(r.Cells["cuoc_chinh"].Value)));
            // dthu is 1.08 times cuoc_chinh in each row: 20 000 × 1.08 = 21 600 and 30 000 × 1.08
            // = 32 400.
            Assert.Equal(new[] { 21600m, 21600m, 32400m }, gr.Rows.Select(r => Convert.ToDecimal(r.Cells["dthu"].Value)));
            Assert.Equal(new[] { "Huyện 0", "Huyện 1", "Huyện 2" }, gr.Rows.Select(r => r.Cells["quan_huyen"].Text));
            // The count is compared as a long, hence 3L. A shared so_id_ctu shows the three bills
            // were saved as one batch, and the matching ten_kh shows the name came from bp_ma_kh.
            Assert.Equal(3L, Phien.Gia_tri("select count(*) from bp where so_id_ctu = (select so_id_ctu from bp where so_hieu = @p0) and ten_kh = 'Khách lô BAT'", L + "A0"));
            Assert.Equal("Lô " + L + "A", Phien.Gia_tri("select ten_ctu from cpn_ctu where so_id_ctu = (select so_id_ctu from bp where so_hieu = @p0)", L + "A0"));

            // After a new batch the grid holds one empty row again; typing the middle bill's
            // number must bring back the whole batch, in order, with its name.
            Tim<Button>(f, "btn_moi").PerformClick();
            Assert.Equal("", gr.Rows.Single().Cells["so_hieu"].Text);
            Nhap_so_hieu(f, L + "A1");
            Assert.Equal(new[] { L + "A0", L + "A1", L + "A2" }, gr.Rows.Select(r => r.Cells["so_hieu"].Text));
            Assert.Equal("Lô " + L + "A", Tim<Control>(f, "ten_ctu").Text);
        }
    
        [Fact]
        public void Man_hinh_cac_don_vi_khac_luu_bill_da_nhap()
        {
            // Opens giao_dich itself rather than the form GD_N gives, with the logged-in main form
            // as its MDI parent.
            giao_dich f = new giao_dich { MdiParent = Phien.Dang_nhap() };
            f.Show();
            Nhap_lo(f, L + "G", 2);

            // Bills of 3 and 5 kg both cost 20 000 and each stores a tong_tien of 21 600. Ordering
            // string_agg by so_hieu fixes the order of the text.
            Assert.Equal("21600,21600", Phien.Gia_tri("select string_agg(tong_tien::text, ',' order by so_hieu) from bp where so_hieu like @p0", L + "G%"));
            Assert.All(Tim<UltraGrid>(f, "gr_lke").Rows, r => Assert.NotEqual("", r.Cells["so_id"].Text));
            Assert.False(Tim<Button>(f, "btn_in_nhieu").Visible);
        }

        [Fact]
        public void So_bill_da_dung_bao_loi_va_chuong_trinh_chay_tiep()
        {
            giao_dich f = new giao_dich { MdiParent = Phien.Dang_nhap() };
            f.Show();
            // The same number, L + D0, is saved twice; clearing Thong_bao between the runs leaves
            // only the second run's messages for the check.
            Nhap_lo(f, L + "D", 1);
            Phien.Thong_bao.Clear();
            Nhap_lo(f, L + "D", 1);

            Assert.Contains("loi:Số hiệu " + L + "D0 đã có:loi", Phien.Thong_bao);
            Assert.False(f.IsDisposed);
            Assert.Equal(1L, Phien.Gia_tri("select count(*) from bp where so_hieu = @p0", L + "D0"));
        }

        [Fact]
        public void Xoa_mot_bill_cua_lo()
        {
            Form f = Lo_ba_bill(L + "X");
            UltraGrid gr = Tim<UltraGrid>(f, "gr_lke");
            // Activating a cell of row 1 makes the middle bill the one btn_xoa_bill acts on.
            gr.Rows[1].Cells["so_hieu"].Activate();
            // Tra_loi is Yes for this click only. The finally resets it to None even if the click
            // throws, because Phien is static and the answer would otherwise carry into later
            // tests.
            Phien.Tra_loi = DialogResult.Yes;
            try { Tim<Button>(f, "btn_xoa_bill").PerformClick(); }
            finally { Phien.Tra_loi = DialogResult.None; }

            Assert.Equal(new[] { L + "X0", L + "X2" }, gr.Rows.Select(r => r.Cells["so_hieu"].Text));
            Assert.Equal(L + "X0," + L + "X2", Phien.Gia_tri("select string_agg(so_hieu, ',' order by so_hieu) from bp where so_hieu like @p0", L + "X%"));
        }

        [Fact]
        public void Phieu_thu_in_cho_hai_dong_da_chon()
        {
            Form f = Lo_ba_bill(L + "P");
            UltraGrid gr = Tim<UltraGrid>(f, "gr_lke");
            // Clears any selection first, so exactly rows 0 and 2 are selected for printing.
            gr.ClearSelection();
            ((DataGridView)gr).Rows[0].Selected = true;
            ((DataGridView)gr).Rows[2].Selected = true;
            string output = System.IO.Path.Combine(Application.StartupPath, "output");
            // Old receipt files go first, so the files counted below are only those this click
            // printed.
            foreach (string cu in System.IO.Directory.GetFiles(output, "in_*phieu_thu_*")) System.IO.File.Delete(cu);

            Phien.Tra_loi = DialogResult.OK;
            try { Tim<Button>(f, "btn_in_nhieu").PerformClick(); }
            finally { Phien.Tra_loi = DialogResult.None; }

            string[] in_ra = System.IO.Directory.GetFiles(output, "in_*phieu_thu_*").Select(System.IO.File.ReadAllText).ToArray();
            // One file per selected row: the file for P0 also carries the customer code, and
            // unselected row 1 gets none.
            Assert.Equal(2, in_ra.Length);
            Assert.Single(in_ra, t => t.Contains(L + "P0") && t.Contains("BATKH"));
            Assert.Single(in_ra, t => t.Contains(L + "P2"));
            Assert.DoesNotContain(in_ra, t => t.Contains(L + "P1"));
        }

        [Fact]
        public void Huy_hop_in_thi_khong_in_phieu_thu()
        {
            Form f = Lo_ba_bill(L + "H");
            ((DataGridView)Tim<UltraGrid>(f, "gr_lke")).Rows[0].Selected = true;
            string output = System.IO.Path.Combine(Application.StartupPath, "output");

            // Tra_loi is not set to OK here, unlike the test above, so the print dialog is not
            // accepted.
            Tim<Button>(f, "btn_in_nhieu").PerformClick();

            // Old files are not deleted here; only this test uses L + H, so any receipt containing
            // H0 could only come from this click.
            Assert.DoesNotContain(System.IO.Directory.GetFiles(output, "in_*phieu_thu_*").Select(System.IO.File.ReadAllText), t => t.Contains(L + "H0"));
        }

        /// <summary>A unit of the kieu_560 screen (giao_dich_ad) with the batch price list, logged in; its batch of two bills
        /// saved, the second row focused and both selected for In nhiều.</summary>
        private static UltraGrid Lo_hai_bill_kieu_560(string ma_dvi, string dau)
        {
            Phien.Don_vi(ma_dvi, "gd" + ma_dvi);
            // With Don_vi, this gives unit ma_dvi a rights row for user gd + ma_dvi, kieu_560 set
            // to C, and the price list, zone and customer rows the static constructor seeds for
            // unit 100; @p0 fills in the unit code everywhere.
            Phien.Sql(@"insert into ht_nsd_qu (ma_dvi, nsd, md, nv, qu) values (@p0, 'gd' || @p0, 'CPN', 'NBO', 'X') on conflict do nothing;
                insert into ht_thamso (ma_dvi, ma, gtri) values (@p0, 'kieu_560', 'C') on conflict do nothing;
                insert into bp_cuoc_ct (ma_dvi, bang_cuoc, dvu, vung, kl_tu, kl_den, cuoc, buoc, cuoc_buoc)
                    select @p0, 'BATBC', 'BATSP', 'BATV', 0, 5, 20000, 1, 5000 where not exists (select 1 from bp_cuoc_ct where ma_dvi = @p0 and bang_cuoc = 'BATBC');
                insert into bp_vung_tinh (ma_dvi, tinh, vung) values (@p0, 'BATT', 'BATV') on conflict do nothing;
                insert into bp_ma_kh (ma_dvi, ma, ten, bang_cuoc) values (@p0, 'BATKH', 'Khách lô BAT', 'BATBC') on conflict do nothing;", ma_dvi);
            // Logs in as that unit's user and opens GD_N, which must give a giao_dich_ad, then
            // saves two bills of 3 and 5 kg.
            Form f = Nhap_lo(Phien.Mo(Phien.Dang_nhap("gd" + ma_dvi, "mw", "mw" + ma_dvi), "GD_N"), dau, 2);
            Assert.IsType<giao_dich_ad>(f);
            // Index 1 picks the second entry of the mau_in list before printing.
            Tim<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "mau_in").SelectedIndex = 1;
            UltraGrid gr = Tim<UltraGrid>(f, "gr_lke");
            gr.Rows[1].Cells["so_hieu"].Activate();
            ((DataGridView)gr).Rows[0].Selected = true;
            ((DataGridView)gr).Rows[1].Selected = true;
            return gr;
        }

        /// <summary>Presses In nhiều, accepting the print dialog, and returns the receipts printed.</summary>
        private static string[] In_nhieu(UltraGrid gr)
        {
            string output = System.IO.Path.Combine(Application.StartupPath, "output");
            foreach (string cu in System.IO.Directory.GetFiles(output, "in_*phieu_thu_*")) System.IO.File.Delete(cu);
            Phien.Tra_loi = DialogResult.OK;
            try { Tim<Button>(gr.FindForm(), "btn_in_nhieu").PerformClick(); }
            finally { Phien.Tra_loi = DialogResult.None; }
            return System.IO.Directory.GetFiles(output, "in_*phieu_thu_*").Select(System.IO.File.ReadAllText).ToArray();
        }

        [Fact]
        public void Don_vi_540_in_hoa_don_cua_tung_bill()
        {
            // Unit 540 prints one receipt per selected bill, each naming only its own bill number.
            string[] in_ra = In_nhieu(Lo_hai_bill_kieu_560("540", L + "M"));
            Assert.Equal(2, in_ra.Length);
            Assert.Single(in_ra, t => t.Contains(L + "M0") && !t.Contains(L + "M1"));
            Assert.Single(in_ra, t => t.Contains(L + "M1") && !t.Contains(L + "M0"));
        }

        [Fact]
        public void Don_vi_210_in_so_kien_cua_tung_bill()
        {
            UltraGrid gr = Lo_hai_bill_kieu_560("210", L + "K");
            // K0's piece count is changed directly in the database after saving, so its receipt
            // must show the stored 3, while K1 shows 1.
            Phien.Sql("update bp set so_kien = 3 where ma_dvi = '210' and so_hieu = @p0", L + "K0");
            string[] in_ra = In_nhieu(gr);
            Assert.Equal(2, in_ra.Length);
            Assert.Single(in_ra, t => t.Contains(L + "K0") && t.Contains(" | 3) '"));
            Assert.Single(in_ra, t => t.Contains(L + "K1") && t.Contains(" | 1) '"));
        }

        [Fact]
        public void Lo_trinh_ghi_mot_buoc_va_hien_trong_theo_doi()
        {
            // The bill goes straight into bp with an integer yyyymmdd day that matches the day
            // typed into ngay_ht below.
            Phien.Sql("insert into bp (ma_dvi, so_hieu, ngay_ht, ma_kh, tinh) values ('100', @p0, 20261218, 'BATKH', 'BATT')", L + "L0");
            Form f = Phien.Mo(Phien.Dang_nhap(), "LO_TRINH");
            Assert.IsType<QuameFen.Forms.lo_trinh>(f);
            Tim<Control>(f, "ngay_ht").Text = "18/12/2026";
            Nhap_so_hieu(f, L + "L0");
            UltraGrid gr = Tim<UltraGrid>(f, "gr_dinhvi");
            // Fills five cells of the first step row, then nguoi_nhan, before nut1 saves.
            foreach (var o in new[] { new[] { "gio", "08:30" }, new[] { "ngay_ht", "18/12/2026" }, new[] { "den_di", "Đến" },
                new[] { "ten_dvi", "Kho Hà Nội" }, new[] { "chi_tiet", "Đang vận chuyển" } })
                gr.Rows[0].Cells[o[0]].Value = o[1];
            Tim<Control>(f, "nguoi_nhan").Text = "Lan";
            Tim<Button>(f, "nut1").PerformClick();

            Assert.Contains(Tim<UltraGrid>(f, "gr_ctu").Rows, r => r.Cells["so_bill"].Text == L + "L0");
            // Clearing chi_tiet and entering the number again reloads the bill, so the checks
            // below see what was saved, not what was typed.
            gr.Rows[0].Cells["chi_tiet"].Value = "";
            Nhap_so_hieu(f, L + "L0");
            Assert.Equal("Đang vận chuyển", gr.Rows[0].Cells["chi_tiet"].Text);
            Assert.Equal("Kho Hà Nội", gr.Rows[0].Cells["ten_dvi"].Text);
            Assert.Equal("Lan", Tim<Control>(f, "nguoi_nhan").Text);
        }

        [Fact]
        public void Lo_trinh_khong_ghi_vao_bill_truoc_khi_so_moi_khong_co()
        {
            Phien.Sql("insert into bp (ma_dvi, so_hieu, ngay_ht, ma_kh, tinh) values ('100', @p0, 20261218, 'BATKH', 'BATT')", L + "L1");
            Form f = Phien.Mo(Phien.Dang_nhap(), "LO_TRINH");
            // L1 exists and is loaded first. L9 was never inserted, and the step is typed and
            // saved after it, so no cpn_dinh_vi row may end up joined to L1.
            Nhap_so_hieu(f, L + "L1");
            Nhap_so_hieu(f, L + "L9");
            Tim<UltraGrid>(f, "gr_dinhvi").Rows[0].Cells["chi_tiet"].Value = "Đang vận chuyển";
            Tim<Button>(f, "nut1").PerformClick();

            Assert.Equal(0L, Phien.Gia_tri("select count(*) from cpn_dinh_vi join bp using (so_id) where so_hieu = @p0", L + "L1"));
        }

        [Fact]
        public void In_bill_hang_loat_cho_mot_khach_hang()
        {
            Form main = Phien.Dang_nhap();
            // Clearing before opening lets the first Assert.Empty show that opening IN_BILL raised
            // no message.
            Phien.Thong_bao.Clear();
            Form f = Phien.Mo(main, "IN_BILL");
            Assert.Empty(Phien.Thong_bao);
            Control ma = Tim<Control>(f, "ma");
            ma.Focus();
            ((UltraCombo)ma).Value = "BATKH";
            // Focus moves from ma to so_luong the way a user leaves the field, and ten_kh is
            // checked only after that.
            Tim<Control>(f, "so_luong").Focus();
            Assert.Equal("Khách lô BAT", Tim<Control>(f, "ten_kh").Text);
            Tim<Control>(f, "so_luong").Text = "2";
            string output = System.IO.Path.Combine(Application.StartupPath, "output");
            foreach (string cu in System.IO.Directory.GetFiles(output, "in_*phieu_thu_*")) System.IO.File.Delete(cu);

            // Two labels are asked for; each printed file must carry BATKH, and no message may
            // appear.
            Tim<Button>(f, "btn_nhap").PerformClick();

            string[] in_ra = System.IO.Directory.GetFiles(output, "in_*phieu_thu_*").Select(System.IO.File.ReadAllText).ToArray();
            Assert.Equal(2, in_ra.Length);
            Assert.All(in_ra, t => Assert.Contains("BATKH", t));
            Assert.Empty(Phien.Thong_bao);
        }

        // Labels by a range of numbers, or by a quantity with no start number.
        [Theory]
        [InlineData("1001", "1003", "0", new[] { "1001 | *1001* | BATKH | 1002 | *1002* | BATKH | 1003 | *1003* | BATKH" })]
        [InlineData("0", "0", "6", new[] { "0 | *0* | BATKH | 1 | *1* | BATKH | 2 | *2* | BATKH", "3 | *3* | BATKH | 4 | *4* | BATKH | 5 | *5* | BATKH" })]
        public void In_tem_in_ca_trang_chua_du_bay_dong(string tu_so, string den_so, string so_luong, string[] dong)
        {
            // Case one, 1001 to 1003 with quantity 0, gives three labels on one line. Case two has
            // no start number (0 to 0) and quantity 6, giving labels 0 to 5, three to a line.
            Form f = Phien.Mo(Phien.Dang_nhap(), "IN_BILL");
            Control ma = Tim<Control>(f, "ma");
            ma.Focus();
            ((UltraCombo)ma).Value = "BATKH";
            Tim<Control>(f, "tu_so").Focus();
            Tim<Control>(f, "tu_so").Text = tu_so;
            Tim<Control>(f, "den_so").Text = den_so;
            Tim<Control>(f, "so_luong").Text = so_luong;
            string output = System.IO.Path.Combine(Application.StartupPath, "output");
            foreach (string cu in System.IO.Directory.GetFiles(output, "in_*PHIEU_THU_100_WIN*")) System.IO.File.Delete(cu);

            Phien.Tra_loi = DialogResult.OK;
            try { Tim<Button>(f, "btn_tem").PerformClick(); }
            finally { Phien.Tra_loi = DialogResult.None; }

            // Single requires that all labels of a case land in exactly one print file.
            string in_ra = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(output, "in_*PHIEU_THU_100_WIN*").Single());
            foreach (string d in dong) Assert.Contains(d, in_ra);
        }

        [Fact]
        public void Nhan_gui_huyen_ma_khach_cu_dau_danh_sach_bi_bao_doi_ma()
        {
            Phien.Don_vi("631", "gd631");
            // AA1's mo_ta holds KG0001, and KG0001 is a customer of its own, so both codes exist
            // in unit 631.
            Phien.Sql("insert into bp_ma_kh (ma_dvi, ma, ten, mo_ta) values ('631', 'AA1', 'Khách cũ', 'KG0001'), ('631', 'KG0001', 'Khách mới', '') on conflict do nothing");
            giao_dich_ad_dc_moi f = new giao_dich_ad_dc_moi { MdiParent = Phien.Dang_nhap("gd631", "mw", "mw631") };
            f.Show();
            UltraGrid gr = Tim<UltraGrid>(f, "gr_lke");
            gr.Rows[0].Cells["ma_kh"].Activate();
            gr.Rows[0].Cells["ma_kh"].Value = "AA1";
            Phien.Thong_bao.Clear();
            // OnKeyDown is protected on Control, so reflection invokes it on the grid with Enter
            // while row 0's ma_kh holds AA1; the expected message quotes KG0001.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(gr, new object[] { new KeyEventArgs(Keys.Enter) });

            Assert.Contains("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:KG0001", Phien.Thong_bao);
        }

        private static void Nhap_so_hieu(Form f, string so_hieu)
        {
            Control c = Tim<Control>(f, "so_hieu");
            c.Text = so_hieu;
            // Control.OnKeyDown is protected, so reflection calls it with Return on the so_hieu
            // box. This raises the box's KeyDown handlers as a real key press would.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(c, new object[] { new KeyEventArgs(Keys.Return) });
        }
    }
}
