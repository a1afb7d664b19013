/*
 * Drives the program's MDI screens end to end against the database. Each test seeds or clears rows
 * with Bill, opens a screen through Mo or Phien.Mo, fills fields with Go and presses buttons with
 * Bam. It then checks the messages gathered in Phien.Thong_bao and the rows or report functions in
 * the database. Bill first deletes what earlier runs left under the SC prefix and customer SCK1,
 * so the tests can repeat in any order. The last test also builds a second database and registers
 * it as server "sl" in htdns.xml, removing that entry in a finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static QuameFen.Tests.Phien;

namespace QuameFen.Tests
{
    /// <summary>The screens of 4.Khai thác, 5.Báo phát, 6.Tiện ích, 8.Công nợ, 9.Chi phí, 10.Khiếu nại and 12.Cấp phát bill.</summary>
    public class ScreenTests
    {
        // Bills SC0001.. of customer SCK1, sent today by unit 100 (tong_tien 500 each).
        static void Bill(params string[] so_hieu)
        {
            // The cpn_dinh_vi rows go first, while bp still holds the SC0 bills that their so_id
            // subquery looks up; once bp is cleared, that subquery would match nothing and the
            // route steps would stay behind.
            Phien.Sql(@"delete from cpn_dinh_vi where so_id in (select so_id from bp where so_hieu like 'SC0%');
                delete from cpn_tt where ma_kh = 'SCK1'; delete from cpn_knai where so_hieu like 'SC0%'; delete from bp where so_hieu like 'SC0%';
                delete from ac_cp where tien_to = 'SC'; delete from cpn_cp where so_ct like 'SC%'; delete from cpn_ctu where so_hieu like 'SCBK%'");
            // Each number given becomes one bill of unit 100, dated today as a YYYYMMDD integer,
            // with tong_tien 500; with no numbers, as in the expense test, Bill only clears.
            foreach (string s in so_hieu)
                Phien.Sql("insert into bp (ma_dvi, so_hieu, ngay_ht, ma_kh, tong_tien) values ('100', @p0, to_char(current_date, 'YYYYMMDD')::int, 'SCK1', 500)", s);
        }
        static Form Mo(string muc)
        {
            Form main = Phien.Dang_nhap();
            // Cleared after login, so that assertions on Thong_bao see only messages raised by the
            // screen under test.
            Phien.Thong_bao.Clear();
            Form f = Phien.Mo(main, muc);
            // Controls.Find with true searches nested containers too; only screens that have a
            // "moi" control get it pressed, so entry starts from a blank record.
            if (f.Controls.Find("moi", true).Any()) Bam(f, "moi");
            return f;
        }

        [Fact]
        public void Moi_muc_menu_mo_man_hinh_cua_no()
        {
            Form main = Phien.Dang_nhap();
            Phien.Thong_bao.Clear();
            // Each row pairs a menu item, or a handler name ending in _Click, with the Name the
            // active MDI child must carry once it has run.
            string[,] muc = { { "XND", "bke_den" }, { "toolStripMenuItem5", "nhap_kho" }, { "XN_HO", "xac_nhan_ho" },
                { "BILL_HT", "bke_hoan_thanh" }, { "BILL_HOAN", "bke_hoan" }, { "GD_P", "frmNhapBaoPhat" }, { "DINH_VI", "dinhvi" },
                { "TIM_KIEM", "Timkiem" }, { "TRACKING_UPDATE", "tracking_update" }, { "Bill_dtac_bill_goc", "tien_ich" },
                { "THANHTOAN", "cpn_tt" }, { "CN_NB", "cn_noibo" }, { "HD_IN", "hd_in" }, { "tổngHợpLạiCướcToolStripMenuItem", "frmTongHopCuoc" },
                { "CP_PBO", "cpn_pbo_cp" }, { "CHI_KHAC", "cp_nh" }, { "KHIEU_NAI", "frmKhieunai" }, { "CAP_PHAT_MA", "ac_ma" },
                { "CAP_PHAT_NH", "ac_ct" }, { "BCAO_MAU", "kh_mau_bc" },
                { "toolStripMenuItem1_Click", "chot_sl" }, { "bổSungChuyếnThưToolStripMenuItem_Click", "ls_truyen_sl" },
                { "truyềnSốLiệuToolStripMenuItem_Click", "dongbo_sl" }, { "lấySốLiệuToolStripMenuItem_Click", "nhan_sl" }, { "CP_NHOM_Click", "chi_phi" },
                { "SO_PHAT_Click", "so_phat" }, { "côngNợToolStripMenuItem2_Click", "kh_congno" },
                { "quảnLýBC04BưuTáToolStripMenuItem_Click", "frmQLBC04" }, { "quảnLýGửiPhátTạiBưuCụcToolStripMenuItem_Click", "frmQLBGPTBC" },
                { "nhậpBáoPhátBưuTáToolStripMenuItem_Click", "frmgdphat" } };
            for (int i = 0; i < muc.GetLength(0); i++)
            {
                if (muc[i, 0].EndsWith("_Click"))
                {
                    // Handlers are private instance methods, called through reflection with a null
                    // sender; DoEvents lets queued window messages run so the new child becomes
                    // ActiveMdiChild before the check.
                    main.GetType().GetMethod(muc[i, 0], BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
                    Application.DoEvents();
                }
                else Phien.Mo(main, muc[i, 0]);
                // Checked after every entry, so each item must bring its own screen to the front,
                // not just open it.
                Assert.Equal(muc[i, 1], main.ActiveMdiChild.Name);
            }
            // Checked once after all items; a message from any screen along the way fails the
            // test.
            Assert.Empty(Phien.Thong_bao);
        }

        [Fact]
        public void Nhan_bang_ke_den_danh_dau_cac_bill_da_den()
        {
            Bill("SC0001", "SC0002");
            // Unit 200 sends manifest SCBK01 ('DI', knoi '100') holding both bills; currval
            // returns the id that nextval just took on the same connection, linking the detail
            // rows.
            Phien.Sql(@"insert into cpn_ctu (so_id_ctu, ma_dvi, loai, so_hieu, ngay_ht, knoi) values (nextval('ctu_so_id'), '200', 'DI', 'SCBK01', 20260101, '100');
                insert into cpn_ctu_ct (so_id_ctu, so_id) select currval('ctu_so_id'), so_id from bp where so_hieu in ('SC0001', 'SC0002')");
            Form f = Mo("XND");
            // Before receipt, the manifest is listed with an empty da_nhan.
            Assert.Contains(Luoi(f).Rows.Cast<DataRow>(), r => r["so_hieu"].ToString() == "SCBK01" && r["da_nhan"].ToString() == "");
            Go(f, "so_hieu", "SCBK01");
            Bam(f, "nhap");
            Assert.Empty(Phien.Thong_bao);
            // Receiving creates a 'DEN' manifest of unit 100 with the same number and one 'Đến bưu
            // cục' route step per bill, hence 2.
            Assert.Equal(2L, Phien.Gia_tri(@"select count(*) from cpn_ctu u join cpn_ctu_ct c using (so_id_ctu) join cpn_dinh_vi d on d.so_id = c.so_id
                where u.ma_dvi = '100' and u.loai = 'DEN' and u.so_hieu = 'SCBK01' and d.ten_tt = 'Đến bưu cục'"));
            Assert.Contains(Luoi(f).Rows.Cast<DataRow>(), r => r["so_hieu"].ToString() == "SCBK01" && r["da_nhan"].ToString() == "C");
            // With today as both ends of the range and unit 200, the progress report shows both
            // bills.
            Assert.Equal(2L, Phien.Gia_tri(@"select count(*) from cpn_kthac_den_tdo_phat_ct_1(to_char(current_date, 'YYYYMMDD')::int,
                to_char(current_date, 'YYYYMMDD')::int, '200', '', '0') where so_hieu like 'SC000%'"));
            // Pressing again on a manifest already received is refused with a message containing
            // "đã nhận".
            Bam(f, "nhap");
            Assert.Contains(Phien.Thong_bao, t => t.Contains("đã nhận"));
        }

        [Fact]
        public void Bao_phat_ghi_ngay_phat_va_nguoi_nhan_ma_bao_cao_tien_do_thay()
        {
            Bill("SC0003");
            Form f = Mo("GD_P");
            Go(f, "so_hieu", "SC0003");
            // Without a receiver name the save is refused and nothing is written.
            Bam(f, "nhap");
            Assert.Contains(Phien.Thong_bao, t => t.Contains("Chưa nhập người nhận"));
            Go(f, "nguoi_ky", "Lan");
            Bam(f, "nhap");
            // bc_bp over the widest range, 0 to 99991231, reports the bill with ttrang "3" once
            // the receiver is given.
            Assert.Equal("3", Phien.Gia_tri("select ttrang from bc_bp(0, 99991231) where so_hieu = 'SC0003'"));
            Assert.Equal("Lan", Phien.Gia_tri("select nguoi_ky from bp where so_hieu = 'SC0003'"));
            // An unknown number yields a message naming that bill.
            Go(f, "so_hieu", "SC9999");
            Bam(f, "nhap");
            Assert.Contains(Phien.Thong_bao, t => t.Contains("Không tìm thấy bill SC9999"));
        }

        [Fact]
        public void Tim_bill_cho_thay_bill_va_cac_buoc_lo_trinh()
        {
            Bill("SC0004");
            // The warehouse entry screen (nhap_kho in the menu table above) records one route step
            // carrying the typed detail.
            Form kho = Mo("toolStripMenuItem5");
            Go(kho, "so_hieu", "SC0004");
            Go(kho, "chi_tiet", "Bưu tá Hùng");
            Bam(kho, "nhap");
            // The child's MdiParent is the main form, so the search opens in the same session.
            Form f = Phien.Mo((Form)kho.MdiParent, "TIM_KIEM");
            // Typed in lower case, yet exactly one bill is found.
            Go(f, "so_hieu", "sc0004");
            Bam(f, "tim");
            Assert.Equal(1, Luoi(f, "gr_bill").Rows.Count);
            // Single also proves that exactly one route step exists.
            DataRow buoc = Luoi(f, "gr_dinhvi").Rows.Cast<DataRow>().Single();
            Assert.Equal("Nhập kho", buoc["ten_tt"]);
            Assert.Equal("Bưu tá Hùng", buoc["chi_tiet"]);
            Assert.Empty(Phien.Thong_bao);
        }

        [Fact]
        public void Dong_bo_dinh_vi_ghi_ngay_gio_da_go_de_trong_la_bay_gio()
        {
            Bill("SC0010");
            DateTime hom_qua = DateTime.Today.AddDays(-1);
            Form f = Mo("TRACKING_UPDATE");
            Go(f, "so_hieu", "SC0010");
            Go(f, "ten_tt", "Đã qua kho");
            // The date is typed as dd/MM/yyyy and the time separately; the second entry below
            // leaves both blank.
            Go(f, "ngay_ht", hom_qua.ToString("dd/MM/yyyy"));
            Go(f, "gio", "09:15");
            Bam(f, "nhap");
            // Pressing "moi" clears the form before the second step is entered.
            Bam(f, "moi");
            Go(f, "so_hieu", "SC0010");
            Go(f, "ten_tt", "Đang phát");
            Bam(f, "nhap");
            Assert.Empty(Phien.Thong_bao);
            // The step entered for yesterday is listed once by cpn_dinh_vi_tc_xem when it is given
            // yesterday as a YYYYMMDD integer.
            Assert.Equal(1L, Phien.Gia_tri("select count(*) from cpn_dinh_vi_tc_xem(@p0) where so_bill = 'SC0010'", int.Parse(hom_qua.ToString("yyyyMMdd"))));

            Form tim = Phien.Mo((Form)f.MdiParent, "TIM_KIEM");
            Go(tim, "so_hieu", "SC0010");
            Bam(tim, "tim");
            DataRow[] buoc = Luoi(tim, "gr_dinhvi").Rows.Cast<DataRow>().ToArray();
            // The first step keeps the typed date, time and status text.
            Assert.Equal(new[] { hom_qua.ToString("dd/MM/yyyy"), "09:15", "Đã qua kho" }, new[] { buoc[0]["ngay_ht"], buoc[0]["gio"], buoc[0]["ten_tt"] });
            // The step saved with a blank date takes today's date.
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), buoc[1]["ngay_ht"]);
        }

        [Fact]
        public void Thanh_toan_lam_giam_cong_no_cua_khach_hang()
        {
            Bill("SC0005", "SC0006");
            // The customer is passed as 'KSCK1', the K prefix followed by the code SCK1; no_ck is
            // the closing debt over the widest period.
            string no = "select no_ck from bcn_thop_dk_ps_ton_1(0, 99991231, 'KSCK1', 'VND', 0, 'K')";
            // Two bills of 500 each give 1000 owed before any payment.
            Assert.Equal(1000m, Phien.Gia_tri(no));
            Form f = Mo("THANHTOAN");
            Go(f, "so_hieu", "SC0005");
            Go(f, "tien", "500");
            // Paying 500 against bill SC0005 lowers the debt from 1000 to 500.
            Bam(f, "nhap");
            Assert.Equal(500m, Phien.Gia_tri(no));
            // The grid row carries the customer found through the bill, though only the bill
            // number was typed.
            Assert.Equal("SCK1", Luoi(f).Rows[0]["ma_kh"]);
            Bam(f, "moi");
            Go(f, "ma_kh", "SCK1");
            Go(f, "tien", "200");
            // A second payment of 200 by customer code alone brings the debt from 500 to 300.
            Bam(f, "nhap");
            Assert.Equal(300m, Phien.Gia_tri(no));
            Assert.Empty(Phien.Thong_bao);
        }

        [Fact]
        public void Chung_tu_chi_phi_co_trong_bang_ke_chi_phi()
        {
            // Called with no numbers, Bill only clears the SC expense rows.
            Bill();
            Form f = Mo("CHI_KHAC");
            Go(f, "so_ct", "SCCP1");
            // A document without an amount is refused.
            Bam(f, "nhap");
            Assert.Contains(Phien.Thong_bao, t => t.Contains("Chưa nhập số tiền"));
            Go(f, "nhom", "VP");
            Go(f, "tien", "1200");
            Bam(f, "nhap");
            // Once saved with group VP and 1200, the document appears in the expense listing with
            // that amount.
            Assert.Equal(1200m, Phien.Gia_tri("select tien from cpn_bc_chi_phi_ct(0, 99991231) where so_ct = 'SCCP1'"));
        }

        [Fact]
        public void Khieu_nai_ve_mot_bill_luu_cho_bao_cao_khieu_nai()
        {
            Bill("SC0007");
            Form f = Mo("KHIEU_NAI");
            Go(f, "so_hieu", "SC0007");
            Go(f, "noi_dung", "Chậm phát");
            Bam(f, "nhap");
            Assert.Empty(Phien.Thong_bao);
            // A new complaint appears in the complaint report with status 'Chưa xử lý'.
            Assert.Equal("Chưa xử lý", Phien.Gia_tri("select trang_thai from cpn_knai_ct(0, 99991231, 0, '', 'SCK1') where so_hieu = 'SC0007' and noi_dung = 'Chậm phát'"));
        }

        [Fact]
        public void Cap_phat_dai_so_bill_co_trong_bao_cao_va_khong_cap_trung()
        {
            Bill("SC0005");
            Form f = Mo("CAP_PHAT_NH");
            Go(f, "ma_kh", "SCK1");
            Go(f, "tien_to", "SC");
            Go(f, "tu_so", "1");
            Go(f, "den_so", "10");
            // Allocates numbers 1 to 10 with prefix SC to customer SCK1.
            Bam(f, "nhap");
            Assert.Empty(Phien.Thong_bao);
            string bc = "select da_dung || '/' || so_cap from cpn_bc_hd_qtoan(0, 99991231, 'C') where ma_kh = 'SCK1'";
            // With bill SC0005 present, the report shows da_dung 1 of so_cap 10.
            Assert.Equal("1/10", Phien.Gia_tri(bc));
            Bam(f, "moi");
            Go(f, "ma_kh", "SCK1");
            Go(f, "tien_to", "SC");
            Go(f, "tu_so", "5");
            Go(f, "den_so", "15");
            // The range 5 to 15 overlaps 1 to 10 and is refused.
            Bam(f, "nhap");
            Assert.Contains(Phien.Thong_bao, t => t.Contains("Dải số đã cấp"));
            // After the refusal the totals stay at 1/10.
            Assert.Equal("1/10", Phien.Gia_tri(bc));
        }
    
        [Fact]
        public void Truyen_va_lay_so_lieu_chuyen_bill_cua_don_vi_giua_hai_may_chu()
        {
            // The second server: a database made by the project's own setup, and its htdns.xml entry beside the program.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("bash", "\"" + Application.StartupPath + "/../../../../../db/setup.sh\"")
                { UseShellExecute = false, EnvironmentVariables = { ["QF_DB"] = "quamefen_sl" } });
            // The script must finish building quamefen_sl before anything connects to it.
            p.WaitForExit();
            string htdns = Application.StartupPath + "\\htdns.xml";
            // Adds server entry "sl" for unit 100, pointing at the local quamefen_sl database.
            Cthuvien.lxml.P_MA_NH_DNS(htdns, new[] { "dns", "ten", "ma_dvi", "ip", "port", "db", "loai", "dbo", "nsd", "pas" },
                new[] { "sl", "Máy chủ số liệu", "100", "127.0.0.1", "5432", "quamefen_sl", "postgres", "public", "quamefen", "quamefen" });
            // The finally block removes the "sl" entry even when an assertion fails.
            try
            {
                Bill("SC0008");
                // The second server starts with only SC0009 of unit 100, so fetching must bring it
                // here.
                Phien.Sql_o("quamefen_sl", "delete from bp where so_hieu like 'SC0%'; insert into bp (ma_dvi, so_hieu, ngay_ht) values ('100', 'SC0009', 20260105)");
                object id = Phien.Gia_tri("select so_id from bp where so_hieu = 'SC0008'");
                // The id of SC0008 and the sequence's last value are taken before the transfer,
                // for the checks below.
                long truoc = (long)Phien.Gia_tri("select last_value from bp_so_id");
                Form main = Phien.Dang_nhap();
                Phien.Thong_bao.Clear();
                // Sending runs first and fetching second; the log check at the end depends on this
                // order.
                foreach (string muc in new[] { "truyềnSốLiệuToolStripMenuItem_Click", "lấySốLiệuToolStripMenuItem_Click" })
                {
                    main.GetType().GetMethod(muc, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
                    Application.DoEvents();
                    Form f = main.ActiveMdiChild;
                    ((ComboBox)O(f, "may_chu")).SelectedValue = "sl";
                    Go(f, "ngay_d", "01/01/2026");
                    // Each run covers data from the typed start date onward, sent to or taken from
                    // the chosen server.
                    Bam(f, "chay");
                }
                Assert.Empty(Phien.Thong_bao);
                // SC0008 reached the second server with its tong_tien of 500.
                Assert.Equal(500m, Phien.Sql_o("quamefen_sl", "select tong_tien from bp where so_hieu = 'SC0008' and ma_dvi = '100'").Rows[0][0]);
                // SC0009 now exists here exactly once.
                Assert.Equal(1L, Phien.Gia_tri("select count(*) from bp where so_hieu = 'SC0009' and ma_dvi = '100'"));
                // The bill already here keeps its id, which its manifests and route steps name; each new bill takes one id.
                Assert.Equal(id, Phien.Gia_tri("select so_id from bp where so_hieu = 'SC0008'"));
                Assert.Equal(Phien.Gia_tri("select count(*) from bp where so_id > @p0", truoc), (long)Phien.Gia_tri("select last_value from bp_so_id") - truoc);
                // The newest log entry of unit 100 for server "sl" is 'lay_sl', written by the
                // fetch that ran last.
                Assert.Equal("lay_sl", Phien.Gia_tri("select loai from cpn_ls_truyen where ma_dvi = '100' and may_chu = 'sl' order by so_id desc limit 1"));
            }
            finally { Cthuvien.lxml.P_MA_XOA(htdns, "dns", "sl"); }
        }
    }
}
