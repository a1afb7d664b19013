/*
 * These tests drive the dispatch screens of several units through their non-public controls and
 * handlers, then check the results both on screen and in the database through Phien. The static
 * constructor seeds unit 100's partner, courier, region, tariff row and customer. The helpers
 * insert waiting bills, log in, open a screen with Phien.Mo, type bill numbers through
 * so_hieu_KeyDown and confirm with btn_xn. The bills the tests insert are numbered from Ma, so one
 * run's rows stay apart from another's and queries can filter them with a like pattern. Any test
 * that answers a dialog sets Phien.Tra_loi and puts it back to None in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace QuameFen.Tests
{
    /// <summary>4.Khai thác: 3.Đóng bảng kê đi (bke_di_100 for unit 100), 5.Bill chờ xử lý (bke_kh_temp), 8.Đối soát YC KH.</summary>
    public class ManifestTests
    {
        /// <summary>
        /// Today as an eight-digit yyyyMMdd integer. This is the form the tests write into ngay_ht
        /// and compare with the values read back.
        /// </summary>
        private static int Hom_nay => int.Parse(DateTime.Now.ToString("yyyyMMdd"));
        /// <summary>
        /// Built once per class load from "MF" plus hour, minute, second and millisecond, for
        /// example MF093015123. Each test appends its own letter, so bills from different tests in
        /// a run get different numbers.
        /// </summary>
        private static readonly string Ma = "MF" + DateTime.Now.ToString("HHmmssfff");

        // A partner whose price list charges 25000 up to 10 kg of service MFD to province MFT, a courier, a customer.
        static ManifestTests()
        {
            // This runs once, before the first test of the class. The on conflict do nothing
            // clauses and the not exists guard let a second run keep the rows already there
            // instead of failing. The tariff row covers weights 0 to 10, so the 2-kg bills made by
            // Bill_cho are charged 25000.
            Phien.Sql(@"insert into bp_ma_dtac (ma_dvi, ma, ten, bang_cuoc, loai) values ('100', 'MFDT', 'Đối tác MF', 'MFBC', '1'),
                    ('100', 'MFBT', 'Bưu tá MF', '', '0') on conflict do nothing;
                  insert into bp_vung_tinh values ('100', 'MFT', 'MFV') on conflict do nothing;
                  insert into bp_cuoc_ct (ma_dvi, bang_cuoc, dvu, vung, kl_tu, kl_den, cuoc) select '100', 'MFBC', 'MFD', 'MFV', 0, 10, 25000
                    where not exists (select 1 from bp_cuoc_ct where bang_cuoc = 'MFBC');
                  insert into bp_ma_kh (ma_dvi, ma, ten, ten_tat, dchi) values ('100', 'MFKH', 'Khách MF', 'KH MF', 'Số 2 Phố Mẫu')
                    on conflict do nothing");
        }

        /// <summary>
        /// Reads a field of the form by name, public or not. GetField does not return private
        /// fields declared on a base class. The cast throws if the field holds a different type.
        /// </summary>
        private static T F<T>(Form f, string ten)
        {
            return (T)f.GetType().GetField(ten, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
        }

        // A click on a row of the grid: the row becomes active and the form's ClickCell handler runs.
        private static void Bam(Form f, string luoi, string cot, object gtri, string xu_ly)
        {
            UltraGrid gr = F<UltraGrid>(f, luoi);
            // First throws when no row's text in column cot equals the text of gtri, so a missing
            // row fails the test at this point.
            gr.Rows.First(r => Convert.ToString(r.Cells[cot].Value) == Convert.ToString(gtri)).Activate();
            // The handler is invoked with the grid as sender and null event args, so it must work
            // from the row activated just above.
            f.GetType().GetMethod(xu_ly, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { gr, null });
        }

        private static string[] Cot(Form f, string luoi, string cot)
        {
            // Returns the column's values in row order as strings. A null value comes back as an
            // empty string through Convert.ToString.
            return F<UltraGrid>(f, luoi).Rows.Select(r => Convert.ToString(r.Cells[cot].Value)).ToArray();
        }

        // Two bills to province MFT waiting to leave; returns their numbers.
        private static string[] Bill_cho(string duoi)
        {
            // Suffixes 1 and 2 are appended: Bill_cho("A") gives Ma+"A1" and Ma+"A2". Each bill
            // weighs 2 with no COD, for customer MFKH, service MFD and province MFT in unit 100.
            string[] so = { Ma + duoi + "1", Ma + duoi + "2" };
            foreach (string s in so)
                Phien.Sql("insert into bp (ma_dvi, so_hieu, ngay_ht, ma_kh, tinh, dvu, kluong, cod) values ('100', @p0, @p1, 'MFKH', 'MFT', 'MFD', 2, 0)", s, Hom_nay);
            return so;
        }

        // 3.Đóng bảng kê đi: the bills typed in by their numbers get the partner's charge, and are saved as a manifest.
        private static Form Lap_bang_ke(string[] so, string ten)
        {
            // Logs in with the default account and opens menu entry XNDI. The assert checks that
            // unit 100 gets the bke_di_100 screen.
            Form f = Phien.Mo(Phien.Dang_nhap(), "XNDI");
            Assert.Equal("bke_di_100", f.GetType().Name);
            // btn_moi starts a new manifest before the partner is set. The partner MFDT is what
            // gives the bills the seeded 25000 charge.
            F<Button>(f, "btn_moi").PerformClick();
            F<Cthuvien.DR_nhapW>(f, "ma_dtac").Value = "MFDT";
            foreach (string s in so) Go_bill(f, s);
            // The typed numbers must all be in the grid, in typing order, before confirming.
            Assert.Equal(so, Cot(f, "gr_lke", "so_hieu"));
            F<Control>(f, "ten_ctu").Text = ten;
            // Clearing the messages here makes sure the success text found afterwards comes from
            // this confirmation.
            Phien.Thong_bao.Clear();
            F<Button>(f, "btn_xn").PerformClick();
            Assert.Contains("Xác nhận số liệu đi thành công", Phien.Thong_bao);
            return f;
        }

        private static void Go_bill(Form f, string so)
        {
            F<Control>(f, "so_hieu").Text = so;
            // Runs the handler as if Enter were pressed in so_hieu, with a null sender.
            f.GetType().GetMethod("so_hieu_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, new KeyEventArgs(Keys.Return) });
        }

        [Fact]
        public void Bill_cho_thanh_bang_ke_di_co_cuoc_roi_in_ra()
        {
            string[] so = Bill_cho("A");
            Form f = Lap_bang_ke(so, "BK " + Ma + "A");

            // Once the manifest is saved, cpn_bp_ton for MFDT today returns neither of its bills.
            Assert.Equal(0L, Phien.Gia_tri("select count(*) from cpn_bp_ton('MFDT', @p0) where so_hieu like @p1", Hom_nay, Ma + "A%"));
            // Clicking the saved manifest in gr_ctu_xn reloads its bills into gr_lke, where each
            // bill must carry the partner charge of 25000.
            Bam(f, "gr_ctu_xn", "ten_ctu", "BK " + Ma + "A", "gr_ctu_xn_ClickCell");
            Assert.Equal(so, Cot(f, "gr_lke", "so_hieu"));
            Assert.All(Cot(f, "gr_lke", "cuoc_phat"), c => Assert.Equal(25000m, decimal.Parse(c)));

            // The folder is listed before the export. Except then leaves the new files, and Single
            // fails unless the export wrote exactly one.
            string[] truoc = Directory.GetFiles(Path.Combine(Application.StartupPath, "output"));
            F<Button>(f, "btn_excel").PerformClick();
            string file = Directory.GetFiles(Path.Combine(Application.StartupPath, "output")).Except(truoc).Single();
            // Each bill number must be the whole text between a > and a < in the exported file.
            Assert.Contains(">" + so[0] + "<", File.ReadAllText(file));
            Assert.Contains(">" + so[1] + "<", File.ReadAllText(file));
        }

        // 3.Đóng bảng kê đi as unit ma_dvi (its screen man): bill so of its own typed into a new manifest "BK so" to the partner MFDT, saved.
        private static Form Bang_ke_di(string ma_dvi, string man, string so)
        {
            // Sets up unit ma_dvi with user "mf"+ma_dvi, a rights row, a copy of unit 100's
            // partner MFDT and the MFT region. It then adds one 2-kg bill of the unit's own.
            Phien.Don_vi(ma_dvi, "mf" + ma_dvi);
            Phien.Sql(@"insert into ht_nsd_qu (ma_dvi, nsd, md, nv) values (@p0, 'mf' || @p0, 'CPN', 'KTC') on conflict do nothing;
                insert into bp_ma_dtac (ma_dvi, ma, ten, bang_cuoc, loai) select @p0, ma, ten, bang_cuoc, loai from bp_ma_dtac where ma_dvi = '100' and ma = 'MFDT' on conflict do nothing;
                insert into bp_vung_tinh values (@p0, 'MFT', 'MFV') on conflict do nothing", ma_dvi);
            Phien.Sql("insert into bp (ma_dvi, so_hieu, ngay_ht, ma_kh, tinh, dvu, kluong, cod) values (@p0, @p1, @p2, 'MFKH', 'MFT', 'MFD', 2, 0)", ma_dvi, so, Hom_nay);
            Form f = Phien.Mo(Phien.Dang_nhap("mf" + ma_dvi, "mw", "mw" + ma_dvi), "XNDI");
            // The type name tells which manifest screen the unit's XNDI entry opens, for example
            // bke_di_sgp for 680 and bke_di for 300.
            Assert.Equal(man, f.GetType().Name);
            F<Button>(f, "btn_moi").PerformClick();
            // Route-change search is switched off here so that the typed number is added to the
            // new manifest instead of being searched for.
            F<CheckBox>(f, "chk_lactuyen").Checked = false;
            F<Cthuvien.DR_nhapW>(f, "ma_dtac").Value = "MFDT";
            Go_bill(f, so);
            Assert.Equal(new[] { so }, Cot(f, "gr_lke", "so_hieu"));
            F<Control>(f, "ten_ctu").Text = "BK " + so;
            Phien.Thong_bao.Clear();
            F<Button>(f, "btn_xn").PerformClick();
            Assert.Contains("Xác nhận số liệu đi thành công", Phien.Thong_bao);
            return f;
        }

        [Fact]
        public void Don_vi_260_in_bang_ke_di_ra_file()
        {
            string so = Ma + "S";
            // Unit 260 saves its one-bill manifest. Reopening it and exporting must write a new
            // file containing the bill number.
            Form f = Bang_ke_di("260", "bke_di_260", so);
            Bam(f, "gr_ctu_xn", "ten_ctu", "BK " + so, "gr_ctu_xn_ClickCell");
            string[] truoc = Directory.GetFiles(Path.Combine(Application.StartupPath, "output"));
            F<Button>(f, "btn_excel").PerformClick();
            string file = Directory.GetFiles(Path.Combine(Application.StartupPath, "output")).Except(truoc).Single();
            Assert.Contains(">" + so + "<", File.ReadAllText(file));
        }

        [Fact]
        public void Bill_da_di_khong_vao_bang_ke_khac_xoa_bang_ke_thi_bill_cho_lai()
        {
            string[] so = Bill_cho("B");
            Form f = Lap_bang_ke(so, "BK " + Ma + "B");

            Phien.Thong_bao.Clear();
            // Typing a bill that is already on a saved manifest must give a message that names
            // both the bill and that manifest.
            Go_bill(f, so[0]);
            Assert.Contains(Phien.Thong_bao, t => t.Contains(so[0] + " đã khai thác") && t.Contains("BK " + Ma + "B"));

            Bam(f, "gr_ctu_xn", "ten_ctu", "BK " + Ma + "B", "gr_ctu_xn_ClickCell");
            // The Yes answer accepts the delete confirmation. The finally block restores None even
            // if the click throws, so later tests never inherit the answer.
            Phien.Tra_loi = DialogResult.Yes;
            try { F<Button>(f, "ultraButton3").PerformClick(); }
            finally { Phien.Tra_loi = DialogResult.None; }
            Assert.DoesNotContain("BK " + Ma + "B", Cot(f, "gr_ctu_xn", "ten_ctu"));
            // With the manifest deleted, both bills are waiting again for MFDT, and typing one now
            // puts it on the new manifest.
            Assert.Equal(2L, Phien.Gia_tri("select count(*) from cpn_bp_ton('MFDT', @p0) where so_hieu like @p1", Hom_nay, Ma + "B%"));
            Go_bill(f, so[0]);
            Assert.Contains(so[0], Cot(f, "gr_lke", "so_hieu"));
        }

        [Fact]
        public void Bill_chua_co_trong_he_thong_go_cuoc_phat_thi_tinh_tong()
        {
            Form f = Phien.Mo(Phien.Dang_nhap(), "XNDI");
            F<Button>(f, "btn_moi").PerformClick();
            F<Cthuvien.DR_nhapW>(f, "ma_dtac").Value = "MFDT";
            // This number is not in bp at all, yet typing it still adds a row to gr_lke.
            Go_bill(f, Ma + "N");
            UltraGrid gr = F<UltraGrid>(f, "gr_lke");
            gr.Rows[0].Cells["cuoc_phat"].Value = "30000";
            gr.Rows[0].Cells["cuoc_phat"].Activate();
            // The grid's KeyDown handler runs with cuoc_phat as the active cell. The test expects
            // tong to become the hand-typed 30000, since no other charge applies.
            f.GetType().GetMethod("gr_lke_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { gr, new KeyEventArgs(Keys.Return) });
            Assert.Equal(30000m, decimal.Parse(Convert.ToString(gr.Rows[0].Cells["tong"].Value)));
        }

        [Fact]
        public void Tim_lac_tuyen_bill_chua_vao_bang_ke_thi_bao_loi()
        {
            string so = Bill_cho("L")[0];
            Form f = Phien.Mo(Phien.Dang_nhap(), "XNDI");
            F<Button>(f, "btn_moi").PerformClick();
            F<Cthuvien.DR_nhapW>(f, "ma_dtac").Value = "MFDT";
            // In route-change mode a bill that is waiting, but is on no manifest, is reported as
            // not existing.
            F<CheckBox>(f, "chk_lactuyen").Checked = true;
            Phien.Thong_bao.Clear();
            Go_bill(f, so);
            Assert.Contains(Phien.Thong_bao, t => t.Contains("Bill khong ton tai"));
        }

        [Fact]
        public void Bill_khach_tu_nhap_xac_nhan_thanh_bill_xoa_bang_ke_thi_cho_lai()
        {
            string so = Ma + "K";
            // A bill the customer entered sits in bp_kh_temp until it is confirmed.
            Phien.Sql("insert into bp_kh_temp (ma_dvi, so_hieu, ngay_ht, ma_kh, kluong, tinh, nguoi_nhan) values ('100', @p0, @p1, 'MFKH', 1, 'MFT', 'Chị Lan')", so, Hom_nay);
            Form f = Phien.Mo(Phien.Dang_nhap(), "BILL_KH_TEMP");
            Assert.Equal("bke_kh_temp", f.GetType().Name);
            // The dates stay as the form opens them: today's bills, confirmed today.
            F<Button>(f, "btn_tim").PerformClick();
            // Marking xac_nhan with X selects the bill, and btnchon takes the selected bills into
            // the manifest.
            F<UltraGrid>(f, "gr_lke").Rows.First(r => Convert.ToString(r.Cells["so_hieu"].Value) == so).Cells["xac_nhan"].Value = "X";
            F<Button>(f, "btnchon").PerformClick();
            F<Control>(f, "ten_ctu").Text = "Lấy " + so;
            F<ComboBox>(f, "ma_nvgn").SelectedValue = "MFKH";
            Phien.Thong_bao.Clear();
            F<Button>(f, "btn_xn").PerformClick();

            Assert.Contains("Xác nhận số liệu thành công", Phien.Thong_bao);
            // Confirming creates the bp row, with the chosen courier in nv_gn and today in
            // ngay_ht.
            Assert.Equal("MFKH", Phien.Gia_tri("select nv_gn from bp where so_hieu = @p0", so));
            Assert.Equal(Hom_nay, Phien.Gia_tri("select ngay_ht from bp where so_hieu = @p0", so));
            Assert.Contains("Lấy " + so, Cot(f, "gr_ctu_xn", "ten_ctu"));
            F<Button>(f, "btn_tim").PerformClick();
            // A confirmed bill is no longer offered by the next search.
            Assert.DoesNotContain(so, Cot(f, "gr_lke", "so_hieu"));

            Bam(f, "gr_ctu_xn", "ten_ctu", "Lấy " + so, "gr_ctu_xn_ClickCell");
            Phien.Tra_loi = DialogResult.Yes;
            try { F<Button>(f, "ultraButton3").PerformClick(); }
            finally { Phien.Tra_loi = DialogResult.None; }
            // Deleting the manifest removes the bp row, and the next search offers the customer's
            // bill again.
            Assert.Equal(0L, Phien.Gia_tri("select count(*) from bp where so_hieu = @p0", so));
            F<Button>(f, "btn_tim").PerformClick();
            Assert.Contains(so, Cot(f, "gr_lke", "so_hieu"));
        }

        [Fact]
        public void Don_doi_tac_xac_nhan_cung_bill_khach_thanh_bill_cua_bang_ke()
        {
            // Unit 680 reads the partner's orders from its API (the stand-in DoiTacApi on the port of the setting doitac_cydevo).
            Phien.Don_vi("680", "mf680");
            Phien.Sql(@"insert into ht_nsd_qu (ma_dvi, nsd, md, nv) values ('680', 'mf680', 'CPN', 'KTC') on conflict do nothing;
                insert into bp_ma_kh (ma_dvi, ma, ten, ten_tat) values ('680', 'MFKH', 'Khách MF', 'KH MF') on conflict do nothing");
            string so = Ma + "D";
            Phien.Sql("insert into bp_kh_temp (ma_dvi, so_hieu, ngay_ht, ma_kh) values ('680', @p0, @p1, 'MFKH')", so, Hom_nay);
            // ddHHmmss times 10, for example 1093012 gives 10930120, which still fits in an int.
            // The two orders get ids don+1 and don+2, and the next second's don is 10 higher, so
            // the ids never overlap.
            int don = int.Parse(DateTime.Now.ToString("ddHHmmss")) * 10;
            // The test expects each order id to become a bill numbered "VNP" plus 100000 plus the
            // id, for example VNP11030121 for order 10930121.
            string[] vnp = { "VNP" + (100000 + don + 1), "VNP" + (100000 + don + 2) };
            string json = Path.Combine(Path.GetTempPath(), "mf_don.json"), luc = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            // The order file is a JSON array of two orders, each with phone, request time luc,
            // order id, status 0 and a note.
            File.WriteAllText(json, "[" + string.Join(",", new[] { 1, 2 }.Select(i => "{\"phone\":\"0901\",\"thoigianyc\":\""
                + luc + "\",\"orderid\":" + (don + i) + ",\"status\":0,\"note\":\"Đơn " + i + "\"}")) + "]");
            // Starts DoiTacApi under mono with port 8091, the path of the order file and two
            // credential arguments. The finally block kills the process whatever the test outcome.
            var api = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                "\"" + Path.Combine(Application.StartupPath, "DoiTacApi.exe") + "\" 8091 \"" + json + "\" YOUR_USERNAME YOUR_PASSWORD") { UseShellExecute = false });
            try
            {
                // Waits for the API to listen, up to 50 tries 200 ms apart. A WebException that
                // carries a response means the server answered, even with an error status, so the
                // loop stops. One without a response means no connection yet, so it sleeps and
                // tries again. After 50 failures the test goes on anyway.
                for (int i = 0; i < 50; i++)
                    try { new System.Net.WebClient().DownloadString("http://127.0.0.1:8091/?json=neon/meltavo"); }
                    catch (System.Net.WebException e) when (e.Response != null) { break; }
                    catch (System.Net.WebException) { System.Threading.Thread.Sleep(200); }
                Form f = Phien.Mo(Phien.Dang_nhap("mf680", "mw", "mw680"), "BILL_KH_TEMP");
                // The end date is set to today, so the search covers the API's orders as well as
                // the temp bill.
                F<Control>(f, "ngay_c").Text = DateTime.Now.ToString("dd/MM/yyyy");
                F<Button>(f, "btn_tim").PerformClick();
                foreach (UltraGridRow r in F<UltraGrid>(f, "gr_lke").Rows.Where(r => vnp.Concat(new[] { so }).Contains(Convert.ToString(r.Cells["so_hieu"].Value))))
                    r.Cells["xac_nhan"].Value = "X";
                F<Button>(f, "btnchon").PerformClick();
                // After btnchon only the three marked rows remain: the temp bill and the two
                // orders.
                Assert.Equal(3, Cot(f, "gr_lke", "so_hieu").Length);
                F<Control>(f, "ngay_ht").Text = DateTime.Now.ToString("dd/MM/yyyy");
                F<Control>(f, "ten_ctu").Text = "Đơn " + so;
                F<ComboBox>(f, "ma_nvgn").SelectedValue = "MFKH";
                Phien.Thong_bao.Clear();
                F<Button>(f, "btn_xn").PerformClick();

                Assert.Contains("Xác nhận số liệu thành công", Phien.Thong_bao);
                // All three bills must be linked through cpn_ctu_ct to the manifest named "Đơn " +
                // so in unit 680, compared in sorted order.
                Assert.Equal(new[] { so, vnp[0], vnp[1] }.OrderBy(x => x), Phien.Sql(@"select b.so_hieu from cpn_ctu u join cpn_ctu_ct l on l.so_id_ctu = u.so_id_ctu
                    join bp b on b.so_id = l.so_id where u.ten_ctu = @p0 and b.ma_dvi = '680' order by b.so_hieu", "Đơn " + so).Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]));
                // Substring(11) drops the "yyyy-MM-dd " part of luc and keeps HH:mm. The request
                // time of the order must end up in the bill's gio.
                Assert.Equal(luc.Substring(11), Phien.Gia_tri("select gio from bp where so_hieu = @p0 and ma_dvi = '680'", vnp[0]));
            }
            finally { api.Kill(); }
        }

        [Fact]
        public void Bill_khach_go_so_dau_tien_vao_luoi_trong()
        {
            string so = Ma + "E";
            Phien.Sql("insert into bp_kh_temp (ma_dvi, so_hieu, ngay_ht, ma_kh) values ('100', @p0, @p1, 'MFKH')", so, Hom_nay);
            Form f = Phien.Mo(Phien.Dang_nhap(), "BILL_KH_TEMP");
            // With no search run first, typing the number alone fills the empty grid.
            Go_bill(f, so);
            Assert.Equal(new[] { so }, Cot(f, "gr_lke", "so_hieu"));
        }

        [Fact]
        public void Tra_loi_khach_trong_chat()
        {
            Phien.Sql("insert into cpn_chat (ma_dvi, ma_kh, nd) values ('100', 'MFKH', @p0)", "Hỏi " + Ma);
            Form f = Phien.Mo(Phien.Dang_nhap(), "BILL_KH_TEMP");
            // Clicking the customer in gr_kh loads that customer's chat, which must include the
            // question inserted above.
            Bam(f, "gr_kh", "ma_kh", "MFKH", "gr_kh_ClickCell");
            Assert.Contains("Hỏi " + Ma, Cot(f, "gr_chat", "nd"));
            F<Control>(f, "txt_chat").Text = "Đáp " + Ma;
            // Runs the Enter handler of txt_chat to send the reply.
            f.GetType().GetMethod("txt_chat_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, new KeyEventArgs(Keys.Enter) });
            // Filtering on the Ma suffix ignores chat lines from other runs. The question must
            // come first and the reply right after it.
            Assert.Equal(new[] { "Hỏi " + Ma, "Đáp " + Ma }, Cot(f, "gr_chat", "nd").Where(n => n.EndsWith(Ma)));
        }

        [Fact]
        public void Yeu_cau_lay_hang_ghi_xoa_buu_ta_da_nhan_thi_khong_sua_khong_xoa()
        {
            Form f = Phien.Mo(Phien.Dang_nhap(), "đốiSoátYCKHToolStripMenuItem");
            F<Control>(f, "ngay_c").Text = DateTime.Now.ToString("dd/MM/yyyy");
            foreach (string nd in new[] { "Hủy " + Ma, "Lấy " + Ma })
            {
                // ultraButton2 starts a new request on each pass, so the loop saves two separate
                // requests for MFKH with the courier MFBT.
                F<Button>(f, "ultraButton2").PerformClick();
                F<Cthuvien.DR_nhapW>(f, "ma_kh").Value = "MFKH";
                F<Cthuvien.DR_nhapW>(f, "ma_dtac").Value = "MFBT";
                F<Control>(f, "nd_yc").Text = nd;
                Phien.Thong_bao.Clear();
                F<Button>(f, "btn_xn").PerformClick();
                Assert.Contains("Lưu số liệu thành công!", Phien.Thong_bao);
                Assert.Contains(nd, Cot(f, "gr_lke", "nd"));
            }
            // The request is selected by clicking its row, then ultraButton1 deletes it.
            Bam(f, "gr_lke", "nd", "Hủy " + Ma, "gr_lke_ClickCell");
            F<Button>(f, "ultraButton1").PerformClick();
            Assert.Contains("Hủy số liệu thành công!", Phien.Thong_bao);
            Assert.DoesNotContain("Hủy " + Ma, Cot(f, "gr_lke", "nd"));

            // Sets t_thai to '2' directly in the database. After that, both saving and deleting
            // the request must be refused, each with its own message.
            Phien.Sql("update bp_kh_yc set t_thai = '2' where nd = @p0", "Lấy " + Ma);
            Bam(f, "gr_lke", "nd", "Lấy " + Ma, "gr_lke_ClickCell");
            F<Button>(f, "btn_xn").PerformClick();
            F<Button>(f, "ultraButton1").PerformClick();
            Assert.Contains("Không sửa yêu cầu bưu tá đã xác nhận!", Phien.Thong_bao);
            Assert.Contains("Không xóa yêu cầu bưu tá đã xác nhận!", Phien.Thong_bao);
        }

        [Theory]
        [InlineData("260", "bke_di_260")]
        [InlineData("680", "bke_di_sgp")]
        [InlineData("100", "bke_di_100")]
        [InlineData("300", "bke_di")]
        public void Tim_lac_tuyen_bill_go_chu_thuong_mo_bang_ke_cua_bill(string ma_dvi, string man)
        {
            // A bill on a manifest, searched in route-change mode by its number typed in lower case.
            string so = Ma + "T" + ma_dvi;
            // The bill is first put on a saved manifest "BK " + so on this unit's screen.
            Form f = Bang_ke_di(ma_dvi, man, so);
            F<Button>(f, "btn_moi").PerformClick();
            F<CheckBox>(f, "chk_lactuyen").Checked = true;
            // Route-change mode is switched off in a finally block, so the screen is left in add
            // mode even if the search throws.
            try { Go_bill(f, so.ToLower()); }
            finally { F<CheckBox>(f, "chk_lactuyen").Checked = false; }
            // The lower-case number still finds the bill. Its manifest name is loaded into ten_ctu
            // and its row becomes the active row.
            Assert.Equal("BK " + so, F<Control>(f, "ten_ctu").Text);
            Assert.Equal(so, Convert.ToString(F<UltraGrid>(f, "gr_lke").ActiveRow.Cells["so_hieu"].Value));
        }

        [Fact]
        public void Don_vi_141_go_bill_cho_vao_luoi_trong_roi_xac_nhan()
        {
            // Units 141-148 get bke_kh_temp_141; the first number typed with Enter goes onto the still empty grid.
            Phien.Don_vi("141", "mf141");
            string so = Ma + "Q";
            Phien.Sql(@"insert into ht_nsd_qu (ma_dvi, nsd, md, nv) values ('141', 'mf141', 'CPN', 'KTC') on conflict do nothing;
                insert into bp_ma_kh (ma_dvi, ma, ten, ten_tat) values ('141', 'MFKH', 'Khách MF', 'KH MF') on conflict do nothing;
                insert into bp_kh_temp (ma_dvi, so_hieu, ngay_ht, ma_kh) values ('141', @p0, @p1, 'MFKH')", so, Hom_nay);
            Form f = Phien.Mo(Phien.Dang_nhap("mf141", "mw", "mw141"), "BILL_KH_TEMP");
            // This assert checks that unit 141's BILL_KH_TEMP entry opens bke_kh_temp_141.
            Assert.Equal("bke_kh_temp_141", f.GetType().Name);
            F<Control>(f, "ten_ctu").Text = "Lấy " + so;
            F<ComboBox>(f, "ma_nvgn").SelectedValue = "MFKH";
            Phien.Thong_bao.Clear();
            // Number typed with no search first. The bill must land on the empty grid and then be
            // confirmed like a searched one.
            Go_bill(f, so);
            Assert.Equal(new[] { so }, Cot(f, "gr_lke", "so_hieu"));
            F<Button>(f, "btn_xn").PerformClick();

            Assert.Contains("Xác nhận số liệu thành công", Phien.Thong_bao);
            Assert.Equal("MFKH", Phien.Gia_tri("select nv_gn from bp where so_hieu = @p0 and ma_dvi = '141'", so));
            Assert.Equal(Hom_nay, Phien.Gia_tri("select ngay_ht from bp where so_hieu = @p0 and ma_dvi = '141'", so));
            F<Button>(f, "btn_tim").PerformClick();
            Assert.DoesNotContain(so, Cot(f, "gr_lke", "so_hieu"));
        }

        [Fact]
        public void Don_vi_680_dong_bang_ke_di_roi_in_ra_file()
        {
            string so = Ma + "G";
            Form f = Bang_ke_di("680", "bke_di_sgp", so);
            Bam(f, "gr_ctu_xn", "ten_ctu", "BK " + so, "gr_ctu_xn_ClickCell");
            Assert.Equal(new[] { so }, Cot(f, "gr_lke", "so_hieu"));
            F<Button>(f, "btn_excel").PerformClick();
            // Here the export is checked through Phien.Excel, not through the output folder.
            Assert.Contains(">" + so + "<", Phien.Excel());
        }

        [Theory]
        [InlineData("680", "bke_di_sgp")]
        [InlineData("260", "bke_di_260")]
        [InlineData("100", "bke_di_100")]
        [InlineData("300", "bke_di")]
        public void Tien_cod_go_qua_dai_thi_bao_loi_khong_tinh_cuoc_cod(string ma_dvi, string man)
        {
            string so = Ma + "C" + ma_dvi;
            Form f = Bang_ke_di(ma_dvi, man, so);
            Bam(f, "gr_ctu_xn", "ten_ctu", "BK " + so, "gr_ctu_xn_ClickCell");
            UltraGrid gr = F<UltraGrid>(f, "gr_lke");
            gr.Rows[0].Cells["cuoc_bs"].Value = "7000";
            // A 12-digit COD amount must be rejected with an error message when Enter is pressed
            // in the cod cell.
            gr.Rows[0].Cells["cod"].Value = "150000150000";
            gr.Rows[0].Cells["cod"].Activate();
            Phien.Thong_bao.Clear();
            f.GetType().GetMethod("gr_lke_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { gr, new KeyEventArgs(Keys.Return) });
            Assert.Contains("Lỗi: tiền COD không hợp lệ", Phien.Thong_bao);
            // The rejected COD must not change cuoc_bs, which keeps the 7000 typed above.
            Assert.Equal("7000", Convert.ToString(gr.Rows[0].Cells["cuoc_bs"].Value));
        }
    }
}
