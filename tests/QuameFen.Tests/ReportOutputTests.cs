/*
 * Checks the report output routines apart from the database. Report builds a small DataSet of bill
 * codes and header values, which each test hands to transporter.c_excelmau's Excel routines or to
 * the BC_KT and BC_KT_printname forms. The Excel tests read the written files back and look for
 * the codes as cell text. The print test puts an lp script of its own first on PATH and reads what
 * it was given. The form tests inspect the report document, parameters and grid the form builds,
 * after Layout has put an empty file of the layout's name under templates.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace QuameFen.Tests
{
    public class ReportOutputTests
    {
        /// <summary>
        /// BK gets one row per code, each with tien 1250, and CH one header row. The asserts below
        /// expect BK as the report's data source and grid rows, and CH's two values as the report
        /// parameters.
        /// </summary>
        private static DataSet Report(params string[] codes)
        {
            DataTable bk = new DataTable("BK");
            bk.Columns.Add("so_hieu", typeof(string));
            bk.Columns.Add("tien", typeof(decimal));
            foreach (string code in codes) bk.Rows.Add(code, 1250m);
            DataTable ch = new DataTable("CH");
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Rows.Add("01/12/2026", "Chi nhanh 100");
            DataSet ds = new DataSet();
            ds.Tables.Add(bk);
            ds.Tables.Add(ch);
            return ds;
        }

        [Fact]
        public void ExcelReportFillsTheTemplateIntoTheOutputFolder()
        {
            string file = "";
            // file is passed by ref and comes back holding the path that was written; the relative
            // "output/" is expected to end up under StartupPath.
            transporter.c_excelmau.InputExcel(Report("EB1001VN", "EB1002VN"), "bd3.xml", "output/", ref file, "az.png", 0, 0, 0, 0);

            // Backslashes are turned into slashes before GetDirectoryName so the comparison also
            // works where '/' is the only separator.
            Assert.Equal(Path.Combine(Application.StartupPath, "output"), Path.GetDirectoryName(file.Replace('\\', '/')));
            string saved = File.ReadAllText(file.Replace('\\', '/'));
            // Cell texts appear as >value<, so matching with the brackets avoids hits inside
            // longer text; ">so_hieu<" shows the column name is written as well.
            Assert.Contains(">EB1001VN<", saved);
            Assert.Contains(">EB1002VN<", saved);
            Assert.Contains(">so_hieu<", saved);
        }

        [Fact]
        public void ExcelReportWritesNothingWhenTheDataSetLacksTheTemplatesTable()
        {
            DataSet ds = Report("EB1003VN");
            // Renaming BK to bp is how this test leaves the set without the table cong_no.xml
            // needs.
            ds.Tables["BK"].TableName = "bp";
            // Emptying the folder first keeps a file of the same name from an earlier test from
            // making File.Exists true.
            foreach (string old in Directory.GetFiles(Path.Combine(Application.StartupPath, "output"))) File.Delete(old);
            string file = "";
            transporter.c_excelmau.InputExcel_goc(ds, "cong_no.xml", "output/", ref file, "az.png", 0, 0, 0, 0);

            // This holds whether file stays "" or holds a path that was never written.
            Assert.False(File.Exists(file.Replace('\\', '/')));
        }

        [Fact]
        public void PrintedExcelReportIsHandedToLpAsAFileItCanOpen()
        {
            // An lp of the test's own, first on PATH: it notes the file it is given when that file can be opened.
            string bin = Path.Combine(Application.StartupPath, "lp_test");
            Directory.CreateDirectory(bin);
            string log = Path.Combine(bin, "lp.log"), path = System.Environment.GetEnvironmentVariable("PATH");
            // Removing the old log keeps an earlier run's contents from satisfying the final
            // assert.
            File.Delete(log);
            // The script keeps only its last argument and copies that file into lp.log only when
            // it can be read, so a log with the cell text means lp got a readable, filled file.
            File.WriteAllText(Path.Combine(bin, "lp"), "#!/bin/sh\nfor a; do f=$a; done\ntest -r \"$f\" && cat \"$f\" > " + log + "\n");
            // WaitForExit makes sure the script is executable before PrintExcel can call it.
            System.Diagnostics.Process.Start("chmod", "+x " + bin + "/lp").WaitForExit();
            // ':' is the Unix PATH separator; prepending bin makes this lp the one found. The
            // finally block restores PATH even if printing throws.
            System.Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                string file = "";
                transporter.c_excelmau.PrintExcel(Report("EB3001VN"), "bd3.xml", "output/", ref file, "az.png", 0, 0, 0, 0);
            }
            finally { System.Environment.SetEnvironmentVariable("PATH", path); }

            Assert.Contains(">EB3001VN<", File.ReadAllText(log));
        }

        // The layout on the template server; the stand-in reads only its name.
        private static string Layout(string name)
        {
            // The file must exist before the form is built, but only the bare name is returned and
            // passed to BC_KT.
            File.WriteAllBytes(Path.Combine(Application.StartupPath, "templates", name), new byte[0]);
            return name;
        }

        [Fact]
        public void ReportViewerShowsTheTablesAndKeepsTheParametersOfTheSecondTable()
        {
            DataSet ds = Report("EB2001VN", "EB2002VN");
            // An empty third argument previews the report; with "1" no report source is set.
            using (BC_KT form = new BC_KT(ds, Layout("r_test_bke.rpt"), ""))
            {
                CrystalReportViewer viewer = form.Controls.OfType<CrystalReportViewer>().Single();
                ReportDocument report = (ReportDocument)viewer.ReportSource;

                Assert.EndsWith("r_test_bke.rpt", report.FileName);
                // Only BK becomes a data source table. CH's row becomes the parameter values, in
                // column order.
                Assert.Same(ds.Tables["BK"], report.DataSourceTables.Single());
                Assert.Equal(new object[] { "01/12/2026", "Chi nhanh 100" }, report.ParameterFields.Select(p => p.CurrentValue));
                // The grid sits inside the viewer's own controls, so AllControls searches it
                // recursively.
                DataGridView grid = AllControls(viewer).OfType<DataGridView>().Single();
                Assert.Same(ds.Tables["BK"], grid.DataSource);
            }
        }

        [Fact]
        public void ReportAskedToPrintIsNotPreviewed()
        {
            using (BC_KT form = new BC_KT(Report("EB2003VN"), Layout("r_test_in.rpt"), "1"))
            {
                Assert.Null(form.Controls.OfType<CrystalReportViewer>().Single().ReportSource);
            }
        }

        [Fact]
        public void ReportPrintedInThreeCopiesLabelsEachCopy()
        {
            string output = Path.Combine(Application.StartupPath, "output");
            // Old copies are removed so the count of three comes from this run alone.
            foreach (string old in Directory.GetFiles(output, "in_r_test_lien_*")) File.Delete(old);
            // "3" asks for three copies; the empty using block disposes the form right after
            // construction has written them.
            using (new BC_KT_printname(Report("EB2004VN"), Layout("r_test_lien.rpt"), "3", "")) { }

            // The copies are read as Windows-1252 so the "ê" in "Liên" compares correctly.
            string[] copies = Directory.GetFiles(output, "in_r_test_lien_*").Select(f => File.ReadAllText(f, System.Text.Encoding.GetEncoding(1252))).ToArray();
            Assert.Equal(3, copies.Length);
            // Each label from Liên 1 to Liên 3 must be in exactly one copy.
            foreach (string lien in new[] { "lien: Li\u00ean 1", "lien: Li\u00ean 2", "lien: Li\u00ean 3" }) Assert.Single(copies, t => t.Contains(lien));
        }

        /// <summary>
        /// Depth-first: each control is yielded before its own children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in AllControls(c)) yield return inner;
            }
        }
    }
}
