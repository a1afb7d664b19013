/*
 * These tests enter parcels on the retail bill screens of unit 100 and of other screens opened
 * directly, and check pricing, saving, listing, deletion and printed receipts. The static
 * constructor resets the test tariff and COD fee rows, seeds the customer, province, goods,
 * partner, region and service, and logs in once into main. The helpers C and Goi reach non-public
 * fields and handlers through the type hierarchy. Nhap and Man fill a form the way a user would,
 * and Bill reads the saved row back from bp. Each test prefixes so with its own code, so the bill
 * numbers differ between tests.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace QuameFen.Tests
{
    /// <summary>3.Giao dịch > 3.Hàng không for unit 100: the retail bill entry prices, saves, lists, deletes and prints a parcel.</summary>
    public class ParcelTests
    {
        /// <summary>
        /// Hour to millisecond of class load. Tests prefix it with PC1 to PC11, so each test's bill
        /// has its own number.
        /// </summary>
        private static readonly string so = DateTime.Now.ToString("HHmmssfff");
        /// <summary>
        /// The form from the default login. Most tests open their screens under it, and the
        /// district test logs in again at its end to replace it.
        /// </summary>
        private static Form main;

        static ParcelTests()
        {
            // The tariff and COD rows are deleted before being inserted, so every run prices with
            // exactly these bands. Weights 0 to 2 cost 20000, and weights 2 to 5 cost 35000 with a
            // step of 1 at 5000. Partner PCDT charges 15000 for COD from 1 to 1000000.
            Phien.Sql(@"insert into bp_ma_kh (ma_dvi, ma, ten, ten_tat, bang_cuoc) values ('100', 'PCKH', 'Khách PC', 'PC', 'PCB') on conflict do nothing;
                insert into bp_ma_tinh (ma_tinh, ten) values ('PCT1', 'Tỉnh PC') on conflict do nothing;
                insert into bp_ma_sp (ma, ten) values ('PCSP', 'Hàng PC') on conflict do nothing;
                insert into bp_ma_dtac (ma_dvi, ma, ten) values ('100', 'PCDT', 'Đối tác PC') on conflict do nothing;
                insert into bp_vung_tinh (ma_dvi, tinh, vung) values ('100', 'PCT1', 'PCV') on conflict do nothing;
                insert into bp_cuoc_dv (ma_dvi, ma, ten, cuoc, ty_le) values ('100', 'PCDV', 'Phát nhanh', 10000, 0) on conflict do nothing;
                delete from bp_cuoc_ct where bang_cuoc = 'PCB';
                insert into bp_cuoc_ct (ma_dvi, bang_cuoc, dvu, vung, kl_tu, kl_den, cuoc, buoc, cuoc_buoc)
                    values ('100', 'PCB', 'PCSP', 'PCV', 0, 2, 20000, 0, 0), ('100', 'PCB', 'PCSP', 'PCV', 2, 5, 35000, 1, 5000);
                delete from bp_ma_cod where ma_dtac = 'PCDT';
                insert into bp_ma_cod (ma_dvi, ma_dtac, tu, den, thu_ho) values ('100', 'PCDT', 1, 1000000, 15000);");
            main = Phien.Dang_nhap();
        }

        /// <summary>
        /// Returns dynamic so callers can set Text, Value or SelectedValue without casts. It walks
        /// up the base types because GetField does not return private fields declared on a base
        /// class.
        /// </summary>
        private static dynamic C(Form f, string name)
        {
            FieldInfo fi = null;
            for (Type t = f.GetType(); fi == null; t = t.BaseType) fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            return fi.GetValue(f);
        }
        private static void Goi(Form f, string handler)
        {
            Type t = f.GetType();
            MethodInfo m = null;
            // The loop stops at the first type that declares the handler, or when it runs out of
            // base types.
            for (; m == null && t != null; t = t.BaseType) m = t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            // The handler gets the form as sender and empty args. DoEvents then processes the
            // messages the handler queued.
            m.Invoke(f, new object[] { f, EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Types a parcel as a user would: number, customer, destination, goods, weight, service, COD.</summary>
        private static Form Nhap(string so_hieu, string ma_dtac, double cod)
        {
            Form f = Phien.Mo(main, "HANG_KHONG");
            Assert.Equal("hang_khong", f.Name);
            C(f, "so_hieu").Text = so_hieu;
            C(f, "ma_kh").Value = "PCKH";
            // An empty ma_dtac leaves the partner unset, so no COD fee applies.
            if (ma_dtac != "") C(f, "ma_dtac").Value = ma_dtac;
            C(f, "ddl_noiphat").Value = "PCT1";
            C(f, "dr_hang").SelectedValue = "PCSP";
            C(f, "kh_nhan").Text = "Người nhận PC";
            C(f, "cod").Value = cod;
            C(f, "kluong").Value = 1.5;
            // kluong_Leave and dvu_Leave are the handlers that price the parcel, so they are run
            // as if focus had left each field.
            Goi(f, "kluong_Leave");
            C(f, "dvu").Text = "PCDV";
            Goi(f, "dvu_Leave");
            return f;
        }

        private static DataTable Bill(string so_hieu)
        {
            // Returns no rows once the bill has been deleted.
            return Phien.Sql("select so_id, cuoc_chinh, cuoc_dv, tong_tien, cod, tien_cod from bp where so_hieu = '" + so_hieu + "'");
        }

        [Fact]
        public void ParcelGetsTheTariffChargeIsSavedAndListed()
        {
            Form f = Nhap("PC1" + so, "", 0);
            // 1.5 kg falls in the 0 to 2 band, so the main charge is 20000. The PCDV service adds
            // 10000, giving a total of 30000.
            Assert.Equal(20000.0, Convert.ToDouble(C(f, "cuoc_chinh").Value));
            Assert.Equal(10000.0, Convert.ToDouble(C(f, "cuoc_dvu").Value));
            Assert.Equal(30000.0, Convert.ToDouble(C(f, "dthu").Value));

            ((Button)C(f, "btn_luu")).PerformClick();
            Application.DoEvents();

            DataTable bill = Bill("PC1" + so);
            Assert.Equal(30000m, bill.Rows[0]["tong_tien"]);
            // The saved bill must also appear in the screen's list gr_lke.
            DataTable list = Cthuvien.grid2.Fdt_GRID_BANG(C(f, "gr_lke"));
            Assert.Contains(list.Rows.Cast<DataRow>(), r => r["so_hieu"].ToString() == "PC1" + so);
        }

        [Fact]
        public void ParcelWithCodAddsTheCodFeeOfThePartner()
        {
            Form f = Nhap("PC2" + so, "PCDT", 500000);
            ((Button)C(f, "btn_luu")).PerformClick();
            Application.DoEvents();

            DataTable bill = Bill("PC2" + so);
            // A COD of 500000 falls in PCDT's 1 to 1000000 band, so the fee is 15000 and the total
            // is 30000 + 15000.
            Assert.Equal(15000m, bill.Rows[0]["tien_cod"]);
            Assert.Equal(30000m + 15000m, bill.Rows[0]["tong_tien"]);
        }

        [Fact]
        public void ClearingTheServiceTakesItsChargeOutOfTheTotal()
        {
            Form f = Nhap("PC9" + so, "", 0);
            C(f, "dvu").Text = "";
            // An emptied service, once left, must drop its 10000, which leaves only the 20000 main
            // charge.
            Goi(f, "dvu_Leave");
            Assert.Equal(0.0, Convert.ToDouble(C(f, "cuoc_dvu").Value));
            Assert.Equal(20000.0, Convert.ToDouble(C(f, "dthu").Value));
        }

        [Fact]
        public void FoundParcelIsDeletedAfterYes()
        {
            Form f = Nhap("PC3" + so, "", 0);
            ((Button)C(f, "btn_luu")).PerformClick();
            C(f, "so_hieu").Text = "PC3" + so;
            // Leaving so_hieu with a saved number loads that bill, and soid then shows its so_id.
            Goi(f, "so_hieu_Leave");
            Assert.Equal(Bill("PC3" + so).Rows[0]["so_id"].ToString(), C(f, "soid").Text);

            Phien.Tra_loi = DialogResult.Yes;
            try
            {
                ((Button)C(f, "btn_huy")).PerformClick();
                Application.DoEvents();
            }
            finally { Phien.Tra_loi = DialogResult.None; }

            // After Yes, the bill is gone from bp.
            Assert.Equal(0, Bill("PC3" + so).Rows.Count);
        }

        [Fact]
        public void ReceiptHandsTheBillsRowToTheReportViewer()
        {
            Form f = Nhap("PC4" + so, "", 0);
            ((Button)C(f, "btn_luu")).PerformClick();
            C(f, "so_hieu").Text = "PC4" + so;
            Goi(f, "so_hieu_Leave");

            ((Button)C(f, "xem_a5")).PerformClick();
            Application.DoEvents();

            // The receipt viewer is the last BC_KT opened. It is closed before the asserts, so it
            // does not stay open when one of them fails.
            BC_KT bc = Application.OpenForms.OfType<BC_KT>().Last();
            ReportDocument report = (ReportDocument)bc.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
            bc.Close();
            Assert.EndsWith("phieu_thu.rpt", report.FileName);
            DataTable tso = report.DataSourceTables.Single();
            Assert.Equal("PC4" + so, tso.Rows.Cast<DataRow>().Single()["so_hieu"]);
            // tien_chu carries the amount 30000 for the receipt of a 30000 bill.
            Assert.Equal("30000", tso.Rows[0]["tien_chu"].ToString());
        }

        [Fact]
        public void StaffCodeThatDoesNotExistIsRefused()
        {
            // This screen is created directly, not through the menu, and shown as a child of main.
            Form f = new QuameFen.Forms.GD.hang_khong_welvaza();
            f.MdiParent = main;
            f.Show();
            Phien.Thong_bao.Clear();
            dynamic nv_gn = C(f, "nv_gn");
            nv_gn.Text = "admin";
            Goi(f, "nv_gn_Leave");
            // A known staff code such as admin raises no message, while an unknown one raises
            // exactly the one error.
            Assert.Empty(Phien.Thong_bao);
            nv_gn.Text = "PCKHONGCO";
            Goi(f, "nv_gn_Leave");
            Assert.Equal(new[] { "Lỗi: cán bộ chưa khai báo" }, Phien.Thong_bao);
            f.Dispose();
        }

        /// <summary>The air screen of units 375-377 (and the rail and road screens): typed as the menu opens it, then priced.</summary>
        private static Form Man(Form f, string so_hieu)
        {
            // Shows the form as a child of main and fills in a parcel. It does not price the
            // parcel: callers run kluong_Leave themselves.
            f.MdiParent = main;
            f.Show();
            Application.DoEvents();
            C(f, "so_hieu").Text = so_hieu;
            C(f, "ma_kh").Text = "PCKH";
            C(f, "ddl_noiphat").Value = "PCT1";
            C(f, "dr_hang").SelectedValue = "PCSP";
            C(f, "kh_nhan").Text = "Người nhận PC";
            C(f, "kluong").Value = 1.5;
            return f;
        }

        [Fact]
        public void AirScreenPricesSavesListsAndPrintsAParcel()
        {
            Form f = Man(new QuameFen.Forms.GD.hang_khong_vsa(), "PC5" + so);
            Goi(f, "kluong_Leave");
            Assert.Equal(20000.0, Convert.ToDouble(C(f, "cuoc_chinh").Value));
            // No service is chosen on this screen, so the total equals the main charge of 20000.
            Assert.Equal(20000.0, Convert.ToDouble(C(f, "dthu").Value));

            ((Button)C(f, "btn_luu")).PerformClick();
            Application.DoEvents();
            DataTable bill = Bill("PC5" + so);
            Assert.Equal(20000m, bill.Rows[0]["tong_tien"]);
            DataTable list = Cthuvien.grid2.Fdt_GRID_BANG(C(f, "gr_lke"));
            // The row's index in the list is used to activate the matching grid row. This relies
            // on the list keeping the grid's row order.
            int row = list.Rows.IndexOf(list.Rows.Cast<DataRow>().Single(r => r["so_hieu"].ToString() == "PC5" + so));

            C(f, "gr_lke").Rows[row].Activate();
            Goi(f, "gr_lke_Click");
            Assert.Equal(bill.Rows[0]["so_id"].ToString(), C(f, "soid").Text);
            ((Button)C(f, "xem_a5")).PerformClick();
            Application.DoEvents();
            BC_KT bc = Application.OpenForms.OfType<BC_KT>().Last();
            ReportDocument report = (ReportDocument)bc.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
            bc.Close();
            f.Dispose();
            // This screen prints its own receipt layout. The row's mo_ta is the goods name of
            // PCSP, and the bill number is one of the report's parameter values.
            Assert.EndsWith("phieu_thu_375_3.rpt", report.FileName);
            Assert.Equal("Hàng PC", report.DataSourceTables.Single().Rows.Cast<DataRow>().Single()["mo_ta"]);
            Assert.Contains("PC5" + so, report.ParameterFields.Select(p => p.CurrentValue));
        }

        [Fact]
        public void AirScreenKeepsTheParcelAndStaysOpenAfterNo()
        {
            Form f = Man(new QuameFen.Forms.GD.hang_khong_vsa(), "PC10" + so);
            Goi(f, "kluong_Leave");
            ((Button)C(f, "btn_luu")).PerformClick();
            Application.DoEvents();
            DataTable list = Cthuvien.grid2.Fdt_GRID_BANG(C(f, "gr_lke"));
            C(f, "gr_lke").Rows[list.Rows.IndexOf(list.Rows.Cast<DataRow>().Single(r => r["so_hieu"].ToString() == "PC10" + so))].Activate();
            Goi(f, "gr_lke_Click");

            Phien.Tra_loi = DialogResult.No;
            try
            {
                ((Button)C(f, "btn_huy")).PerformClick();
                Application.DoEvents();
            }
            finally { Phien.Tra_loi = DialogResult.None; }

            // Answering No leaves both the form and the saved bill in place.
            Assert.False(f.IsDisposed);
            Assert.Equal(1, Bill("PC10" + so).Rows.Count);
            f.Dispose();
        }

        [Fact]
        public void AirScreenOnAccountLeavesNothingToPayNow()
        {
            Form f = Man(new QuameFen.Forms.GD.hang_khong_vsa(), "PC11" + so);
            // With payment method T the total stays 20000, while the amount to pay now, tien_tt,
            // is 0.
            C(f, "pthuc").SelectedValue = "T";
            Goi(f, "kluong_Leave");
            Assert.Equal(20000.0, Convert.ToDouble(C(f, "dthu").Value));
            Assert.Equal(0.0, Convert.ToDouble(C(f, "tien_tt").Value));
            f.Dispose();
        }

        [Fact]
        public void GoodsLinesOfF1GiveTheAirScreenItsPiecesAndAmount()
        {
            Form f = Man(new QuameFen.Forms.GD.hang_khong_vsa(), "PC8" + so);
            ((Button)C(f, "btn_moi")).PerformClick();
            // OnKeyDown is protected, so it is invoked through reflection to simulate F1 and
            // Return on sokien.
            MethodInfo phim = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            phim.Invoke(C(f, "sokien"), new object[] { new KeyEventArgs(Keys.F1) });
            // F1 is expected to have opened khoi_luong_375, which Ff_MO returns here.
            Form kl = Cthuvien.form2.Ff_MO("khoi_luong_375");
            DataGridView gr = kl.Controls.OfType<DataGridView>().Single();
            string[] cot = { "so_luong", "kluong", "don_gia" };
            string[][] dong = { new[] { "2", "1", "10000" }, new[] { "3", "2", "5000" } };
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 3; j++)
                {
                    gr.CurrentCell = gr.Rows[i].Cells[cot[j]];
                    gr.BeginEdit(true);
                    gr.EditingControl.Text = dong[i][j];
                    // The second row's don_gia is left in edit mode, so closing with Escape must
                    // itself carry that pending 5000 into the goods lines.
                    if (i == 0 || j < 2) gr.EndEdit();
                }
            // The asserted amounts match so_luong × kluong × don_gia: 2×1×10000 = 20000 and
            // 3×2×5000 = 30000.
            Assert.Equal(20000.0, gr.Rows[0].Cells["thanh_tien"].Value);

            // Escape goes through ProcessCmdKey on the base type fnhap, which must close and
            // dispose the goods form.
            typeof(Cthuvien.fnhap).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(kl, new object[] { new Message(), Keys.Escape });
            Assert.True(kl.IsDisposed);
            Assert.Equal(new[] { 20000.0, 30000.0 }, Cthuvien.se.b_dt_sk.Rows.Cast<DataRow>().Select(r => (double)r["thanh_tien"]));

            phim.Invoke(C(f, "sokien"), new object[] { new KeyEventArgs(Keys.Return) });
            // Return on sokien sums the lines: 2 + 3 = 5 pieces, and 20000 + 30000 = 50000 as the
            // main charge.
            Assert.Equal(5.0, Convert.ToDouble(C(f, "sokien").Value));
            Assert.Equal(50000.0, Convert.ToDouble(C(f, "cuoc_chinh").Value));
            f.Dispose();
        }

        [Fact]
        public void RailAndRoadScreensPriceFromTheTariffAndTheRoadScreenSaves()
        {
            Form ds = Man(new QuameFen.Forms.GD.duong_sat(), "PC6" + so);
            Goi(ds, "kluong_Leave");
            Assert.Equal(20000.0, Convert.ToDouble(C(ds, "cuoc_chinh").Value));
            ds.Dispose();

            Form vt = Man(new transporter.Forms.GD.van_tai(), "PC7" + so);
            Goi(vt, "kluong_Leave");
            Assert.Equal(20000.0, Convert.ToDouble(C(vt, "cuoc_chinh").Value));
            ((Button)C(vt, "btn_luu")).PerformClick();
            Application.DoEvents();
            // The list is read before vt is disposed, because the grid is gone after that.
            DataTable list = Cthuvien.grid2.Fdt_GRID_BANG(C(vt, "gr_lke"));
            vt.Dispose();
            Assert.Equal(1, Bill("PC7" + so).Rows.Count);
            Assert.Contains(list.Rows.Cast<DataRow>(), r => r["so_hieu"].ToString() == "PC7" + so);
        }

        [Fact]
        public void DistrictBatchKeepsPaymentMethodNWithItsCollectNote()
        {
            // Unit 530 is logged in under its own user. The finally block logs in again, so main
            // belongs to the default login for the tests that follow.
            Phien.Don_vi("530", "pc530");
            try
            {
                Form f = Phien.Mo(Phien.Dang_nhap("pc530", "mw", "mw530"), "nhan_gui_huyen");
                Infragistics.Win.UltraWinGrid.UltraGrid gr = (Infragistics.Win.UltraWinGrid.UltraGrid)Phien.O(f, "gr_lke");
                gr.Rows[0].Cells["tien_hd"].Value = "50000";
                gr.Rows[0].Cells["pt_tt"].Activate();
                // The cell is made active before N is typed, so the Enter below is handled on
                // pt_tt.
                gr.Rows[0].Cells["pt_tt"].Value = "N";
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(gr, new object[] { new KeyEventArgs(Keys.Enter) });
                Assert.Equal("N", gr.Rows[0].Cells["pt_tt"].Text);
                // Enter must keep method N and start ghi_chu with the amount in thousands format:
                // 50000 is written as 50,000.
                Assert.StartsWith("Thu 50,000;", gr.Rows[0].Cells["ghi_chu"].Text);
                f.Dispose();
            }
            finally { main = Phien.Dang_nhap(); }
        }
    }
}
