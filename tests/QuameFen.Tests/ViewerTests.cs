/*
 * Checks the report viewers against a fixed data set that the static constructor builds once for
 * the class. It deletes earlier VW rows, then inserts a partner, provinces, customers, bills,
 * manifests and complaints. Each test logs in and opens a report through Xem, or through Phien.Mo
 * when it must inspect the form before a button is pressed. It reads the result from the Excel
 * output, the tables in Bc(), a grid, or Cthuvien.se's unit list. Tests for unit 370 first grant
 * user vw370 report rights in ht_nsd_qu with on conflict do nothing, so reruns do not fail.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static QuameFen.Tests.Phien;

namespace QuameFen.Tests
{
    /// <summary>
    /// The other report viewers: 7.Bản kê (xem_bao_bke), 5.Báo cáo > 7 (xem_bao_cao_cn; xem_bao_cao_queen for unit 370), 12 and 15
    /// (xem_bao_cao_khai_thac), from the menu item to the tables handed to BC_KT, the grid or the Excel file, over bills of
    /// 17/07/2017 entered here: VW0001-VW0002 to province VWT (postal code 790000), VW0003 elsewhere, sent out to partner VWDT;
    /// VW0009 of unit VW2 received from it.
    /// </summary>
    public class ViewerTests
    {
        /// <summary>
        /// Runs once before the class is first used. VW0003 has trang_thai '4' and province VWH,
        /// whose postal code is blank. VW0009 belongs to unit VW2, is dated the day before and sits
        /// in the 'DEN' manifest VWBK2. The complaint on VW0002 has tt 1 and the one on VW0001 has
        /// tt 2.
        /// </summary>
        static ViewerTests()
        {
            Phien.Sql(@"delete from cpn_ctu where so_hieu like 'VWBK%'; delete from bp where so_hieu like 'VW0%'; delete from cpn_knai where so_hieu like 'VW0%';
                delete from bp_ma_kh where ma like 'VWK%'; delete from bp_ma_tinh where ma_tinh like 'VW%'; delete from bp_ma_dtac where ma = 'VWDT';
                insert into bp_ma_dtac (ma_dvi, ma, ten) values ('100', 'VWDT', 'Đối tác VW');
                insert into bp_ma_tinh (ma_tinh, ten, ma_bchinh) values ('VWT', 'Tỉnh VW', '790000'), ('VWH', 'Tỉnh VWH', '');
                insert into bp_ma_kh (ma_dvi, ma, ten, loai) values ('100', 'VWK1', 'Khách VW', '1'), ('370', 'VWK1', 'Khách VW', '1');
                insert into bp (ma_dvi, so_hieu, ngay_ht, ma_kh, tinh, kluong, tong_tien, ghi_chu, ngay_phat, trang_thai) values
                    ('100', 'VW0001', 20170717, 'VWK1', 'VWT', 1, 100, 'Dễ vỡ', 20170718, ''),
                    ('100', 'VW0002', 20170717, 'VWK1', 'VWT', 2, 200, '', 0, ''),
                    ('100', 'VW0003', 20170717, 'VWK1', 'VWH', 3, 300, '', 0, '4'),
                    ('VW2', 'VW0009', 20170716, 'VWK9', 'VWT', 4, 400, '', 0, ''),
                    ('370', 'VW0370', 20170717, 'VWK1', 'VWT', 5, 500, '', 0, '');
                insert into cpn_ctu (ma_dvi, loai, so_hieu, ngay_ht, ma_dtac, tui_so) values ('100', 'DI', 'VWBK1', 20170717, 'VWDT', '7'),
                    ('100', 'DEN', 'VWBK2', 20170717, 'VW2', '');
                insert into cpn_ctu_ct (so_id_ctu, so_id, kluong_phat) select u.so_id_ctu, b.so_id, 0 from cpn_ctu u, bp b
                    where u.so_hieu = 'VWBK1' and b.so_hieu in ('VW0001', 'VW0002', 'VW0003')
                    or u.so_hieu = 'VWBK2' and b.so_hieu = 'VW0009';
                insert into cpn_knai (ma_dvi, ngay_ht, so_hieu, ma_kh, noi_dung, tt) values ('100', 20170717, 'VW0002', 'VWK1', 'Chậm phát', 1),
                    ('100', 20170717, 'VW0001', 'VWK1', 'Móp hộp', 2);");
        }

        /// <summary>Opens the menu item, types the period and the other fields, and presses the button.</summary>
        static Form Xem(Form main, string item, string nut, params string[] o_gt)
        {
            Form f = Phien.Mo(main, item);
            // Every test reads the single day 17/07/2017, when all bills but VW0009 were sent.
            O(f, "ngay_d").Text = "17/07/2017";
            // Some viewers hide the end date, so it is filled only when visible.
            if (O(f, "ngay_c").Visible) O(f, "ngay_c").Text = "17/07/2017";
            // o_gt is read as name/value pairs; an odd count would index past its end.
            for (int i = 0; i < o_gt.Length; i += 2) O(f, o_gt[i]).Text = o_gt[i + 1];
            ((Button)O(f, nut)).PerformClick();
            // DoEvents lets the click's queued work finish before the caller reads any results.
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void Ban_ke_tinh_va_doi_tac()
        {
            Form main = Phien.Dang_nhap();
            // Postal code 790000 selects province VWT, so VW0001 and VW0002 appear but VW0003 does
            // not.
            Form f = Xem(main, "BK_TINH", "btn_excel", "tinh_den", "790000");
            Assert.Equal("xem_bao_bke", f.GetType().Name);
            string bk = Excel();
            // Matching between '>' and '<' finds the number as a whole cell's text in the Excel
            // markup, not as part of a longer value.
            Assert.Contains(">VW0001<", bk);
            Assert.Contains(">VW0002<", bk);
            Assert.DoesNotContain(">VW0003<", bk);

            Xem(main, "BK_DTAC", "ultraButton1", "ma_dtac", "VWDT");
            DataTable dt = Bc().Tables["BK"];
            // Table BK lays bills out in two columns, so_hieu and so_hieu_1; both are flattened,
            // blanks dropped, and the rest sorted.
            string[] so_hieu = dt.Rows.Cast<DataRow>().SelectMany(r => new[] { r["so_hieu"], r["so_hieu_1"] }).Select(Convert.ToString).ToArray();
            Assert.Equal(new[] { "VW0001", "VW0002", "VW0003" }, so_hieu.Where(s => s != "").OrderBy(s => s));
        }

        [Fact]
        public void Ban_ke_doi_tac_theo_so_bang_ke_go_vao()
        {
            string ngay = DateTime.Now.ToString("yyyyMMdd");
            // A bill and an outgoing manifest to VWDT dated today, passed as one YYYYMMDD
            // parameter.
            Phien.Sql(@"insert into bp (ma_dvi, so_hieu, ngay_ht, ma_kh, tinh, kluong, tong_tien, ghi_chu, ngay_phat, trang_thai) values ('100', 'VW0004', @p0, 'VWK1', 'VWT', 1, 100, '', 0, '');
                insert into cpn_ctu (ma_dvi, loai, so_hieu, ngay_ht, ma_dtac, tui_so) values ('100', 'DI', 'VWBK3', @p0, 'VWDT', '');
                insert into cpn_ctu_ct (so_id_ctu, so_id, kluong_phat) select u.so_id_ctu, b.so_id, 0 from cpn_ctu u, bp b where u.so_hieu = 'VWBK3' and b.so_hieu = 'VW0004'", int.Parse(ngay));
            Form main = Phien.Dang_nhap();
            // The manifest number is typed as today's yyyyMMdd, then its MMdd, then the partner
            // code.
            Xem(main, "BK_DTAC", "ultraButton1", "so_bke", ngay + ngay.Substring(4) + "VWDT");
            DataTable dt = Bc().Tables["BK"];
            // Only VW0004 appears, so the typed number picks out VWBK3 and not the earlier
            // manifest VWBK1.
            Assert.Equal(new[] { "VW0004" }, dt.Rows.Cast<DataRow>().SelectMany(r => new[] { r["so_hieu"], r["so_hieu_1"] }).Select(Convert.ToString).Where(s => s != ""));
        }

        [Fact]
        public void Cong_no_chi_tiet_theo_khach_hang()
        {
            Form main = Phien.Dang_nhap();
            // Customer type K with code VWK1 lists both of its 17/07/2017 bills that are checked
            // here.
            Form f = Xem(main, "CN_KH_CT", "btn_excel", "loai_dt", "K", "ma_dt", "VWK1");
            Assert.Equal("xem_bao_cao_cn", f.GetType().Name);
            string cn = Excel();
            Assert.Contains(">VW0001<", cn);
            Assert.Contains(">VW0003<", cn);
        }

        [Fact]
        public void Cong_no_chi_tiet_chon_don_vi_hai_lan()
        {
            Phien.Sql("insert into bp_ma_kh (ma_dvi, ma, ten, loai) values ('100', 'VWK2', 'Đơn vị VW', '2')");
            Form f = Phien.Mo(Phien.Dang_nhap(), "CN_KH_CT");
            Go(f, "loai_dt", "D");
            Go(f, "loai_dt", "K");
            // After switching D, K and back to D, the unit list must hold VWK2 exactly once.
            Go(f, "loai_dt", "D");
            Assert.Single(((DataTable)((ComboBox)O(f, "ma_dt")).DataSource).Select("ma = 'VWK2'"));
        }

        [Fact]
        public void Doanh_thu_khach_hang_cua_don_vi_370()
        {
            // Logs in as a user of unit 370, whose viewer is xem_bao_cao_queen.
            Phien.Don_vi("370", "vw370");
            Phien.Sql("insert into ht_nsd_qu (ma_dvi, nsd, md, nv, qu) values ('370', 'vw370', 'BC', 'BDT', 'X') on conflict do nothing");
            Form main = Phien.Dang_nhap("vw370", "mw", "mw370");
            Form f = Xem(main, "DT_CT_KH", "ultraButton1", "ma_kh", "VWK1");
            Assert.Equal("xem_bao_cao_queen", f.GetType().Name);
            DataTable dt = Bc().Tables[0];
            // Only the unit's own bill VW0370 is listed, not the unit 100 bills of the same
            // customer code.
            Assert.Equal(new[] { "VW0370" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["so_hieu"]));
        }

        [Fact]
        public void Doanh_thu_khach_hang_370_in_ma_so_thue_va_dien_thoai_dung_cot()
        {
            Phien.Don_vi("370", "vw370");
            Phien.Sql("insert into ht_nsd_qu (ma_dvi, nsd, md, nv, qu) values ('370', 'vw370', 'BC', 'BDT', 'X') on conflict do nothing");
            // The tax code and phone are set on unit 370's copy of VWK1.
            Phien.Sql("update bp_ma_kh set mst = '0101234567', so_dt = '0912345678' where ma_dvi = '370' and ma = 'VWK1'");
            Form main = Phien.Dang_nhap("vw370", "mw", "mw370");
            Xem(main, "DT_CT_KH", "ultraButton1", "ma_kh", "VWK1");
            // The header table CH must carry the tax code and phone in their own columns.
            DataRow ch = Bc().Tables["CH"].Rows[0];
            Assert.Equal("0101234567", ch["mst"]);
            Assert.Equal("0912345678", ch["so_dt"]);
        }

        [Fact]
        public void Cong_no_tong_hop_370_doi_tuong_don_vi_khong_them_khach_hang_vao_danh_sach_don_vi()
        {
            Phien.Don_vi("370", "vw370");
            Phien.Sql("insert into ht_nsd_qu (ma_dvi, nsd, md, nv, qu) values ('370', 'vw370', 'BC', 'BCN', 'X') on conflict do nothing");
            // VWK3 exists only while the form opens; it is deleted before type D is chosen.
            Phien.Sql("insert into bp_ma_kh (ma_dvi, ma, ten, loai) values ('370', 'VWK3', 'Đối tác VW', '2') on conflict do nothing");
            Form f = Phien.Mo(Phien.Dang_nhap("vw370", "mw", "mw370"), "CN_KH_TH");
            Phien.Sql("delete from bp_ma_kh where ma = 'VWK3'");
            Assert.Equal("xem_bao_cao_queen", f.GetType().Name);
            int so_dvi = Cthuvien.se.b_dt_dvi.Rows.Count;
            Go(f, "loai_dt", "D");
            // Choosing type D must leave the count of b_dt_dvi rows unchanged.
            Assert.Equal(so_dvi, Cthuvien.se.b_dt_dvi.Rows.Count);
        }

        [Fact]
        public void Khai_thac_di_den_va_khieu_nai()
        {
            Form main = Phien.Dang_nhap();
            Form f = Xem(main, "KTHAC_DI_TH", "ultraButton1");
            Assert.Equal("xem_bao_cao_khai_thac", f.GetType().Name);
            // The partner's row counts all 3 bills of manifest VWBK1; sl_nhap is 1, and VW0001 is
            // the only one of them with a ngay_phat.
            DataRow di = Luoi(f, "gr_sl_di_th").Select("ten = 'Đối tác VW'").Single();
            Assert.Equal(3L, di["sl_tong"]);
            Assert.Equal(1L, di["sl_nhap"]);

            f = Xem(main, "KTHAC_DEN_CT", "ultraButton1");
            // VW0009 is the only incoming bill, listed from manifest VWBK2 of the day before.
            Assert.Equal(new[] { "VW0009" }, Luoi(f, "gr_kt_den_ct").Rows.Cast<DataRow>().Select(r => (string)r["so_hieu"]));

            f = Xem(main, "SL_KTHAC_TH", "ultraButton1");
            // The per-day row for 17/07/2017 shows 1 bill in and 3 bills out.
            DataRow ngay = Luoi(f, "gr_sl_tong_hop").Select("ngay_ht = '17/07/2017'").Single();
            Assert.Equal(1L, ngay["sl_den"]);
            Assert.Equal(3L, ngay["sl_di"]);

            // tt_knai 1 selects only complaints with tt 1, leaving just VW0002.
            Xem(main, "khiếuNạiToolStripMenuItem", "ultraButton1", "tt_knai", "1");
            DataTable kn = Bc().Tables["BK"];
            Assert.Equal(new[] { "VW0002" }, kn.Rows.Cast<DataRow>().Select(r => (string)r["so_hieu"]));
        }
    }
}
