/*
 * Runs each report from its menu item to its result against the test database. The static
 * constructor deletes and reinserts a fixed set of RP-prefixed customers, bills, payments, costs
 * and a manifest for unit 100. Xem logs in as admin and opens the report's xem_bao_cao form,
 * calling the item's click handler directly when the item is hidden. It then fills the period and
 * any extra fields and presses a button. Results are read from the DataSet Bc takes from BC_KT,
 * from a grid, or from the newest Excel file, and the expected sums are traced from the seeded
 * rows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static QuameFen.Tests.Phien;

namespace QuameFen.Tests
{
    /// <summary>
    /// The reports of 5.Báo cáo and 4.Khai thác > BC 28-37, from the menu item to what reaches BC_KT or the Excel file,
    /// over bills of November 2019 entered here for the customers RPK1 and RPK2 of unit 100.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Runs once, before the first test of the class. The deletes clear RP-prefixed rows and
        /// the user rpkq left by an earlier run, so inserting them again does not duplicate them.
        /// </summary>
        static ReportTests()
        {
            // The totals below come from these rows. tong_tien sums to 1100: 330 on 20191102
            // (RP0001 + RP0002) and 770 on 20191103. RPK1 owes 110 + 330 = 440, RPK2 220 + 440 =
            // 660, and RPK1's payment of 100 leaves 340. The ac_cp range 1 to 6 with prefix RP000
            // issues RP0001 to RP0006, but only the first four are entered as bills. The manifest
            // RPBK1 carries RP0001 and RP0002.
            Phien.Sql(@"delete from cpn_ctu where so_hieu like 'RPBK%'; delete from bp where so_hieu like 'RP0%';
                delete from cpn_tt where ma_kh like 'RPK%'; delete from cpn_cp where so_ct like 'RPCP%'; delete from ac_cp where ma_kh like 'RPK%';
                delete from bp_ma_kh where ma like 'RPK%'; delete from ht_ma_nsd where nsd = 'rpkq';
                insert into bp_ma_kh (ma_dvi, ma, ten, loai, nv_kd, email) values ('100', 'RPK1', 'Khách RP 1', '1', 'RPKD', 'rpk1@localhost'), ('100', 'RPK2', 'Khách RP 2', '1', '', '');
                insert into ht_ma_nsd (ma_dvi, nsd, ten, pas) values ('100', 'rpkq', 'Không quyền', md5('rpkq'));
                insert into bp (ma_dvi, so_hieu, ngay_ht, ma_kh, tinh, kluong, cuoc_chinh, vat, tong_tien, nv_gn, ngay_phat, trang_thai, cod) values
                    ('100', 'RP0001', 20191102, 'RPK1', 'RPT', 1, 100, 10, 110, 'RPNV', 20191104, '', 0),
                    ('100', 'RP0002', 20191102, 'RPK2', 'RPH', 2, 200, 20, 220, '', 0, '', 0),
                    ('100', 'RP0003', 20191103, 'RPK1', 'RPT', 3, 300, 30, 330, 'RPNV', 0, '', 0),
                    ('100', 'RP0004', 20191103, 'RPK2', 'RPH', 4, 400, 40, 440, '', 0, '4', 500);
                insert into cpn_tt (ma_dvi, ngay_ht, ma_kh, tien) values ('100', 20191103, 'RPK1', 100);
                insert into cpn_tt (ma_dvi, ngay_ht, ma_kh, so_id_bp, tien, pt_tt) select '100', 20191103, 'RPK9', so_id, 50, 'N'
                    from bp where so_hieu in ('RP0001', 'RP0003') union all select '100', 20191103, 'RPK9', 0, 50, 'N';
                insert into ac_cp (ma_dvi, ngay_ht, ma_kh, tu_so, den_so, tien_to) values ('100', 20191102, 'RPK1', 1, 6, 'RP000');
                insert into cpn_cp (ma_dvi, ngay_ht, so_ct, nhom, noi_dung, tien, vat) values ('100', 20191103, 'RPCP1', 'VP', 'Thuê kho', 1000, 100);
                insert into cpn_ctu (ma_dvi, loai, so_hieu, ngay_ht, ma_dtac, noi_den, tui_so) values ('100', 'DI', 'RPBK1', 20191102, 'RPDT', 'RPH', 'T1');
                insert into cpn_ctu_ct (so_id_ctu, so_id, tong) select u.so_id_ctu, b.so_id, 50 from cpn_ctu u, bp b
                    where u.so_hieu = 'RPBK1' and b.so_hieu in ('RP0001', 'RP0002');");
        }

        /// <summary>Opens the menu item as admin, types the period and the other fields, and presses the button.</summary>
        static Form Xem(string item, string nut = "ultraButton1", string ma_kh = "", string ngay_c = "03/11/2019", params string[] o_gt)
        {
            // Each call logs in again with the default admin account and works on the main window
            // that login returns.
            Form main = Phien.Dang_nhap();
            // The handler is found by the name item + "_Click". It is invoked only when the menu
            // item is not Available, so a hidden item's report can still be opened.
            MethodInfo h = main.GetType().GetMethod(item + "_Click", BindingFlags.Instance | BindingFlags.NonPublic);
            Form f;
            if (Phien.Tim(main.Controls.OfType<MenuStrip>().First().Items, item).Available)
                f = Phien.Mo(main, item);
            else
            {
                // The handler is called directly, so the sender is null and the args are
                // EventArgs.Empty.
                h.Invoke(main, new object[] { null, EventArgs.Empty });
                Application.DoEvents();
                // Last takes the newest xem_bao_cao, since forms from earlier calls may still be
                // open.
                f = Application.OpenForms.Cast<Form>().Last(x => x.GetType().Name == "xem_bao_cao");
            }
            Assert.Equal("xem_bao_cao", f.GetType().Name);
            // The period starts on 02/11/2019, the first seeded day; the default end 03/11/2019
            // covers both seeded days.
            O(f, "ngay_d").Text = "02/11/2019";
            O(f, "ngay_c").Text = ngay_c;
            if (ma_kh != "") O(f, "ma_kh").Text = ma_kh;
            // o_gt is read as name/value pairs; for example "loai_dt", "K" sets loai_dt to K. An
            // odd count would index past the end.
            for (int i = 0; i < o_gt.Length; i += 2) O(f, o_gt[i]).Text = o_gt[i + 1];
            ((Button)O(f, nut)).PerformClick();
            // DoEvents lets the click's work finish before the caller reads grids, BC_KT or files.
            Application.DoEvents();
            return f;
        }

        static decimal Tong(DataTable dt, string cot, string loc = "")
        {
            // loc is a DataTable.Select filter, and "" selects every row. Each value goes through
            // Convert.ToDecimal, so integer and decimal columns both sum; Tong(th, "tong",
            // "ngay_ht = '20191102'") gives 330 here.
            return dt.Select(loc).Sum(r => Convert.ToDecimal(r[cot]));
        }

        /// <summary>The first cell (stt) of each record row of an Excel file written from a plain template.</summary>
        static string[] Stt(string x)
        {
            // Elements are matched by LocalName, so the sheet's namespace does not matter. Skip(1)
            // drops the header row, and each remaining row yields its first Data cell.
            return XDocument.Parse(x).Descendants().Where(e => e.Name.LocalName == "Row").Skip(1)
                .Select(e => e.Descendants().First(d => d.Name.LocalName == "Data").Value).ToArray();
        }

        [Fact]
        public void Doanh_thu_chi_tiet_theo_ngay_va_tong_hop()
        {
            Form f = Xem("DT_CT_NGAY");
            DataTable dt = (DataTable)((DataGridView)O(f, "gr_dthu")).DataSource;
            // The RP0% filter ignores other bills in the database; all four seeded bills fall in
            // the period.
            Assert.Equal(new[] { "RP0001", "RP0002", "RP0003", "RP0004" }, dt.Select("so_hieu like 'RP0%'").Select(r => (string)r["so_hieu"]));
            Assert.Equal(1100m, Tong(dt, "tong", "so_hieu like 'RP0%'"));

            // The second run presses btn_excel instead, so Excel() reads the file it just wrote.
            Xem("DT_CT_NGAY", "btn_excel");
            Assert.Contains(">RP0004<", Excel());

            Xem("DT_NGAY_TH");
            // 330 and 770 are the two daily totals traced from the seed.
            DataTable th = Bc().Tables["BK"];
            Assert.Equal(330m, Tong(th, "tong", "ngay_ht = '20191102'"));
            Assert.Equal(770m, Tong(th, "tong", "ngay_ht = '20191103'"));
        }

        [Fact]
        public void Doanh_thu_theo_khach_hang()
        {
            Xem("DT_CT_KH", ma_kh: "RPK1");
            DataSet ds = Bc();
            // Only RPK1's bills RP0001 and RP0003 are listed, and dthu sums 110 + 330 = 440.
            Assert.Equal(new[] { "RP0001", "RP0003" }, ds.Tables["BK"].Rows.Cast<DataRow>().Select(r => (string)r["so_hieu"]));
            Assert.Equal(440m, Tong(ds.Tables["BK"], "dthu"));
            Assert.Equal("Khách RP 1", ds.Tables["CH"].Rows[0]["ten_kh"]);

            Xem("DT_KH_TH");
            DataTable th = Bc().Tables["BK"];
            Assert.Equal(440m, Tong(th, "tong", "ma_kh = 'RPK1'"));
            Assert.Equal(660m, Tong(th, "tong", "ma_kh = 'RPK2'"));

            Xem("CK_KH_TH", "btn_excel");
            string x = Excel();
            Assert.Contains(">RPK2<", x);
            string[] stt = Stt(x);
            // The stt column must count 1, 2, 3 … without gaps or repeats.
            Assert.Equal(Enumerable.Range(1, stt.Length).Select(i => i.ToString()), stt);
        }

        [Fact]
        public void Doanh_thu_khach_hang_ghi_ma_so_thue_va_dien_thoai_dung_cot()
        {
            // Distinct values for mst and so_dt show whether each lands in its own header column.
            Phien.Sql("update bp_ma_kh set mst = 'RPMST2', so_dt = '0900000002' where ma_dvi = '100' and ma = 'RPK2'");
            Xem("DT_CT_KH", ma_kh: "RPK2");
            DataRow ch = Bc().Tables["CH"].Rows[0];
            Assert.Equal("RPMST2", ch["mst"]);
            Assert.Equal("0900000002", ch["so_dt"]);
        }

        [Fact]
        public void Doanh_thu_tong_hop_khach_hang_co_tong_kien_va_khoi_luong()
        {
            Xem("DT_KH_TH");
            DataSet ds = Bc();
            // The header's totals must equal the sums of BK's kluong and so_kien columns.
            Assert.Equal(Tong(ds.Tables["BK"], "kluong"), Convert.ToDecimal(ds.Tables["CH"].Rows[0]["kluong"]));
            Assert.Equal(Tong(ds.Tables["BK"], "so_kien"), Convert.ToDecimal(ds.Tables["CH"].Rows[0]["so_kien"]));
        }

        [Fact]
        public void Doanh_thu_theo_nhan_vien()
        {
            // The ma_kh box takes the employee code here; RPNV is nv_gn of RP0001 and RP0003 only.
            Xem("toolStripMenuItem6", ma_kh: "RPNV");
            DataTable dt = Bc().Tables["BK"];
            Assert.Equal(new[] { "RP0001", "RP0003" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["so_hieu"]));

            Xem("DT_NVKD_CT", "btn_excel");
            string x = Excel();
            Assert.Contains(">RP0003<", x);
            // RP0002 has an empty nv_gn, so it must not appear.
            Assert.DoesNotContain(">RP0002<", x);
        }

        [Fact]
        public void Cong_no_tong_hop_va_chi_tiet()
        {
            // The period is stretched to 30/11/2019 and loai_dt set to K through the pair
            // arguments.
            Xem("CN_KH_TH", "ultraButton1", "", "30/11/2019", "loai_dt", "K");
            DataTable dt = Bc().Tables[0];
            // RPK9 has payments but no customer row, so it must not be listed.
            Assert.Empty(dt.Select("ma = 'RPK9'"));
            DataRow r = dt.Select("ma = 'RPK1'").Single();
            // 440 billed, 100 paid, 340 left, as traced from the seed.
            Assert.Equal(440m, r["ps_no"]);
            Assert.Equal(100m, r["ps_co"]);
            Assert.Equal(340m, r["no_ck"]);

            Xem("CN_TH_BILL", "btn_excel", ma_kh: "RPK1");
            string x = Excel();
            Assert.Contains(">20191103<", x);
            Assert.Contains(">330<", x);
        }

        [Fact]
        public void Doi_tuong_don_vi_khong_them_khach_hang_vao_danh_sach_don_vi_cua_phien()
        {
            Phien.Sql("insert into bp_ma_kh (ma_dvi, ma, ten, loai) values ('100', 'RPK3', 'Đối tác RP', '2') on conflict do nothing");
            Form f = Xem("CN_KH_TH", "ultraButton1", "", "30/11/2019", "loai_dt", "K");
            Bc();
            // The session's unit list is counted after one run with K. Switching loai_dt to D must
            // not add partner RPK3 to it.
            int so_dvi = Cthuvien.se.b_dt_dvi.Rows.Count;
            Go(f, "loai_dt", "D");
            // RPK3 is deleted before the assert, so the cleanup runs even when the assert fails.
            Phien.Sql("delete from bp_ma_kh where ma = 'RPK3'");
            Assert.Equal(so_dvi, Cthuvien.se.b_dt_dvi.Rows.Count);
        }

        [Fact]
        public void Tien_do_bao_phat_theo_tinh_va_khach_hang()
        {
            Xem("BPHAT_TINH_TH");
            // Province RPT holds RP0001 and RP0003, and only RP0001 has ngay_phat set, which gives
            // tong 2 and da_phat 1. The counts come back as long.
            DataRow t = Bc().Tables[0].Select("ma = 'RPT'").Single();
            Assert.Equal(2L, t["tong"]);
            Assert.Equal(1L, t["da_phat"]);

            Xem("BPHAT_KH_TH", ma_kh: "RPK2");
            // Of RPK2's two bills, the test expects one counted as hoan and one as dang_phat.
            DataRow k = Bc().Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(1L, k["hoan"]);
            Assert.Equal(1L, k["dang_phat"]);
        }

        [Fact]
        public void Bang_ke_BC28_va_BC37()
        {
            Xem("bC28ToolStripMenuItem");
            DataTable bc28 = Bc().Tables[0];
            DataRow r = bc28.Select("so_hieu = 'RPBK1'").Single();
            // so_bill counts the two bills linked to RPBK1 in cpn_ctu_ct.
            Assert.Equal(2L, r["so_bill"]);

            // The partner code RPDT goes in the ma_kh box; its single bag T1 is expected to show
            // as "1 túi".
            Xem("toolStripMenuItem2", ma_kh: "RPDT");
            DataSet bc37 = Bc();
            Assert.Equal("RPBK1", bc37.Tables[0].Rows[0]["chuyen_thu"]);
            Assert.Equal("1 túi", bc37.Tables["TSO"].Rows[0]["so_tui"]);
        }

        [Fact]
        public void BC37_ngay_khong_co_tui_thi_luoi_trong()
        {
            // Pressing tt_ct fills the form's own gr_bc37 grid instead of opening BC_KT.
            Form f = Xem("toolStripMenuItem2", "tt_ct", "RPDT");
            Assert.Equal("RPBK1", Luoi(f, "gr_bc37").Rows[0]["chuyen_thu"]);
            // After ngay_d moves to 01/11/2019 and tt_ct is pressed again, the grid must be empty
            // and not keep the earlier rows.
            Go(f, "ngay_d", "01/11/2019");
            Bam(f, "tt_ct");
            Assert.Empty(Luoi(f, "gr_bc37").Rows.Cast<DataRow>());
        }

        [Fact]
        public void Chi_phi_doi_tac_va_bang_ke_chi_phi()
        {
            Xem("CP_DTAC_CT", "btn_excel", "", "03/11/2019", "ma_dtac", "RPDT");
            string x = Excel();
            Assert.Contains(">RP0002<", x);
            // Only RP0001 and RP0002 travel on RPDT's manifest, so stt runs 1, 2.
            Assert.Equal(new[] { "1", "2" }, Stt(x));

            Xem("BKE_CP_CT");
            DataTable dt = Bc().Tables["BK"];
            // RPCP1 gives 1000 + 100 VAT = 1100, and RPBK1 two lines of 50 each.
            Assert.Equal(1100m, Tong(dt, "tong", "so_ct = 'RPCP1'"));
            Assert.Equal(100m, Tong(dt, "tong", "so_ct = 'RPBK1'"));
        }

        [Fact]
        public void Ket_qua_kinh_doanh()
        {
            Xem("DT_CP_TH");
            DataTable dt = Bc().Tables["BK"];
            // On 20191102 the revenue is 330 and the cost is RPBK1's 100, which leaves 230.
            DataRow n2 = dt.Select("ngay_ht = '20191102'").Single();
            Assert.Equal(330m, n2["tong_thu"]);
            Assert.Equal(100m, n2["chi_phi"]);
            Assert.Equal(230m, n2["lai"]);

            Xem("KQKD", "btn_excel");
            Assert.Contains(">RP0001<", Excel());
        }

        [Fact]
        public void Bill_da_cap_con_ton()
        {
            Xem("NGAY_TON_CT");
            DataRow[] ton = Bc().Tables["BK"].Select("ma_kh = 'RPK1'");
            // RP0005 and RP0006 were issued to RPK1 but never entered as bills. so_ngay_ton is 1
            // from 02/11 to the end date 03/11.
            Assert.Equal(new[] { "RP0005", "RP0006" }, ton.Select(r => (string)r["so_bill"]));
            Assert.Equal(1, ton[0]["so_ngay_ton"]);
        }

        [Fact]
        public void Gui_mail_bang_ke_cong_no_qua_may_chu_thu_cua_cau_hinh()
        {
            // The test name ties loopback port 2525 to the mail server in the configuration.
            TcpListener may = new TcpListener(IPAddress.Loopback, 2525);
            may.Start();
            StringBuilder thu = new StringBuilder();
            // The task plays a minimal SMTP server: it greets with 220, answers 354 to DATA and
            // 250 to everything else, and stops at QUIT.
            Task nhan = Task.Run(() =>
            {
                using (TcpClient c = may.AcceptTcpClient())
                {
                    StreamReader r = new StreamReader(c.GetStream());
                    StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                    w.WriteLine("220 rp");
                    bool du_lieu = false;
                    for (string d = r.ReadLine(); d != null && !d.StartsWith("QUIT"); d = r.ReadLine())
                    {
                        // Between DATA and the lone "." every line is kept as message text; the
                        // "." gets 250 and ends data mode.
                        if (du_lieu && d != ".") { thu.AppendLine(d); continue; }
                        w.WriteLine(d.StartsWith("DATA") ? "354 go" : "250 ok");
                        du_lieu = d.StartsWith("DATA");
                    }
                    w.WriteLine("221 bye");
                }
            });
            // ultraButton3 with RPK1 and end date 30/11/2019 opens the gui_mail form.
            Xem("DT_CT_KH", "ultraButton3", "RPK1", "30/11/2019");
            Form g = Application.OpenForms.Cast<Form>().Last(x => x.Name == "gui_mail");
            // The recipient comes from RPK1's email in bp_ma_kh.
            Assert.Equal("rpk1@localhost", O(g, "den").Text);
            ((Button)O(g, "gui")).PerformClick();
            // Waiting up to 20 seconds gives sending time to finish before the message is read.
            Assert.True(nhan.Wait(20000));
            may.Stop();
            g.Close();
            string[] dong = thu.ToString().Split('\n');
            Assert.Contains("To: rpk1@localhost", dong);
            int i = Array.FindIndex(dong, d => d.StartsWith("content-disposition: attachment; filename=cong_no_RPK1.xls"));
            // The attachment's base64 body starts two lines after its content-disposition line and
            // runs to the next "--" boundary; joining and decoding it gives the Excel text.
            string tep = Encoding.UTF8.GetString(Convert.FromBase64String(string.Concat(dong.Skip(i + 2).TakeWhile(d => !d.StartsWith("--")))));
            Assert.Contains(">RP0003<", tep);
        }

        [Fact]
        public void Khong_co_quyen_thi_khong_mo_bao_cao()
        {
            // rpkq is seeded with no rights.
            Form main = Phien.Dang_nhap("rpkq", "rpkq");
            // Clearing first leaves only the messages from this attempt.
            Phien.Thong_bao.Clear();
            int truoc = Application.OpenForms.Cast<Form>().Count(x => x.GetType().Name == "xem_bao_cao");
            Phien.Mo(main, "DT_CT_NGAY");
            // No new xem_bao_cao may open, and the refusal message must name BC.BDT.
            Assert.Equal(truoc, Application.OpenForms.Cast<Form>().Count(x => x.GetType().Name == "xem_bao_cao"));
            Assert.Contains(Phien.Thong_bao, t => t.Contains("BC.BDT"));
            // Logging in again as admin restores the session the other tests expect.
            Phien.Dang_nhap();
        }
    }
}
