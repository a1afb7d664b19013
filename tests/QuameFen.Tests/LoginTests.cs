/*
 * Checks that a login reaches the expected main window with twelve available top-level menu items,
 * that a login set up by Phien.Don_vi for 370 gets fMain_370, and that a refused login opens no
 * main window and leaves a message mentioning mật khẩu.
 */
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Xunit;

namespace QuameFen.Tests
{
    public class LoginTests
    {
        [Fact]
        public void Dang_nhap_dung_mo_man_hinh_chinh_voi_menu()
        {
            Form main = Phien.Dang_nhap();
            Assert.IsType<fMain>(main);
            MenuStrip menu = main.Controls.OfType<MenuStrip>().First();
            Assert.Equal(12, menu.Items.OfType<ToolStripMenuItem>().Count(i => i.Available));
            se.se_nsd nsd = se.Fse_KTRA();
            Assert.Equal("100", nsd.ma_dvi);
            Assert.Equal("admin", nsd.nsd);
        }

        [Fact]
        public void Don_vi_370_vao_man_hinh_cua_don_vi()
        {
            Phien.Don_vi("370", "lg370");
            Form main = Phien.Dang_nhap("lg370", "mw", "mw370");
            Assert.IsType<fMain_370>(main);
            Assert.Equal(12, main.Controls.OfType<MenuStrip>().First().Items.OfType<ToolStripMenuItem>().Count(i => i.Available));
        }

        [Fact]
        public void Sai_mat_khau_khong_vao()
        {
            // Counts the fMain windows already open from earlier tests, so the check compares
            // against that number rather than zero.
            int truoc = Application.OpenForms.Cast<Form>().Count(f => f is fMain);
            Phien.Thong_bao.Clear();
            Assert.Null(Phien.Dang_nhap("admin", "sai"));
            Assert.Equal(truoc, Application.OpenForms.Cast<Form>().Count(f => f is fMain));
            Assert.Contains(Phien.Thong_bao, t => t.Contains("mật khẩu"));
            // Disposes any Login forms still open after the refused attempt.
            Application.OpenForms.Cast<Form>().OfType<Login>().ToList().ForEach(l => l.Dispose());
        }
    }
}
