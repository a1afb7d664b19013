/*
 * Checks how the main window applies rights and module settings kept in the database: grants in
 * ht_nsd_qu allow or refuse a screen, ht_dvi_module rows hide menu items, a second open of a
 * screen reuses the window already open, and a timer tick raises one alert window for a customer's
 * chat. Each test prepares its rows with Phien.Sql or Phien.Don_vi, and the grant in the first
 * test is added after login and still takes effect.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cthuvien;
using Xunit;

namespace QuameFen.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Quyen_cua_nguoi_dung_cho_hoac_tu_choi_muc_menu()
        {
            // The password is stored as the md5 of its text, and on conflict do nothing keeps the
            // insert repeatable across runs.
            Phien.Sql("insert into ht_ma_nsd (ma_dvi, nsd, pas) values ('100', 'mw_q', md5('mw')) on conflict do nothing");
            // Removing every grant of mw_q makes the first open refused.
            Phien.Sql("delete from ht_nsd_qu where ma_dvi = '100' and nsd = 'mw_q'");
            Form main = Phien.Dang_nhap("mw_q", "mw");
            // Closes any cpn_ma_vung left open, so the DoesNotContain check sees only this
            // attempt.
            Application.OpenForms.Cast<Form>().Where(f => f is QuameFen.Forms.Ma.cpn_ma_vung).ToList().ForEach(f => f.Close());
            Phien.Thong_bao.Clear();
            Phien.Mo(main, "MA_VUNG");
            Assert.Contains(Phien.Thong_bao, t => t.Contains("không có quyền"));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is QuameFen.Forms.Ma.cpn_ma_vung);

            // Granting md HT with nv HHT is enough for the same main window to open MA_VUNG.
            Phien.Sql("insert into ht_nsd_qu (ma_dvi, nsd, md, nv, qu) values ('100', 'mw_q', 'HT', 'HHT', 'X')");
            Phien.Thong_bao.Clear();
            Form f = Phien.Mo(main, "MA_VUNG");
            Assert.Empty(Phien.Thong_bao);
            Assert.Same(main, f.MdiParent);
            Assert.Equal("cpn_ma_vung", f.GetType().Name);
            f.Close();
        }

        [Fact]
        public void Dong_module_an_muc_menu_cua_don_vi()
        {
            Phien.Don_vi("191", "mw_m");
            // an_hien 'false' on BC at cap 1 and on MA_VUNG at cap 2 under HT_MC hides both items,
            // while HT_MC itself stays available.
            Phien.Sql("insert into ht_dvi_module (ma_dvi, modul, cap, cap_tren, an_hien) values ('191', 'BC', 1, '', 'false'), "
                + "('191', 'MA_VUNG', 2, 'HT_MC', 'false') on conflict do nothing");
            Form main = Phien.Dang_nhap("mw_m", "mw", "mw191");
            MenuStrip menu = main.Controls.OfType<MenuStrip>().First();
            Assert.False(menu.Items["BC"].Available);
            Assert.True(menu.Items["HT_MC"].Available);
            // MA_VUNG sits under HT_MC rather than at the top level, so Phien.Tim looks it up
            // among the items.
            Assert.False(Phien.Tim(menu.Items, "MA_VUNG").Available);
        }

        [Fact]
        public void Bam_lai_dong_bang_ke_di_thi_dung_cua_so_dang_mo()
        {
            Phien.Don_vi("192", "mw_b");
            // The CPN/KTC grant lets mw_b open XNDI.
            Phien.Sql("insert into ht_nsd_qu (ma_dvi, nsd, md, nv) values ('192', 'mw_b', 'CPN', 'KTC') on conflict do nothing");
            Form main = Phien.Dang_nhap("mw_b", "mw", "mw192");
            Assert.Equal("bke_di", Phien.Mo(main, "XNDI").GetType().Name);
            // The second open must reuse the bke_di window instead of adding another MDI child.
            Phien.Mo(main, "XNDI");
            Assert.Single(main.MdiChildren, c => c.GetType().Name == "bke_di");
        }

        [Fact]
        public void Tin_nhan_moi_cua_khach_hang_hien_canh_bao()
        {
            Phien.Don_vi("650", "mw_c");
            // One message from the customer MWKH, whose nsd equals ma_kh, and one reply from mw_c;
            // the alert must show the customer's text.
            Phien.Sql("insert into cpn_chat (ma_dvi, ma_kh, nd, nsd) values ('650', 'MWKH', 'Chao shop', 'MWKH'), ('650', 'MWKH', 'Tra loi', 'mw_c')");
            Form main = Phien.Dang_nhap("mw_c", "mw", "mw650");
            MethodInfo tick = main.GetType().GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            // timer1_Tick is called through reflection instead of waiting for the timer.
            tick.Invoke(main, new object[] { null, EventArgs.Empty });
            Form[] bao = Application.OpenForms.Cast<Form>().Where(f => f.Text == "Khách hàng MWKH").ToArray();
            Assert.Single(bao);
            Assert.Contains("Chao shop", bao[0].Controls[0].Text);
            // A second tick over the same messages must not open another alert window.
            tick.Invoke(main, new object[] { null, EventArgs.Empty });
            Assert.Single(Application.OpenForms.Cast<Form>().Where(f => f.Text == "Khách hàng MWKH"));
        }
    }
}
