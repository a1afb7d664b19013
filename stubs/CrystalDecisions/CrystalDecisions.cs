// Stand-in for the Crystal Reports runtime and viewer (CrystalDecisions.*), a report renderer that
// cannot be had here. The report document keeps the layout file name it was loaded from (the
// layout itself is not read), the data source tables and the parameter values it was given; the
// viewer shows those tables in a grid. Printing counts the copies asked for and writes the job into the
// output folder beside the program; export to a disk file writes the layout name, the parameters and the rows as plain text lines in a PDF.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum ExportDestinationType { NoDestination = 0, DiskFile = 1 }

    public enum ExportFormatType { NoFormat = 0, PortableDocFormat = 5 }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public object DestinationOptions { get; set; }
        public object FormatOptions { get; set; }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class PdfRtfWordFormatOptions { }

    public class ParameterField
    {
        public string Name { get; set; }
        public object CurrentValue { get; set; }
    }

    public class ParameterFields : Collection<ParameterField> { }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        public string PrinterName { get; set; } = "";
    }

    public class ReportDocument : Component
    {
        private readonly List<DataTable> tables = new List<DataTable>();

        public string FileName { get; private set; } = "";
        public IList<DataTable> DataSourceTables { get { return tables; } }
        public ParameterFields ParameterFields { get; } = new ParameterFields();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public int PrintedCopies { get; private set; }

        /// <summary>
        /// Load only records the name, while Crystal Reports opens and parses the layout file and
        /// throws when it is missing or unreadable; here a wrong path surfaces only as the name in
        /// the output.
        /// </summary>
        public void Load(string filename) { FileName = filename; }

        /// <summary>The engine's report job is let go; the stand-in holds none, so what it kept stays readable.</summary>
        public void Close() { }

        public void SetDataSource(DataTable dataTable)
        {
            tables.Clear();
            tables.Add(dataTable);
        }

        public void SetDataSource(DataSet dataSet)
        {
            tables.Clear();
            tables.AddRange(dataSet.Tables.Cast<DataTable>());
        }

        public void SetParameterValue(int index, object val)
        {
            while (ParameterFields.Count <= index) ParameterFields.Add(new ParameterField { Name = "" });
            ParameterFields[index].CurrentValue = val;
        }

        public void SetParameterValue(string name, object val)
        {
            ParameterField field = ParameterFields.FirstOrDefault(p => p.Name == name);
            if (field == null) ParameterFields.Add(field = new ParameterField { Name = name });
            field.CurrentValue = val;
        }

        private static int jobs;

        /// <summary>The printer is the output folder beside the program: each print job goes there as a PDF, in_[layout]_[time]_[n].pdf.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            // Unlike Crystal Reports, this stub ignores collated, startPageN, endPageN and
            // PrintOptions.PrinterName, and each call writes one file whatever nCopies is.
            PrintedCopies += nCopies;
            string folder = Path.Combine(Application.StartupPath, "output");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "in_" + Path.GetFileNameWithoutExtension(FileName.Replace('\\', '/')) + "_" + DateTime.Now.Ticks + "_" + ++jobs + ".pdf"), Pdf(Lines()));
        }

        public void Export()
        {
            DiskFileDestinationOptions disk = ExportOptions.DestinationOptions as DiskFileDestinationOptions;
            // ExportFormatType and FormatOptions are not read, so the file is always the text PDF
            // from Pdf; Crystal Reports writes the chosen format and serves other destinations,
            // which throw here.
            if (ExportOptions.ExportDestinationType != ExportDestinationType.DiskFile || disk == null)
                throw new InvalidOperationException("Only export to a disk file is supported.");
            File.WriteAllBytes(disk.DiskFileName, Pdf(Lines()));
        }

        private List<string> Lines()
        {
            List<string> lines = new List<string> { Path.GetFileName(FileName) };
            lines.AddRange(ParameterFields.Select((p, i) => (p.Name == "" ? "#" + i : p.Name) + ": " + p.CurrentValue));
            foreach (DataTable t in tables)
            {
                lines.Add(string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                lines.AddRange(t.Rows.Cast<DataRow>().Select(r => string.Join(" | ", r.ItemArray)));
            }
            return lines;
        }

        // A PDF of plain text pages, 60 lines each, in the standard Helvetica font.
        private static byte[] Pdf(List<string> lines)
        {
            List<string> pages = new List<string>();
            for (int i = 0; i < Math.Max(lines.Count, 1); i += 60)
            {
                StringBuilder s = new StringBuilder("BT /F1 9 Tf 30 810 Td 12 TL\n");
                foreach (string line in lines.Skip(i).Take(60))
                    s.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
                pages.Add(s.Append("ET").ToString());
            }
            List<string> objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Count " + pages.Count + " /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            Encoding latin = Encoding.GetEncoding(1252);
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + latin.GetByteCount(pages[i]) + " >>\nstream\n" + pages[i] + "\nendstream");
            }
            MemoryStream ms = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> write = text => { byte[] b = latin.GetBytes(text); ms.Write(b, 0, b.Length); };
            write("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(ms.Position);
                write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = ms.Position;
            write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) write(o.ToString("D10") + " 00000 n \n");
            write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return ms.ToArray();
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    public class CrystalReportViewer : UserControl
    {
        private readonly Label header = new Label { Dock = DockStyle.Top, AutoSize = true };
        private readonly TabControl pages = new TabControl { Dock = DockStyle.Fill };
        private object source;

        public CrystalReportViewer()
        {
            Controls.Add(pages);
            Controls.Add(header);
        }

        public int ActiveViewIndex { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
        public bool ShowGroupTreeButton { get; set; }

        public object ReportSource
        {
            get { return source; }
            set
            {
                source = value;
                pages.TabPages.Clear();
                // Crystal Reports also accepts a report file path and renders the formatted
                // layout; here anything but a ReportDocument shows nothing, and SelectionFormula
                // and the other properties above have no effect.
                ReportDocument report = value as ReportDocument;
                if (report == null) { header.Text = ""; return; }
                header.Text = Path.GetFileName(report.FileName) + "   " + string.Join("   ",
                    report.ParameterFields.Select((p, i) => (p.Name == "" ? "#" + i : p.Name) + ": " + p.CurrentValue));
                foreach (DataTable t in report.DataSourceTables)
                {
                    TabPage page = new TabPage(t.TableName);
                    page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, DataSource = t });
                    pages.TabPages.Add(page);
                }
            }
        }
    }
}
