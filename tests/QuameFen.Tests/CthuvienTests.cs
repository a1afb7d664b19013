/*
 * Checks the Cthuvien helpers the program calls: conversions between day/month/year text, yyyymmdd
 * numbers and formatted amounts, an amount spelled in words, DataTable search and pruning, a table
 * passed as XML to a database function, lookup of open forms by Name, and session values after
 * Phien.Dang_nhap. Most tests are plain calls on fixed inputs; the XML and session tests call
 * Phien.Dang_nhap first because they reach the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Xunit;

namespace QuameFen.Tests
{
    /// <summary>The author's library Cthuvien, through the calls the program makes.</summary>
    public class CthuvienTests
    {
        [Fact]
        public void Ngay_va_so_doi_qua_lai()
        {
            // CNG_SO reads day/month/year text as a yyyymmdd number, CNG_CSO gives the same digits
            // as text, and CSO_CNG turns them back; Substring(0, 10) drops the time part first.
            Assert.Equal(20240305, chuyen.CNG_SO("05/03/2024"));
            Assert.Equal("20240305", chuyen.CNG_CSO("05/03/2024 10:20".Substring(0, 10)));
            Assert.Equal("05/03/2024", chuyen.CSO_CNG("20240305"));
            // An empty date box ("  /  /    ") is the library's empty date, shown blank again.
            Assert.Equal(30000101, chuyen.CNG_SO("  /  /    "));
            // An empty string survives the trip through CNG_CSO and back as an empty display.
            Assert.Equal("", chuyen.CSO_CNG(chuyen.CNG_CSO("")));

            // Amounts use comma thousands separators and a point: SO_CSO keeps the requested 2
            // decimals, CH_CSO with -1 drops trailing zeros (1234.500 to 1,234.5) and with 0
            // rounds 1234.5 up to 1,235.
            Assert.Equal("1,234,567.50", chuyen.SO_CSO(1234567.5, 2));
            Assert.Equal("1,234.5", chuyen.CH_CSO("1234.500", -1));
            Assert.Equal("1,235", chuyen.CH_CSO("1234.5", 0));
            // CSO_SO ignores the separators: 1234 plus 1234.5 is 2468.5.
            Assert.Equal(2468.5, chuyen.CSO_SO("1,234") + chuyen.CSO_SO("1,234.5"));
            // OBJ_I reads DBNull as 0 and parses numeric text, and OBJ_S turns null into an empty
            // string.
            Assert.Equal(0, chuyen.OBJ_I(DBNull.Value));
            Assert.Equal(12, chuyen.OBJ_I("12"));
            Assert.Equal("", chuyen.OBJ_S(null));
            // A bad number throws where callers catch it, and stays as typed where it is only shown.
            Assert.Throws<FormatException>(() => chuyen.OBJ_N("12a"));
            Assert.Equal("12a", chuyen.CH_CSO("12a", 1));
        }

        [Fact]
        public void So_tien_bang_chu()
        {
            // Commas in the amount are ignored, and an empty amount reads as zero.
            Assert.Equal("Một triệu một trăm linh năm nghìn không trăm hai mươi mốt đồng", chuyen.Fs_SO_CHU("VND", "1,105,021", "đồng"));
            Assert.Equal("Mười lăm nghìn hai trăm bốn mươi tư đồng", chuyen.Fs_SO_CHU("VND", "15244", "đồng"));
            Assert.Equal("Không đồng", chuyen.Fs_SO_CHU("VND", "", "đồng"));
        }

        /// <summary>
        /// Three rows that cover the edge cases: A2 has an empty xac_nhan, a DBNull kluong and a
        /// null ghi_chu, and A3 has an empty ghi_chu.
        /// </summary>
        static DataTable Bang()
        {
            DataTable dt = new DataTable("bp");
            dt.Columns.Add("so_hieu");
            dt.Columns.Add("xac_nhan");
            dt.Columns.Add("kluong", typeof(double));
            dt.Columns.Add("ghi_chu");
            dt.Rows.Add("A1", "X", 1.5, "Hà Nội");
            dt.Rows.Add("A2", "", DBNull.Value, null);
            dt.Rows.Add("A3", "X", 2, "");
            return dt;
        }

        [Fact]
        public void Bang_tim_tong_bo_cot_bo_hang()
        {
            DataTable dt = Bang();
            Assert.Equal(2, bang.Fi_TIM_ROW(dt, "so_hieu", "A3"));
            Assert.Equal(-1, bang.Fi_TIM_ROW(dt, "so_hieu", "A9"));
            // Fn_TIM_TONG skips A2's DBNull kluong: 1.5 + 2 = 3.5.
            Assert.Equal(3.5, bang.Fn_TIM_TONG(dt, "kluong"));

            DataTable giu = dt.Copy();
            // With 1, P_BO_COT keeps only the listed columns, in the listed order.
            bang.P_BO_COT(ref giu, "so_hieu,kluong", 1);
            Assert.Equal(new[] { "so_hieu", "kluong" }, new[] { giu.Columns[0].ColumnName, giu.Columns[1].ColumnName });
            Assert.Equal(2, giu.Columns.Count);
            // The overload with a string third argument, here a column name not in the table,
            // still leaves a single column.
            bang.P_BO_COT(ref giu, "kluong", "khong_co");
            Assert.Single(giu.Columns.Cast<DataColumn>());

            DataTable chon = dt.Copy();
            // P_DON keeps A1 and A3, the rows whose xac_nhan is not empty.
            bang.P_DON(ref chon, "xac_nhan");
            Assert.Equal(new[] { "A1", "A3" }, chon.Rows.Cast<DataRow>().Select(r => r["so_hieu"].ToString()).ToArray());
            // P_BO_HANG removes the rows whose xac_nhan equals X, leaving only A2.
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            Assert.Equal("A2", dt.Rows.Cast<DataRow>().Single()["so_hieu"]);
        }

        [Fact]
        public void Xml_cua_bang_ham_doc_lai()
        {
            Phien.Dang_nhap();
            // bang_xml turns the table into XML that qf_gd_dong reads back; values return as text
            // (kluong 1.5 as "1.5") and the DBNull stays DBNull.
            DataTable dt = dbsql.Fdt_LKE(bang.bang_xml(Bang()), "qf_gd_dong");
            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal("Hà Nội", dt.Rows[0]["ghi_chu"]);
            Assert.Equal("1.5", dt.Rows[0]["kluong"]);
            Assert.Equal(DBNull.Value, dt.Rows[1]["kluong"]);
        }

        [Fact]
        public void Ff_MO_thay_form_dang_mo_khong_thay_form_da_dong()
        {
            Form f = new Form { Name = "CTH_MO_THU" };
            f.Show();
            // Ff_MO finds a shown form by its Name and returns null once that form is closed.
            Assert.Same(f, form2.Ff_MO("CTH_MO_THU"));
            f.Close();
            Assert.Null(form2.Ff_MO("CTH_MO_THU"));
        }

        [Fact]
        public void Phien_sau_dang_nhap_va_loi_cua_ham()
        {
            Phien.Dang_nhap();
            // A new se.se_nsd picks up the values set by the Phien.Dang_nhap above.
            se.se_nsd moi = new se.se_nsd();
            Assert.Equal("100", moi.ma_dvi);
            Assert.Equal("admin", moi.nsd);
            Assert.Equal("quamefen", moi.ten_db);
            Assert.NotEqual("", moi.ten_dvi);
            Assert.NotNull(se.b_dt_tinh);
            Assert.True(se.b_dt_tinh.Columns.Contains("ma_tinh"));
            Assert.Equal("C", lenh.FQL_HOI_Q("CPN", "NBO", "Q"));
            // A RAISE of the database reaches the caller with its own text.
            Exception loi = Assert.ThrowsAny<Exception>(() => dbsql.Fds_LKE(new object[] { "100", "admin", "sai" }, "PHT_NSD_DNHAP"));
            Assert.StartsWith("loi:", loi.Message);
        }
    }
}
