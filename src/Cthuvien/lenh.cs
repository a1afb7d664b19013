using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Cthuvien
{
    /// <summary>Commands: rights and parameters asked of the database, a code table read, merging and printing files.</summary>
    public static class lenh
    {
        /// <summary>"C" when the session's user holds right b_quyen on function b_chuc_nang of module b_phan_he (CPN_MA_NSD_HOI_Q answers "" then).</summary>
        public static string FQL_HOI_Q(string b_phan_he, string b_chuc_nang, string b_quyen)
        {
            DataTable b_dt = dbsql.Fdt_LKE(new object[] { b_phan_he, b_chuc_nang, b_quyen }, "CPN_MA_NSD_HOI_Q");
            return b_dt.Rows.Count > 0 && chuyen.OBJ_S(b_dt.Rows[0][0]) == "" ? "C" : "K";
        }
        /// <summary>The session unit's switch b_ma ("C" = on), the value PHT_THAMSO_XEM gives for it.</summary>
        public static string FQL_KTRA(string b_ma)
        {
            return chuyen.OBJ_S(dbsql.Fobj_LKE(new object[] { b_ma }, "PHT_THAMSO_XEM"));
        }
        /// <summary>The value of parameter b_ma_ts for the key b_khoa (a customer code), from PHT_THAMSO_HOI.</summary>
        public static string FHOI_THAMSO(string b_ma_ts, string b_khoa)
        {
            return chuyen.OBJ_S(dbsql.Fobj_LKE(new object[] { b_ma_ts, b_khoa }, "PHT_THAMSO_HOI"));
        }
        /// <summary>Rows of a code table: select b_cot from b_bang where b_dk b_ma [order by b_sap_xep]; the value goes as a parameter.</summary>
        public static DataTable Fdt_MA_XEM(string b_bang, string b_cot, string b_ma, string b_dk, string b_sap_xep)
        {
            string b_sql = "select " + b_cot + " from " + b_bang;
            if (!string.IsNullOrEmpty(b_dk)) b_sql += " where " + b_dk + "@p0";
            if (!string.IsNullOrEmpty(b_sap_xep)) b_sql += " order by " + b_sap_xep;
            return string.IsNullOrEmpty(b_dk) ? dbsql.Fdt_SQL(b_sql) : dbsql.Fdt_SQL(b_sql, b_ma);
        }

        /// <summary>Merges the PDF files into b_file_ra, page after page: with b_kieu "giong" every page takes the paper b_kho
        /// ("A4" or "A5"), with "khac" each page keeps its own size.</summary>
        public static void ghep_PDF(List<string> b_ds_file, string b_file_ra, string b_kho, string b_kieu)
        {
            using (PdfDocument b_ra = new PdfDocument())
            {
                foreach (string b_file in b_ds_file)
                    using (PdfDocument b_vao = PdfReader.Open(b_file, PdfDocumentOpenMode.Import))
                        foreach (PdfPage b_trang in b_vao.Pages)
                        {
                            PdfPage b_moi = b_ra.AddPage(b_trang);
                            if (b_kieu == "giong") b_moi.Size = b_kho == "A5" ? PageSize.A5 : PageSize.A4;
                        }
                b_ra.Save(b_file_ra);
            }
        }

        /// <summary>Prints a PDF file on the named printer through the system's print command.</summary>
        public static void PrintPDF(string b_file, string b_may_in)
        {
            P_IN(b_file, b_may_in, "");
        }
        /// <summary>Prints a PDF file on A5 paper on the named printer.</summary>
        public static void PrintA5(string b_file, string b_may_in)
        {
            P_IN(b_file, b_may_in, "-o media=A5 ");
        }
        /// <summary>Prints an Excel file on the default printer.</summary>
        public static void PrintExcelFile(string b_file)
        {
            P_IN(b_file, "", "");
        }
        static void P_IN(string b_file, string b_may_in, string b_tuy_chon)
        {
            string b_dau = string.IsNullOrEmpty(b_may_in) ? "" : "-d \"" + b_may_in + "\" ";
            using (Process b_p = Process.Start(new ProcessStartInfo("lp", b_dau + b_tuy_chon + "\"" + b_file.Replace('\\', System.IO.Path.DirectorySeparatorChar) + "\"") { UseShellExecute = false }))
                b_p.WaitForExit();
        }
    }
}
