/*
 * Drives the code-list screens through the main window and checks their effects on the grid, the
 * database and shared tables. Each test starts from Phien.Dang_nhap, opens a screen with Phien.Mo,
 * works it through Phien's helpers by control name, and reads results back through Luoi or Dong.
 * Messages the program raises are collected in Phien.Thong_bao, which tests clear just before the
 * step whose messages they check. Tests that seed bp rows with Phien.Sql delete them before
 * inserting and again at the end.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cthuvien;
using Xunit;
using static QuameFen.Tests.Phien;

namespace QuameFen.Tests
{
    /// <summary>The code lists of 1.Mã chung and 2.Mã riêng and the code screens of the handlers without a menu item.</summary>
    public class CodeListTests
    {
        /// <summary>
        /// Returns the first row of the screen's Luoi table whose column cot reads as ma when
        /// compared as strings, or null when no row matches; tests rely on the null to confirm a
        /// deletion.
        /// </summary>
        static DataRow Dong(Form f, string cot, string ma) { return Luoi(f).Rows.Cast<DataRow>().FirstOrDefault(r => r[cot].ToString() == ma); }

        [Fact]
        public void Moi_muc_ma_chung_ma_rieng_mo_man_hinh_cua_no()
        {
            Form main = Phien.Dang_nhap();
            Phien.Thong_bao.Clear();
            // Menu item names that must each open the shared ma_chung screen; a name that opens
            // another form type fails the Assert.True, with the name as its message.
            string[] muc = { "MA_TINH", "MC_HUYEN", "xãMớiToolStripMenuItem", "KVUC", "mãNướcToolStripMenuItem", "MA_BCUOC", "MA_SP", "MA_VUNG",
                "MA_CUOC_CT", "MA_DV", "MC_COD", "VUNG_DV", "CUOC_DV", "VTAI_LOAI_XE", "VTAI_TEN_XE", "MA_TG", "MA_PHONG", "MA_DVI", "HT_NSD",
                "MA_PBKH", "MA_KH", "DC_TGIA", "DC_PHI" };
            foreach (string m in muc)
            {
                Form f = Phien.Mo(main, m);
                Assert.True(f is QuameFen.Forms.Ma.ma_chung, m);
                Assert.NotNull(Luoi(f));
            }
            // Pairs of private click handler name and the Name the opened MDI child must have, for
            // screens reached only through a handler.
            string[,] xu_ly = { { "KIEU_QL_Click", "kieu_ql" }, { "tỉLệBồiThườndToolStripMenuItem_Click", "BP_TY_LE_BT" },
                { "thamSốChungToolStripMenuItem1_Click", "BP_THAM_SO_CHUNG" }, { "mfãPhongToolStripMenuItem_Click", "ht_ma_phong" },
                { "mãCaToolStripMenuItem_Click", "BP_MA_CA" }, { "mãNSDToolStripMenuItem_Click", "ht_ma_nsd" },
                { "mãĐườngThưToolStripMenuItem_Click", "BP_MA_DUONG_THU" }, { "mãĐườngThưĐếnToolStripMenuItem_Click", "BP_MA_DUONG_THU_DEN" },
                { "mãBưuTáToolStripMenuItem_Click", "BP_ma_buu_ta" }, { "mãĐườngThưBưuTáToolStripMenuItem_Click", "BP_DUONGTHU_BUUTA" },
                { "mãCướcTrọnGóiToolStripMenuItem1_Click", "BP_MA_CUOC_TN" }, { "mãNướcToolStripMenuItem_Click_1", "BP_MA_NUOC" } };
            for (int i = 0; i < xu_ly.GetLength(0); i++)
            {
                // Handlers are found by reflection among non-public instance methods and called
                // with a null sender; a misspelt name makes GetMethod return null, so Invoke
                // throws and the test fails.
                main.GetType().GetMethod(xu_ly[i, 0], BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
                // Pumps pending window messages before ActiveMdiChild is read.
                Application.DoEvents();
                Assert.Equal(xu_ly[i, 1], main.ActiveMdiChild.Name);
                Assert.NotNull(Luoi(main.ActiveMdiChild));
            }
            // Thong_bao was cleared before both loops, so a message from any of the openings fails
            // here.
            Assert.Empty(Phien.Thong_bao);
        }

        [Fact]
        public void Tinh_moi_nhap_sua_xoa_va_cac_man_hinh_khac_thay()
        {
            Form main = Phien.Dang_nhap();
            Form f = Phien.Mo(main, "MA_TINH");
            // Creates, edits and deletes one MA_TINH record, CT91; the second nhap on the same
            // code is checked as an update of ten.
            Bam(f, "moi");
            Go(f, "ma_tinh", "CT91"); Go(f, "ten", "Tỉnh thử"); Go(f, "kvuc", "B");
            Bam(f, "nhap");
            Assert.Equal("Tỉnh thử", Dong(f, "ma_tinh", "CT91")["ten"]);
            // Reads the list procedure PBP_MA_TINH_XEM directly, so the row is confirmed in the
            // database and not only in the grid.
            Assert.Contains(dbsql.Fdt_LKE("PBP_MA_TINH_XEM").Rows.Cast<DataRow>(), r => r["ma_tinh"].ToString() == "CT91");
            Go(f, "ten", "Tỉnh đổi tên");
            Bam(f, "nhap");
            Assert.Equal("Tỉnh đổi tên", Dong(f, "ma_tinh", "CT91")["ten"]);
            Bam(f, "xoa");
            Assert.Null(Dong(f, "ma_tinh", "CT91"));

            // Clearing first means the message found below can only come from saving a blank
            // record.
            Phien.Thong_bao.Clear();
            Bam(f, "moi");
            Bam(f, "nhap");
            // Waits 200 ms and pumps messages before Thong_bao is read.
            System.Threading.Thread.Sleep(200); Application.DoEvents();
            Assert.Contains(Phien.Thong_bao, t => t.Contains("Chưa nhập mã"));
        }

        [Fact]
        public void Khach_hang_nhap_o_day_co_trong_tra_cuu_cua_man_hinh_nhap_bill()
        {
            Form main = Phien.Dang_nhap();
            Form f = Phien.Mo(main, "MA_KH");
            Bam(f, "moi");
            Go(f, "ma", "CK91"); Go(f, "ten", "Công ty thử"); Go(f, "ten_tat", "CT thử"); Go(f, "dchi", "1 Phố Huế"); Go(f, "so_dt", "0909");
            Bam(f, "nhap");
            Assert.Equal("Công ty thử", Dong(f, "ma", "CK91")["ten"]);
            // bang.Fi_TIM_ROW returns the row index or -1, so the saved record must appear in
            // se.b_dt_ma_kh without reopening any screen.
            int n = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", "CK91");
            Assert.True(n >= 0);
            Assert.Equal("1 Phố Huế", se.b_dt_ma_kh.Rows[n]["dchi"]);
            Go(f, "dchi", "2 Phố Huế");
            Bam(f, "nhap");
            // After the second nhap, dchi in that table must follow the edit.
            Assert.Equal("2 Phố Huế", se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", "CK91")]["dchi"]);
            Bam(f, "xoa");
            Assert.Null(Dong(f, "ma", "CK91"));
            // -1 shows xoa removed the record from se.b_dt_ma_kh as well as from the grid.
            Assert.Equal(-1, bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", "CK91"));
        }

        [Fact]
        public void Quyen_bo_khoi_nsd_thi_nsd_bi_tu_choi_muc_menu()
        {
            Form main = Phien.Dang_nhap();
            Form f = Phien.Mo(main, "HT_NSD");
            // Saving without pas must raise a message containing "Chưa nhập mật khẩu"; the cleared
            // list keeps earlier messages out of the check.
            Phien.Thong_bao.Clear();
            Bam(f, "moi");
            Go(f, "nsd", "cn91"); Go(f, "ten", "NSD thử");
            Bam(f, "nhap");
            System.Threading.Thread.Sleep(200); Application.DoEvents();
            Assert.Contains(Phien.Thong_bao, t => t.Contains("Chưa nhập mật khẩu"));
            Go(f, "pas", "mk91");
            DataTable qu = Luoi(f, "gr_qu");
            // Ticks only the gr_qu row with md HT and nv HHT, the same pair MainWindowTests grants
            // to open MA_VUNG.
            foreach (DataRow r in qu.Rows) r["chon"] = r["md"].ToString() == "HT" && r["nv"].ToString() == "HHT";
            Bam(f, "nhap");
            Assert.NotNull(Dong(f, "nsd", "cn91"));

            // Logging in as the new user with that single grant must open MA_KH as BP_MA_CN_KH.
            Form main_nsd = Phien.Dang_nhap("cn91", "mk91");
            Assert.True(Phien.Mo(main_nsd, "MA_KH") is BP_MA_CN_KH);

            main = Phien.Dang_nhap();
            f = Phien.Mo(main, "HT_NSD");
            DataGridView gr = (DataGridView)O(f, "gr_lke");
            // Picks the cn91 grid row assuming gr_lke rows follow the order of Luoi's table; the
            // next assert shows the selection loads nsd into its text box.
            gr.CurrentCell = gr.Rows[Luoi(f).Rows.IndexOf(Dong(f, "nsd", "cn91"))].Cells["nsd"];
            Assert.Equal("cn91", O(f, "nsd").Text);
            // Unticks every grant and saves, leaving cn91 with none.
            foreach (DataRow r in Luoi(f, "gr_qu").Rows) r["chon"] = false;
            Bam(f, "nhap");

            main_nsd = Phien.Dang_nhap("cn91", "mk91");
            // Closes every open child of main_nsd, so a BP_MA_CN_KH from the earlier login cannot
            // affect the DoesNotContain check below.
            foreach (Form c in main_nsd.MdiChildren) c.Close();
            Phien.Thong_bao.Clear();
            Phien.Mo(main_nsd, "MA_KH");
            System.Threading.Thread.Sleep(200); Application.DoEvents();
            Assert.Contains(Phien.Thong_bao, t => t.Contains("không có quyền"));
            Assert.DoesNotContain(main_nsd.MdiChildren, c => c is BP_MA_CN_KH);

            main = Phien.Dang_nhap();
            f = Phien.Mo(main, "HT_NSD");
            // The record is removed by typing its nsd and pressing xoa, so cn91 can be inserted
            // again on the next run.
            Go(f, "nsd", "cn91");
            Bam(f, "xoa");
            Assert.Null(Dong(f, "nsd", "cn91"));
        }

        [Fact]
        public void Dieu_chinh_phi_dat_phu_phi_theo_ty_le_cuoc()
        {
            // Deleting first clears a DP91 row left by a run that stopped before its own cleanup,
            // so exactly one known row exists.
            Phien.Sql("delete from bp where so_hieu = 'DP91'");
            // Seeds a CK92 bill with cuoc_chinh 1000, phu_phi 50, vat 95 and tong_tien 1150, its
            // ngay_ht inside the range typed below.
            Phien.Sql("insert into bp (ma_dvi, so_hieu, ngay_ht, ma_kh, cuoc_chinh, phu_phi, vat, tong_tien) values ('100', 'DP91', 20260105, 'CK92', 1000, 50, 95, 1150)");
            Form main = Phien.Dang_nhap();
            Form f = Phien.Mo(main, "DC_PHI");
            Go(f, "tu_ngay", "01/01/2026"); Go(f, "den_ngay", "31/01/2026"); Go(f, "ma_kh", "CK92"); Go(f, "ty_le", "20");
            Bam(f, "nhap");
            DataRow r = Dong(f, "so_hieu", "DP91");
            // Expected values: phu_phi 200 is 20 percent of cuoc_chinh 1000; tong_tien 1300 is
            // 1150 plus the 150 rise in phu_phi; vat 109 fits 95 scaled by 1200/1050 (108.57) and
            // rounded.
            Assert.Equal(200m, r["phu_phi"]);
            Assert.Equal(1300m, r["tong_tien"]);
            Assert.Equal(109m, r["vat"]);
            Phien.Sql("delete from bp where so_hieu = 'DP91'");
        }

        [Fact]
        public void Dieu_chinh_ty_gia_doi_so_tien_bill_ngoai_te()
        {
            Phien.Sql("delete from bp where so_hieu in ('DT91', 'DT92')");
            // DT91 is in UQ9 and DT92 in VND; only the bill whose ma_nt matches the typed one
            // should change.
            Phien.Sql("insert into bp (ma_dvi, so_hieu, ngay_ht, ma_nt, cuoc_chinh, tong_tien) values ('100', 'DT91', 20260105, 'UQ9', 100.5, 126.5)");
            Phien.Sql("insert into bp (ma_dvi, so_hieu, ngay_ht, ma_nt, cuoc_chinh, tong_tien) values ('100', 'DT92', 20260105, 'VND', 2000, 2200)");
            Form main = Phien.Dang_nhap();
            Form f = Phien.Mo(main, "DC_TGIA");
            Go(f, "tu_ngay", "01/01/2026"); Go(f, "den_ngay", "31/01/2026"); Go(f, "ma_nt", "UQ9"); Go(f, "tg_cu", "100"); Go(f, "tg_moi", "102");
            Bam(f, "nhap");
            // Amounts scale by tg_moi/tg_cu = 102/100: tong_tien 126.5 becomes 129.03 and
            // cuoc_chinh 100.5 becomes 102.51.
            Assert.Equal(129.03m, Dong(f, "so_hieu", "DT91")["tong_tien"]);
            Assert.Equal(102.51m, Dong(f, "so_hieu", "DT91")["cuoc_chinh"]);
            // DT92 is read straight from bp, and its unchanged 2200 shows bills in other
            // currencies are left alone.
            Assert.Equal(2200m, Phien.Gia_tri("select tong_tien from bp where so_hieu = 'DT92'"));
            Phien.Sql("delete from bp where so_hieu in ('DT91', 'DT92')");
        }
    }
}
